/*
 * Runs one inspection cycle for a unit on this vision module and leaves the verdict text in
 * m_strProductionMessage. Production first clears per-unit results, places the search ROI and
 * pattern-matches, then copies the selected template's limits from SMIPK into the processor
 * m_VPIPK, converting micrometre settings to pixels with the calibration. After die sorting it
 * takes one of two mark paths. One is a motorized-light search that moves the light, re-snaps and
 * re-judges each active template until one passes or the pass budget is spent; the other is a
 * single mark inspection with an optional sub-ROI re-check. Die inspection, ProcessPosition and
 * then ProcessResult or ProcessResultFlexible run in that order. SMIPK.TemplateNo and
 * SMIPK.StepsMotorizeLED are shared state this method changes, and the light step is written to
 * the registry after every move.
 */
using System;
using System.Windows.Forms;
using Euresys.Open_eVision_1_2;

using VisionCommon;

using ChippingCommon;

namespace IPK
{
    public partial class IPKForm : Form, VisionCommon.Interface.IVisionModule
    {
        #region Production function (combine teach and production)

        /// <summary>
        /// Stages run in a fixed order: reset, ROI placement, matching, parameter copy, die sort,
        /// mark stage, die inspection, position, result. Each stage reads what the previous one
        /// left in m_VPIPK, so moving a parameter copy after the stage that reads it would make
        /// that stage use values left from the previous unit. IsRetest is only recorded in
        /// IsRetestProcess; nothing else in this method reads it.
        /// </summary>
        private bool Production(bool IsRetest)
        {
            // Per-unit results are reset first. Otherwise sub-ROI, no-mark, accumulated chip
            // lengths and mark angle would carry over from the previous unit.
            SMIPK.isSubROIMatchMarkingPass = false;
            // The score stays -1 unless the sub-ROI fallback near the end finds a match above 0.5.
            // A value of -1 after the run therefore means no sub-ROI score was taken for this
            // unit.
            SMIPK.SubROIMatchMarkingScore = -1;
            // m_IsNoMark is set to true later only by CheckNoMark, when no-mark checking is on and
            // sampling mode is off. Otherwise it stays false from here.
            m_IsNoMark = false;
            IsRetestProcess = IsRetest;
            // The four accumulators are reset one by one, so ChipAccumLength must have at least
            // four entries or this throws.
            m_VPIPK.ChipAccumLength[0] = 0;
            m_VPIPK.ChipAccumLength[1] = 0;
            m_VPIPK.ChipAccumLength[2] = 0;
            m_VPIPK.ChipAccumLength[3] = 0;
            SMIPK.ExtraMarkPositionCounter = 0;

            // Processed points from the previous unit are cleared before any inspection below adds
            // new ones.
            m_VPIPK.ClearProcessedPoints();

            // When the die is reported empty, the mark stages below leave MarkAngle at this 0.
            // CheckOrientation then receives an angle argument of 1.
            SMIPK.MarkAngle = 0;

            #region Reposition SearchROI
            // A placement failure is logged and production continues with the ROI where it was
            // last placed.
            try
            {
                // The ROI origin and size are read from the SMIPK settings on every cycle, so a
                // ROI moved since the last cycle is put back here.
                m_VPIPK.SearchROI.SetPlacement(SMIPK.SearchROIOriX, SMIPK.SearchROIOriY, SMIPK.SearchROIWidth, SMIPK.SearchROIHeight);
            }
            catch (Exception ex)
            {
                // A short text goes to the status line and the full exception, with its stack
                // trace, goes to the debug log.
                SMMain.SendStatusMsg("Set Placement Error");
                SMMain.SendDebugMsg(ex.ToString());
            }
            #endregion
            // Called after the ROI is placed, and before matching and before SMIPK.TemplateNo is
            // read for the parameter copy below.
            SortTemplate();

            #region Ink Align
            // m_hptDetail is one shared timer restarted for each stage. Its Duration_ms is read
            // right after each Stop, so each log entry covers only the stage just bracketed.
            m_hptDetail.Start();
            // This customer code uses a fixed ±15° matching range instead of the configured
            // limits.
            if (SMMain.CustomerCode == "ALTALIX")
            {
                // Only the angle range differs between the two calls; the first and last arguments
                // are the same in both.
                m_VPIPK.PatternMatching(1, -15, 15, 0);
            }
            else
            {
                // The configured minimum and maximum angles from SMIPK are passed in that order.
                m_VPIPK.PatternMatching(1, SMIPK.PatternMatchingMinAngle, SMIPK.PatternMatchingMaxAngle, 0);
            }
            m_hptDetail.Stop();
            // Timings are logged only when they are above zero.
            if (m_hptDetail.Duration_ms > 0)
                TimerLog.Append(SMIPK.VisionCodeName + "_CopyToVP_CopyMatcher", m_hptDetail.Duration_ms);
            #endregion

            //Convert Structure
            m_hptDetail.Start();
            // All parameters below come from the template selected at this point. The light search
            // may later change SMIPK.TemplateNo, but these copies are not refreshed.
            m_VPIPK.subROIs = SMIPK.Template[SMIPK.TemplateNo].subROIs;
            // RectGauge is taken from the selected template here. The mark stages later read
            // RectGauge.MeasuredRectangle.Angle from m_VPIPK to get the mark angle.
            m_VPIPK.RectGauge = SMIPK.Template[SMIPK.TemplateNo].RectGauge;

            //---------------Mark Inspection-------------
            m_VPIPK.MarkRectGauge = SMIPK.Template[SMIPK.TemplateNo].MarkRectGauge;
            //------------------------------------------

            m_VPIPK.InnerAverage = SMIPK.Template[SMIPK.TemplateNo].InnerAverage;

            // This timing covers only the four structure assignments above.
            m_hptDetail.Stop();
            if (m_hptDetail.Duration_ms > 0)
                TimerLog.Append(SMIPK.VisionCodeName + "_CopyToVP_Structure", m_hptDetail.Duration_ms);

            // A second timer, m_hptTest, brackets the whole block of scalar assignments down to
            // the marking settings. It is logged under the _RETEST_CopyToVP_Assign name.
            m_hptTest.Start();
            // Inner position values are copied from the selected template for use by the
            // processor's later inspections.
            m_VPIPK.InnerX = SMIPK.Template[SMIPK.TemplateNo].InnerX;
            m_VPIPK.InnerY = SMIPK.Template[SMIPK.TemplateNo].InnerY;

            //Contamination
            m_VPIPK.ContamThreshold = SMIPK.Template[SMIPK.TemplateNo].ContamThreshold;
            //Conta Area
            m_VPIPK.ContamArea = SMIPK.Template[SMIPK.TemplateNo].ContamValue;
            //Conta Width
            m_VPIPK.ContamWidth = SMIPK.Template[SMIPK.TemplateNo].ContamWidthValue;
            //Conta Length
            m_VPIPK.ContamLength = SMIPK.Template[SMIPK.TemplateNo].ContamLengthValue;
            //Conta Current Inspected Area/Total Area
            m_VPIPK.ContamPctgArea = SMIPK.Template[SMIPK.TemplateNo].ContamPctgValue;
            // The enable flags for the contamination checks come from SMIPK itself, not from the
            // template, so they hold for every template. Only the limit values above change with
            // TemplateNo.
            m_VPIPK.isContamAnd = SMIPK.bIsContamAnd;
            m_VPIPK.IsCheckContamArea = SMIPK.IsCheckContamArea;
            m_VPIPK.IsCheckContamPctgArea = SMIPK.IsCheckContamAreaPctg;
            m_VPIPK.IsCheckContamWidth = SMIPK.IsCheckContamWidth;
            m_VPIPK.IsCheckContamLength = SMIPK.IsCheckContamLength;
            //Chip-in
            m_VPIPK.LearnPatternWidth = SMIPK.Template[SMIPK.TemplateNo].LearnPatternWidth;
            // Learned pattern width and height are read from the same template, so both describe
            // the same learned pattern.
            m_VPIPK.LearnPatternHeight = SMIPK.Template[SMIPK.TemplateNo].LearnPatternHeight;
            // This is the dark chip-in threshold. The white threshold below is a separate template
            // value, and the chip and crack type flags sit beside them.
            m_VPIPK.ChipThreshold = SMIPK.Template[SMIPK.TemplateNo].ChipInThreshold;
            m_VPIPK.IsBlackCrack = SMIPK.Template[SMIPK.TemplateNo].IsBlackCrack;
            m_VPIPK.IsBlackWhiteCrack = SMIPK.Template[SMIPK.TemplateNo].IsBlackWhiteCrack;
            m_VPIPK.IsBlackChip = SMIPK.Template[SMIPK.TemplateNo].IsBlackChip;
            m_VPIPK.WhiteChipThreshold = SMIPK.Template[SMIPK.TemplateNo].WhiteChipInThreshold;
            m_VPIPK.IsBlackWhiteChip = SMIPK.Template[SMIPK.TemplateNo].IsBlackWhiteChip;
            //Crack
            m_VPIPK.CrackThreshold = SMIPK.Template[SMIPK.TemplateNo].CrackThreshold;
            // The crack length limit is taken from the template's CrackValue field.
            m_VPIPK.CrackLength = SMIPK.Template[SMIPK.TemplateNo].CrackValue;

            // IsBlackChipOut is per template, like the chip-in flags above.
            m_VPIPK.IsBlackChipOut = SMIPK.Template[SMIPK.TemplateNo].IsBlackChipOut;

            // The same SMIPK.bIsDontcareEnable flag also decides, further down, whether don't-care
            // regions are loaded or cleared.
            m_VPIPK.m_IsDontcareEnable = SMIPK.bIsDontcareEnable;

            //pixel sensitive...
            m_VPIPK.PixelSensitivity = (int)SMIPK.Template[SMIPK.TemplateNo].PixelSensitivity;

            // The corner chip threshold is passed from the template as is, with no unit
            // conversion.
            m_VPIPK.CornerChipThreshold = SMIPK.Template[SMIPK.TemplateNo].CornerChipThreshold;


            //Contamination
            m_VPIPK.CWArea = SMIPK.Template[SMIPK.TemplateNo].CWAreaValue;
            //Conta Width
            m_VPIPK.CWWidth = SMIPK.Template[SMIPK.TemplateNo].CWWidthValue;
            //Conta Length
            m_VPIPK.CWLength = SMIPK.Template[SMIPK.TemplateNo].CWLengthValue;
            //Conta Current Inspected Area/Total Area
            m_VPIPK.CWPctgArea = SMIPK.Template[SMIPK.TemplateNo].CWAreaPctgValue;
            // As in the dark contamination block, the white contamination enable flags come from
            // SMIPK and the limits come from the template.
            m_VPIPK.isCWAnd = SMIPK.bIsWhiteContamAnd;
            m_VPIPK.IsCheckCWArea = SMIPK.IsCheckCWArea;
            m_VPIPK.IsCheckCWPctgArea = SMIPK.IsCheckCWAreaPctg;
            m_VPIPK.IsCheckCWWidth = SMIPK.IsCheckCWWidth;
            m_VPIPK.IsCheckCWLength = SMIPK.IsCheckCWLength;


            // Taken directly in pixels from SMIPK, with no calibration conversion.
            m_VPIPK.ChipInCompensate_Pixel = SMIPK.ChipInCompensate_Pixel;
            // The crack kernel is copied from SMIPK and is the same for every template.
            m_VPIPK.CrackKernel = SMIPK.CrackKernel;
            // The advanced crack filter needs both the vision setting and the machine-wide switch.
            m_VPIPK.IsUseAdvanceCrackFilter = SMIPK.IsUseAdvanceCrackFilter && SMMain.isUseAdvanceCrack;
            // Diameter in µm converted to pixels using pixel height. For example, 30 µm at 1.5 µm
            // per pixel is 20 px.
            m_VPIPK.CircularFilterDiameter = SMIPK.AdvanceCrackFilterDiameter / m_VPIPK.Calibration.PixelHeight_um;

            // When this is off, the six-length and ten-depth limits are not written, so m_VPIPK
            // keeps whatever values it last held.
            m_VPIPK.IsTurnOn6Yield = SMIPK.IsTurnOn6Yield;
            // Only the flag is written unconditionally; the limits below are written only while it
            // is on.
            if (SMIPK.IsTurnOn6Yield)
            {
                // Six chip-in length limits come from the template, each paired with its own check
                // flag below.
                m_VPIPK.ChipLength1 = SMIPK.Template[SMIPK.TemplateNo].ChipInLength1;
                m_VPIPK.ChipLength2 = SMIPK.Template[SMIPK.TemplateNo].ChipInLength2;
                m_VPIPK.ChipLength3 = SMIPK.Template[SMIPK.TemplateNo].ChipInLength3;
                m_VPIPK.ChipLength4 = SMIPK.Template[SMIPK.TemplateNo].ChipInLength4;
                m_VPIPK.ChipLength5 = SMIPK.Template[SMIPK.TemplateNo].ChipInLength5;
                m_VPIPK.ChipLength6 = SMIPK.Template[SMIPK.TemplateNo].ChipInLength6;

                // Each length limit has its own enable flag, so a limit can stay stored without
                // being checked.
                m_VPIPK.IsCheckChipLength1 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength1;
                m_VPIPK.IsCheckChipLength2 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength2;
                m_VPIPK.IsCheckChipLength3 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength3;
                m_VPIPK.IsCheckChipLength4 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength4;
                m_VPIPK.IsCheckChipLength5 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength5;
                m_VPIPK.IsCheckChipLength6 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength6;

                // Ten depth limits come from the selected template, with matching enable flags
                // below.
                m_VPIPK.ChipDepth1 = SMIPK.Template[SMIPK.TemplateNo].ChipInDepth1;
                m_VPIPK.ChipDepth2 = SMIPK.Template[SMIPK.TemplateNo].ChipInDepth2;
                m_VPIPK.ChipDepth3 = SMIPK.Template[SMIPK.TemplateNo].ChipInDepth3;
                m_VPIPK.ChipDepth4 = SMIPK.Template[SMIPK.TemplateNo].ChipInDepth4;
                m_VPIPK.ChipDepth5 = SMIPK.Template[SMIPK.TemplateNo].ChipInDepth5;
                m_VPIPK.ChipDepth6 = SMIPK.Template[SMIPK.TemplateNo].ChipInDepth6;
                m_VPIPK.ChipDepth7 = SMIPK.Template[SMIPK.TemplateNo].ChipInDepth7;
                m_VPIPK.ChipDepth8 = SMIPK.Template[SMIPK.TemplateNo].ChipInDepth8;
                m_VPIPK.ChipDepth9 = SMIPK.Template[SMIPK.TemplateNo].ChipInDepth9;
                m_VPIPK.ChipDepth10 = SMIPK.Template[SMIPK.TemplateNo].ChipInDepth10;

                m_VPIPK.IsCheckChipDepth1 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth1;
                m_VPIPK.IsCheckChipDepth2 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth2;
                m_VPIPK.IsCheckChipDepth3 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth3;
                m_VPIPK.IsCheckChipDepth4 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth4;
                m_VPIPK.IsCheckChipDepth5 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth5;
                m_VPIPK.IsCheckChipDepth6 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth6;
                m_VPIPK.IsCheckChipDepth7 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth7;
                m_VPIPK.IsCheckChipDepth8 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth8;
                m_VPIPK.IsCheckChipDepth9 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth9;
                m_VPIPK.IsCheckChipDepth10 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth10;
            }


            // With don't-care on, regions are loaded from the current template's test folder on
            // every cycle. Changing TemplateNo before this point changes which regions are used.
            if (SMIPK.bIsDontcareEnable)
            {
                // SavingPath is not a local, so this replaces its earlier value for anything that
                // reads it later.
                SavingPath = SMPath.IPK.Test.MainFolder(SMIPK.TemplateNo);
                LoadDontCare(SavingPath);
            }
            else //disable dont care, will not read any spvm and dc thus red spvm will be created if there is messed up....
            {
                // Zeroing the learned centre and clearing the polygon list ensures no don't-care
                // region from an earlier unit or template stays active.
                m_VPIPK.m_fLearnPkgCenterX = m_VPIPK.m_fLearnPkgCenterY = 0.0f;
                m_VPIPK.m_pfDontCarePolygons.Clear();
            }

            // IsEnableInnerLength is checked first. When both it and IsFiveLayerInnerLength are
            // set, only this three-layer branch runs.
            if (SMIPK.IsEnableInnerLength)
            {
                // This check is against the "μm" spelling with the micro sign. The depth and
                // length checks below use plain "um". Any other text is treated as pixels. For
                // example, 50 µm at 2.5 µm per pixel gives 20 px.
                if (SMIPK.ChipInnerLengthUnit == "μm")
                {
                    // The compensation stays a float after conversion. The depth and length limits
                    // further down are cast to int instead.
                    m_VPIPK.InnerLengthCompensation = SMIPK.m_inner_length_compensation / (float)m_VPIPK.Calibration.PixelWidth_um;
                }
                else
                {
                    // In pixel mode the stored value is used unchanged.
                    m_VPIPK.InnerLengthCompensation = SMIPK.m_inner_length_compensation;
                }
                // The layer A enable flag is copied whatever its unit.
                m_VPIPK.IsCheckInnerLength = SMIPK.IsCheckChipInnerLength;

                // Layer B has its own unit setting, so A, B and C can mix micrometres and pixels.
                if (SMIPK.ChipInnerLengthUnit_B == "μm")
                {
                    m_VPIPK.InnerLengthCompensation_B = SMIPK.m_inner_length_compensation_B / (float)m_VPIPK.Calibration.PixelWidth_um;
                }
                else
                {
                    m_VPIPK.InnerLengthCompensation_B = SMIPK.m_inner_length_compensation_B;
                }
                m_VPIPK.IsCheckInnerLength_B = SMIPK.IsCheckChipInnerLength_B;

                if (SMIPK.ChipInnerLengthUnit_C == "μm")
                {
                    m_VPIPK.InnerLengthCompensation_C = SMIPK.m_inner_length_compensation_C / (float)m_VPIPK.Calibration.PixelWidth_um;
                }
                else
                {
                    m_VPIPK.InnerLengthCompensation_C = SMIPK.m_inner_length_compensation_C;
                }
                m_VPIPK.IsCheckInnerLength_C = SMIPK.IsCheckChipInnerLength_C;

                // Only the A, B and C flags are written in this branch. The D and E fields, such
                // as IsCheckAccumChipInnerLengthD and E and MinChipDepth_D and E, are not assigned
                // here and keep their last values.
                m_VPIPK.IsCheckAccumChipInnerLengthA = SMIPK.IsCheckAccumChipInnerLength_A;
                m_VPIPK.IsCheckAccumChipInnerLengthB = SMIPK.IsCheckAccumChipInnerLength_B;
                m_VPIPK.IsCheckAccumChipInnerLengthC = SMIPK.IsCheckAccumChipInnerLength_C;

                // Depth units are compared with plain "um". Any other text takes the pixel branch.
                if (SMIPK.ChipDepthUnit_A == "um")
                {
                    // The depth offset is applied only when both the setting and the customer code
                    // match. Otherwise ILDepthOffset in m_VPIPK is not written at all.
                    if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsILDepthOffset)
                    {
                        // The depth offset is added before conversion, and the cast truncates. For
                        // example, (40 + 12) / 2.5 = 20.8 becomes 20 px.
                        m_VPIPK.MinChipDepth_A =
                            (int)((SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A + SMIPK.ILDepthOffset) / (float)m_VPIPK.Calibration.PixelWidth_um);
                        // The offset is also stored on its own in pixels and truncated separately.
                        // For example, 12 µm at 2.5 µm per pixel gives 4.8, kept as 4.
                        m_VPIPK.ILDepthOffset = (int)((SMIPK.ILDepthOffset) / (float)m_VPIPK.Calibration.PixelWidth_um);
                    }
                    else
                    {
                        // Without the offset, 40 µm at 2.5 µm per pixel gives 16 px.
                        m_VPIPK.MinChipDepth_A =
                           (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A / (float)m_VPIPK.Calibration.PixelWidth_um);
                    }

                }
                else
                {
                    if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsILDepthOffset)
                    {
                        // In pixel mode the offset is added as pixels before truncation. For
                        // example, 7.5 plus 2 gives 9.5, kept as 9.
                        m_VPIPK.MinChipDepth_A =
                            (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A + SMIPK.ILDepthOffset);
                        // The offset is truncated to whole pixels in the same way.
                        m_VPIPK.ILDepthOffset = (int)((SMIPK.ILDepthOffset));
                    }
                    else
                    {
                        // In pixel mode, fractional template values are truncated. For example,
                        // 7.9 becomes 7.
                        m_VPIPK.MinChipDepth_A = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A);
                    }
                }

                // Layers B and C never get the depth offset; only layer A does.
                if (SMIPK.ChipDepthUnit_B == "um")
                {
                    m_VPIPK.MinChipDepth_B =
                        (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_B / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.MinChipDepth_B = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_B);
                }

                if (SMIPK.ChipDepthUnit_C == "um")
                {
                    m_VPIPK.MinChipDepth_C =
                        (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_C / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.MinChipDepth_C = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_C);
                }

                // Lengths are converted with PixelWidth_um, the same factor as the depths, and
                // then truncated. For example, 30 µm at 4 µm per pixel gives 7.5, kept as 7.
                if (SMIPK.ChipLengthUnit_A == "um")
                {
                    m_VPIPK.MinChipLength_A =
                         (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_A / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.MinChipLength_A = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_A);
                }

                if (SMIPK.ChipLengthUnit_B == "um")
                {
                    m_VPIPK.MinChipLength_B =
                        (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_B / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.MinChipLength_B = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_B);
                }

                if (SMIPK.ChipLengthUnit_C == "um")
                {
                    // Uses the same conversion as A and B, for layer C.
                    m_VPIPK.MinChipLength_C = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_C / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.MinChipLength_C = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_C);
                }
            }
            else if (SMIPK.IsFiveLayerInnerLength)
            {
                // Five-layer compensation units are compared with "μm" using the micro sign. The
                // chip compensation, accumulated length and unit depth units below use plain "um".
                if (SMIPK.FiveLayerInnerLengthUnit_A == "μm")
                {
                    // Five-layer compensation values go into the same InnerLengthCompensation
                    // fields the three-layer branch uses, with D and E added.
                    m_VPIPK.InnerLengthCompensation = SMIPK.m_FiveLayerInnerLength_A / (float)m_VPIPK.Calibration.PixelWidth_um;
                }
                else
                {
                    m_VPIPK.InnerLengthCompensation = SMIPK.m_FiveLayerInnerLength_A;
                }

                if (SMIPK.FiveLayerInnerLengthUnit_B == "μm")
                {
                    m_VPIPK.InnerLengthCompensation_B = SMIPK.m_FiveLayerInnerLength_B / (float)m_VPIPK.Calibration.PixelWidth_um;
                }
                else
                {
                    m_VPIPK.InnerLengthCompensation_B = SMIPK.m_FiveLayerInnerLength_B;
                }

                if (SMIPK.FiveLayerInnerLengthUnit_C == "μm")
                {
                    m_VPIPK.InnerLengthCompensation_C = SMIPK.m_FiveLayerInnerLength_C / (float)m_VPIPK.Calibration.PixelWidth_um;
                }
                else
                {
                    m_VPIPK.InnerLengthCompensation_C = SMIPK.m_FiveLayerInnerLength_C;
                }

                if (SMIPK.FiveLayerInnerLengthUnit_D == "μm")
                {
                    m_VPIPK.InnerLengthCompensation_D = SMIPK.m_FiveLayerInnerLength_D / (float)m_VPIPK.Calibration.PixelWidth_um;
                }
                else
                {
                    m_VPIPK.InnerLengthCompensation_D = SMIPK.m_FiveLayerInnerLength_D;
                }

                if (SMIPK.FiveLayerInnerLengthUnit_E == "μm")
                {
                    m_VPIPK.InnerLengthCompensation_E = SMIPK.m_FiveLayerInnerLength_E / (float)m_VPIPK.Calibration.PixelWidth_um;
                }
                else
                {
                    m_VPIPK.InnerLengthCompensation_E = SMIPK.m_FiveLayerInnerLength_E;
                }

                // Five depth enable flags are copied from SMIPK. IsCheckInnerLength and its B to E
                // variants are not written in this branch.
                m_VPIPK.IsCheckChipDepthA = SMIPK.IsCheckChipDepthA;
                m_VPIPK.IsCheckChipDepthB = SMIPK.IsCheckChipDepthB;
                m_VPIPK.IsCheckChipDepthC = SMIPK.IsCheckChipDepthC;
                m_VPIPK.IsCheckChipDepthD = SMIPK.IsCheckChipDepthD;
                m_VPIPK.IsCheckChipDepthE = SMIPK.IsCheckChipDepthE;

                // The five-layer accumulated-length flags feed the same
                // IsCheckAccumChipInnerLength fields the three-layer branch sets.
                m_VPIPK.IsCheckAccumChipInnerLengthA = SMIPK.IsCheckFiveLayerAccumChipLength_A;
                m_VPIPK.IsCheckAccumChipInnerLengthB = SMIPK.IsCheckFiveLayerAccumChipLength_B;
                m_VPIPK.IsCheckAccumChipInnerLengthC = SMIPK.IsCheckFiveLayerAccumChipLength_C;
                m_VPIPK.IsCheckAccumChipInnerLengthD = SMIPK.IsCheckFiveLayerAccumChipLength_D;
                m_VPIPK.IsCheckAccumChipInnerLengthE = SMIPK.IsCheckFiveLayerAccumChipLength_E;

                // The five-layer chip compensation values fill the MinChipDepth fields, the same
                // fields the three-layer branch fills from MinChipWidthValue.
                if (SMIPK.FiveLayerChipCompensationUnit_A == "um")
                {
                    m_VPIPK.MinChipDepth_A =
                        (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_A / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.MinChipDepth_A =
                       (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_A);
                }

                if (SMIPK.FiveLayerChipCompensationUnit_B == "um")
                {
                    m_VPIPK.MinChipDepth_B =
                        (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_B / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.MinChipDepth_B = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_B);
                }

                if (SMIPK.FiveLayerChipCompensationUnit_C == "um")
                {
                    m_VPIPK.MinChipDepth_C =
                        (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_C / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.MinChipDepth_C = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_C);
                }

                // MinChipDepth_D and MinChipDepth_E are written only in this branch.
                if (SMIPK.FiveLayerChipCompensationUnit_D == "um")
                {
                    m_VPIPK.MinChipDepth_D =
                        (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_D / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.MinChipDepth_D = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_D);
                }

                if (SMIPK.FiveLayerChipCompensationUnit_E == "um")
                {
                    m_VPIPK.MinChipDepth_E =
                        (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_E / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.MinChipDepth_E = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_E);
                }


                // The five-layer accumulated chip lengths fill MinChipLength A to E. Each is
                // converted and truncated like the depths.
                if (SMIPK.FiveLayerAccumChipLengthUnit_A == "um")
                {
                    m_VPIPK.MinChipLength_A =
                         (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_A / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.MinChipLength_A = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_A);
                }

                if (SMIPK.FiveLayerAccumChipLengthUnit_B == "um")
                {
                    m_VPIPK.MinChipLength_B =
                        (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_B / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.MinChipLength_B = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_B);
                }

                if (SMIPK.FiveLayerAccumChipLengthUnit_C == "um")
                {
                    m_VPIPK.MinChipLength_C = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_C / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.MinChipLength_C = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_C);
                }

                if (SMIPK.FiveLayerAccumChipLengthUnit_D == "um")
                {
                    m_VPIPK.MinChipLength_D = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_D / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.MinChipLength_D = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_D);
                }

                if (SMIPK.FiveLayerAccumChipLengthUnit_E == "um")
                {
                    m_VPIPK.MinChipLength_E = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_E / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.MinChipLength_E = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_E);
                }


                //unit/accum unit deep = chipdepth
                if (SMIPK.UnitChipDepthUnit_A == "um")
                {
                    // These unit depths come from SMIPK settings, not from the template, so they
                    // are the same for every template. For example, 25 µm at 2.5 µm per pixel
                    // gives 10 px.
                    m_VPIPK.ChipDepthA = (int)(SMIPK.m_FiveLayerChipDepth_A / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.ChipDepthA = (int)(SMIPK.m_FiveLayerChipDepth_A);
                }

                if (SMIPK.UnitChipDepthUnit_B == "um")
                {
                    m_VPIPK.ChipDepthB = (int)(SMIPK.m_FiveLayerChipDepth_B / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.ChipDepthB = (int)(SMIPK.m_FiveLayerChipDepth_B);
                }

                if (SMIPK.UnitChipDepthUnit_C == "um")
                {
                    m_VPIPK.ChipDepthC = (int)(SMIPK.m_FiveLayerChipDepth_C / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.ChipDepthC = (int)(SMIPK.m_FiveLayerChipDepth_C);
                }

                if (SMIPK.UnitChipDepthUnit_D == "um")
                {
                    m_VPIPK.ChipDepthD = (int)(SMIPK.m_FiveLayerChipDepth_D / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.ChipDepthD = (int)(SMIPK.m_FiveLayerChipDepth_D);
                }

                if (SMIPK.UnitChipDepthUnit_E == "um")
                {
                    m_VPIPK.ChipDepthE = (int)(SMIPK.m_FiveLayerChipDepth_E / (float)m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.ChipDepthE = (int)(SMIPK.m_FiveLayerChipDepth_E);
                }
            }
            else
            {
                // With both inner-length modes off, every related limit and flag is zeroed. Values
                // from an earlier setting cannot stay active.
                m_VPIPK.InnerLengthCompensation = 0;
                // Layer A compensation is zeroed and its check flag cleared.
                m_VPIPK.IsCheckInnerLength = false;

                m_VPIPK.InnerLengthCompensation_B = 0;
                m_VPIPK.IsCheckInnerLength_B = false;

                m_VPIPK.InnerLengthCompensation_C = 0;
                m_VPIPK.IsCheckInnerLength_C = false;

                // D and E are zeroed together with a chained assignment.
                m_VPIPK.InnerLengthCompensation_D = m_VPIPK.InnerLengthCompensation_E = 0;
                m_VPIPK.IsCheckInnerLength_D = m_VPIPK.IsCheckInnerLength_E = false;

                m_VPIPK.IsCheckAccumChipInnerLengthA = m_VPIPK.IsCheckAccumChipInnerLengthB = m_VPIPK.IsCheckAccumChipInnerLengthC = false;
                m_VPIPK.IsCheckAccumChipInnerLengthD = m_VPIPK.IsCheckAccumChipInnerLengthE = false;

                // All five unit depths are zeroed in one chained assignment. The MinChipDepth and
                // MinChipLength fields are not reset in this branch.
                m_VPIPK.ChipDepthA = m_VPIPK.ChipDepthB = m_VPIPK.ChipDepthC = m_VPIPK.ChipDepthD = m_VPIPK.ChipDepthE = 0;
            }

            //-----Mark Inspection------
            m_VPIPK.IsCheckMarking = SMIPK.IsMarkInspection;
            // The mark settings come from SMIPK; only MarkingInspect below depends on the
            // template.
            m_VPIPK.IsCheckMarkScore = SMIPK.IsCheckMarkScore;
            m_VPIPK.IsCheckExtraMark = SMIPK.IsCheckExtraMark;

            // MarkingInspect is taken from the template chosen at this point. The light search
            // later reads MarkingInspect through SMIPK.Template[SMIPK.TemplateNo] directly, so
            // there it follows template changes.
            m_VPIPK.MarkingInspect = SMIPK.Template[SMIPK.TemplateNo].MarkingInspect;
            // Stops the assignment timer that was started before InnerX.
            m_hptTest.Stop();
            if (m_hptTest.Duration_ms > 0)
                TimerLog.Append(SMIPK.VisionCodeName + "_RETEST_CopyToVP_Assign", m_hptTest.Duration_ms);
            //-------------------------------
            m_VPIPK.IsCheckOutermostDieEdge = SMIPK.IsCheckOutermostDieEdge;

            // This die sort uses the image present on entry. The light search repeats the sort
            // after each new snap.
            m_hptDetail.Start();
            // Die sorting is skipped when edges come from the line gauge or the pocket.
            if (!SMIPK.IsUsingLineGauge && !SMIPK.IsUsePocketForEdge)
                m_VPIPK.DieSort();
            m_hptDetail.Stop();
            if (m_hptDetail.Duration_ms > 0)
                TimerLog.Append(SMIPK.VisionCodeName + "_DieSort", m_hptDetail.Duration_ms);

            // The light search runs only in production mode, and only for a motorized,
            // auto-searching light. Otherwise the single-image path below is used.
            if (SMIPK.IsMotorizeLED && SMMain.IsProductionMode && SMIPK.IsAutoSearchMotorizeLED)
            {
                // Suppose the light-search conditions hold but mark inspection is off or the edge
                // failed. Then nothing else runs in this block, and the single-image mark path in
                // the else branch is not taken either, so the unit gets no mark inspection.
                if (SMIPK.IsMarkInspection && !m_VPIPK.CurrentDieInfo.IsEdgeFail)
                {
                    // Set when the orientation ROI of the last judged image averaged above 100.
                    // While it is true, the next pass takes a second snap at the same step with
                    // adjusted light.
                    bool IsLightSufficient = false;
                    // Holds the last measured average, which decides whether the adjusted snap
                    // raises or lowers the light.
                    float AvgLightIntensity = (float)0.0;
                    // When set, the sweep runs PostiveCountToBePass steps past the end of the
                    // range. The turn-back points and the return moves then include those extra
                    // steps.
                    bool IsBottomReach = false;
                    // Integer division throughout: with StepCount 36, 180 / 36 = 5 and 5 / 5 = 1
                    // extra step past the end; with StepCount 180 it is 5 / 1 = 5 steps; with
                    // StepCount 18 it is 5 / 10 = 0. StepCount above 180 makes 180 / StepCount
                    // zero and this line throws DivideByZeroException, so StepCount must stay
                    // between 1 and 180.
                    int PostiveCountToBePass = 5 / (180 / SMIPK.StepCount);
                    // Starts true so the loop runs its first pass; each template check sets it
                    // again.
                    bool CheckMarkAgain = true;
                    // Remembers the starting step. The sweeps turn around relative to it and the
                    // failure path returns to it.
                    int CurrentStepCount = SMIPK.StepsMotorizeLED;
                    // A start within two steps of either end lets the sweeps below run
                    // PostiveCountToBePass steps past 0 or past StepCount.
                    if (CurrentStepCount <= 2 || CurrentStepCount >= SMIPK.StepCount - 2)
                        IsBottomReach = true;

                    // 1 sweeps down first from near zero, 2 sweeps up first from near StepCount,
                    // and 0 is the default sweep.
                    int SearchDirection = 0;
                    // The meaning of this flag depends on the case. In case 1 false means the
                    // downward leg, in case 2 true means the upward leg, and in the default case
                    // true means the upward leg.
                    bool BackDirection = true;
                    // Set once the light reaches the far end of the normal sweep in case 1 or 2.
                    // From then on, the large jump and the counted single steps are used.
                    bool IsTurnBackDirection = false;
                    // Counts the single steps taken after the large jump. The failure path can
                    // then move back by exactly that many plus half the search count.
                    int NegativeReachBottom = 0;

                    // Chooses the sweep pattern from where the light starts. Case 1 applies when
                    // it sits within m_maxSearchCount / 2 steps of zero, and case 2 when it is
                    // that close to StepCount. Otherwise the default case sweeps up to
                    // CurrentStepCount + half and then back down to CurrentStepCount - half.
                    if (SMIPK.StepsMotorizeLED < m_maxSearchCount / 2)
                    {
                        // Example for case 1: with m_maxSearchCount 10, a start of 4 is below 5,
                        // so the search starts downward.
                        SearchDirection = 1;
                        BackDirection = false;
                    }
                    else if (SMIPK.StepCount - SMIPK.StepsMotorizeLED < m_maxSearchCount / 2)
                    {
                        // Example for case 2: with StepCount 36 and m_maxSearchCount 10, a start
                        // of 33 leaves 3, below 5, so the search starts upward.
                        SearchDirection = 2;
                        BackDirection = true;
                    }
                    else
                    {
                        // A start of 18 with StepCount 36 and m_maxSearchCount 10 fits neither
                        // test and uses the default sweep.
                        SearchDirection = 0;
                        BackDirection = true;
                    }

                    ////General Template
                    ActiveTemplate.Clear();
                    // Templates are tried in index order, 0 through 3. Only templates that are
                    // selected take part.
                    if (SMIPK.Template[0].IsTemplateSelect)
                        ActiveTemplate.Add(0);
                    //GoldenTemplate
                    if (SMIPK.Template[1].IsTemplateSelect)
                        ActiveTemplate.Add(1);
                    //RetestTemplate
                    if (SMIPK.Template[2].IsTemplateSelect)
                        ActiveTemplate.Add(2);
                    //Mis-match
                    if (SMIPK.Template[3].IsTemplateSelect)
                        ActiveTemplate.Add(3);

                    //We Use Multiple Template

                    #region While Loop Find The Mark Angle
                    int i = 0;
                    // Runs up to m_maxSearchCount + 1 passes. Pass 0 judges the image already
                    // grabbed, without moving the light. Each later pass moves one position. The
                    // loop ends as soon as any active template clears every mark check.
                    while (CheckMarkAgain && i <= m_maxSearchCount)
                    {
                        // Times each pass. The duration is sent as a debug message at the end of
                        // the pass, with the pass index.
                        m_hptMotorizeLensDetail.Start();
                        // Pass 0 skips the motor and the snap, so the first judgement uses the
                        // image already in m_VPIPK.
                        if (i != 0)
                        {
                            #region If Dark Need To Reverse
                            // The motor only moves on passes where the previous snap was too dark.
                            // A pass that follows a bright-enough snap reuses the current step and
                            // only changes camera and light settings.
                            if (!IsLightSufficient)
                            {
                                // The three cases share the same move primitives. On the IO path a
                                // step is one call of MotorMoveRelative or
                                // MotorMoveRelativeInReverse through IO or DPE_IO, chosen by
                                // IsUseNewIOThread. On the m_Mits path a step is a relative pulse
                                // move.
                                switch (SearchDirection)
                                {
                                    #region case positive
                                    // Case 1 sweeps down to zero, or to -PostiveCountToBePass with
                                    // the bottom margin. It then sweeps back up through the start
                                    // to CurrentStepCount + m_maxSearchCount / 2.
                                    case 1:
                                        // Before the turn, each moving pass either steps down or
                                        // jumps back and steps up.
                                        if (!IsTurnBackDirection)
                                        {

                                            // Starting exactly at step 0 on the first move means
                                            // there is nothing below to search. The sweep
                                            // therefore goes straight to the upward direction,
                                            // unless the bottom margin applies.
                                            if (SMIPK.StepsMotorizeLED == 0 && i == 1 && !IsBottomReach)
                                                BackDirection = true;

                                            // This is the downward leg of case 1.
                                            if (!BackDirection)
                                            {
                                                // No move is made at step 0 unless the bottom margin
                                                // is in effect. In that case the light keeps going
                                                // below 0.
                                                if ((SMIPK.StepsMotorizeLED != 0) || ((IsBottomReach) && (SMIPK.StepsMotorizeLED == 0)))
                                                {
                                                    if (!SMMain.MitsubishiMotorizedLED)
                                                    {
                                                        if (SMMain.IsUseNewIOThread)
                                                            IO.MotorMoveRelativeInReverse_MotorizeLed(SMIPK.VisionUUT);
                                                        else
                                                            DPE_IO.MotorMoveRelativeInReverse_MotorizeLed(SMIPK.VisionUUT);
                                                    }
                                                    else
                                                    {
                                                        // Each step on this path is PulseRatio * (180 /
                                                        // StepCount) pulses, negated for reverse. For
                                                        // example, a PulseRatio of 100 and StepCount 36
                                                        // gives 500 pulses per step.
                                                        m_Mits.MoveRelative(SMIPK.MitsMotorAxis, (-1) * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                    }
                                                    // The counter follows each commanded move, so it
                                                    // reflects the command rather than a measured
                                                    // position.
                                                    SMIPK.StepsMotorizeLED--;
                                                    // The step count is written to the registry after
                                                    // every single move. This keeps the stored value
                                                    // equal to the commanded position even if the search
                                                    // stops part way.
                                                    RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                }

                                                // Checked after the move, so the pass that reaches 0
                                                // still snaps there and the next moving pass starts
                                                // the upward leg.
                                                if (!IsBottomReach)
                                                {
                                                    if (SMIPK.StepsMotorizeLED == 0)
                                                        BackDirection = true;
                                                }
                                                else
                                                {
                                                    // With the bottom margin in effect, the downward leg
                                                    // continues to -PostiveCountToBePass, for example -1
                                                    // when StepCount is 36, before turning.
                                                    if (SMIPK.StepsMotorizeLED == (-1) * PostiveCountToBePass)
                                                        BackDirection = true;
                                                }
                                            }
                                            else
                                            {
                                                // On turning, the light first jumps back up to the
                                                // starting step, then continues one step per pass
                                                // from there. In the step-IO path this is done as
                                                // CurrentStepCount single steps.
                                                if (((SMIPK.StepsMotorizeLED == 0) && (i != 1) && (!IsBottomReach)) ||
                                                        ((IsBottomReach) && (SMIPK.StepsMotorizeLED == (-1) * PostiveCountToBePass)))
                                                {
                                                    // On the IO path the return is made as single steps,
                                                    // each followed by a registry write.
                                                    if (!SMMain.MitsubishiMotorizedLED)
                                                    {
                                                        for (int k = 0; k < CurrentStepCount; k++)
                                                        {
                                                            if (SMMain.IsUseNewIOThread)
                                                                IO.MotorMoveRelative_MotorizeLed(SMIPK.VisionUUT);
                                                            else
                                                                DPE_IO.MotorMoveRelative_MotorizeLed(SMIPK.VisionUUT);
                                                            SMIPK.StepsMotorizeLED++;
                                                            RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (!IsBottomReach)
                                                        {
                                                            // Example: start 3, PulseRatio 100 and StepCount 36
                                                            // give 3 * 100 * 5 = 1500 pulses in one move from
                                                            // step 0.
                                                            m_Mits.MoveRelative(SMIPK.MitsMotorAxis, CurrentStepCount * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                            SMIPK.StepsMotorizeLED += CurrentStepCount;
                                                            RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                            // Short pause after a multi-step move before the
                                                            // position wait below begins polling.
                                                            System.Threading.Thread.Sleep(8);
                                                        }
                                                        else
                                                        {
                                                            // In the bottom-margin case the jump back adds the
                                                            // PostiveCountToBePass steps that were taken below
                                                            // zero, so the light lands on the starting step
                                                            // again.
                                                            m_Mits.MoveRelative(SMIPK.MitsMotorAxis, (CurrentStepCount + PostiveCountToBePass) * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                            // With start 3 and PostiveCountToBePass 1, the jump
                                                            // is 4 steps from -1 and the counter lands on 3.
                                                            SMIPK.StepsMotorizeLED += CurrentStepCount + PostiveCountToBePass;
                                                            RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                            System.Threading.Thread.Sleep(8);
                                                        }
                                                    }
                                                }

                                                // Steps up once per pass until CurrentStepCount +
                                                // m_maxSearchCount / 2 is reached. On the pass that
                                                // jumps back to the start, this also takes one more
                                                // step, so the first upward snap is at start + 1.
                                                if (SMIPK.StepsMotorizeLED != CurrentStepCount + m_maxSearchCount / 2)
                                                {
                                                    if (!SMMain.MitsubishiMotorizedLED)
                                                    {
                                                        if (SMMain.IsUseNewIOThread)
                                                            IO.MotorMoveRelative_MotorizeLed(SMIPK.VisionUUT);
                                                        else
                                                            DPE_IO.MotorMoveRelative_MotorizeLed(SMIPK.VisionUUT);
                                                    }
                                                    else
                                                    {
                                                        // One step on the m_Mits path is PulseRatio * (180 /
                                                        // StepCount) pulses.
                                                        m_Mits.MoveRelative(SMIPK.MitsMotorAxis, SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                    }
                                                    SMIPK.StepsMotorizeLED++;
                                                    RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                }

                                                // Reaching CurrentStepCount + m_maxSearchCount / 2
                                                // ends the upward leg. With the bottom margin, i is
                                                // wound back by the extra steps so they do not
                                                // shorten the search.
                                                if (SMIPK.StepsMotorizeLED == CurrentStepCount + m_maxSearchCount / 2)
                                                {
                                                    // From the next moving pass on, the else branch
                                                    // below makes the large jump and then the counted
                                                    // single steps.
                                                    IsTurnBackDirection = true;
                                                    if (IsBottomReach)
                                                        i -= PostiveCountToBePass;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // After turning back, one larger move of StepCount -
                                            // m_maxSearchCount + 1 steps is made. For example,
                                            // with StepCount 36 and m_maxSearchCount 10 that is 27
                                            // steps. Later passes move single steps, and each is
                                            // counted in NegativeReachBottom for the return trip.
                                            if (SMIPK.StepsMotorizeLED == CurrentStepCount + m_maxSearchCount / 2)
                                            {
                                                // The IO path uses one dedicated auto-search move
                                                // for the large jump, and the counter is advanced by
                                                // StepCount - m_maxSearchCount + 1 to match.
                                                if (!SMMain.MitsubishiMotorizedLED)
                                                {
                                                    if (SMMain.IsUseNewIOThread)
                                                        IO.MotorMoveRelativeForAutoSearch_MotorizeLed(SMIPK.VisionUUT);
                                                    else
                                                        DPE_IO.MotorMoveRelativeForAutoSearch_MotorizeLed(SMIPK.VisionUUT);
                                                }
                                                else
                                                {
                                                    // Example: StepCount 36, m_maxSearchCount 10 and
                                                    // PulseRatio 100 give 27 * 100 * 5 = 13500 pulses.
                                                    m_Mits.MoveRelative(SMIPK.MitsMotorAxis, (SMIPK.StepCount - m_maxSearchCount + 1) * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                }
                                                // For start 2 with half window 5, the counter goes
                                                // from 7 to 34 here.
                                                SMIPK.StepsMotorizeLED += SMIPK.StepCount - m_maxSearchCount + 1;
                                                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));

                                            }
                                            else
                                            {
                                                if (!SMMain.MitsubishiMotorizedLED)
                                                {
                                                    if (SMMain.IsUseNewIOThread)
                                                        IO.MotorMoveRelative_MotorizeLed(SMIPK.VisionUUT);
                                                    else
                                                        DPE_IO.MotorMoveRelative_MotorizeLed(SMIPK.VisionUUT);
                                                }
                                                else
                                                {
                                                    m_Mits.MoveRelative(SMIPK.MitsMotorAxis, SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                }
                                                SMIPK.StepsMotorizeLED++;
                                                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                // Each single step after the jump is counted for the
                                                // failure return.
                                                NegativeReachBottom++;
                                            }
                                        }
                                        break;
                                    #endregion

                                    #region case negative
                                    // Case 2 mirrors case 1. It sweeps up to StepCount, or to
                                    // StepCount + PostiveCountToBePass with the bottom margin,
                                    // then back down through the start to CurrentStepCount -
                                    // m_maxSearchCount / 2.
                                    case 2:
                                        if (!IsTurnBackDirection)
                                        {
                                            // Mirror of case 1. Starting exactly at StepCount on
                                            // the first move skips the upward leg, because there
                                            // is nothing above to search.
                                            if (SMIPK.StepsMotorizeLED == SMIPK.StepCount && i == 1 && !IsBottomReach)
                                            {
                                                // Starts the downward leg at once.
                                                BackDirection = false;
                                            }

                                            if (BackDirection)
                                            {
                                                // No move is made at StepCount unless the bottom
                                                // margin is in effect.
                                                if ((SMIPK.StepsMotorizeLED != SMIPK.StepCount) || ((IsBottomReach) && (SMIPK.StepsMotorizeLED == SMIPK.StepCount)))
                                                {

                                                    if (!SMMain.MitsubishiMotorizedLED)
                                                    {
                                                        if (SMMain.IsUseNewIOThread)
                                                            IO.MotorMoveRelative_MotorizeLed(SMIPK.VisionUUT);
                                                        else
                                                            DPE_IO.MotorMoveRelative_MotorizeLed(SMIPK.VisionUUT);
                                                    }
                                                    else
                                                    {
                                                        m_Mits.MoveRelative(SMIPK.MitsMotorAxis, SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                    }

                                                    SMIPK.StepsMotorizeLED++;
                                                    RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                }

                                                if (!IsBottomReach)
                                                {
                                                    // Checked after the move, so the pass that reaches
                                                    // StepCount still snaps there.
                                                    if (SMIPK.StepsMotorizeLED == SMIPK.StepCount)
                                                        BackDirection = false;
                                                }
                                                else
                                                {
                                                    // With the bottom margin in effect, the upward leg
                                                    // continues to StepCount + PostiveCountToBePass
                                                    // before turning.
                                                    if (SMIPK.StepsMotorizeLED == SMIPK.StepCount + PostiveCountToBePass)
                                                        BackDirection = false;
                                                }

                                                //------------ Negative---------------
                                            }
                                            else
                                            {

                                                // On turning, the light is driven back down to the
                                                // starting step and then moves down one step per
                                                // pass.
                                                if (((SMIPK.StepsMotorizeLED == SMIPK.StepCount) && (i != 1) && (!IsBottomReach)) ||
                                                        ((IsBottomReach) && (SMIPK.StepsMotorizeLED == (SMIPK.StepCount + PostiveCountToBePass))))
                                                {
                                                    // On the IO path the return is StepCount -
                                                    // CurrentStepCount single reverse steps, with a
                                                    // registry write after each.
                                                    if (!SMMain.MitsubishiMotorizedLED)
                                                    {
                                                        for (int k = 0; k < (SMIPK.StepCount - CurrentStepCount); k++)
                                                        {
                                                            if (!SMMain.MitsubishiMotorizedLED)
                                                            {
                                                                if (SMMain.IsUseNewIOThread)
                                                                    IO.MotorMoveRelativeInReverse_MotorizeLed(SMIPK.VisionUUT);
                                                                else
                                                                    DPE_IO.MotorMoveRelativeInReverse_MotorizeLed(SMIPK.VisionUUT);
                                                            }
                                                            SMIPK.StepsMotorizeLED--;
                                                            RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (!IsBottomReach)
                                                        {
                                                            // Example: StepCount 36, start 33 and PulseRatio 100
                                                            // give -(3 * 100 * 5) = -1500 pulses, and the
                                                            // counter goes from 36 to 33.
                                                            m_Mits.MoveRelative(SMIPK.MitsMotorAxis, (-1) * (SMIPK.StepCount - CurrentStepCount) * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                            SMIPK.StepsMotorizeLED -= SMIPK.StepCount - CurrentStepCount;
                                                            RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                            System.Threading.Thread.Sleep(8);
                                                        }
                                                        else
                                                        {
                                                            // With the bottom margin, the extra
                                                            // PostiveCountToBePass steps above StepCount are
                                                            // included. From 37 with start 33 the move is 4
                                                            // steps down.
                                                            m_Mits.MoveRelative(SMIPK.MitsMotorAxis, (-1) * (SMIPK.StepCount - CurrentStepCount + PostiveCountToBePass) * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                            SMIPK.StepsMotorizeLED -= SMIPK.StepCount - CurrentStepCount + PostiveCountToBePass;
                                                            RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                            System.Threading.Thread.Sleep(8);
                                                        }
                                                    }
                                                }

                                                // Steps down once per pass until CurrentStepCount -
                                                // m_maxSearchCount / 2 is reached.
                                                if (SMIPK.StepsMotorizeLED != CurrentStepCount - m_maxSearchCount / 2)
                                                {
                                                    if (!SMMain.MitsubishiMotorizedLED)
                                                    {
                                                        if (SMMain.IsUseNewIOThread)
                                                            IO.MotorMoveRelativeInReverse_MotorizeLed(SMIPK.VisionUUT);
                                                        else
                                                            DPE_IO.MotorMoveRelativeInReverse_MotorizeLed(SMIPK.VisionUUT);
                                                    }
                                                    else
                                                    {
                                                        m_Mits.MoveRelative(SMIPK.MitsMotorAxis, (-1) * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                    }
                                                    SMIPK.StepsMotorizeLED--;
                                                    RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                }

                                                // Reaching CurrentStepCount - m_maxSearchCount / 2
                                                // ends the downward leg. With the bottom margin, i
                                                // is wound back by the extra steps.
                                                if (SMIPK.StepsMotorizeLED == CurrentStepCount - m_maxSearchCount / 2)
                                                {
                                                    // The following moving passes use the large reverse
                                                    // jump and then counted single steps.
                                                    IsTurnBackDirection = true;
                                                    if (IsBottomReach)
                                                        i -= PostiveCountToBePass;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The large move here is StepCount - m_maxSearchCount
                                            // + 1 steps in the reverse direction. Later single
                                            // steps are counted in NegativeReachBottom so the
                                            // failure path can undo them.
                                            if (SMIPK.StepsMotorizeLED == CurrentStepCount - m_maxSearchCount / 2)
                                            {
                                                // The IO path uses the dedicated reverse auto-search
                                                // move for the jump.
                                                if (!SMMain.MitsubishiMotorizedLED)
                                                {
                                                    if (SMMain.IsUseNewIOThread)
                                                        IO.MotorMoveRelativeInReverseForAutoSearch_MotorizeLed(SMIPK.VisionUUT);
                                                    else
                                                        DPE_IO.MotorMoveRelativeInReverseForAutoSearch_MotorizeLed(SMIPK.VisionUUT);
                                                }
                                                else
                                                {
                                                    m_Mits.MoveRelative(SMIPK.MitsMotorAxis, (-1) * (SMIPK.StepCount - m_maxSearchCount + 1) * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                }
                                                // For start 33, half window 5, StepCount 36 and
                                                // m_maxSearchCount 10, the counter goes from 28 to
                                                // 1.
                                                SMIPK.StepsMotorizeLED -= SMIPK.StepCount - m_maxSearchCount + 1;
                                                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));

                                            }
                                            else
                                            {
                                                if (!SMMain.MitsubishiMotorizedLED)
                                                {
                                                    if (SMMain.IsUseNewIOThread)
                                                        IO.MotorMoveRelativeInReverse_MotorizeLed(SMIPK.VisionUUT);
                                                    else
                                                        DPE_IO.MotorMoveRelativeInReverse_MotorizeLed(SMIPK.VisionUUT);
                                                }
                                                else
                                                {
                                                    m_Mits.MoveRelative(SMIPK.MitsMotorAxis, (-1) * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                }
                                                SMIPK.StepsMotorizeLED--;
                                                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                // Counted so the failure return can step back up by
                                                // this many.
                                                NegativeReachBottom++;
                                            }
                                        }
                                        break;
                                    #endregion

                                    // The default case has no turn-back flag. BackDirection alone
                                    // selects the upward or downward leg.
                                    default:
                                        // Default sweep. For example, with start 18 and
                                        // m_maxSearchCount 10, the light goes 19 through 23 one
                                        // step per pass. It then drops 5 back to 18 and continues
                                        // 17 down to 13.
                                        if (BackDirection)
                                        {
                                            // Steps up until the top of the window is reached. At
                                            // the top no move is made.
                                            if (SMIPK.StepsMotorizeLED != (CurrentStepCount + m_maxSearchCount / 2))
                                            {
                                                if (!SMMain.MitsubishiMotorizedLED)
                                                {
                                                    if (SMMain.IsUseNewIOThread)
                                                        IO.MotorMoveRelative_MotorizeLed(SMIPK.VisionUUT);
                                                    else
                                                        DPE_IO.MotorMoveRelative_MotorizeLed(SMIPK.VisionUUT);
                                                }
                                                else
                                                {
                                                    m_Mits.MoveRelative(SMIPK.MitsMotorAxis, SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                }
                                                SMIPK.StepsMotorizeLED++;
                                                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                            }

                                            // Checked after the move, so the pass that reaches the
                                            // top snaps there and the next moving pass starts the
                                            // return.
                                            if (SMIPK.StepsMotorizeLED == (CurrentStepCount + m_maxSearchCount / 2))
                                                BackDirection = false;

                                        }
                                        else
                                        {
                                            // The drop back to the start happens only on the first
                                            // downward pass, while the light is still at the top
                                            // of the window.
                                            if (SMIPK.StepsMotorizeLED == (CurrentStepCount + m_maxSearchCount / 2))
                                            {
                                                if (!SMMain.MitsubishiMotorizedLED)
                                                {
                                                    // On the IO path the drop is half the search count
                                                    // as single reverse steps.
                                                    for (int k = 0; k < m_maxSearchCount / 2; k++)
                                                    {
                                                        if (SMMain.IsUseNewIOThread)
                                                            IO.MotorMoveRelativeInReverse_MotorizeLed(SMIPK.VisionUUT);
                                                        else
                                                            DPE_IO.MotorMoveRelativeInReverse_MotorizeLed(SMIPK.VisionUUT);

                                                        SMIPK.StepsMotorizeLED--;
                                                        RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                    }
                                                }
                                                else
                                                {
                                                    // The move is (-1) * m_maxSearchCount / 2, evaluated
                                                    // left to right, so it still gives the negative half
                                                    // count. For example, 10 gives -5 steps.
                                                    m_Mits.MoveRelative(SMIPK.MitsMotorAxis, (-1) * m_maxSearchCount / 2 * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                    // Example: half window 5, PulseRatio 100 and
                                                    // StepCount 36 give -5 * 100 * 5 = -2500 pulses.
                                                    SMIPK.StepsMotorizeLED -= m_maxSearchCount / 2;
                                                    RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                    System.Threading.Thread.Sleep(8);
                                                }

                                            }

                                            // After the drop, one more step down is taken on the
                                            // same pass. With start 18 the first downward snap is
                                            // at 17.
                                            if (SMIPK.StepsMotorizeLED != CurrentStepCount - m_maxSearchCount / 2)
                                            {
                                                if (!SMMain.MitsubishiMotorizedLED)
                                                {
                                                    if (SMMain.IsUseNewIOThread)
                                                        IO.MotorMoveRelativeInReverse_MotorizeLed(SMIPK.VisionUUT);
                                                    else
                                                        DPE_IO.MotorMoveRelativeInReverse_MotorizeLed(SMIPK.VisionUUT);
                                                }
                                                else
                                                {
                                                    m_Mits.MoveRelative(SMIPK.MitsMotorAxis, (-1) * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                }
                                                SMIPK.StepsMotorizeLED--;
                                                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                            }
                                        }
                                        break;
                                }


                                // bsy counts polls for whichever wait runs below. It starts at 0
                                // on every moving pass.
                                int bsy = 0;
                                if (!SMMain.MitsubishiMotorizedLED)
                                {
                                    // IsDriverReady is polled in SMIPK, and each poll also sends a
                                    // debug message with the current count.
                                    while (!SMIPK.IsDriverReady)
                                    {
                                        bsy++;
                                        SMMain.SendDebugMsg("Wait Motor Ready. Count = " + bsy.ToString());
                                        // The wait gives up after 2000 polls of at least 1 ms
                                        // each, about 2 s or more. After a timeout it only logs,
                                        // and the snap that follows is taken wherever the motor
                                        // has reached.
                                        if (bsy >= 2000)
                                        {
                                            SMMain.SendDebugMsg(SMIPK.VisionCodeName + " : " + "Wait Motor Ready Timeout.");
                                            break;
                                        }
                                        System.Threading.Thread.Sleep(1);
                                    }
                                }
                                else
                                {
                                    // The encoder is read once before the first comparison and
                                    // again on each poll. FbPosition is text parsed with
                                    // int.Parse, so a value that is not a plain integer throws
                                    // here. Example: step 10, StepCount 36, PulseRatio 100 and
                                    // home 2000 give 7000, so any reading from 6500 to 7500 ends
                                    // the wait.
                                    m_Mits.GetEncoderPosition(SMIPK.MitsMotorAxis);
                                    // Waits until the encoder is within 500 pulses of the position
                                    // the step count implies. That position is steps * (180 /
                                    // StepCount) * PulseRatio plus the home offset. MitsMotorAxis
                                    // is 1-based, which is why HomePoint is indexed with axis - 1.
                                    while ((Math.Abs(int.Parse(m_Mits.FbPosition) - ((SMIPK.StepsMotorizeLED) * (180 / SMIPK.StepCount) * SMIPK.PulseRatio + m_Mits.HomePoint[SMIPK.MitsMotorAxis - 1])) > 500))
                                    {
                                        // Refreshes FbPosition before the next comparison.
                                        m_Mits.GetEncoderPosition(SMIPK.MitsMotorAxis);

                                        bsy++;
                                        // After 2000 polls the wait ends and logs the timeout
                                        // position and the commanded step. The snap still follows.
                                        if (bsy >= 2000)
                                        {
                                            SMMain.SendDebugMsg(SMIPK.VisionCodeName + " : " + "Wait Motor Ready Timeout.");
                                            SMMain.SendDebugMsg(SMIPK.VisionCodeName + " : " + "Timeout Position : " + m_Mits.FbPosition);
                                            SMMain.SendDebugMsg(SMIPK.VisionCodeName + " : " + "Final Position : " + SMIPK.StepsMotorizeLED);
                                            break;
                                        }
                                        System.Threading.Thread.Sleep(1);
                                    }
                                }
                            }
                            #endregion
                            #region Snap and Find Mark Result
                            // SDK mode snaps into bwMain with the current camera and light
                            // settings; no gain, shutter or intensity change is made on this path.
                            if (SMIPK.m_SnapMode == SnapModeMarking.SDK)
                            {
                                // With no current camera, no snap is taken and the pass re-judges
                                // the image already in m_VPIPK.
                                if (m_CurrentCamera != null)
                                {
                                    // One retry on a failed grab. If both grabs fail, the image
                                    // from the previous pass stays in bwMain and is inspected
                                    // again.
                                    if (SDKGrab())
                                    {
                                        EasyImage.Copy(m_bwMainSDK,
                                        m_VPIPK.bwMain);
                                        // Flags the UI to refresh with the new image.
                                        SMIPK.IsUpdateUI = true;
                                    }
                                    else if (SDKGrab())
                                    {
                                        // The second attempt is logged as an auto grab.
                                        SMMain.SendDebugMsg(SMIPK.VisionName + " is Auto Grab.");
                                        EasyImage.Copy(m_bwMainSDK,
                                        m_VPIPK.bwMain);
                                        SMIPK.IsUpdateUI = true;
                                    }
                                    else
                                    {
                                        // The pass number goes into both the debug and the status
                                        // messages.
                                        SMMain.SendDebugMsg("Motorize Led Snap: Fail Snap " + i);
                                        SMMain.SendStatusMsg("Motorize Led Snap: Fail Snap " + i);
                                    }
                                }
                            }
                            else if (SMIPK.m_SnapMode == SnapModeMarking.MarkingSDK)
                            {
                                // Near either end of the step range, the vertical grinding unit
                                // settings are used. The margin is 20 / (180 / StepCount) steps.
                                // With StepCount 36 that is 4, so steps 32 and above, or 4 and
                                // below, use them.
                                if (SMIPK.IsMotorizeLED && (SMIPK.StepsMotorizeLED >= (SMIPK.StepCount - 20 / (180 / SMIPK.StepCount)) || SMIPK.StepsMotorizeLED <= (20 / (180 / SMIPK.StepCount))))
                                {
                                    // Gain and shutter are set before the light, and both are set
                                    // before the grab below.
                                    SetCameraGainShutter(SMIPK.CameraGainVertGrindingUnit, SMIPK.CameraShutterVertGrindingUnit);

                                    // A bright-enough image is re-snapped with the light raised by
                                    // 80 when its average is below 128, and lowered by 50
                                    // otherwise. Raising is capped at 255. For example, 200 + 80
                                    // becomes 255. Lowering below 0 gives 20. For example, 30 - 50
                                    // becomes 20. Convert.ToByte throws if the base intensity
                                    // itself is outside 0..255.
                                    if ((IsLightSufficient) && (AvgLightIntensity < 128))
                                    {
                                        // The light is changed only when IsIPKDLON is set.
                                        // Otherwise the grab uses whatever intensity it already
                                        // had.
                                        if (SMMain.IsIPKDLON)
                                            LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensityVertGrindingUnit + 80 > 255 ? 255 : SMIPK.IPKDLIntensityVertGrindingUnit + 80));
                                    }
                                    else if ((IsLightSufficient) && (AvgLightIntensity >= 128))
                                    {
                                        if (SMMain.IsIPKDLON)
                                            LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensityVertGrindingUnit - 50 < 0 ? 20 : SMIPK.IPKDLIntensityVertGrindingUnit - 50));
                                    }
                                    else
                                    {
                                        // Used when this pass is not the adjusted re-snap, so a
                                        // plain snap at a new position always uses the base
                                        // intensity.
                                        if (SMMain.IsIPKDLON)
                                            LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensityVertGrindingUnit));
                                    }
                                }
                                else
                                {
                                    // Outside the range above, the second gain, shutter and
                                    // intensity set are used for the marking snap.
                                    SetCameraGainShutter(SMIPK.CameraGain2, SMIPK.CameraShutter2);
                                    // Same rule with the second intensity set. It adds 80, capped
                                    // at 255, for averages below 128. Otherwise it subtracts 50,
                                    // or uses 20 if that would go below 0.
                                    if ((IsLightSufficient) && (AvgLightIntensity < 128))
                                    {
                                        if (SMMain.IsIPKDLON)
                                            LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensity2 + 80 > 255 ? 255 : SMIPK.IPKDLIntensity2 + 80));
                                    }
                                    else if ((IsLightSufficient) && (AvgLightIntensity >= 128))
                                    {
                                        if (SMMain.IsIPKDLON)
                                            LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensity2 - 50 < 0 ? 20 : SMIPK.IPKDLIntensity2 - 50));
                                    }
                                    else
                                    {
                                        if (SMMain.IsIPKDLON)
                                            LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensity2));
                                    }
                                }
                                // This mode makes a single grab attempt, without the retry used in
                                // SDK mode.
                                if (m_CurrentCamera != null)
                                {
                                    if (SDKGrab())
                                    {
                                        // Logs the pass index for each successful marking snap.
                                        SMMain.SendDebugMsg("Snap = " + i.ToString());

                                        // In this mode the snap goes to the second image buffer,
                                        // not to bwMain.
                                        EasyImage.Copy(m_bwMainSDK,
                                        m_VPIPK.bwMain2nd);
                                        // Sets the UI refresh flag, as in SDK mode.
                                        SMIPK.IsUpdateUI = true;
                                    }
                                    else
                                    {
                                        SMMain.SendDebugMsg("Motorize Led Snap: Fail Snap " + i);
                                        SMMain.SendStatusMsg("Motorize Led Snap: Fail Snap " + i);
                                    }
                                }
                            }
                            #endregion
                        }
                        // Times the repeated die sort.
                        m_hptDetail.Start();
                        // Die sorting is repeated on every pass because a new image may have been
                        // grabbed. It is skipped when edges come from the line gauge or the
                        // pocket, as at the first call.
                        if (!SMIPK.IsUsingLineGauge && !SMIPK.IsUsePocketForEdge)
                            m_VPIPK.DieSort();
                        m_hptDetail.Stop();
                        if (m_hptDetail.Duration_ms > 0)
                            TimerLog.Append(SMIPK.VisionCodeName + "_DieSort", m_hptDetail.Duration_ms);


                        // CheckMarkAgain is cleared before each template and the loop breaks at
                        // the first template that passes, so SMIPK.TemplateNo is left on that
                        // template, or on the last active one if none pass. If ActiveTemplate is
                        // empty, CheckMarkAgain keeps its previous value (true on the first pass),
                        // and the search keeps moving the light until the pass budget runs out.
                        for (int m = 0; m < ActiveTemplate.Count; m++)
                        {
                            // Cleared per template, so each template's result stands alone.
                            CheckMarkAgain = false;
                            // The orientation, no-mark and text checks below read the template at
                            // this index.
                            SMIPK.TemplateNo = ActiveTemplate[m];

                            if (SMIPK.IsMarkInspection)
                            {
                                m_hptDetail.Start();
                                // In this loop the angle always comes from the rectangle gauge,
                                // without the line-gauge branch used in the single-image path. An
                                // empty die keeps the angle it already had.
                                if (!m_VPIPK.CurrentDieInfo.IsEmpty)
                                    SMIPK.MarkAngle = m_VPIPK.RectGauge.MeasuredRectangle.Angle;
                                m_hptDetail.Stop();
                                // This entry is appended even when the duration is zero.
                                TimerLog.Append(SMIPK.VisionCodeName + "_Mark_SearchROIPlacement", m_hptDetail.Duration_ms);

                                m_hptDetail.Start();
                                // The angle passed is the absolute die angle plus 1. For example,
                                // a measured -2.3 gives 3.3.
                                if (m_VPIPK.CheckOrientation(SMIPK.Template[SMIPK.TemplateNo], SMIPK.m_fEmptyScore,
                                   SMIPK.m_fPassScore, SMIPK.IsCheckOrientation, Math.Abs(SMIPK.MarkAngle) + 1))
                                {
                                    // Timing is logged only when CheckOrientation returns true; on
                                    // false nothing is logged.
                                    m_hptDetail.Stop();
                                    if (m_hptDetail.Duration_ms > 0)
                                        TimerLog.Append(SMIPK.VisionCodeName + "_Mark_CheckOrientation", m_hptDetail.Duration_ms);
                                }

                                m_hptDetail.Start();
                                // Runs whether or not orientation passed. Its diagnostics feed the
                                // retry checks below.
                                m_VPIPK.MarkInspection();
                                m_hptDetail.Stop();
                                if (m_hptDetail.Duration_ms > 0)
                                    TimerLog.Append(SMIPK.VisionCodeName + "_Mark_MarkInspection", m_hptDetail.Duration_ms);

                                // A CheckNoMark result of zero or below marks the unit as having
                                // no mark. This is skipped in sampling mode.
                                if (!SMIPK.IsSamplingMode && SMIPK.IsCheckNoMark)
                                    m_IsNoMark = (m_VPIPK.CheckNoMark(SMIPK.Template[SMIPK.TemplateNo]) <= 0 ? true : false);
                            }

                            // Template 4 never triggers another search, and in sampling mode the
                            // mark result never triggers another search either.
                            if (SMIPK.IsMarkInspection && !SMIPK.IsSamplingMode && SMIPK.TemplateNo != 4)
                            {
                                //mark result control options
                                //ALTALIX need to find mark again - 1.Orientation Fail 2.Mark Absent
                                //Allow ALTALIX here

                                if (SMIPK.IsCheckOrientation && !m_VPIPK.IsOrientationPass)
                                {
                                    // A failed orientation asks for another pass only when the
                                    // orientation check is enabled.
                                    CheckMarkAgain = true;
                                }
                                // For this customer code, the character check takes the place of
                                // the score and extra-mark checks in the else branch.
                                if (SMIPK.IsCheckMarkPresent && SMMain.CustomerCode == "ALTALIX")
                                {
                                    // Every character of every text is checked, and one low
                                    // character is enough to ask for another pass.
                                    for (int n = 0; n < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; n++)
                                    {
                                        for (int o = 0; o < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetNumTextChars(n); o++)
                                        {
                                            // TempOcvChar is not a local; it is refilled for each
                                            // character.
                                            SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextCharParameters(TempOcvChar, n, o);

                                            // The threshold comes from the per-character tolerance
                                            // table, indexed by text, character and the
                                            // correlation-acceptance slot.
                                            if (TempOcvChar.Correlation < SMIPK.Template[SMIPK.TemplateNo].MarkingCharDefaultTolerance[n, o, (int)MarkingIndex.CorrelationAcceptanceThreshold])
                                            {
                                                // Clamping to 0 changes only TempOcvChar. The
                                                // decision below reads the location score.
                                                if (TempOcvChar.Correlation < 0)
                                                    TempOcvChar.Correlation = 0;

                                                // For this customer code, a character below its
                                                // correlation threshold asks for another search only
                                                // when its location score is 20 or less.
                                                if (TempOcvChar.SampleLocationScore <= 20)
                                                {
                                                    // Example: a correlation under the threshold with a
                                                    // location score of 15 asks for another search; with
                                                    // a score of 40 it does not.
                                                    CheckMarkAgain = true;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (SMIPK.IsCheckMarkScore)
                                    {
                                        // MarkingDiagnostics is a bit set. Each flag is tested
                                        // with a mask, so several can be present at once.
                                        if ((m_VPIPK.MarkingDiagnostics & (int)MarkingDiag.MinorNOK) > 0)
                                            CheckMarkAgain = true;
                                        if ((m_VPIPK.MarkingDiagnostics & (int)MarkingDiag.SkeletonFail) > 0)
                                            CheckMarkAgain = true;
                                        if ((m_VPIPK.MarkingDiagnostics & (int)MarkingDiag.OrientationFail) > 0)
                                            CheckMarkAgain = true;
                                        if ((m_VPIPK.MarkingDiagnostics & (int)MarkingDiag.NOK) > 0)
                                            CheckMarkAgain = true;
                                        // NoMark is compared with ==, not with a mask. It only
                                        // triggers when it is the only diagnostic bit set. The
                                        // other flags trigger whenever their bit is present.
                                        if (m_VPIPK.MarkingDiagnostics == (int)MarkingDiag.NoMark)
                                            CheckMarkAgain = true;
                                    }
                                    // An extra-mark failure asks for another search regardless of
                                    // the mark-score setting.
                                    if (m_VPIPK.IsExtraMarkFail)
                                    {
                                        CheckMarkAgain = true;
                                    }
                                }

                                // For two customer codes, the text box must also keep a margin
                                // from every side of the orientation ROI.
                                if (SMMain.CustomerCode == "SOLMETO" || SMMain.CustomerCode == "DALTAVIK")
                                {
                                    if (SMIPK.IsCheckMarkTouchEdge)
                                    {
                                        // Margins are recomputed for each text and are not carried
                                        // between texts.
                                        int DifferentOrg_X, DifferentOrg_Y, DifferentEnd_X, DifferentEnd_Y;
                                        for (int n = 0; n < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; n++)
                                        {
                                            // OrgX, OrgY, EndX and EndY are not locals; they are
                                            // filled by reference. The calls with (-1,-1) and
                                            // (1,1) fill the origin pair and end pair used below.
                                            SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(n, ref OrgX, ref OrgY, -1, -1);
                                            SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(n, ref EndX, ref EndY, 1, 1);
                                            // Margins from each edge of the orientation ROI to the
                                            // text box, in pixels. They are scaled by
                                            // PixelWidth_um across and PixelHeight_um down. A margin below
                                            // MarkShiftEdgeLimit in µm, including a negative one,
                                            // means the text touches or crosses the edge.
                                            DifferentOrg_X = OrgX - m_VPIPK.ROIOrientation.OrgX;
                                            DifferentOrg_Y = OrgY - m_VPIPK.ROIOrientation.OrgY;
                                            // Right and bottom margins are measured from the far
                                            // edges of the ROI back to the text end point.
                                            DifferentEnd_X = (m_VPIPK.ROIOrientation.OrgX + m_VPIPK.ROIOrientation.Width) - EndX;
                                            DifferentEnd_Y = (m_VPIPK.ROIOrientation.OrgY + m_VPIPK.ROIOrientation.Height) - EndY;
                                            //unit um
                                            if ((DifferentOrg_X * m_VPIPK.Calibration.PixelWidth_um) < SMIPK.MarkShiftEdgeLimit)
                                            {
                                                // Example: a left margin of 3 px at 2 µm per pixel
                                                // is 6 µm, so with a 10 µm limit the text counts as
                                                // touching the edge.
                                                CheckMarkAgain = true;
                                            }
                                            if ((DifferentOrg_Y * m_VPIPK.Calibration.PixelHeight_um) < SMIPK.MarkShiftEdgeLimit)
                                            {
                                                CheckMarkAgain = true;
                                            }
                                            if ((DifferentEnd_X * m_VPIPK.Calibration.PixelWidth_um) < SMIPK.MarkShiftEdgeLimit)
                                            {
                                                CheckMarkAgain = true;
                                            }
                                            if ((DifferentEnd_Y * m_VPIPK.Calibration.PixelHeight_um) < SMIPK.MarkShiftEdgeLimit)
                                            {
                                                CheckMarkAgain = true;
                                            }
                                        }
                                    }
                                }

                                // This centre-shift check runs for every customer code whenever
                                // IsCheckMarkTouchEdge is set. Where the edge-margin check above
                                // applies, it runs after that check.
                                if (SMIPK.IsCheckMarkTouchEdge)
                                {
                                    int DifferentX, DifferentY;
                                    for (int n = 0; n < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; n++)
                                    {
                                        SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(n, ref OrgX, ref OrgY, -1, -1);
                                        SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(n, ref EndX, ref EndY, 1, 1);
                                        // Reset for each text; every text is checked inside the
                                        // loop.
                                        DifferentX = 0;
                                        DifferentY = 0;
                                        // Offset of the text centre from the ROI origin, compared
                                        // with the learned offset. For example, text from x 120 to
                                        // 180 has its centre at 150; with ROI OrgX 100 the offset
                                        // is 50. A learned 45 leaves 5 px, which at 2 µm per pixel
                                        // is 10 µm against the limit.
                                        DifferentX = Math.Abs(SMIPK.m_DifferentX - (((OrgX + EndX) / 2) - m_VPIPK.ROIOrientation.OrgX));
                                        // The centre uses integer division, (OrgY + EndY) / 2, so
                                        // 121 and 180 give 150.
                                        DifferentY = Math.Abs(SMIPK.m_DifferentY - (((OrgY + EndY) / 2) - m_VPIPK.ROIOrientation.OrgY));
                                        //unit um
                                        if ((DifferentX * m_VPIPK.Calibration.PixelWidth_um) > SMIPK.MarkShiftEdgeLimit)
                                        {
                                            // A shift above the limit asks for another search; a
                                            // shift equal to the limit does not.
                                            CheckMarkAgain = true;
                                        }
                                        if ((DifferentY * m_VPIPK.Calibration.PixelHeight_um) > SMIPK.MarkShiftEdgeLimit)
                                        {
                                            CheckMarkAgain = true;
                                        }
                                    }
                                }
                            }
                            // Stop at the first template whose mark passes, so later templates are
                            // not tried.
                            if (!CheckMarkAgain)
                                break;
                        }
                        // IsLightSufficient flips back to false on the pass after it was set. Each
                        // position therefore gets at most two snaps, a plain one and a
                        // light-adjusted one. While it is true the motor-move block above is
                        // skipped, so the second snap is taken at the same step.
                        if (!IsLightSufficient)
                        {
                            // Measured only when the pass was not itself an adjusted re-snap.
                            EasyImage.PixelAverage(m_VPIPK.ROIOrientation, out AvgLightIntensity);
                            // Average grey level above 100 inside the orientation ROI counts as
                            // enough light to judge the mark.
                            if (AvgLightIntensity > 100)
                            {
                                IsLightSufficient = true;
                                // Stepping i back means the pass that first finds enough light
                                // does not use up an attempt. The same motor position is snapped
                                // again on the next pass with the intensity adjusted from
                                // AvgLightIntensity.
                                i--;
                            }
                        }
                        else
                            IsLightSufficient = false;

                        //We Fail Searching And Set To Original Position
                        if ((CheckMarkAgain) && (i == m_maxSearchCount))
                        {
                            // The failure return depends on the motor. The IO path repeats moves
                            // according to the case, and the m_Mits path makes one relative move
                            // back to the start.
                            if (!SMMain.MitsubishiMotorizedLED)
                            {
                                switch (SearchDirection)
                                {
                                    // Undoes the large jump, then steps down m_maxSearchCount / 2
                                    // + NegativeReachBottom single steps. Example: start 2, half
                                    // 5, a 27-step jump and 3 counted steps leave 37. Minus 27
                                    // gives 10, and minus 8 gives 2.
                                    case 1:
                                        if (SMMain.IsUseNewIOThread)
                                            IO.MotorMoveRelativeInReverseForAutoSearch_MotorizeLed(SMIPK.VisionUUT);
                                        else
                                            DPE_IO.MotorMoveRelativeInReverseForAutoSearch_MotorizeLed(SMIPK.VisionUUT);
                                        SMIPK.StepsMotorizeLED -= SMIPK.StepCount - m_maxSearchCount + 1;
                                        RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                        for (int j = 0; j < (m_maxSearchCount / 2 + NegativeReachBottom); j++)
                                        {
                                            if (SMMain.IsUseNewIOThread)
                                                IO.MotorMoveRelativeInReverse_MotorizeLed(SMIPK.VisionUUT);
                                            else
                                                DPE_IO.MotorMoveRelativeInReverse_MotorizeLed(SMIPK.VisionUUT);
                                            SMIPK.StepsMotorizeLED--;
                                            RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                        }
                                        break;
                                    // Mirror of case 1: undoes the large reverse jump, then steps
                                    // up by half the search count plus the counted steps. For
                                    // start 33 the window ends at 28, the jump gives 1, and two
                                    // counted steps give -1. Adding 27 gives 26, and adding 7 more
                                    // gives 33.
                                    case 2:
                                        if (SMMain.IsUseNewIOThread)
                                            IO.MotorMoveRelativeForAutoSearch_MotorizeLed(SMIPK.VisionUUT);
                                        else
                                            DPE_IO.MotorMoveRelativeForAutoSearch_MotorizeLed(SMIPK.VisionUUT);
                                        SMIPK.StepsMotorizeLED += SMIPK.StepCount - m_maxSearchCount + 1;
                                        RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                        for (int j = 0; j < (m_maxSearchCount / 2 + NegativeReachBottom); j++)
                                        {
                                            if (SMMain.IsUseNewIOThread)
                                                IO.MotorMoveRelative_MotorizeLed(SMIPK.VisionUUT);
                                            else
                                                DPE_IO.MotorMoveRelative_MotorizeLed(SMIPK.VisionUUT);
                                            SMIPK.StepsMotorizeLED++;
                                            RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                        }
                                        break;
                                    // The default sweep ends at CurrentStepCount -
                                    // m_maxSearchCount / 2, so half the search count upward
                                    // returns to the start. With start 18 and half 5, step 13
                                    // becomes 18.
                                    default:
                                        for (int j = 0; j < (m_maxSearchCount / 2); j++)
                                        {
                                            if (SMMain.IsUseNewIOThread)
                                                IO.MotorMoveRelative_MotorizeLed(SMIPK.VisionUUT);
                                            else
                                                DPE_IO.MotorMoveRelative_MotorizeLed(SMIPK.VisionUUT);
                                            SMIPK.StepsMotorizeLED++;
                                            RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                        }
                                        break;
                                }

                            }
                            else
                            {
                                // Relative move of (CurrentStepCount - StepsMotorizeLED) steps, so
                                // a negative result turns the motor the other way. For example,
                                // start 18 and now 23 gives -5 steps of PulseRatio * (180 /
                                // StepCount) pulses each.
                                m_Mits.MoveRelative(SMIPK.MitsMotorAxis, (CurrentStepCount - SMIPK.StepsMotorizeLED) * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                // The counter is set to the start directly rather than adjusted by
                                // the move.
                                SMIPK.StepsMotorizeLED = CurrentStepCount;
                                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                            }

                        }
                        // Incremented after the failure check, so the return runs on the pass
                        // where i equals m_maxSearchCount. The loop condition then ends the loop
                        // right after it.
                        i++;
                        m_hptMotorizeLensDetail.Stop();
                        // The message uses i after the increment, so pass 0 is reported as cycle
                        // 1.
                        SMMain.SendDebugMsg("MotorizeLED Mark Inspection Time Cycle " + i + ": " + m_hptMotorizeLensDetail.Duration_ms);
                    }
                    #endregion
                }
            }
            else
            {
                //Improvement mark skeleton cpu time
                if (SMMain.CustomerCode == "MILANEX")
                {
                    // For this customer code, CheckOrientation runs before the mark-enabled and
                    // edge checks below. It therefore runs even when mark inspection is off or the
                    // edge failed. MarkAngle is still 0 from the reset at the top, so the angle
                    // argument is 1, and the timing is logged under a fixed name without the
                    // vision code prefix.
                    m_hptDetail.Start();
                    if (m_VPIPK.CheckOrientation(SMIPK.Template[SMIPK.TemplateNo], SMIPK.m_fEmptyScore,
                        SMIPK.m_fPassScore, SMIPK.IsCheckOrientation, Math.Abs(SMIPK.MarkAngle) + 1))
                    {
                        m_hptDetail.Stop();
                        if (m_hptDetail.Duration_ms > 0)
                            TimerLog.Append("IPK_Mark_CheckOrientation", m_hptDetail.Duration_ms);
                    }
                }

                // Mark inspection is skipped for a die whose edge failed, so a unit without edges
                // is not judged on its mark.
                if (SMIPK.IsMarkInspection && !m_VPIPK.CurrentDieInfo.IsEdgeFail)
                {
                    // Times the angle pickup, which is logged unconditionally as
                    // _Mark_SearchROIPlacement.
                    m_hptDetail.Start();

                    // An empty die leaves MarkAngle at the 0 set at the top.
                    if (!m_VPIPK.CurrentDieInfo.IsEmpty)
                    {
                        // With the line gauge, the die angle comes from the die info, because the
                        // rectangle gauge is not measured.
                        if (!SMIPK.IsUsingLineGauge)
                        {
                            SMIPK.MarkAngle = m_VPIPK.RectGauge.MeasuredRectangle.Angle;
                        }
                        else
                            SMIPK.MarkAngle = m_VPIPK.CurrentDieInfo.Angle;
                    }

                    m_hptDetail.Stop();
                    TimerLog.Append(SMIPK.VisionCodeName + "_Mark_SearchROIPlacement", m_hptDetail.Duration_ms);

                    // For the other customer codes, orientation runs here, after the angle is
                    // known.
                    if (SMMain.CustomerCode != "MILANEX") //moved upper for skeleton improve
                    {
                        m_hptDetail.Start();
                        if (m_VPIPK.CheckOrientation(SMIPK.Template[SMIPK.TemplateNo], SMIPK.m_fEmptyScore,
                               SMIPK.m_fPassScore, SMIPK.IsCheckOrientation, Math.Abs(SMIPK.MarkAngle) + 1))
                        {
                            // With don't-care enabled, the die score is raised to the marking
                            // score when that is higher. It is never lowered.
                            if (SMIPK.bIsDontcareEnable)
                                if (m_VPIPK.MarkingScore > m_VPIPK.CurrentDieInfo.Score)
                                    m_VPIPK.CurrentDieInfo.Score = m_VPIPK.MarkingScore;

                            m_hptDetail.Stop();
                            if (m_hptDetail.Duration_ms > 0)
                                TimerLog.Append(SMIPK.VisionCodeName + "_Mark_CheckOrientation", m_hptDetail.Duration_ms);
                        }
                    }


                    m_hptDetail.Start();
                    // Runs after orientation. Its diagnostics are read by the pre-process check
                    // below.
                    m_VPIPK.MarkInspection();
                    m_hptDetail.Stop();
                    if (m_hptDetail.Duration_ms > 0)
                        TimerLog.Append(SMIPK.VisionCodeName + "_Mark_MarkInspection", m_hptDetail.Duration_ms);

                    // Same no-mark rule as in the light search.
                    if (!SMIPK.IsSamplingMode && SMIPK.IsCheckNoMark)
                        m_IsNoMark = (m_VPIPK.CheckNoMark(SMIPK.Template[SMIPK.TemplateNo]) <= 0 ? true : false);
                }

                //PreProcessMarkingInspection
                if (SMIPK.isPreProcessMarking)
                {
                    // Collects the same conditions that ask for another light search above, and
                    // uses them here to decide whether the sub-ROI check runs.
                    bool CheckSubROI = false;

                    // Template 4 and sampling mode skip every condition, so CheckSubROI stays
                    // false.
                    if (SMIPK.IsMarkInspection && !SMIPK.IsSamplingMode && SMIPK.TemplateNo != 4)
                    {
                        //mark result control options
                        //ALTALIX need to find mark again - 1.Orientation Fail 2.Mark Absent
                        //Allow ALTALIX here

                        if (SMIPK.IsCheckOrientation && !m_VPIPK.IsOrientationPass)
                        {
                            CheckSubROI = true;
                        }
                        // For this customer code, the test for a character with low correlation
                        // and a low location score replaces the score and extra-mark tests.
                        if (SMIPK.IsCheckMarkPresent && SMMain.CustomerCode == "ALTALIX")
                        {
                            for (int n = 0; n < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; n++)
                            {
                                for (int o = 0; o < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetNumTextChars(n); o++)
                                {
                                    SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextCharParameters(TempOcvChar, n, o);

                                    if (TempOcvChar.Correlation < SMIPK.Template[SMIPK.TemplateNo].MarkingCharDefaultTolerance[n, o, (int)MarkingIndex.CorrelationAcceptanceThreshold])
                                    {
                                        if (TempOcvChar.Correlation < 0)
                                            TempOcvChar.Correlation = 0;

                                        if (TempOcvChar.SampleLocationScore <= 20)
                                        {
                                            CheckSubROI = true;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Uses the same diagnostic bits as the light search.
                            if (SMIPK.IsCheckMarkScore)
                            {
                                if ((m_VPIPK.MarkingDiagnostics & (int)MarkingDiag.MinorNOK) > 0)
                                    CheckSubROI = true;
                                if ((m_VPIPK.MarkingDiagnostics & (int)MarkingDiag.SkeletonFail) > 0)
                                    CheckSubROI = true;
                                if ((m_VPIPK.MarkingDiagnostics & (int)MarkingDiag.OrientationFail) > 0)
                                    CheckSubROI = true;
                                if ((m_VPIPK.MarkingDiagnostics & (int)MarkingDiag.NOK) > 0)
                                    CheckSubROI = true;
                                if (m_VPIPK.MarkingDiagnostics == (int)MarkingDiag.NoMark)
                                    CheckSubROI = true;
                            }
                            if (m_VPIPK.IsExtraMarkFail)
                            {
                                CheckSubROI = true;
                            }
                        }

                        //IL0090 need to add more mark restriction 
                        if (SMMain.CustomerCode == "SOLMETO" || SMMain.CustomerCode == "DALTAVIK")
                        {
                            // Same edge-margin test as in the light search, for the same two
                            // customer codes.
                            if (SMIPK.IsCheckMarkTouchEdge)
                            {
                                int DifferentOrg_X, DifferentOrg_Y, DifferentEnd_X, DifferentEnd_Y;
                                for (int n = 0; n < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; n++)
                                {
                                    SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(n, ref OrgX, ref OrgY, -1, -1);
                                    SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(n, ref EndX, ref EndY, 1, 1);
                                    DifferentOrg_X = OrgX - m_VPIPK.ROIOrientation.OrgX;
                                    DifferentOrg_Y = OrgY - m_VPIPK.ROIOrientation.OrgY;
                                    DifferentEnd_X = (m_VPIPK.ROIOrientation.OrgX + m_VPIPK.ROIOrientation.Width) - EndX;
                                    DifferentEnd_Y = (m_VPIPK.ROIOrientation.OrgY + m_VPIPK.ROIOrientation.Height) - EndY;
                                    //unit um
                                    if ((DifferentOrg_X * m_VPIPK.Calibration.PixelWidth_um) < SMIPK.MarkShiftEdgeLimit)
                                    {
                                        CheckSubROI = true;
                                    }
                                    if ((DifferentOrg_Y * m_VPIPK.Calibration.PixelHeight_um) < SMIPK.MarkShiftEdgeLimit)
                                    {
                                        CheckSubROI = true;
                                    }
                                    if ((DifferentEnd_X * m_VPIPK.Calibration.PixelWidth_um) < SMIPK.MarkShiftEdgeLimit)
                                    {
                                        CheckSubROI = true;
                                    }
                                    if ((DifferentEnd_Y * m_VPIPK.Calibration.PixelHeight_um) < SMIPK.MarkShiftEdgeLimit)
                                    {
                                        CheckSubROI = true;
                                    }
                                }
                            }
                        }

                        // Same centre-shift test as in the light search, for every customer code.
                        if (SMIPK.IsCheckMarkTouchEdge)
                        {
                            int DifferentX, DifferentY;
                            for (int n = 0; n < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; n++)
                            {
                                SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(n, ref OrgX, ref OrgY, -1, -1);
                                SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(n, ref EndX, ref EndY, 1, 1);
                                DifferentX = 0;
                                DifferentY = 0;
                                DifferentX = Math.Abs(SMIPK.m_DifferentX - (((OrgX + EndX) / 2) - m_VPIPK.ROIOrientation.OrgX));
                                DifferentY = Math.Abs(SMIPK.m_DifferentY - (((OrgY + EndY) / 2) - m_VPIPK.ROIOrientation.OrgY));
                                //unit um
                                if ((DifferentX * m_VPIPK.Calibration.PixelWidth_um) > SMIPK.MarkShiftEdgeLimit)
                                {
                                    CheckSubROI = true;
                                }
                                if ((DifferentY * m_VPIPK.Calibration.PixelHeight_um) > SMIPK.MarkShiftEdgeLimit)
                                {
                                    CheckSubROI = true;
                                }
                            }
                        }
                    }

                    // Runs only when some mark condition failed, so a clean mark result skips the
                    // sub-ROI work.
                    if (CheckSubROI)
                    {
                        // The sub-ROI inspection depends on the die sort and mark inspection above
                        // having filled the current die info.
                        m_VPIPK.SubROIInspection(); //this will use m_VPIPK.CurrentDieInfo
                        // The sub-ROI result only counts as a pass when at least one sub-matcher
                        // has a match with a score above 0.5. The count checks keep the [0] index
                        // from being used on empty lists.
                        if (m_VPIPK.CurrentDieInfo.IsSubROIPass && m_VPIPK.subROIs.SubMatchers.Count > 0 && m_VPIPK.subROIs.SubMatchers[0].MatchPositions.Count > 0 && m_VPIPK.subROIs.SubMatchers[0].MatchPositions[0].Score > 0.5f)
                        {
                            // Only the first sub-matcher's first match decides the pass and gives
                            // the score.
                            SMIPK.isSubROIMatchMarkingPass = true;
                            SMIPK.SubROIMatchMarkingScore = m_VPIPK.subROIs.SubMatchers[0].MatchPositions[0].Score;
                        }

                        // Without a sub-ROI match, the preprocessed mark result is overridden for
                        // the current template.
                        if (!SMIPK.isSubROIMatchMarkingPass)
                            m_VPIPK.ChangePreProcessMarkResult(SMIPK.Template[SMIPK.TemplateNo]);
                    }


                }

            }

            // Times die inspection, including when it is bypassed.
            m_hptDetail.Start();
            try
            {
                // With rotation bypassed, die inspection is not run at all. The result step still
                // runs on whatever the earlier steps set.
                if (!SMIPK.isByPassRotateImage)
                {
                    m_VPIPK.DieInspection();
                }
            }
            catch (Exception)
            {
                // An exception here is not rethrown. Only the vision name and template number are
                // logged, and the method goes on to ProcessPosition and the result.
                SMMain.SendDebugMsg(SMIPK.VisionName + " Template No = " + SMIPK.TemplateNo);
            }

            m_hptDetail.Stop();
            if (m_hptDetail.Duration_ms > 0)
                TimerLog.Append(SMIPK.VisionCodeName + "_DieInspection", m_hptDetail.Duration_ms);

            m_hptDetail.Start();
            // Runs after die inspection and is timed separately.
            ProcessPosition();
            m_hptDetail.Stop();
            if (m_hptDetail.Duration_ms > 0)
                TimerLog.Append(SMIPK.VisionCodeName + "_ProcessPosition", m_hptDetail.Duration_ms);

            //manual mark flexible method...
            if (!SMIPK.IsManualFailPrio)
            {
                // IsManualFailPrio picks which result routine builds the message; both write to
                // the same field.
                m_strProductionMessage = ProcessResult();
            }
            else
            {
                m_strProductionMessage = ProcessResultFlexible();
            }
            // Set only after m_strProductionMessage has been written.
            m_IsUpdateProcess = true;
            // Always returns true. The pass or fail verdict is carried in m_strProductionMessage.
            return true;
        }

        #endregion


    }//public partial class IPKForm : Form

}//namespace IPK
