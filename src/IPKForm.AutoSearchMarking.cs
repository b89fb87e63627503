/*
 * Runs the motorized-light mark search for one part. It grabs an image, copies the current
 * template's inspection settings into m_VPIPK, and runs pattern matching and die sort. When mark
 * inspection is on and the edge check passed, it then moves the light one position per pass,
 * regrabbing and reinspecting until no check asks for a retest or the pass budget m_maxSearchCount
 * is used up. The light position is kept in SMIPK.StepsMotorizeLED and written to the registry
 * after each change. A final DieInspection and ProcessPosition feed ProcessResult, and then the
 * base gain, shutter and light levels are written back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using Euresys.Open_eVision_1_2;
using Common;
using VisionCommon;
using VisionCommon.Interface;
using SRMControl;
using System.Collections.Concurrent;
using ChippingCommon;


namespace IPK
{
    public partial class IPKForm : System.Windows.Forms.Form, IVisionModule
    {
        /// <summary>
        /// Snaps, inspects, and, when mark inspection is on, steps the motorized light one position
        /// per pass until orientation, mark and position checks pass or the search width is used
        /// up. At the end it reports ProcessResult and restores the base gain, shutter and light
        /// intensities.
        /// </summary>
        private void AutoSearchMarking()
        {
            // The total timer covers the whole call, from the first grab to just before
            // ProcessResult. Its duration is sent as a debug message near the end of the method,
            // on every path that does not return early.
            m_hptTotalMotorizeLensDetail.Start();
            // With IsMotorizeLED false, the grab, the settings copy and the inspection are all
            // skipped. Control goes straight to the timer message, ProcessResult and the
            // base-setting restore, so the reported result comes from whatever m_VPIPK already
            // holds.
            if(SMIPK.IsMotorizeLED)
            { 
                // A missing camera is handled like a double grab failure: any live repeatability
                // thread is stopped and the method returns before anything is inspected.
                if (m_CurrentCamera != null)
                {
                    // SDKGrab fills m_bwMainSDK. Only the copy into m_VPIPK.bwMain makes the new
                    // image available to the inspection calls below. IsUpdateUI is set after every
                    // successful copy in this method.
                    if (SDKGrab())
                    {
                        Euresys.Open_eVision_1_2.EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain);
                        SMIPK.IsUpdateUI = true;
                    }
                    else
                    {
                        // A failed first grab gets one retry. Only a second failure leads to the
                        // early return.
                        if (SDKGrab())
                        {
                            Euresys.Open_eVision_1_2.EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain);
                            SMIPK.IsUpdateUI = true;
                        }
                        else
                        {
                            // If the camera is missing or two grabs fail, the method returns
                            // early. In that case ProcessResult is not called and the gain,
                            // shutter and lights are not restored.
                            if (RepeatabilityThread != null && RepeatabilityThread.IsAlive)
                            {
                                // The null and IsAlive checks keep Abort from being called on a
                                // thread that was never created or has already finished.
                                RepeatabilityThread.Abort();
                            }
                            return;
                        }
                    }
                }
                else
                {
                    // This is the same stop-and-return handling as for the double grab failure,
                    // used here when m_CurrentCamera is null.
                    if (RepeatabilityThread != null && RepeatabilityThread.IsAlive)
                    {
                        RepeatabilityThread.Abort();
                    }
                    return;
                }

                // In modes other than optimum-focus snap, the second image is grabbed with its own
                // settings. The base settings are then reapplied before inspection, except in
                // two-side mode with mark inspection.
                if (SMIPK.m_SnapMode != SnapModeMarking.OptimumFocusSnap)
                {
                    // Only two-side snap mode with IsTrailerLeader2 off takes a second image here.
                    // Every other mode except optimum-focus snap goes straight to the base-setting
                    // test below.
                    if (SMIPK.m_SnapMode == SnapModeMarking.dia2SideOpticalSnap && !SMMain.IsTrailerLeader2)
                    {
                        // The middle band is StepCount/2 ± 3. At StepCount 36 that is steps 15 to
                        // 21.
                        if (SMIPK.IsMotorizeLED && SMIPK.StepsMotorizeLED >= (SMIPK.StepCount / 2 - 3) && SMIPK.StepsMotorizeLED <= (SMIPK.StepCount / 2 + 3))
                        {
                            // Gain and shutter are set first, then the SP and DL intensities for
                            // the lights that are switched on. All of this happens before SDKGrab,
                            // so the second image is taken with this set.
                            SetCameraGainShutter(SMIPK.CameraGainVertGrindingUnit, SMIPK.CameraShutterVertGrindingUnit);
                            if (SMMain.IsIPKSPON)
                            {
                                // Convert.ToByte throws OverflowException for values outside 0 to
                                // 255, so the stored intensities must stay in that range.
                                LEDI_Control.SetIntensity(LightSourceCode.IPKSP, Convert.ToByte(SMIPK.IPKSPIntensityVertGrindingUnit));
                            }
                            if (SMMain.IsIPKDLON)
                            {
                                LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensityVertGrindingUnit));
                            }
                        }
                        else
                        {
                            // Starting positions outside the middle band use the "2" set of gain,
                            // shutter and intensities for the second image. For example, at
                            // StepCount 36 a start of 10 or 30 lands here.
                            SetCameraGainShutter(SMIPK.CameraGain2, SMIPK.CameraShutter2);
                            if (SMMain.IsIPKSPON)
                            {
                                LEDI_Control.SetIntensity(LightSourceCode.IPKSP, Convert.ToByte(SMIPK.IPKSPIntensity2));
                            }
                            if (SMMain.IsIPKDLON)
                            {
                                LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensity2));
                            }
                        }

                        // Unlike the first grab, this one has no retry and no early return. A
                        // failure leaves bwMain2nd holding whatever it held before, and the method
                        // carries on.
                        if (m_CurrentCamera != null)
                        {
                            if (SDKGrab())
                            {
                                Euresys.Open_eVision_1_2.EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain2nd);
                                SMIPK.IsUpdateUI = true;
                            }
                        }
                    }

                    // The base set is skipped only when IsMotorizeLED, IsMarkInspection and
                    // two-side snap mode all hold. IsMotorizeLED is always true inside this block,
                    // so the test comes down to mark inspection being on in two-side mode. For
                    // example, two-side mode with mark inspection off still restores the base set
                    // here.
                    if (!SMIPK.IsMotorizeLED || !SMIPK.IsMarkInspection || SMIPK.m_SnapMode != SnapModeMarking.dia2SideOpticalSnap)
                    {
                        SetCameraGainShutter(SMIPK.CameraGain, SMIPK.CameraShutter);
                        if (SMMain.IsIPKSPON)
                        {
                            LEDI_Control.SetIntensity(LightSourceCode.IPKSP, Convert.ToByte(SMIPK.IPKSPIntensity));
                        }
                        if (SMMain.IsIPKDLON)
                        {
                            LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensity));
                        }
                    }
                }
                // Per-part results are cleared before matching: the no-mark flag, the four
                // ChipAccumLength slots, the extra-mark counter, the processed points and
                // MarkAngle. Each search pass repeats this same reset before its own inspection.
                m_IsNoMark = false;
                m_VPIPK.ChipAccumLength[0] = 0;
                m_VPIPK.ChipAccumLength[1] = 0;
                m_VPIPK.ChipAccumLength[2] = 0;
                m_VPIPK.ChipAccumLength[3] = 0;
                SMIPK.ExtraMarkPositionCounter = 0;
                m_VPIPK.ClearProcessedPoints();
                SMIPK.MarkAngle = 0.0f;
                try
                {
                    // A placement error is logged and the inspection continues with the ROI as it
                    // was.
                    m_VPIPK.SearchROI.SetPlacement(SMIPK.SearchROIOriX, SMIPK.SearchROIOriY, SMIPK.SearchROIWidth, SMIPK.SearchROIHeight);
                }
                catch (System.Exception ex)
                {
                    SMMain.SendStatusMsg("Set Placement Error");
                    SMMain.SendDebugMsg(ex.ToString());
                }
                // Every copy below reads SMIPK.Template[SMIPK.TemplateNo]. TemplateNo must
                // therefore index an existing template once SortTemplate has returned; an
                // out-of-range value throws on the first copy.
                SortTemplate();
                // m_hptDetail is reused for one stage at a time. Each Start is matched by a Stop
                // and a TimerLog entry named VisionCodeName plus a stage suffix, and the same
                // names are logged again on every search pass, so one part can produce several
                // entries per name.
                m_hptDetail.Start();
                // One customer code uses a fixed ±15 degree matching range instead of the
                // configured limits.
                if (SMMain.CustomerCode == "ALTALIX")
                {
                    m_VPIPK.PatternMatching(1, -15.0f, 15.0f, 0.0f, false);
                }
                else
                {
                    // The configured minimum and maximum angles are cast to float for the call.
                    // The other arguments are the same as in the branch above.
                    m_VPIPK.PatternMatching(1, (float)SMIPK.PatternMatchingMinAngle, (float)SMIPK.PatternMatchingMaxAngle, 0.0f, false);
                }
                m_hptDetail.Stop();
                // Only positive durations are logged, so timer runs that did not measure anything
                // add no entries.
                if (m_hptDetail.Duration_ms > 0.0)
                {
                    TimerLog.Append(SMIPK.VisionCodeName + "_CopyToVP_CopyMatcher", m_hptDetail.Duration_ms);
                }
                m_hptDetail.Start();
                // The template's sub-ROIs, rectangle gauge, mark rectangle gauge and InnerAverage
                // are handed to m_VPIPK. RectGauge is read back later through m_VPIPK to take
                // MarkAngle from its measured rectangle.
                m_VPIPK.subROIs = SMIPK.Template[SMIPK.TemplateNo].subROIs;
                m_VPIPK.RectGauge = SMIPK.Template[SMIPK.TemplateNo].RectGauge;
                m_VPIPK.MarkRectGauge = SMIPK.Template[SMIPK.TemplateNo].MarkRectGauge;
                m_VPIPK.InnerAverage = SMIPK.Template[SMIPK.TemplateNo].InnerAverage;
                m_hptDetail.Stop();
                if (m_hptDetail.Duration_ms > 0.0)
                {
                    TimerLog.Append(SMIPK.VisionCodeName + "_CopyToVP_Structure", m_hptDetail.Duration_ms);
                }
                // m_hptTest times the long run of settings copies and unit conversions that
                // follows, and logs it under the _RETEST_CopyToVP_Assign name.
                m_hptTest.Start();
                m_VPIPK.InnerX = SMIPK.Template[SMIPK.TemplateNo].InnerX;
                m_VPIPK.InnerY = SMIPK.Template[SMIPK.TemplateNo].InnerY;
                // The Contam values take the template's CW area, width, length and area-percentage
                // values. These are the same four values assigned to CWArea, CWWidth, CWLength and
                // CWPctgArea further down; the two groups differ only in their AND flag and their
                // per-check enables.
                m_VPIPK.ContamArea = SMIPK.Template[SMIPK.TemplateNo].CWAreaValue;
                m_VPIPK.ContamWidth = SMIPK.Template[SMIPK.TemplateNo].CWWidthValue;
                m_VPIPK.ContamLength = SMIPK.Template[SMIPK.TemplateNo].CWLengthValue;
                m_VPIPK.ContamPctgArea = SMIPK.Template[SMIPK.TemplateNo].CWAreaPctgValue;

                // The AND flag and the four contamination check enables come from SMIPK, not from
                // the template, so switching the template number does not change them.
                m_VPIPK.isContamAnd = SMIPK.bIsContamAnd;
                m_VPIPK.IsCheckContamArea = SMIPK.IsCheckContamArea;
                m_VPIPK.IsCheckContamPctgArea = SMIPK.IsCheckContamAreaPctg;
                m_VPIPK.IsCheckContamWidth = SMIPK.IsCheckContamWidth;
                m_VPIPK.IsCheckContamLength = SMIPK.IsCheckContamLength;

                m_VPIPK.LearnPatternWidth = SMIPK.Template[SMIPK.TemplateNo].LearnPatternWidth;
                m_VPIPK.LearnPatternHeight = SMIPK.Template[SMIPK.TemplateNo].LearnPatternHeight;

                // Black chip settings use ChipInThreshold and the white side uses
                // WhiteChipInThreshold. The Black, BlackWhite and crack flags are copied from the
                // template unchanged.
                m_VPIPK.ChipThreshold = SMIPK.Template[SMIPK.TemplateNo].ChipInThreshold;

                m_VPIPK.IsBlackCrack = SMIPK.Template[SMIPK.TemplateNo].IsBlackCrack;
                m_VPIPK.IsBlackWhiteCrack = SMIPK.Template[SMIPK.TemplateNo].IsBlackWhiteCrack;
                m_VPIPK.IsBlackChip = SMIPK.Template[SMIPK.TemplateNo].IsBlackChip;
                m_VPIPK.WhiteChipThreshold = SMIPK.Template[SMIPK.TemplateNo].WhiteChipInThreshold;
                m_VPIPK.IsBlackWhiteChip = SMIPK.Template[SMIPK.TemplateNo].IsBlackWhiteChip;

                m_VPIPK.CrackThreshold = SMIPK.Template[SMIPK.TemplateNo].CrackThreshold;
                m_VPIPK.CrackLength = SMIPK.Template[SMIPK.TemplateNo].CrackValue;
                m_VPIPK.IsBlackChipOut = SMIPK.Template[SMIPK.TemplateNo].IsBlackChipOut;

                m_VPIPK.m_IsDontcareEnable = SMIPK.bIsDontcareEnable;
                // The int cast drops any fraction of PixelSensitivity; for example, 3.9 becomes 3.
                m_VPIPK.PixelSensitivity = (int)SMIPK.Template[SMIPK.TemplateNo].PixelSensitivity;

                m_VPIPK.CornerChipThreshold = SMIPK.Template[SMIPK.TemplateNo].CornerChipThreshold;
                m_VPIPK.CWArea = SMIPK.Template[SMIPK.TemplateNo].CWAreaValue;
                m_VPIPK.CWWidth = SMIPK.Template[SMIPK.TemplateNo].CWWidthValue;
                m_VPIPK.CWLength = SMIPK.Template[SMIPK.TemplateNo].CWLengthValue;
                m_VPIPK.CWPctgArea = SMIPK.Template[SMIPK.TemplateNo].CWAreaPctgValue;
                // isCWAnd comes from bIsWhiteContamAnd, while isContamAnd comes from bIsContamAnd.
                // The two groups can therefore combine their individual checks in different ways
                // even though they share the same thresholds.
                m_VPIPK.isCWAnd = SMIPK.bIsWhiteContamAnd;
                m_VPIPK.IsCheckCWArea = SMIPK.IsCheckCWArea;
                m_VPIPK.IsCheckCWPctgArea = SMIPK.IsCheckCWAreaPctg;
                m_VPIPK.IsCheckCWWidth = SMIPK.IsCheckCWWidth;
                m_VPIPK.IsCheckCWLength = SMIPK.IsCheckCWLength;

                // With don't-care on, the polygons are loaded from the test folder for the current
                // template number. With it off, the learned package centre is zeroed and the
                // polygon list is emptied, so no regions left from another template apply to this
                // part.
                if (SMIPK.bIsDontcareEnable == true)
                {
                    // SavingPath is a field of the form, so the test folder path stays in it after
                    // this method returns.
                    SavingPath = SMPath.IPK.Test.MainFolder(SMIPK.TemplateNo);
                    LoadDontCare(SavingPath);
                }
                else
                {
                    m_VPIPK.m_fLearnPkgCenterX = m_VPIPK.m_fLearnPkgCenterY = 0;
                    m_VPIPK.m_pfDontCarePolygons.Clear();
                }
                // When inner-length checking is off, only the three compensations and their check
                // flags are reset. MinChipDepth and MinChipLength for A, B and C keep the values
                // they last received.
                if (SMIPK.IsEnableInnerLength == true)
                {
                    // A value in μm is divided by the pixel width to get pixels. For example, 30
                    // μm at 7.5 μm/px gives 4 px. Any other unit string is taken as already being
                    // in pixels. The comparison is exact: these lines test "μm" while the depth
                    // and length lines test "um".
                    if (SMIPK.ChipInnerLengthUnit == "μm")
                    {
                        // Each of the A, B and C compensations is converted using PixelWidth_um
                        // alone. Each side has its own unit string, so one side can be given in μm
                        // while another is given in pixels.
                        m_VPIPK.InnerLengthCompensation = SMIPK.m_inner_length_compensation / m_VPIPK.Calibration.PixelWidth_um;
                    }
                    else
                    {
                        m_VPIPK.InnerLengthCompensation = SMIPK.m_inner_length_compensation;
                    }
                    m_VPIPK.IsCheckInnerLength = SMIPK.IsCheckChipInnerLength;
                    if (SMIPK.ChipInnerLengthUnit_B == "μm")
                    {
                        m_VPIPK.InnerLengthCompensation_B = SMIPK.m_inner_length_compensation_B / m_VPIPK.Calibration.PixelWidth_um;
                    }
                    else
                    {
                        m_VPIPK.InnerLengthCompensation_B = SMIPK.m_inner_length_compensation_B;
                    }
                    m_VPIPK.IsCheckInnerLength_B = SMIPK.IsCheckChipInnerLength_B;
                    if (SMIPK.ChipInnerLengthUnit_C == "μm")
                    {
                        m_VPIPK.InnerLengthCompensation_C = SMIPK.m_inner_length_compensation_C / m_VPIPK.Calibration.PixelWidth_um;
                    }
                    else
                    {
                        m_VPIPK.InnerLengthCompensation_C = SMIPK.m_inner_length_compensation_C;
                    }
                    m_VPIPK.IsCheckInnerLength_C = SMIPK.IsCheckChipInnerLength_C;

                    // Depth minimums come from the template's MinChipWidthValue fields and length
                    // minimums from its MinChipLengthValue fields. Both are converted with
                    // PixelWidth_um, and each side A, B and C has its own unit string.
                    if (SMIPK.ChipDepthUnit_A == "um")
                    {
                        // The cast to int truncates. For example, 57 µm at 10 µm/px gives 5.7,
                        // which becomes 5 px.
                        m_VPIPK.MinChipDepth_A = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A / m_VPIPK.Calibration.PixelWidth_um);
                    }
                    else
                    {
                        // Any unit string other than "um" takes the template value as pixels,
                        // still truncated by the int cast; for example, 4.8 becomes 4.
                        m_VPIPK.MinChipDepth_A = (int)SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A;
                    }
                    if (SMIPK.ChipDepthUnit_B == "um")
                    {
                        m_VPIPK.MinChipDepth_B = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_B / m_VPIPK.Calibration.PixelWidth_um);
                    }
                    else
                    {
                        m_VPIPK.MinChipDepth_B = (int)SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_B;
                    }
                    if (SMIPK.ChipDepthUnit_C == "um")
                    {
                        m_VPIPK.MinChipDepth_C = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_C / m_VPIPK.Calibration.PixelWidth_um);
                    }
                    else
                    {
                        m_VPIPK.MinChipDepth_C = (int)SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_C;
                    }

                    // The length minimums follow the same pattern as the depths. For example, 100
                    // µm at 7.5 µm/px gives 13.3, which is stored as 13.
                    if (SMIPK.ChipLengthUnit_A == "um")
                    {
                        m_VPIPK.MinChipLength_A = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_A / m_VPIPK.Calibration.PixelWidth_um);
                    }
                    else
                    {
                        m_VPIPK.MinChipLength_A = (int)SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_A;
                    }
                    if (SMIPK.ChipLengthUnit_B == "um")
                    {
                        m_VPIPK.MinChipLength_B = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_B / m_VPIPK.Calibration.PixelWidth_um);
                    }
                    else
                    {
                        m_VPIPK.MinChipLength_B = (int)SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_B;
                    }
                    if (SMIPK.ChipLengthUnit_C == "um")
                    {
                        m_VPIPK.MinChipLength_C = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_C / m_VPIPK.Calibration.PixelWidth_um);
                    }
                    else
                    {
                        m_VPIPK.MinChipLength_C = (int)SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_C;
                    }
                }
                else
                {
                    m_VPIPK.InnerLengthCompensation = 0;
                    m_VPIPK.IsCheckInnerLength = false;

                    m_VPIPK.InnerLengthCompensation_B = 0;
                    m_VPIPK.IsCheckInnerLength_B = false;

                    m_VPIPK.InnerLengthCompensation_C = 0;
                    m_VPIPK.IsCheckInnerLength_C = false;
                }
                m_hptTest.Stop();
                if (m_hptTest.Duration_ms > 0.0)
                {
                    TimerLog.Append(SMIPK.VisionCodeName + "_RETEST_CopyToVP_Assign", m_hptTest.Duration_ms);
                }
                m_hptDetail.Start();
                // DieSort is skipped when edges come from the line gauge or the pocket.
                if (!SMIPK.IsUsingLineGauge && !SMIPK.IsUsePocketForEdge)
                {
                    // DieSort runs before the search condition below reads
                    // CurrentDieInfo.IsEdgeFail. When DieSort is skipped, the timer still runs
                    // over an empty span, and the log entry appears only if that span measures
                    // above zero.
                    m_VPIPK.DieSort();
                }
                m_hptDetail.Stop();
                if (m_hptDetail.Duration_ms > 0.0)
                {
                    TimerLog.Append(SMIPK.VisionCodeName + "_DieSort", m_hptDetail.Duration_ms);
                }
                // The search runs only when mark inspection is on and the edge check did not fail.
                // Otherwise the inspection after the loop runs once on the first image.
                if (SMIPK.IsMarkInspection && !(m_VPIPK.CurrentDieInfo.IsEdgeFail))
                {
                    // IsStartDarkCount marks the extra pass taken at an unchanged position after a
                    // bright reading. GrayPixelCount keeps the last PixelAverage of
                    // ROIOrientation, so that the extra pass can choose which way to move the DL
                    // level.
                    bool IsStartDarkCount = false;
                    float GrayPixelCount = 0;
                    // IsUseMotorizeLensRange is decided once, from the starting position, and
                    // stays fixed for the whole search.
                    bool IsUseMotorizeLensRange = false;
                    // iRevertStep is the number of motor steps that make up about 5 degrees, using
                    // integer division. At StepCount 36 each step is 180/36 = 5 degrees, so the
                    // result is 1. At StepCount 90 each step is 2 degrees, so the result is 5/2 =
                    // 2. At StepCount 180 the result is 5.
                    int iRevertStep = 5 / (180 / SMIPK.StepCount);

                    // TempRetest starts true so that the loop body runs at least once. Each pass
                    // sets it false before the checks, and only those checks set it back. The
                    // iRevertStep line above also needs a StepCount of at most 180, because a
                    // larger value makes 180 / StepCount zero and the division throws
                    // DivideByZeroException.
                    bool TempRetest = true;
                    // iForwardCount keeps the starting position for the whole search. Every
                    // turnaround limit and every return distance is computed from it, never from
                    // the live StepsMotorizeLED.
                    int iForwardCount = SMIPK.StepsMotorizeLED;
                    // A starting position within two steps of either end switches on range mode.
                    // In range mode the search may go past 0 or past StepCount by iRevertStep
                    // steps before it turns around.
                    if(iForwardCount <= 2 || iForwardCount >= SMIPK.StepCount - 2)
                    {
                        // At StepCount 36 this covers starts of 0, 1 and 2, and any start from 34
                        // up.
                        IsUseMotorizeLensRange = true;
                    }

                    // iRunMode stores the chosen EMotorRunMode as an int, so the switch in the
                    // loop and the one in the end-of-search return both compare it against the
                    // cast enum values.
                    int iRunMode = 0;
                    // IsForward is true while the sweep steps up and StepsMotorizeLED grows, and
                    // false while it steps down. Forward mode starts with it false so that it
                    // walks down first; the other two modes start with it true.
                    bool IsForward = true;
                    // IsRevertStepsCount turns true when Forward or Reverse mode reaches its far
                    // limit, and then stays true. From then on those modes use their
                    // jump-then-single-step branch.
                    bool IsRevertStepsCount = false;
                    // iRevertStepsCount is used only by the end-of-search return, to retrace the
                    // single steps taken after the jump.
                    int iRevertStepsCount = 0;

                    // This picks the sweep pattern from the room left on each side of the start
                    // position. If there are fewer than half a search width of steps below the
                    // start, Forward mode is used: it first walks down, then turns and sweeps up.
                    // If there are too few steps above, Reverse mode is used, which is the mirror
                    // image. Otherwise FixedPosRange is used: it sweeps up to start +
                    // m_maxSearchCount/2, then down to start - m_maxSearchCount/2.
                    if(SMIPK.StepsMotorizeLED < (m_maxSearchCount/2) )
                    {
                        // For example, with StepCount 36, m_maxSearchCount 10 and start 3, 3 < 5
                        // picks Forward. The first passes look at 2, 1 and 0. The next pass
                        // returns to 3 and steps on to 4, and the sweep then climbs to 8.
                        iRunMode = (int)EMotorRunMode.Forward;
                        IsForward = false;
                    }
                    else if ( (SMIPK.StepCount - SMIPK.StepsMotorizeLED ) < (m_maxSearchCount/2) )
                    {
                        // For example, with StepCount 36, m_maxSearchCount 10 and start 33, 36 -
                        // 33 = 3 < 5 picks Reverse. Passes look at 34, 35 and 36. The next pass
                        // returns to 33 and steps to 32, and the sweep then drops to 28.
                        iRunMode = (int)EMotorRunMode.Reverse;
                        IsForward = true;
                    }
                    else
                    {
                        // For example, with m_maxSearchCount 10 and start 18, passes look at 19 up
                        // to 23. The next pass returns to 18 and steps to 17, and the sweep then
                        // goes down to 13. This uses all eleven passes, from j 0 to 10, when no
                        // extra passes occur.
                        iRunMode = (int)EMotorRunMode.FixedPosRange;
                        IsForward = true;
                    }

                    // j is the pass counter. The nested character loop further down uses j2 so
                    // that it does not disturb it.
                    int j = 0;
                    // The condition j <= m_maxSearchCount allows up to m_maxSearchCount + 1
                    // passes. Pass j = 0 moves nothing and reuses the image grabbed above. j can
                    // be lowered inside the loop, by one for the extra bright-image pass and by
                    // iRevertStep at a turnaround in range mode, so the real number of passes can
                    // be higher. The loop stops as soon as a pass leaves TempRetest false.
                    while (TempRetest && j <= m_maxSearchCount)
                    {
                        // m_hptMotorizeLensDetail times one pass: the motor move, the ready wait,
                        // the grab, the inspection and the checks. Its duration goes into the
                        // per-pass debug message at the end of the pass.
                        m_hptMotorizeLensDetail.Start();
                        // On pass j = 0 no DieInspection runs. The retest checks therefore read
                        // whatever results m_VPIPK holds after the pattern matching and die sort
                        // done before the loop.
                        if (j != 0)
                        {
                            // On the extra dark-count pass the whole motor block, including the
                            // ready wait, is skipped, while the grab and the inspection below
                            // still run.
                            if (IsStartDarkCount == false)
                            {
                                switch (iRunMode)
                                {
                                    case (int)EMotorRunMode.Forward:
                                        {
                                            // Until the far limit is reached, Forward mode runs
                                            // the down-then-up sweep. After that, the else branch
                                            // makes the jump and then takes single steps.
                                            if (!IsRevertStepsCount)
                                            {
                                                // The start is already at 0 and range mode is off,
                                                // so there is no room to walk down. The sweep begins
                                                // going up on the first move.
                                                if (SMIPK.StepsMotorizeLED == 0 && j == 1 && !IsUseMotorizeLensRange)
                                                {
                                                    // With IsForward set here, this pass goes into the
                                                    // upward branch. There the j != 1 test stops the
                                                    // return-to-start move from firing at position 0, so
                                                    // the first image is taken at 1.
                                                    IsForward = true;
                                                }

                                                if (IsForward == false)
                                                {
                                                    // Position 0 is the lower limit unless range mode is
                                                    // on. In range mode the walk continues down to
                                                    // -iRevertStep.
                                                    if (SMIPK.StepsMotorizeLED != 0 || (IsUseMotorizeLensRange == true && SMIPK.StepsMotorizeLED == 0))
                                                    {
                                                        // The motor is driven in one of two ways. Either the
                                                        // IO or DPE_IO call picked by IsUseNewIOThread is
                                                        // made, counted as one step per call, or a relative
                                                        // pulse move is made on m_Mits when
                                                        // MitsubishiMotorizedLED is set.
                                                        if (!SMMain.MitsubishiMotorizedLED)
                                                        {
                                                            if (SMMain.IsUseNewIOThread)
                                                            {
                                                                IO.MotorMoveRelativeInReverse_MotorizeLed(VisionCode.IPK);
                                                            }
                                                            else
                                                            {
                                                                DPE_IO.MotorMoveRelativeInReverse_MotorizeLed(VisionCode.IPK);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Each step is sent to the Mitsubishi axis as
                                                            // PulseRatio × (180 / StepCount) pulses. A negative
                                                            // value moves the motor the other way.
                                                            m_Mits.MoveRelative(SMIPK.MitsMotorAxis, -1 * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                        }
                                                        // The counter changes after the move command, so it
                                                        // counts commanded steps. The wait after the switch
                                                        // is what holds back the grab until the motor
                                                        // reports ready or reaches its target.
                                                        SMIPK.StepsMotorizeLED -= 1;
                                                        // The position is written to the registry after
                                                        // every single step. This keeps the stored value in
                                                        // line with the motor even if the thread stops
                                                        // partway through a sweep.
                                                        RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                    }

                                                    // Without range mode the downward walk turns at 0.
                                                    // In range mode it turns at -iRevertStep, so
                                                    // StepsMotorizeLED can go negative and is then
                                                    // stored as a negative value in the registry.
                                                    if (!IsUseMotorizeLensRange)
                                                    {
                                                        if (SMIPK.StepsMotorizeLED == 0)
                                                        {
                                                            IsForward = true;
                                                        }
                                                    }
                                                    else if (SMIPK.StepsMotorizeLED == -iRevertStep)
                                                    {
                                                        IsForward = true;
                                                    }
                                                }
                                                else
                                                {
                                                    // This is the lowest point of the downward leg. The
                                                    // motor first goes back up to the start position,
                                                    // and in range mode it also climbs the extra
                                                    // iRevertStep. After that the upward leg continues
                                                    // from there.
                                                    if ((SMIPK.StepsMotorizeLED == 0 && j != 1 && !IsUseMotorizeLensRange) || (IsUseMotorizeLensRange == true && SMIPK.StepsMotorizeLED == -iRevertStep))
                                                    {
                                                        // The IO or DPE_IO path climbs iForwardCount single
                                                        // counted steps and writes each one to the registry.
                                                        // The m_Mits path makes the whole climb in a single
                                                        // move, followed by an 8 ms sleep.
                                                        if (!SMMain.MitsubishiMotorizedLED)
                                                        {
                                                            int iCount;
                                                            // For example, from 0 with iForwardCount 3, this
                                                            // loop makes three calls and leaves StepsMotorizeLED
                                                            // at 3.
                                                            for (iCount = 0; iCount < iForwardCount; iCount++)
                                                            {
                                                                if (SMMain.IsUseNewIOThread)
                                                                {
                                                                    IO.MotorMoveRelative_MotorizeLed(VisionCode.IPK);
                                                                }
                                                                else
                                                                {
                                                                    DPE_IO.MotorMoveRelative_MotorizeLed(VisionCode.IPK);
                                                                }

                                                                SMIPK.StepsMotorizeLED += 1;
                                                                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));

                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (!IsUseMotorizeLensRange)
                                                            {
                                                                // For example, at StepCount 36 with iForwardCount 3,
                                                                // this is 3 × 5 × PulseRatio pulses from 0 back to
                                                                // the start.
                                                                m_Mits.MoveRelative(SMIPK.MitsMotorAxis, iForwardCount * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                                SMIPK.StepsMotorizeLED += iForwardCount;
                                                                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                                // This short pause comes after a multi-step
                                                                // Mitsubishi move and before the encoder wait that
                                                                // follows the switch.
                                                                Thread.Sleep(8);
                                                            }
                                                            else
                                                            {
                                                                // One move of (iForwardCount + iRevertStep) steps
                                                                // goes from -iRevertStep back up to iForwardCount.
                                                                // For example, with iForwardCount 1 and iRevertStep
                                                                // 1 that is 2 steps, or 2 × PulseRatio ×
                                                                // degrees-per-step pulses.
                                                                m_Mits.MoveRelative(SMIPK.MitsMotorAxis, (iForwardCount + iRevertStep) * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                                SMIPK.StepsMotorizeLED += (iForwardCount + iRevertStep);
                                                                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                                Thread.Sleep(8);
                                                            }
                                                        }
                                                    }

                                                    // The upward leg stops at iForwardCount +
                                                    // m_maxSearchCount/2, which is half a search width
                                                    // above the start.
                                                    if (SMIPK.StepsMotorizeLED != (iForwardCount + (m_maxSearchCount/2)))
                                                    {
                                                        // This step is taken on the same pass as the return
                                                        // move, so the first upward image is one step above
                                                        // the start, not at it.
                                                        if (!SMMain.MitsubishiMotorizedLED)
                                                        {
                                                            if (SMMain.IsUseNewIOThread)
                                                            {
                                                                IO.MotorMoveRelative_MotorizeLed(VisionCode.IPK);
                                                            }
                                                            else
                                                            {
                                                                DPE_IO.MotorMoveRelative_MotorizeLed(VisionCode.IPK);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Degrees per step is the integer quotient 180 /
                                                            // StepCount, so a StepCount that does not divide 180
                                                            // loses the fraction. At StepCount 40, for example,
                                                            // each step is sent as 4 × PulseRatio pulses, not
                                                            // 4.5.
                                                            m_Mits.MoveRelative(SMIPK.MitsMotorAxis, SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                        }
                                                        SMIPK.StepsMotorizeLED += 1;
                                                        RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                    }

                                                    // The upward limit has been reached. From now on
                                                    // only the one-way AutoSearch path runs. In range
                                                    // mode j is pulled back by iRevertStep to pay for
                                                    // the steps spent beyond the lower end.
                                                    if (SMIPK.StepsMotorizeLED == (iForwardCount + (m_maxSearchCount/2)))
                                                    {
                                                        // Once set, IsRevertStepsCount stays true for the
                                                        // rest of the search, so the down-then-up sweep
                                                        // never runs a second time.
                                                        IsRevertStepsCount = true;
                                                        if (IsUseMotorizeLensRange)
                                                        {
                                                            // For example, with iRevertStep 1, reaching the
                                                            // limit on pass 7 sets j to 6. The j += 1 at the end
                                                            // of the pass brings it back to 7, which gives one
                                                            // more pass.
                                                            j = j - iRevertStep;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {     
                                                // At the upper limit the motor jumps by StepCount -
                                                // m_maxSearchCount + 1 steps. The position counter
                                                // is advanced by the same amount so that it keeps
                                                // matching the motor. With StepCount 36 and
                                                // m_maxSearchCount 10 that is 27 steps.
                                                if (SMIPK.StepsMotorizeLED == (iForwardCount + (m_maxSearchCount/2)))
                                                {
                                                    
                                                    // The IO and DPE_IO jump calls take no step count.
                                                    // The m_Mits move computes its pulses from the same
                                                    // StepCount - m_maxSearchCount + 1 that is added to
                                                    // StepsMotorizeLED below.
                                                    if (!SMMain.MitsubishiMotorizedLED)
                                                    {
                                                        if (SMMain.IsUseNewIOThread)
                                                        {
                                                            IO.MotorMoveRelativeForAutoSearch_MotorizeLed(VisionCode.IPK);
                                                        }
                                                        else
                                                        {
                                                            DPE_IO.MotorMoveRelativeForAutoSearch_MotorizeLed(VisionCode.IPK);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        m_Mits.MoveRelative(SMIPK.MitsMotorAxis, (SMIPK.StepCount - m_maxSearchCount + 1) * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                    }
                                                    // For example, with StepCount 36, m_maxSearchCount
                                                    // 10 and start 3, the limit position 8 becomes 35.
                                                    SMIPK.StepsMotorizeLED += (SMIPK.StepCount - m_maxSearchCount + 1);
                                                    RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));           

                                                }
                                                else
                                                {
                                                    // Each later pass in this branch takes one counted
                                                    // step up, and no upper bound is tested here. With
                                                    // the same numbers, the next step reaches 36.
                                                    if (!SMMain.MitsubishiMotorizedLED)
                                                    {
                                                        if (SMMain.IsUseNewIOThread)
                                                        {
                                                            IO.MotorMoveRelative_MotorizeLed(VisionCode.IPK);
                                                        }
                                                        else
                                                        {
                                                            DPE_IO.MotorMoveRelative_MotorizeLed(VisionCode.IPK);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        m_Mits.MoveRelative(SMIPK.MitsMotorAxis, SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                    }
                                                    SMIPK.StepsMotorizeLED += 1;
                                                    RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                    // iRevertStepsCount counts the single steps taken
                                                    // after the jump. The end-of-search return at 1300
                                                    // uses it to walk back the same distance.
                                                    iRevertStepsCount += 1;
                                                }
                                            }
                                        }
                                        break;
                                    // Reverse mode mirrors Forward: it walks up first, returns to
                                    // the start, walks down to the limit, and then jumps and takes
                                    // single steps.
                                    case (int)EMotorRunMode.Reverse:
                                        {
                                            if (!IsRevertStepsCount)
                                            {
                                                // This mirrors the Forward case. The start is
                                                // already at StepCount and range mode is off, so the
                                                // sweep begins going down.
                                                if (SMIPK.StepsMotorizeLED == SMIPK.StepCount && j == 1 && !IsUseMotorizeLensRange)
                                                {
                                                    IsForward = false;
                                                }

                                                if (IsForward == true)
                                                {
                                                    // StepCount is the upper limit unless range mode is
                                                    // on. In range mode the walk continues to StepCount
                                                    // + iRevertStep.
                                                    if (SMIPK.StepsMotorizeLED != SMIPK.StepCount || (IsUseMotorizeLensRange == true && SMIPK.StepsMotorizeLED == SMIPK.StepCount))
                                                    {
                                                        if (!SMMain.MitsubishiMotorizedLED)
                                                        {
                                                            if (SMMain.IsUseNewIOThread)
                                                            {
                                                                IO.MotorMoveRelative_MotorizeLed(VisionCode.IPK);
                                                            }
                                                            else
                                                            {
                                                                DPE_IO.MotorMoveRelative_MotorizeLed(VisionCode.IPK);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            m_Mits.MoveRelative(SMIPK.MitsMotorAxis, 1 * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                        }

                                                        SMIPK.StepsMotorizeLED += 1;
                                                        RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                    }

                                                    if (!IsUseMotorizeLensRange)
                                                    {
                                                        if (SMIPK.StepsMotorizeLED == SMIPK.StepCount)
                                                        {
                                                            IsForward = false;
                                                        }
                                                    }
                                                    else if (SMIPK.StepsMotorizeLED == (SMIPK.StepCount + iRevertStep))
                                                    {
                                                        IsForward = false;
                                                    }
                                                }
                                                else
                                                {
                                                    // This is the highest point of the upward leg. The
                                                    // position is taken back down to the start, and in
                                                    // range mode it also drops the extra iRevertStep.
                                                    // The downward leg then begins.
                                                    if ((SMIPK.StepsMotorizeLED == SMIPK.StepCount && j != 1 && !IsUseMotorizeLensRange) || (IsUseMotorizeLensRange == true && SMIPK.StepsMotorizeLED == (SMIPK.StepCount + iRevertStep)))
                                                    {
                                                        if (!SMMain.MitsubishiMotorizedLED)
                                                        {
                                                            int iCount;
                                                            // For example, with StepCount 36 and start 33, this
                                                            // loop makes three calls, taking the position from
                                                            // 36 back down to 33.
                                                            for (iCount = 0; iCount < (SMIPK.StepCount - iForwardCount); iCount++)
                                                            {
                                                                if (SMMain.IsUseNewIOThread)
                                                                {
                                                                    IO.MotorMoveRelativeInReverse_MotorizeLed(VisionCode.IPK);
                                                                }
                                                                else
                                                                {
                                                                    DPE_IO.MotorMoveRelativeInReverse_MotorizeLed(VisionCode.IPK);
                                                                }

                                                                SMIPK.StepsMotorizeLED -= 1;
                                                                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (!IsUseMotorizeLensRange)
                                                            {
                                                                // For the same example, the move is -1 × 3 × 5 ×
                                                                // PulseRatio pulses.
                                                                m_Mits.MoveRelative(SMIPK.MitsMotorAxis, -1 * (SMIPK.StepCount - iForwardCount) * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                                SMIPK.StepsMotorizeLED -= (SMIPK.StepCount - iForwardCount);
                                                                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                                Thread.Sleep(8);
                                                            }
                                                            else
                                                            {
                                                                // One move of (StepCount - iForwardCount +
                                                                // iRevertStep) steps goes from StepCount +
                                                                // iRevertStep back down to iForwardCount.
                                                                m_Mits.MoveRelative(SMIPK.MitsMotorAxis, -1 * (SMIPK.StepCount - iForwardCount + iRevertStep) * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                                SMIPK.StepsMotorizeLED -= (SMIPK.StepCount - iForwardCount + iRevertStep);
                                                                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                                Thread.Sleep(8);
                                                            }
                                                        }
                                                    }

                                                    // The downward leg stops at iForwardCount -
                                                    // m_maxSearchCount/2, which is half a search width
                                                    // below the start.
                                                    if (SMIPK.StepsMotorizeLED != (iForwardCount - (m_maxSearchCount / 2)))
                                                    {
                                                        // As in Forward mode, this step lands on the same
                                                        // pass as the return, so the first downward image is
                                                        // one step below the start.
                                                        if (!SMMain.MitsubishiMotorizedLED)
                                                        {
                                                            if (SMMain.IsUseNewIOThread)
                                                            {
                                                                IO.MotorMoveRelativeInReverse_MotorizeLed(VisionCode.IPK);
                                                            }
                                                            else
                                                            {
                                                                DPE_IO.MotorMoveRelativeInReverse_MotorizeLed(VisionCode.IPK);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            m_Mits.MoveRelative(SMIPK.MitsMotorAxis, -1 * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                        }
                                                        SMIPK.StepsMotorizeLED -= 1;
                                                        RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                    }

                                                    // The lower limit has been reached. In range mode j
                                                    // is pulled back by iRevertStep, as in the Forward
                                                    // case.
                                                    if (SMIPK.StepsMotorizeLED == (iForwardCount - (m_maxSearchCount / 2)))
                                                    {
                                                        // IsRevertStepsCount latches here as well, which
                                                        // switches Reverse mode to its jump branch from the
                                                        // next pass on.
                                                        IsRevertStepsCount = true;
                                                        if (IsUseMotorizeLensRange)
                                                        {
                                                            j = j - iRevertStep;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // At the lower limit the motor jumps back by
                                                // StepCount - m_maxSearchCount + 1 steps, and the
                                                // counter is reduced by the same amount.
                                                if (SMIPK.StepsMotorizeLED == (iForwardCount - (m_maxSearchCount / 2)))
                                                {
                                                    // The IO and DPE_IO calls here are the reverse jump
                                                    // variants and take no step count. They match the
                                                    // forward jump used in Forward mode.
                                                    if (!SMMain.MitsubishiMotorizedLED)
                                                    {
                                                        if (SMMain.IsUseNewIOThread)
                                                        {
                                                            IO.MotorMoveRelativeInReverseForAutoSearch_MotorizeLed(VisionCode.IPK);
                                                        }
                                                        else
                                                        {
                                                            DPE_IO.MotorMoveRelativeInReverseForAutoSearch_MotorizeLed(VisionCode.IPK);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        m_Mits.MoveRelative(SMIPK.MitsMotorAxis, -1 * (SMIPK.StepCount - m_maxSearchCount + 1) * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                    }
                                                    // For example, with StepCount 36, m_maxSearchCount
                                                    // 10 and start 33, the lower limit 28 drops to 1.
                                                    SMIPK.StepsMotorizeLED -= (SMIPK.StepCount - m_maxSearchCount + 1);
                                                    RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
   
                                                }
                                                else
                                                {
                                                    // Each later pass takes one counted step down, and
                                                    // no lower bound is tested. With the same numbers,
                                                    // the next step from 1 reaches 0.
                                                    if (!SMMain.MitsubishiMotorizedLED)
                                                    {
                                                        if (SMMain.IsUseNewIOThread)
                                                        {
                                                            IO.MotorMoveRelativeInReverse_MotorizeLed(VisionCode.IPK);
                                                        }
                                                        else
                                                        {
                                                            DPE_IO.MotorMoveRelativeInReverse_MotorizeLed(VisionCode.IPK);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        m_Mits.MoveRelative(SMIPK.MitsMotorAxis, -1 * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                    }
                                                    SMIPK.StepsMotorizeLED -= 1;
                                                    RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                    // Counts the single steps taken after the jump, for
                                                    // the return at 1330.
                                                    iRevertStepsCount += 1;
                                                }
                                            }
                                        }
                                        break;
                                    default:
                                    {
                                        // In FixedPosRange the sweep goes up one step per pass
                                        // until it reaches start + m_maxSearchCount/2, then turns
                                        // around.
                                        if (IsForward == true)
                                        {
                                            // FixedPosRange uses neither IsRevertStepsCount nor
                                            // iRevertStepsCount. It climbs, returns once to the
                                            // start, descends, and then stays where it is.
                                            if (SMIPK.StepsMotorizeLED != (iForwardCount + (m_maxSearchCount / 2)))
                                            {
                                                if (!SMMain.MitsubishiMotorizedLED)
                                                {
                                                    if (SMMain.IsUseNewIOThread)
                                                    {
                                                        IO.MotorMoveRelative_MotorizeLed(VisionCode.IPK);
                                                    }
                                                    else
                                                    {
                                                        DPE_IO.MotorMoveRelative_MotorizeLed(VisionCode.IPK);
                                                    }
                                                }
                                                else
                                                {
                                                    m_Mits.MoveRelative(SMIPK.MitsMotorAxis, 1 * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                }

                                                SMIPK.StepsMotorizeLED += 1;
                                                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                            }

                                            // The direction flips on the pass that lands on the
                                            // top, so the next pass begins with the return move.
                                            if (SMIPK.StepsMotorizeLED == (iForwardCount + (m_maxSearchCount / 2)))
                                            {
                                                IsForward = false;
                                            }
                                        }
                                        else
                                        {
                                            // At the top of the range the position is taken back
                                            // to the start in one move, and then the sweep
                                            // continues downward one step per pass.
                                            if (SMIPK.StepsMotorizeLED == (iForwardCount + (m_maxSearchCount / 2)))
                                            {
                                                // The IO or DPE_IO path returns with
                                                // m_maxSearchCount/2 counted calls. With
                                                // m_maxSearchCount 10 that is 5 calls, from start +
                                                // 5 back to the start.
                                                if (!SMMain.MitsubishiMotorizedLED)
                                                {
                                                    int iCount;
                                                    for (iCount = 0; iCount < (m_maxSearchCount / 2); iCount++)
                                                    {
                                                        if (SMMain.IsUseNewIOThread)
                                                        {
                                                            IO.MotorMoveRelativeInReverse_MotorizeLed(VisionCode.IPK);
                                                        }
                                                        else
                                                        {
                                                            DPE_IO.MotorMoveRelativeInReverse_MotorizeLed(VisionCode.IPK);
                                                        }

                                                        SMIPK.StepsMotorizeLED -= 1;
                                                        RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                    }
                                                }
                                                else
                                                {
                                                    // m_Mits makes the same return as one negative move
                                                    // and then sleeps 8 ms, as it does after its other
                                                    // multi-step moves.
                                                    m_Mits.MoveRelative(SMIPK.MitsMotorAxis, -1 * (m_maxSearchCount / 2) * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                    SMIPK.StepsMotorizeLED -= (m_maxSearchCount / 2);
                                                    RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                                    Thread.Sleep(8);
                                                }
                                            }

                                            // Downward stepping stops at start -
                                            // m_maxSearchCount/2. After that, later passes regrab
                                            // at the same position.
                                            if (SMIPK.StepsMotorizeLED != (iForwardCount - (m_maxSearchCount / 2)))
                                            {
                                                if (!SMMain.MitsubishiMotorizedLED)
                                                {
                                                    if (SMMain.IsUseNewIOThread)
                                                    {
                                                        IO.MotorMoveRelativeInReverse_MotorizeLed(VisionCode.IPK);
                                                    }
                                                    else
                                                    {
                                                        DPE_IO.MotorMoveRelativeInReverse_MotorizeLed(VisionCode.IPK);
                                                    }
                                                }
                                                else
                                                {
                                                    m_Mits.MoveRelative(SMIPK.MitsMotorAxis, -1 * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                                }
                                                SMIPK.StepsMotorizeLED -= 1;
                                                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                            }
                                        }
                                    }
                                    break;
                                }

                                // TempCount is declared inside the motor block, so each wait
                                // starts counting from zero.
                                int TempCount = 0;
                                if (!SMMain.MitsubishiMotorizedLED)
                                {
                                    // The loop waits for IsDriverReady for up to 2000 polls with a
                                    // 1 ms sleep each, so about 2 s at least. On timeout it only
                                    // logs and carries on. The next grab may therefore be taken
                                    // while the motor is still moving.
                                    while (!SMIPK.IsDriverReady)
                                    {
                                        TempCount++;
                                        // A debug message goes out on every poll, so a long wait
                                        // can send up to 2000 of them.
                                        SMMain.SendDebugMsg("Wait Motor Ready. Count = " + TempCount.ToString());
                                        if (TempCount >= 2000)
                                        {
                                            SMMain.SendDebugMsg(SMIPK.VisionCodeName + " : Wait Motor Ready Timeout.");
                                            break;
                                        }
                                        Thread.Sleep(1);
                                    }
                                }
                                else
                                {
                                    // The encoder is read once before the loop so that FbPosition
                                    // holds a fresh value for the first comparison. For example,
                                    // with StepCount 36, PulseRatio 100, a home offset of 0 and
                                    // StepsMotorizeLED 4, the target is 4 × 5 × 100 = 2000, so any
                                    // reading from 1500 to 2500 ends the wait at once.
                                    m_Mits.GetEncoderPosition(SMIPK.MitsMotorAxis);
                                    // The target encoder count is steps × degrees-per-step ×
                                    // PulseRatio plus the home offset. HomePoint is indexed with
                                    // MitsMotorAxis - 1 because the axis number starts at 1. Any
                                    // position within 500 pulses of the target counts as arrived.
                                    // After 2000 polls the wait gives up and logs both the encoder
                                    // position and the step count.
                                    while (Math.Abs(Int32.Parse(m_Mits.FbPosition) - ((SMIPK.StepsMotorizeLED) * (180 / SMIPK.StepCount) * SMIPK.PulseRatio + m_Mits.HomePoint[SMIPK.MitsMotorAxis - 1])) > 500)
                                    {
                                        // FbPosition is parsed with Int32.Parse, so it must hold a
                                        // plain integer string. Any other text throws
                                        // FormatException out of this method.
                                        m_Mits.GetEncoderPosition(SMIPK.MitsMotorAxis);
                                        TempCount++;
                                        if (TempCount >= 2000)
                                        {
                                            SMMain.SendDebugMsg(SMIPK.VisionCodeName + " : Wait Motor Ready Timeout.");
                                            SMMain.SendDebugMsg(SMIPK.VisionCodeName + " : Timeout Position : " + m_Mits.FbPosition);
                                            SMMain.SendDebugMsg(SMIPK.VisionCodeName + " : Final Position : " + SMIPK.StepsMotorizeLED.ToString());
                                            break;
                                        }
                                        Thread.Sleep(1);
                                    }
                                }
                            }

                            // In optimum-focus mode each pass regrabs into bwMain; in two-side
                            // mode it grabs into bwMain2nd instead. Any other snap mode grabs
                            // nothing on a search pass and reinspects without a new image at each
                            // position.
                            if (SMIPK.m_SnapMode == SnapModeMarking.OptimumFocusSnap)
                            {
                                // With no camera, nothing is grabbed and no failure message is
                                // sent.
                                if (m_CurrentCamera != null)
                                {
                                    // A failed grab is retried once. If both attempts fail, bwMain
                                    // keeps the previous image, and the inspection below runs on
                                    // that image.
                                    if (SDKGrab())
                                    {
                                        Euresys.Open_eVision_1_2.EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain);
                                        SMIPK.IsUpdateUI = true;
                                    }
                                    else if (SDKGrab())
                                    {
                                        SMMain.SendDebugMsg(SMIPK.VisionName + " is Auto Grab.");
                                        Euresys.Open_eVision_1_2.EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain);
                                        SMIPK.IsUpdateUI = true;
                                    }
                                    else
                                    {
                                        SMMain.SendDebugMsg("Motorize Led Snap: Fail Snap " + j);
                                        SMMain.SendStatusMsg("Motorize Led Snap: Fail Snap " + j);
                                    }
                                }
                            }
                            if (SMIPK.m_SnapMode == SnapModeMarking.dia2SideOpticalSnap)
                            {
                                // Runs when the station uses the two-side optical snap mode. The
                                // step bound is 20 divided by the degrees per step, using integer
                                // division. At StepCount 36 that is 20/5 = 4, so the test asks for
                                // a position of at least 32 or at most 4. Positions in that range
                                // get the VertGrindingUnit gain, shutter and intensity, and all
                                // other positions get the "2" set.
                                if (SMIPK.IsMotorizeLED && (SMIPK.StepsMotorizeLED >= (SMIPK.StepCount - 20 / (180 / SMIPK.StepCount)) || SMIPK.StepsMotorizeLED <= (20 / (180 / SMIPK.StepCount))))
                                {
                                    SetCameraGainShutter(SMIPK.CameraGainVertGrindingUnit, SMIPK.CameraShutterVertGrindingUnit);
                                    // IsStartDarkCount is true only on the extra pass that follows
                                    // a bright reading (see the PixelAverage step). On that pass
                                    // the DL intensity is moved away from its base value according
                                    // to how bright the orientation ROI was.
                                    if (IsStartDarkCount && GrayPixelCount < 128)
                                    {
                                        // Only the DL light is changed per pass. The SP level
                                        // stays at whatever value was last written before the
                                        // loop.
                                        if (SMMain.IsIPKDLON)
                                        {
                                            // The level is raised by 80 and capped at 255, so the
                                            // value always fits the byte that Convert.ToByte
                                            // takes. With a base of 200 the result is 255; with a
                                            // base of 100 it is 180.
                                            LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte((SMIPK.IPKDLIntensityVertGrindingUnit + 80 > 255) ? 255 : SMIPK.IPKDLIntensityVertGrindingUnit + 80));
                                        }
                                    }
                                    else if (IsStartDarkCount && GrayPixelCount >= 128)
                                    {
                                        if (SMMain.IsIPKDLON)
                                        {
                                            // The level is lowered by 50. If that would go below
                                            // zero it is set to 20, not 0, so the light never goes
                                            // fully dark. With a base of 30 the result is 20; with
                                            // a base of 120 it is 70.
                                            LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte((SMIPK.IPKDLIntensityVertGrindingUnit - 50 < 0) ? 20 : SMIPK.IPKDLIntensityVertGrindingUnit - 50));
                                        }
                                    }
                                    else
                                    {
                                        if (SMMain.IsIPKDLON)
                                        {
                                            LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensityVertGrindingUnit));
                                        }
                                    }
                                }
                                else
                                {
                                    SetCameraGainShutter(SMIPK.CameraGain2, SMIPK.CameraShutter2);
                                    // These thresholds work together with the arming test. An
                                    // orientation average of 110 arms the extra pass and brightens
                                    // DL on it, while 150 arms it and dims DL. An average of 100
                                    // or less never arms it.
                                    if (IsStartDarkCount && GrayPixelCount < 128)
                                    {
                                        if (SMMain.IsIPKDLON)
                                        {
                                            // The same +80 rule as above, capped at 255, applied
                                            // to the IPKDLIntensity2 base.
                                            LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte((SMIPK.IPKDLIntensity2 + 80 > 255) ? 255 : SMIPK.IPKDLIntensity2 + 80));
                                        }
                                    }
                                    else if (IsStartDarkCount && GrayPixelCount >= 128)
                                    {
                                        if (SMMain.IsIPKDLON)
                                        {
                                            // The same -50 rule as above, with a floor of 20,
                                            // applied to the IPKDLIntensity2 base.
                                            LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte((SMIPK.IPKDLIntensity2 - 50 < 0) ? 20 : SMIPK.IPKDLIntensity2 - 50));
                                        }
                                    }
                                    else
                                    {
                                        if (SMMain.IsIPKDLON)
                                        {
                                            LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensity2));
                                        }
                                    }
                                }
                                // A failed grab is logged, and the pass still inspects with
                                // bwMain2nd left as it was.
                                if (m_CurrentCamera != null)
                                {
                                    if (SDKGrab())
                                    {
                                        SMMain.SendDebugMsg("Snap = " + j.ToString());
                                        // In two-side mode each search pass fills bwMain2nd, while
                                        // bwMain keeps the image grabbed before the loop.
                                        Euresys.Open_eVision_1_2.EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain2nd);
                                        SMIPK.IsUpdateUI = true;                 
                                    }
                                    else
                                    {
                                        SMMain.SendDebugMsg("Motorize Led Snap: Fail Snap " + j);
                                        SMMain.SendStatusMsg("Motorize Led Snap: Fail Snap " + j);
                                    }
                                }
                            }
                            // Each pass resets the per-die state and copies the template settings
                            // again before inspecting. This keeps chip lengths, processed points
                            // and the mark angle from the previous position from carrying over
                            // into this pass's result.
                            m_IsNoMark = false;
                            m_VPIPK.ChipAccumLength[0] = 0;
                            m_VPIPK.ChipAccumLength[1] = 0;
                            m_VPIPK.ChipAccumLength[2] = 0;
                            m_VPIPK.ChipAccumLength[3] = 0;
                            SMIPK.ExtraMarkPositionCounter = 0;
                            m_VPIPK.ClearProcessedPoints();
                            SMIPK.MarkAngle = 0.0f;
                            try
                            {
                                m_VPIPK.SearchROI.SetPlacement(SMIPK.SearchROIOriX, SMIPK.SearchROIOriY, SMIPK.SearchROIWidth, SMIPK.SearchROIHeight);
                            }
                            catch (System.Exception ex)
                            {
                                SMMain.SendStatusMsg("Set Placement Error");
                                SMMain.SendDebugMsg(ex.ToString());
                            }
                            // Each pass repeats the pre-loop sequence of sort, match, settings
                            // copy and die sort. It then adds DieInspection and ProcessPosition,
                            // which the pre-loop sequence leaves until after the loop.
                            SortTemplate();
                            m_hptDetail.Start();
                            if (SMMain.CustomerCode == "ALTALIX")
                            {
                                m_VPIPK.PatternMatching(1, -15.0f, 15.0f, 0.0f, false);
                            }
                            else
                            {
                                m_VPIPK.PatternMatching(1, (float)SMIPK.PatternMatchingMinAngle, (float)SMIPK.PatternMatchingMaxAngle, 0.0f, false);
                            }

                            m_hptDetail.Stop();
                            if (m_hptDetail.Duration_ms > 0.0)
                            {
                                TimerLog.Append(SMIPK.VisionCodeName + "_CopyToVP_CopyMatcher", m_hptDetail.Duration_ms);
                            }
                            
                            m_hptDetail.Start();
                            m_VPIPK.subROIs = SMIPK.Template[SMIPK.TemplateNo].subROIs;
                            m_VPIPK.RectGauge = SMIPK.Template[SMIPK.TemplateNo].RectGauge;
                            m_VPIPK.MarkRectGauge = SMIPK.Template[SMIPK.TemplateNo].MarkRectGauge;
                            m_VPIPK.InnerAverage = SMIPK.Template[SMIPK.TemplateNo].InnerAverage;
                            m_hptDetail.Stop();
                            if (m_hptDetail.Duration_ms > 0.0)
                            {
                                TimerLog.Append(SMIPK.VisionCodeName + "_CopyToVP_Structure", m_hptDetail.Duration_ms);
                            }

                            m_hptTest.Start();
                            m_VPIPK.InnerX = SMIPK.Template[SMIPK.TemplateNo].InnerX;
                            m_VPIPK.InnerY = SMIPK.Template[SMIPK.TemplateNo].InnerY;
                            m_VPIPK.ContamArea = SMIPK.Template[SMIPK.TemplateNo].CWAreaValue;
                            m_VPIPK.ContamWidth = SMIPK.Template[SMIPK.TemplateNo].CWWidthValue;
                            m_VPIPK.ContamLength = SMIPK.Template[SMIPK.TemplateNo].CWLengthValue;
                            m_VPIPK.ContamPctgArea = SMIPK.Template[SMIPK.TemplateNo].CWAreaPctgValue;

                            m_VPIPK.isContamAnd = SMIPK.bIsContamAnd;
                            m_VPIPK.IsCheckContamArea = SMIPK.IsCheckContamArea;
                            m_VPIPK.IsCheckContamPctgArea = SMIPK.IsCheckContamAreaPctg;
                            m_VPIPK.IsCheckContamWidth = SMIPK.IsCheckContamWidth;
                            m_VPIPK.IsCheckContamLength = SMIPK.IsCheckContamLength;

                            m_VPIPK.LearnPatternWidth = SMIPK.Template[SMIPK.TemplateNo].LearnPatternWidth;
                            m_VPIPK.LearnPatternHeight = SMIPK.Template[SMIPK.TemplateNo].LearnPatternHeight;

                            m_VPIPK.ChipThreshold = SMIPK.Template[SMIPK.TemplateNo].ChipInThreshold;

                            m_VPIPK.IsBlackCrack = SMIPK.Template[SMIPK.TemplateNo].IsBlackCrack;
                            m_VPIPK.IsBlackWhiteCrack = SMIPK.Template[SMIPK.TemplateNo].IsBlackWhiteCrack;
                            m_VPIPK.IsBlackChip = SMIPK.Template[SMIPK.TemplateNo].IsBlackChip;
                            m_VPIPK.WhiteChipThreshold = SMIPK.Template[SMIPK.TemplateNo].WhiteChipInThreshold;
                            m_VPIPK.IsBlackWhiteChip = SMIPK.Template[SMIPK.TemplateNo].IsBlackWhiteChip;

                            m_VPIPK.CrackThreshold = SMIPK.Template[SMIPK.TemplateNo].CrackThreshold;
                            m_VPIPK.CrackLength = SMIPK.Template[SMIPK.TemplateNo].CrackValue;
                            m_VPIPK.IsBlackChipOut = SMIPK.Template[SMIPK.TemplateNo].IsBlackChipOut;

                            m_VPIPK.m_IsDontcareEnable = SMIPK.bIsDontcareEnable;
                            m_VPIPK.PixelSensitivity = (int)SMIPK.Template[SMIPK.TemplateNo].PixelSensitivity;

                            m_VPIPK.CornerChipThreshold = SMIPK.Template[SMIPK.TemplateNo].CornerChipThreshold;
                            m_VPIPK.CWArea = SMIPK.Template[SMIPK.TemplateNo].CWAreaValue;
                            m_VPIPK.CWWidth = SMIPK.Template[SMIPK.TemplateNo].CWWidthValue;
                            m_VPIPK.CWLength = SMIPK.Template[SMIPK.TemplateNo].CWLengthValue;
                            m_VPIPK.CWPctgArea = SMIPK.Template[SMIPK.TemplateNo].CWAreaPctgValue;
                            m_VPIPK.isCWAnd = SMIPK.bIsWhiteContamAnd;
                            m_VPIPK.IsCheckCWArea = SMIPK.IsCheckCWArea;
                            m_VPIPK.IsCheckCWPctgArea = SMIPK.IsCheckCWAreaPctg;
                            m_VPIPK.IsCheckCWWidth = SMIPK.IsCheckCWWidth;
                            m_VPIPK.IsCheckCWLength = SMIPK.IsCheckCWLength;

                            // LoadDontCare is called with the same test folder path on every pass
                            // while the option is on.
                            if (SMIPK.bIsDontcareEnable == true)
                            {
                                SavingPath = SMPath.IPK.Test.MainFolder(SMIPK.TemplateNo);
                                LoadDontCare(SavingPath);
                            }
                            else
                            {
                                m_VPIPK.m_fLearnPkgCenterX = m_VPIPK.m_fLearnPkgCenterY = 0;
                                m_VPIPK.m_pfDontCarePolygons.Clear();
                            }
                            // These conversions repeat the pre-loop rules line for line, so a
                            // change to one copy must also be made to the other.
                            if (SMIPK.IsEnableInnerLength == true)
                            {
                                if (SMIPK.ChipInnerLengthUnit == "μm")
                                {
                                    m_VPIPK.InnerLengthCompensation = SMIPK.m_inner_length_compensation / m_VPIPK.Calibration.PixelWidth_um;
                                }
                                else
                                {
                                    m_VPIPK.InnerLengthCompensation = SMIPK.m_inner_length_compensation;
                                }
                                m_VPIPK.IsCheckInnerLength = SMIPK.IsCheckChipInnerLength;
                                if (SMIPK.ChipInnerLengthUnit_B == "μm")
                                {
                                    m_VPIPK.InnerLengthCompensation_B = SMIPK.m_inner_length_compensation_B / m_VPIPK.Calibration.PixelWidth_um;
                                }
                                else
                                {
                                    m_VPIPK.InnerLengthCompensation_B = SMIPK.m_inner_length_compensation_B;
                                }
                                m_VPIPK.IsCheckInnerLength_B = SMIPK.IsCheckChipInnerLength_B;
                                if (SMIPK.ChipInnerLengthUnit_C == "μm")
                                {
                                    m_VPIPK.InnerLengthCompensation_C = SMIPK.m_inner_length_compensation_C / m_VPIPK.Calibration.PixelWidth_um;
                                }
                                else
                                {
                                    m_VPIPK.InnerLengthCompensation_C = SMIPK.m_inner_length_compensation_C;
                                }
                                m_VPIPK.IsCheckInnerLength_C = SMIPK.IsCheckChipInnerLength_C;

                                if (SMIPK.ChipDepthUnit_A == "um")
                                {
                                    m_VPIPK.MinChipDepth_A = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A / m_VPIPK.Calibration.PixelWidth_um);
                                }
                                else
                                {
                                    m_VPIPK.MinChipDepth_A = (int)SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A;
                                }
                                if (SMIPK.ChipDepthUnit_B == "um")
                                {
                                    m_VPIPK.MinChipDepth_B = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_B / m_VPIPK.Calibration.PixelWidth_um);
                                }
                                else
                                {
                                    m_VPIPK.MinChipDepth_B = (int)SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_B;
                                }
                                if (SMIPK.ChipDepthUnit_C == "um")
                                {
                                    m_VPIPK.MinChipDepth_C = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_C / m_VPIPK.Calibration.PixelWidth_um);
                                }
                                else
                                {
                                    m_VPIPK.MinChipDepth_C = (int)SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_C;
                                }

                                if (SMIPK.ChipLengthUnit_A == "um")
                                {
                                    m_VPIPK.MinChipLength_A = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_A / m_VPIPK.Calibration.PixelWidth_um);
                                }
                                else
                                {
                                    m_VPIPK.MinChipLength_A = (int)SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_A;
                                }
                                if (SMIPK.ChipLengthUnit_B == "um")
                                {
                                    m_VPIPK.MinChipLength_B = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_B / m_VPIPK.Calibration.PixelWidth_um);
                                }
                                else
                                {
                                    m_VPIPK.MinChipLength_B = (int)SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_B;
                                }
                                if (SMIPK.ChipLengthUnit_C == "um")
                                {
                                    m_VPIPK.MinChipLength_C = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_C / m_VPIPK.Calibration.PixelWidth_um);
                                }
                                else
                                {
                                    m_VPIPK.MinChipLength_C = (int)SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_C;
                                }
                            }
                            else
                            {
                                m_VPIPK.InnerLengthCompensation = 0;
                                m_VPIPK.IsCheckInnerLength = false;

                                m_VPIPK.InnerLengthCompensation_B = 0;
                                m_VPIPK.IsCheckInnerLength_B = false;

                                m_VPIPK.InnerLengthCompensation_C = 0;
                                m_VPIPK.IsCheckInnerLength_C = false;
                            }
                            m_hptTest.Stop();
                            if (m_hptTest.Duration_ms > 0.0)
                            {
                                TimerLog.Append(SMIPK.VisionCodeName + "_RETEST_CopyToVP_Assign", m_hptTest.Duration_ms);
                            }
                            m_hptDetail.Start();
                            if (!SMIPK.IsUsingLineGauge && !SMIPK.IsUsePocketForEdge)
                            {
                                m_VPIPK.DieSort();
                            }
                            m_hptDetail.Stop();
                            if (m_hptDetail.Duration_ms > 0.0)
                            {
                                TimerLog.Append(SMIPK.VisionCodeName + "_DieSort", m_hptDetail.Duration_ms);
                            }
                            m_hptDetail.Start();
                            try
                            {
                                // An inspection exception is logged with the template number and
                                // the pass goes on, so the score and flags read below may come
                                // from an earlier pass.
                                m_VPIPK.DieInspection();
                            }
                            catch(Exception ex)
                            {
                                SMMain.SendDebugMsg(SMIPK.VisionName + " Template No = " + SMIPK.TemplateNo.ToString());
                            }
                            m_hptDetail.Stop();
                            if (m_hptDetail.Duration_ms > 0.0)
                            {
                                TimerLog.Append(SMIPK.VisionCodeName + "_DieInspection", m_hptDetail.Duration_ms);
                            }
                            m_hptDetail.Start();
                            // ProcessPosition follows DieInspection on each pass. The score and
                            // flags tested below are read after both calls.
                            ProcessPosition();
                            m_hptDetail.Stop();
                            if (m_hptDetail.Duration_ms > 0.0)
                            {
                                TimerLog.Append(SMIPK.VisionCodeName + "_ProcessPosition", m_hptDetail.Duration_ms);
                            }
                        }

                        // A pass is treated as final unless one of the checks below sets
                        // TempRetest. If the score is below m_fPassScore, nothing sets it, so a
                        // low score ends the search at once.
                        TempRetest = false;
                        // The comparison is inclusive: a score equal to m_fPassScore goes on to
                        // the mark checks.
                        if (m_VPIPK.CurrentDieInfo.Score >= SMIPK.m_fPassScore)
                        {
                            if (SMIPK.IsMarkInspection)
                            {
                                m_hptDetail.Start();
                                // MarkAngle is read from the measured rectangle only for a
                                // non-empty die. An empty die keeps the 0 set at the start of the
                                // pass, so the angle tolerance given to CheckOrientation is then 1
                                // degree.
                                if (!m_VPIPK.CurrentDieInfo.IsEmpty)
                                {
                                    SMIPK.MarkAngle = m_VPIPK.RectGauge.MeasuredRectangle.Angle;
                                }
                                m_hptDetail.Stop();
                                TimerLog.Append(SMIPK.VisionCodeName + "_Mark_SearchROIPlacement", m_hptDetail.Duration_ms);

                                // Check Orientation
                                m_hptDetail.Start();
                                // The angle tolerance is the absolute measured mark angle plus 1
                                // degree. For example, a mark at -2.5 degrees allows 3.5.
                                if ((m_VPIPK.CheckOrientation(SMIPK.Template[SMIPK.TemplateNo], SMIPK.m_fEmptyScore, SMIPK.m_fPassScore, SMIPK.IsCheckOrientation, Math.Abs(SMIPK.MarkAngle) + 1.0f) == true))
                                {
                                    // The CheckOrientation result only decides whether its time is
                                    // logged. The retest logic reads IsOrientationPass instead.
                                    m_hptDetail.Stop();
                                    if (m_hptDetail.Duration_ms > 0.0)
                                    {
                                        TimerLog.Append(SMIPK.VisionCodeName + "_Mark_CheckOrientation", m_hptDetail.Duration_ms);
                                    }
                                }
                                // Mark Inspection
                                m_hptDetail.Start();
                                // MarkInspection runs whether or not CheckOrientation returned
                                // true.
                                m_VPIPK.MarkInspection();
                                m_hptDetail.Stop();

                                if (m_hptDetail.Duration_ms > 0.0)
                                {
                                    TimerLog.Append(SMIPK.VisionCodeName + "_Mark_MarkInspection", m_hptDetail.Duration_ms);
                                }
                                // m_IsNoMark is recalculated only when sampling mode is off and
                                // the no-mark check is on. Otherwise it keeps the false set at the
                                // start of the pass.
                                if (!SMIPK.IsSamplingMode && SMIPK.IsCheckNoMark)
                                {
                                    // The no-mark test calls CheckOrientation again with the
                                    // orientation check forced off. A failure there means no mark
                                    // was found.
                                    m_IsNoMark = !m_VPIPK.CheckOrientation(SMIPK.Template[SMIPK.TemplateNo], SMIPK.m_fEmptyScore, SMIPK.m_fPassScore, false, Math.Abs(SMIPK.MarkAngle) + 1.0f);
                                }
                            }

                            if (IsStartDarkCount == false)
                            {
                                // The grey level is sampled only on a normal pass. A value above
                                // 100 arms a second pass at the same motor position. j is
                                // decremented so that this extra pass does not count against
                                // m_maxSearchCount. On that pass IsStartDarkCount skips the motor
                                // switch, so the light does not move, and the branch at 1157
                                // clears the flag again. As a result each position gets at most
                                // one extra pass.
                                EasyImage.PixelAverage(m_VPIPK.ROIOrientation, out GrayPixelCount);
                                // For example, an average of 101 arms the extra pass, while
                                // exactly 100 does not.
                                if (GrayPixelCount > 100)
                                {
                                    IsStartDarkCount = true;
                                    // The extra pass happens only if a check below also sets
                                    // TempRetest; otherwise the loop ends after this pass anyway.
                                    // The decrement also moves j off m_maxSearchCount for the
                                    // end-of-search test on this pass.
                                    j -= 1;
                                }
                            }
                            else
                            {
                                // Clearing the flag here means the next pass moves the motor
                                // again, and that pass can arm a fresh extra pass at its own
                                // position.
                                IsStartDarkCount = false;
                            }

                            // retest
                            if (SMIPK.IsMarkInspection == true && !SMIPK.IsSamplingMode && SMIPK.TemplateNo != 4)
                            {
                                // In sampling mode, or with TemplateNo 4, none of these checks
                                // run, so a pass with a passing score ends the search.
                                if (SMIPK.IsCheckOrientation == true && m_VPIPK.IsOrientationPass == false)
                                {
                                    TempRetest = true;
                                }
                                // With IsCheckMarkPresent on, only the per-character scan can set
                                // TempRetest in this block. The diagnostic-flag and extra-mark
                                // tests in the else branch are skipped.
                                if (SMIPK.IsCheckMarkPresent == true)
                                {
                                    // Every character of every text is visited, and one weak
                                    // character is enough to ask for another pass.
                                    for (int i = 0; i < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; i++)
                                    {
                                        for (int j2 = 0; j2 < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetNumTextChars(i); j2++)
                                        {
                                            // GetTextCharParameters fills the shared TempOcvChar
                                            // object for text i and character j2. The inner index
                                            // is j2 because j is the pass counter.
                                            SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextCharParameters(TempOcvChar, i, j2);
                                            {
                                                // Index 6 of the per-character tolerance row is the
                                                // correlation limit. A character causes a retest
                                                // only if it is below that limit and its
                                                // SampleLocationScore is 20 or less.
                                                if (TempOcvChar.Correlation < SMIPK.Template[SMIPK.TemplateNo].MarkingCharDefaultTolerance[i, j2, 6])
                                                {
                                                    if (TempOcvChar.Correlation < 0)
                                                    {
                                                        TempOcvChar.Correlation = 0;
                                                    }
                                                    // For example, a character with Correlation 40
                                                    // against a limit of 60 and a SampleLocationScore of
                                                    // 15 asks for a retest. The same character with a
                                                    // SampleLocationScore of 25 does not.
                                                    if (TempOcvChar.SampleLocationScore <= 20)
                                                    {
                                                        TempRetest = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Without the mark-present check, the diagnostic flags count
                                    // only when IsCheckMarkScore is on, while IsExtraMarkFail is
                                    // tested either way.
                                    if (SMIPK.IsCheckMarkScore == true)
                                    {
                                        // Each test masks MarkingDiagnostics with one ERROR_FLAGS
                                        // bit, and any one of the four bits being set is enough.
                                        if ((m_VPIPK.MarkingDiagnostics & (int)ERROR_FLAGS.ERR_ALIGNMENT_SCORE) > 0)
                                        {
                                            TempRetest = true;
                                        }
                                        if ((m_VPIPK.MarkingDiagnostics & (int)ERROR_FLAGS.ERR_CHARACTER_COUNT) > 0)
                                        {
                                            TempRetest = true;
                                        }
                                        if ((m_VPIPK.MarkingDiagnostics & (int)ERROR_FLAGS.ERR_STRING_SCORE) > 0)
                                        {
                                            TempRetest = true;
                                        }
                                        if ((m_VPIPK.MarkingDiagnostics & (int)ERROR_FLAGS.ERR_MIN_CHAR) > 0)
                                        {
                                            TempRetest = true;
                                        }
                                        // MarkingDiagnostics equal to int.MaxValue is treated as a
                                        // failure on its own, separate from the individual flag
                                        // bits.
                                        if (m_VPIPK.MarkingDiagnostics == int.MaxValue)
                                        {
                                            TempRetest = true;
                                        }
                                    }
                                    if (m_VPIPK.IsExtraMarkFail == true)
                                    {
                                        TempRetest = true;
                                    }
                                }

                                // For these two customer codes only, each text box must stay at
                                // least MarkShiftEdgeLimit away from every side of the orientation
                                // ROI.
                                if (SMMain.CustomerCode == "SOLMETO" || SMMain.CustomerCode == "DALTAVIK")
                                {
                                    // This margin test needs one of these customer codes and
                                    // IsCheckMarkTouchEdge. The shift test after this block needs
                                    // only IsCheckMarkTouchEdge.
                                    if (SMIPK.IsCheckMarkTouchEdge)
                                    {
                                        for (int i = 0; i < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; i++)
                                        {
                                            // GetTextPoint with (-1, -1) and (1, 1) writes two
                                            // corners of text i's box into the OrgX/OrgY and
                                            // EndX/EndY fields. The margins below use the first as
                                            // the top-left corner and the second as the
                                            // bottom-right.
                                            SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(i, ref OrgX, ref OrgY, -1, -1);
                                            SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(i, ref EndX, ref EndY, 1, 1);

                                            // Start margins are measured from the ROI's left and
                                            // top edges, and end margins from its right and bottom
                                            // edges. For example, an ROI at OrgX 100 with Width
                                            // 200 and a box ending at 290 gives an end margin of
                                            // 10 px.
                                            int MarkTextStartX = OrgX - m_VPIPK.ROIOrientation.OrgX;
                                            int MarkTextStartY = OrgY - m_VPIPK.ROIOrientation.OrgY;
                                            int MarkTextEndX = m_VPIPK.ROIOrientation.OrgX + m_VPIPK.ROIOrientation.Width - EndX;
                                            int MarkTextEndY = m_VPIPK.ROIOrientation.OrgY + m_VPIPK.ROIOrientation.Height - EndY;

                                            // The pixel distances are converted with
                                            // PixelWidth_um across and PixelHeight_um down. For example, 8 px at
                                            // 12.5 µm/px gives 100 µm, which is checked against
                                            // MarkShiftEdgeLimit.
                                            if ((MarkTextStartX * m_VPIPK.Calibration.PixelWidth_um) < SMIPK.MarkShiftEdgeLimit)
                                            {
                                                TempRetest = true;
                                            }
                                            if ((MarkTextStartY * m_VPIPK.Calibration.PixelHeight_um) < SMIPK.MarkShiftEdgeLimit)
                                            {
                                                TempRetest = true;
                                            }
                                            if ((MarkTextEndX * m_VPIPK.Calibration.PixelWidth_um) < SMIPK.MarkShiftEdgeLimit)
                                            {
                                                TempRetest = true;
                                            }
                                            if ((MarkTextEndY * m_VPIPK.Calibration.PixelHeight_um) < SMIPK.MarkShiftEdgeLimit)
                                            {
                                                TempRetest = true;
                                            }
                                        }
                                    }
                                }

                                // The shift test runs for every station with IsCheckMarkTouchEdge
                                // on. For the two customer codes above, it runs after the margin
                                // test.
                                if (SMIPK.IsCheckMarkTouchEdge)
                                {
                                    for (int i = 0; i < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; i++)
                                    {
                                        SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(i, ref OrgX, ref OrgY, -1, -1);
                                        SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(i, ref EndX, ref EndY, 1, 1);

                                        int TotalShiftX = 0;
                                        int TotalShiftY = 0;
                                        // The shift is measured from the centre of the text box,
                                        // relative to the ROI origin, against the learned offset
                                        // m_DifferentX/Y. For example, a box from 40 to 60 gives a
                                        // centre of 50. With m_DifferentX 47 the shift is 3 px.
                                        TotalShiftX = Math.Abs(SMIPK.m_DifferentX - ((OrgX + EndX) / 2 - m_VPIPK.ROIOrientation.OrgX));
                                        // The centre uses integer division, so a box from 40 to 61
                                        // gives 50, not 50.5.
                                        TotalShiftY = Math.Abs(SMIPK.m_DifferentY - ((OrgY + EndY) / 2 - m_VPIPK.ROIOrientation.OrgY));

                                        // This test asks for a retest when the shift is greater
                                        // than MarkShiftEdgeLimit. The same limit therefore acts
                                        // as a maximum drift here and as a minimum margin above.
                                        // For example, a 3 px shift at 12.5 µm/px is 37.5 µm.
                                        if ((TotalShiftX * m_VPIPK.Calibration.PixelWidth_um) > SMIPK.MarkShiftEdgeLimit)
                                        {
                                            TempRetest = true;
                                        }
                                        if ((TotalShiftY * m_VPIPK.Calibration.PixelHeight_um) > SMIPK.MarkShiftEdgeLimit)
                                        {
                                            TempRetest = true;
                                        }
                                    }
                                }
                            }
                        }

                        // The search has run out of passes and a retest is still pending. The
                        // light is driven back toward the start step so that the next part begins
                        // from the same place.
                        if (TempRetest && j == m_maxSearchCount)
                        {
                            // The IO or DPE_IO path retraces the recorded moves mode by mode,
                            // while the m_Mits path computes the distance directly from the live
                            // position.
                            if (!SMMain.MitsubishiMotorizedLED)
                            {
                                switch (iRunMode)
                                {
                                    case (int)EMotorRunMode.Forward:
                                    {
                                        if (SMMain.IsUseNewIOThread)
                                        {
                                            IO.MotorMoveRelativeInReverseForAutoSearch_MotorizeLed(VisionCode.IPK);
                                        }
                                        else
                                        {
                                            DPE_IO.MotorMoveRelativeInReverseForAutoSearch_MotorizeLed(VisionCode.IPK);
                                        }

                                        // For example, with StepCount 36, m_maxSearchCount 10 and
                                        // start 3, take a search that ended at 36 after one step
                                        // past the jump. The counter drops 27 to 9, and the loop
                                        // then takes 5 + 1 steps down to 3.
                                        SMIPK.StepsMotorizeLED -= (SMIPK.StepCount - m_maxSearchCount + 1);
                                        RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));

                                        // After undoing the jump, the motor takes
                                        // m_maxSearchCount/2 + iRevertStepsCount single steps
                                        // back. This retraces the upward leg and the steps taken
                                        // after the jump.
                                        for (int k = 0; k < ((m_maxSearchCount / 2) + iRevertStepsCount); k++)
                                        {
                                            if (SMMain.IsUseNewIOThread)
                                            {
                                                IO.MotorMoveRelativeInReverse_MotorizeLed(VisionCode.IPK);
                                            }
                                            else
                                            {
                                                DPE_IO.MotorMoveRelativeInReverse_MotorizeLed(VisionCode.IPK);
                                            }

                                            SMIPK.StepsMotorizeLED -= 1;
                                            RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                        }
                                    }
                                    break;
                                    case (int)EMotorRunMode.Reverse:
                                    {
                                        if (SMMain.IsUseNewIOThread)
                                        {
                                            IO.MotorMoveRelativeForAutoSearch_MotorizeLed(VisionCode.IPK);
                                        }
                                        else
                                        {
                                            DPE_IO.MotorMoveRelativeForAutoSearch_MotorizeLed(VisionCode.IPK);
                                        }

                                        // For example, with start 33, take a search that ended at
                                        // 0 after one step past the jump. The counter rises 27 to
                                        // 27, and the loop then takes 5 + 1 steps up to 33.
                                        SMIPK.StepsMotorizeLED += (SMIPK.StepCount - m_maxSearchCount + 1);
                                        RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));

                                        for (int k = 0; k < ((m_maxSearchCount / 2) + iRevertStepsCount); k++)
                                        {
                                            if (SMMain.IsUseNewIOThread)
                                            {
                                                IO.MotorMoveRelative_MotorizeLed(VisionCode.IPK);
                                            }
                                            else
                                            {
                                                DPE_IO.MotorMoveRelative_MotorizeLed(VisionCode.IPK);
                                            }

                                            SMIPK.StepsMotorizeLED += 1;
                                            RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                        }
                                    }
                                    break;
                                    default:
                                        {
                                            // From the lower limit, these m_maxSearchCount/2
                                            // counted steps end at the start. With start 18 and
                                            // m_maxSearchCount 10, position 13 climbs back to 18.
                                            for (int k = 0; k < (m_maxSearchCount / 2); k++)
                                            {
                                                if (SMMain.IsUseNewIOThread)
                                                {
                                                    IO.MotorMoveRelative_MotorizeLed(VisionCode.IPK);
                                                }
                                                else
                                                {
                                                    DPE_IO.MotorMoveRelative_MotorizeLed(VisionCode.IPK);
                                                }

                                                SMIPK.StepsMotorizeLED += 1;
                                                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                                            }
                                        }
                                        break;
                                }  
                            }
                            else
                            {
                                // The Mitsubishi axis returns in a single relative move of (start
                                // - current) steps. The counter is then set straight to the start
                                // value.
                                m_Mits.MoveRelative(SMIPK.MitsMotorAxis, (iForwardCount - SMIPK.StepsMotorizeLED) * SMIPK.PulseRatio * (180 / SMIPK.StepCount), SMMain.MotorSpeed);
                                // Setting the counter directly gives the same value as adding the
                                // step difference. For example, going from 36 back to a start of
                                // 3, the move is -33 steps, or -33 × 5 × PulseRatio pulses at
                                // StepCount 36.
                                SMIPK.StepsMotorizeLED = iForwardCount;
                                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                            }
                        }

                        // j is incremented here so that the decrements made earlier in the pass
                        // take effect as "repeat this index".
                        j += 1;
                        m_hptMotorizeLensDetail.Stop();
                        // The cycle number in this message is the incremented j, so pass 0 is
                        // reported as cycle 1.
                        SMMain.SendDebugMsg("MotorizeLED Mark Inspection Time Cycle " + j + ": " + m_hptMotorizeLensDetail.Duration_ms);
                    }
                }

                // Inspection runs again on the final image after the loop ends, so the reported
                // result matches the light position where the search stopped.
                m_hptDetail.Start();
                // For parts where mark inspection is off or the edge check failed, this is the
                // only DieInspection, so it runs on the images grabbed before the loop.
                try
                {
                    m_VPIPK.DieInspection();
                }
                catch (Exception ex)
                {
                    SMMain.SendDebugMsg(SMIPK.VisionName + " Template No = " + SMIPK.TemplateNo.ToString());
                }
                m_hptDetail.Stop();
                if (m_hptDetail.Duration_ms > 0.0)
                {
                    TimerLog.Append(SMIPK.VisionCodeName + "_DieInspection", m_hptDetail.Duration_ms);
                }
                m_hptDetail.Start();
                // ProcessPosition runs again after the final DieInspection, so ProcessResult below
                // reads position results for the last image.
                ProcessPosition();
                m_hptDetail.Stop();
                if (m_hptDetail.Duration_ms > 0.0)
                {
                    TimerLog.Append(SMIPK.VisionCodeName + "_ProcessPosition", m_hptDetail.Duration_ms);
                }
            }

            // Everything from here on runs for every call that did not return early, including
            // calls where IsMotorizeLED is false.
            m_hptTotalMotorizeLensDetail.Stop();
            SMMain.SendDebugMsg("MotorizeLED Total Mark Inspection Time: " + m_hptTotalMotorizeLensDetail.Duration_ms);

            m_hptDetail.Stop();
            // The result string is stored before m_IsUpdateProcess is set to true; keep that order
            // if these lines are moved.
            m_strProductionMessage = ProcessResult();
            m_IsUpdateProcess = true;

            // The base camera and light settings are restored on every path that gets this far,
            // whatever the search left in place.
            SetCameraGainShutter(SMIPK.CameraGain, SMIPK.CameraShutter);
            if (SMMain.IsIPKSPON)
            {
                // Convert.ToByte throws for a stored intensity outside 0 to 255, which would skip
                // the DL restore and the thread abort below.
                LEDI_Control.SetIntensity(LightSourceCode.IPKSP, Convert.ToByte(SMIPK.IPKSPIntensity));
            }
            if (SMMain.IsIPKDLON)
            {
                LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensity));
            }
            // If this method is running on AutoSearchThread, Abort raises ThreadAbortException at
            // this point. Anything placed after this line would not run.
            if (AutoSearchThread != null && AutoSearchThread.IsAlive)
            {
                // Abort acts on whatever thread AutoSearchThread holds at this moment, which is
                // the one most recently started from the button.
                AutoSearchThread.Abort();
            }
        }
    }
}
