/*
 * LoadEnvironment brings the in-pocket inspection processor m_VPIPK into line with the current
 * recipe. It loads the pocket calibration and publishes its micron-per-pixel sizes, then loads the
 * empty-pocket matcher into both the processor and the form. After that it copies global switches
 * from SMIPK and per-template values from SMIPK.Template[SMIPK.TemplateNo] onto the processor.
 * Limits entered in microns are divided by the pixel size and cast to int pixel counts, so the
 * calibration load must come first. A calibration failure is only logged, and the conversions then
 * use whatever pixel sizes the Calibration object already holds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VisionCommon;
using VisionCommon.Interface;
using SRMControl;

namespace IPK
{
    public partial class IPKForm : Form, VisionCommon.Interface.IVisionModule
    {

        /// <summary>
        /// Sets the form-side parameters and finishes by calling UpdateParameter, updating the tape
        /// count label and possibly setting the DontCare crack and contamination flags.
        /// </summary>
        public void LoadEnvironment()
        {
            // These two calls sit outside any try block, so an exception from either leaves
            // LoadEnvironment before anything below runs.
            CheckCalibrationFile();
            LoadROI();
            try
            {
                SMMain.SendDebugMsg(SMIPK.VisionCodeName + " Connect Motor = " + SMIPK.IsConnectMotor);

                // The file path joins the recipe root, the recipe name and a fixed Calibration\In
                // Pocket.clb name. If this load throws, the label and the SMIPK values below are
                // skipped and only the exception text is logged.
                m_VPIPK.Calibration.LoadCalibration(SMPath.Main.RecipePath + SMMain.r_Recipe + @"\Calibration\In Pocket.clb");
                // Both pixel sizes are shown with four decimals, so 2.5 displays as 2.5000 μm.
                CalibrationLbl.Text = "Pixel Width  :  " + m_VPIPK.Calibration.PixelWidth_um.ToString("0.0000") + " μm\n\rPixel Length :  " +
                                    m_VPIPK.Calibration.PixelHeight_um.ToString("0.0000") + " μm";
                // Copies the pixel sizes onto the static SMIPK so code outside this form can read
                // the same calibration.
                SMIPK.CalibrationValueX = m_VPIPK.Calibration.PixelWidth_um;
                SMIPK.CalibrationValueY = m_VPIPK.Calibration.PixelHeight_um;
            }
            catch (Exception ex)
            {
                SMMain.SendDebugMsg("Exception : " + ex.ToString());
            }

            try
            {
                // The same EmptyMCH file is loaded into the processor and into the form's own
                // m_EmptyMatcher. Both loads share one try block, so if the first throws, the
                // second is skipped and the exception is only logged.
                m_VPIPK.LoadEmptyMatcher(SMPath.IPK.EmptyPocket.EmptyMCH());
                m_EmptyMatcher.Load(SMPath.IPK.EmptyPocket.EmptyMCH());
            }
            catch (Exception ex)
            {
                SMMain.SendDebugMsg("Exception : " + ex.ToString());
            }
            InfoTabControl.SelectedTab = InfoPage;

            SetOfflineMode();

            // Inspection switches taken from SMIPK are global and do not depend on the selected
            // template.
            m_VPIPK.IsCheckCrack = SMIPK.IsCheckCrack;
            m_VPIPK.IsCheckContam = SMIPK.IsCheckContam;
            m_VPIPK.IsAddUpTotalContamArea = SMIPK.IsAddUpTotalContamArea;
            m_VPIPK.IsContamAnd = SMIPK.bIsContamAnd;
            m_VPIPK.IsWhiteContamAnd = SMIPK.bIsWhiteContamAnd;

            m_VPIPK.IsUseUnitEdge = SMIPK.IsUseUnitEdge;
            m_VPIPK.IsUseChipROI = SMIPK.IsUseChipROI;
            m_VPIPK.IsCheckRedZoneChip = SMIPK.IsCheckRedZoneChip;
            m_VPIPK.IsCheckChipWidth = SMIPK.IsCheckChipWidth;
            m_VPIPK.IsCheckChipLength = SMIPK.IsCheckChipLength;
            m_VPIPK.IsCheckChipArea = SMIPK.IsCheckChipArea;
            m_VPIPK.IsCheckChipAccum = SMIPK.IsCheckChipAccum;
            // The processor's IsCheckDieBack takes its value from SMIPK.IsCheckAdhesive.
            m_VPIPK.IsCheckDieBack = SMIPK.IsCheckAdhesive;
            m_VPIPK.ChipTolerance = SMIPK.m_fChipTolerance;
            m_VPIPK.IsCheckSubROI = SMIPK.IsCheckSubROI;
            m_VPIPK.IsCheckYellowZoneChip = SMIPK.IsCheckYellowZoneChip;
            m_VPIPK.IsCheckChipOutLength = SMIPK.IsCheckChipOutLength;
            m_VPIPK.IsCheckChipOutWidth = SMIPK.IsCheckChipOutWidth;

            // Runs before any template data is copied onto the processor.
            m_VPIPK.ClearProcessedPoints();

            // Every template value below is read from the entry at SMIPK.TemplateNo. The pattern
            // matcher is transferred with CopyTo, while subROIs and RectGauge are plain
            // assignments.
            SMIPK.Template[SMIPK.TemplateNo].PatternMatcher.CopyTo(m_VPIPK.PatternMatcher);
            m_VPIPK.subROIs = SMIPK.Template[SMIPK.TemplateNo].subROIs;

            m_VPIPK.RectGauge = SMIPK.Template[SMIPK.TemplateNo].RectGauge;

            m_VPIPK.InnerAverage = SMIPK.Template[SMIPK.TemplateNo].InnerAverage;
            m_VPIPK.InnerX = SMIPK.Template[SMIPK.TemplateNo].InnerX;
            m_VPIPK.InnerY = SMIPK.Template[SMIPK.TemplateNo].InnerY;
            m_VPIPK.ContamThreshold = SMIPK.Template[SMIPK.TemplateNo].ContamThreshold;
            m_VPIPK.LearnPatternWidth = SMIPK.Template[SMIPK.TemplateNo].LearnPatternWidth;
            m_VPIPK.LearnPatternHeight = SMIPK.Template[SMIPK.TemplateNo].LearnPatternHeight;
            m_VPIPK.ChipThreshold = SMIPK.Template[SMIPK.TemplateNo].ChipInThreshold;
            m_VPIPK.IsBlackChip = SMIPK.Template[SMIPK.TemplateNo].IsBlackChip;
            m_VPIPK.CrackThreshold = SMIPK.Template[SMIPK.TemplateNo].CrackThreshold;
            m_VPIPK.IsBlackCrack = SMIPK.Template[SMIPK.TemplateNo].IsBlackCrack;
            
            m_VPIPK.IsBlackWhiteCrack = SMIPK.Template[SMIPK.TemplateNo].IsBlackWhiteCrack;
            m_VPIPK.WhiteChipThreshold = SMIPK.Template[SMIPK.TemplateNo].WhiteChipInThreshold;
            m_VPIPK.IsBlackWhiteChip = SMIPK.Template[SMIPK.TemplateNo].IsBlackWhiteChip;

            m_VPIPK.IsBlackChipOut = SMIPK.Template[SMIPK.TemplateNo].IsBlackChipOut;

            // IsTurnOn6Yield is a global SMIPK setting placed among the template values. The six
            // chip-in lengths and their check flags that follow are copied as stored, with no unit
            // conversion.
            m_VPIPK.IsTurnOn6Yield = SMIPK.IsTurnOn6Yield;
            m_VPIPK.ChipLength1 = SMIPK.Template[SMIPK.TemplateNo].ChipInLength1;
            m_VPIPK.ChipLength2 = SMIPK.Template[SMIPK.TemplateNo].ChipInLength2;
            m_VPIPK.ChipLength3 = SMIPK.Template[SMIPK.TemplateNo].ChipInLength3;
            m_VPIPK.ChipLength4 = SMIPK.Template[SMIPK.TemplateNo].ChipInLength4;
            m_VPIPK.ChipLength5 = SMIPK.Template[SMIPK.TemplateNo].ChipInLength5;
            m_VPIPK.ChipLength6 = SMIPK.Template[SMIPK.TemplateNo].ChipInLength6;
            m_VPIPK.IsCheckChipLength1 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength1;
            m_VPIPK.IsCheckChipLength2 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength2;
            m_VPIPK.IsCheckChipLength3 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength3;
            m_VPIPK.IsCheckChipLength4 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength4;
            m_VPIPK.IsCheckChipLength5 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength5;
            m_VPIPK.IsCheckChipLength6 = SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength6;
            // The ten chip-in depths and their check flags are copied as stored, with no unit
            // conversion.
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

            // The MinReal values keep the numbers exactly as entered. MinChipArea, MinChipLength
            // and the other limits below hold the pixel-converted forms.
            m_VPIPK.MinRealChipArea = SMIPK.Template[SMIPK.TemplateNo].MinChipAreaValue;
            m_VPIPK.MinRealChipWidth = SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue;
            m_VPIPK.MinRealChipLength = SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue;

            // Area in μm² is divided by the area of one pixel. For example, 530 μm² with 5 × 4 μm
            // pixels gives 530 / 20 = 26.5, and the int cast truncates it to 26. Any other unit
            // string is taken as pixels already.
            if (SMIPK.ChipAreaUnit == "μm²")
            {
                m_VPIPK.MinChipArea = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipAreaValue / (m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um));
            }
            else
            {
                m_VPIPK.MinChipArea = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipAreaValue);
            }

            // Length conversions use PixelWidth_um only. For example, 100 μm with a 4 μm pixel
            // gives 25 pixels.
            if (SMIPK.ChipAccLengthUnit == "μm")
            {
                m_VPIPK.MinChipAccum = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue / m_VPIPK.Calibration.PixelWidth_um);
            }
            else
            {
                m_VPIPK.MinChipAccum = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue);
            }

            if (SMIPK.ChipAccDepthUnit == "μm")
            {
                m_VPIPK.MinChipAccumDepth = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipAccumDepthValue / m_VPIPK.Calibration.PixelWidth_um);
            }
            else
            {
                m_VPIPK.MinChipAccumDepth = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipAccumDepthValue);
            }

            // This check and the next compare against the ASCII string "um", while the three above
            // compare against "μm". A unit string that does not match exactly falls to the else
            // branch and is used as a pixel count. MinChipDepth is derived from MinChipWidthValue.
            if (SMIPK.ChipDepthUnit == "um")
            {
                m_VPIPK.MinChipDepth = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue / m_VPIPK.Calibration.PixelWidth_um);
            }
            else
            {
                m_VPIPK.MinChipDepth = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue);
            }

            if (SMIPK.ChipLengthUnit == "um")
            {
                m_VPIPK.MinChipLength = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue / m_VPIPK.Calibration.PixelWidth_um);
            }
            else
            {
                m_VPIPK.MinChipLength = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue);
            }


            // Limit A is assigned in only four cases: inner length enabled with unit um or %, or
            // the five-layer mode with any unit. If neither mode applies, or inner length is
            // enabled with another unit and five-layer is off, MinChipDepth_A keeps its previous
            // value.
            if (SMIPK.IsEnableInnerLength && SMIPK.ChipDepthUnit_A == "um")
            {
                // For the customer code checked here, with IsILDepthOffset set, the offset is
                // added before conversion. For example, (20 + 5) μm with a 2.5 μm pixel gives 10
                // pixels, and the stored offset becomes 5 / 2.5 = 2.
                if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsILDepthOffset)
                {
                    m_VPIPK.MinChipDepth_A = (int)((SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A + SMIPK.ILDepthOffset) / m_VPIPK.Calibration.PixelWidth_um);
                    m_VPIPK.ILDepthOffset = (int)(SMIPK.ILDepthOffset / m_VPIPK.Calibration.PixelWidth_um);
                }
                else
                {
                    m_VPIPK.MinChipDepth_A = (int)((SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A) / m_VPIPK.Calibration.PixelWidth_um);
                }
            }
            else if (SMIPK.IsEnableInnerLength && SMIPK.ChipDepthUnit_A == "%")
            {
                // In the percent case nothing is divided by the pixel size. The offset is added to
                // the limit as is, and both are truncated to int.
                if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsILDepthOffset)
                {
                    m_VPIPK.MinChipDepth_A = (int)((SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A + SMIPK.ILDepthOffset));
                    m_VPIPK.ILDepthOffset = (int)(SMIPK.ILDepthOffset);
                }
                else
                {
                    m_VPIPK.MinChipDepth_A = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A);
                }
            }
            else if (SMIPK.IsFiveLayerInnerLength && SMIPK.FiveLayerChipCompensationUnit_A == "um")
            {
                // In five-layer mode, limit A comes from FiveLayerChipCompensation_A rather than
                // MinChipWidthValue_A.
                m_VPIPK.MinChipDepth_A = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_A / m_VPIPK.Calibration.PixelWidth_um);
            }
            else if (SMIPK.IsFiveLayerInnerLength && SMIPK.FiveLayerChipCompensationUnit_A != "um")
            {
                // Any five-layer unit other than "um" is taken as pixels.
                m_VPIPK.MinChipDepth_A = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_A);
            }

            // Unlike A, limits B and C have a final else, so they are always assigned. With inner
            // length enabled and a % unit, there is no percent branch, so the value reaches the
            // five-layer or else branch and is copied raw.
            if (SMIPK.IsEnableInnerLength && SMIPK.ChipDepthUnit_B == "um")
            {
                m_VPIPK.MinChipDepth_B = (int)((SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_B) / m_VPIPK.Calibration.PixelWidth_um);
            }
            else if (SMIPK.IsFiveLayerInnerLength && SMIPK.FiveLayerChipCompensationUnit_B == "um")
            {
                m_VPIPK.MinChipDepth_B = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_B / m_VPIPK.Calibration.PixelWidth_um);
            }
            else if (SMIPK.IsFiveLayerInnerLength && SMIPK.FiveLayerChipCompensationUnit_B != "um")
            {
                m_VPIPK.MinChipDepth_B = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_B);
            }
            else
            {
                m_VPIPK.MinChipDepth_B = (int)((SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_B));
            }

            // Limit C follows the same branch order as B, using the _C fields.
            if (SMIPK.IsEnableInnerLength && SMIPK.ChipDepthUnit_C == "um")
            {
                m_VPIPK.MinChipDepth_C = (int)((SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_C) / m_VPIPK.Calibration.PixelWidth_um);
            }
            else if (SMIPK.IsFiveLayerInnerLength && SMIPK.FiveLayerChipCompensationUnit_C == "um")
            {
                m_VPIPK.MinChipDepth_C = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_C / m_VPIPK.Calibration.PixelWidth_um);
            }
            else if (SMIPK.IsFiveLayerInnerLength && SMIPK.FiveLayerChipCompensationUnit_C != "um")
            {
                m_VPIPK.MinChipDepth_C = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_C);
            }
            else
            {
                m_VPIPK.MinChipDepth_C = (int)((SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_C));
            }

            // Limits D and E exist only for the five-layer mode. When that mode is off, the
            // compensation value is still copied unconverted.
            if (SMIPK.IsFiveLayerInnerLength && SMIPK.FiveLayerChipCompensationUnit_D == "um")
            {
                m_VPIPK.MinChipDepth_D = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_D / m_VPIPK.Calibration.PixelWidth_um);
            }
            else
            {
                m_VPIPK.MinChipDepth_D = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_D);
            }

            // Limit E follows the same rule as D, using the _E fields.
            if (SMIPK.IsFiveLayerInnerLength && SMIPK.FiveLayerChipCompensationUnit_E == "um")
            {
                m_VPIPK.MinChipDepth_E = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_E / m_VPIPK.Calibration.PixelWidth_um);
            }
            else
            {
                m_VPIPK.MinChipDepth_E = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_E);
            }

            // Length limits A to C take MinChipLengthValue in inner-length mode with um, and
            // FiveLayerAccumChipLength in five-layer mode. Otherwise they fall back to the raw
            // MinChipLengthValue. Each of these three is always assigned.
            if (SMIPK.IsEnableInnerLength && SMIPK.ChipLengthUnit_A == "um")
            {
                m_VPIPK.MinChipLength_A = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_A / m_VPIPK.Calibration.PixelWidth_um);
            }
            else if (SMIPK.IsFiveLayerInnerLength && SMIPK.FiveLayerAccumChipLengthUnit_A == "um")
            {
                m_VPIPK.MinChipLength_A = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_A / m_VPIPK.Calibration.PixelWidth_um);
            }
            else if (SMIPK.IsFiveLayerInnerLength && SMIPK.FiveLayerAccumChipLengthUnit_A != "um")
            {
                m_VPIPK.MinChipLength_A = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_A);
            }
            else
            {
                m_VPIPK.MinChipLength_A = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_A);
            }

            if (SMIPK.IsEnableInnerLength && SMIPK.ChipLengthUnit_B == "um")
            {
                m_VPIPK.MinChipLength_B = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_B / m_VPIPK.Calibration.PixelWidth_um);
            }
            else if (SMIPK.IsFiveLayerInnerLength && SMIPK.FiveLayerAccumChipLengthUnit_B == "um")
            {
                m_VPIPK.MinChipLength_B = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_B / m_VPIPK.Calibration.PixelWidth_um);
            }
            else if (SMIPK.IsFiveLayerInnerLength && SMIPK.FiveLayerAccumChipLengthUnit_B != "um")
            {
                m_VPIPK.MinChipLength_B = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_B);
            }
            else
            {
                m_VPIPK.MinChipLength_B = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_B);
            }

            if (SMIPK.IsEnableInnerLength && SMIPK.ChipLengthUnit_C == "um")
            {
                m_VPIPK.MinChipLength_C = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_C / m_VPIPK.Calibration.PixelWidth_um);
            }
            else if (SMIPK.IsFiveLayerInnerLength && SMIPK.FiveLayerAccumChipLengthUnit_C == "um")
            {
                m_VPIPK.MinChipLength_C = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_C / m_VPIPK.Calibration.PixelWidth_um);
            }
            else if (SMIPK.IsFiveLayerInnerLength && SMIPK.FiveLayerAccumChipLengthUnit_C != "um")
            {
                m_VPIPK.MinChipLength_C = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_C);
            }
            else
            {
                m_VPIPK.MinChipLength_C = (int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_C);
            }

            // Lengths D and E read only the five-layer accumulated-length fields. They are divided
            // by the pixel width only when five-layer mode is on and the unit is "um".
            if (SMIPK.IsFiveLayerInnerLength && SMIPK.FiveLayerAccumChipLengthUnit_D == "um")
            {
                m_VPIPK.MinChipLength_D = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_D / m_VPIPK.Calibration.PixelWidth_um);
            }
            else
            {
                m_VPIPK.MinChipLength_D = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_D);
            }

            // Length E follows the same rule as D, using the _E fields.
            if (SMIPK.IsFiveLayerInnerLength && SMIPK.FiveLayerAccumChipLengthUnit_E == "um")
            {
                m_VPIPK.MinChipLength_E = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_E / m_VPIPK.Calibration.PixelWidth_um);
            }
            else
            {
                m_VPIPK.MinChipLength_E = (int)(SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_E);
            }


            // ChipDepthA to E come from the global SMIPK.m_FiveLayerChipDepth fields, not from the
            // template. They are converted only in five-layer mode with unit "um" and are
            // otherwise truncated as is.
            if (SMIPK.IsFiveLayerInnerLength && SMIPK.UnitChipDepthUnit_A == "um")
            {
                m_VPIPK.ChipDepthA = (int)(SMIPK.m_FiveLayerChipDepth_A / m_VPIPK.Calibration.PixelWidth_um);
            }
            else
            {
                m_VPIPK.ChipDepthA = (int)(SMIPK.m_FiveLayerChipDepth_A);
            }

            if (SMIPK.IsFiveLayerInnerLength && SMIPK.UnitChipDepthUnit_B == "um")
            {
                m_VPIPK.ChipDepthB = (int)(SMIPK.m_FiveLayerChipDepth_B / m_VPIPK.Calibration.PixelWidth_um);
            }
            else
            {
                m_VPIPK.ChipDepthB = (int)(SMIPK.m_FiveLayerChipDepth_B);
            }

            if (SMIPK.IsFiveLayerInnerLength && SMIPK.UnitChipDepthUnit_C == "um")
            {
                m_VPIPK.ChipDepthC = (int)(SMIPK.m_FiveLayerChipDepth_C / m_VPIPK.Calibration.PixelWidth_um);
            }
            else
            {
                m_VPIPK.ChipDepthC = (int)(SMIPK.m_FiveLayerChipDepth_C);
            }

            if (SMIPK.IsFiveLayerInnerLength && SMIPK.UnitChipDepthUnit_D == "um")
            {
                m_VPIPK.ChipDepthD = (int)(SMIPK.m_FiveLayerChipDepth_D / m_VPIPK.Calibration.PixelWidth_um);
            }
            else
            {
                m_VPIPK.ChipDepthD = (int)(SMIPK.m_FiveLayerChipDepth_D);
            }

            if (SMIPK.IsFiveLayerInnerLength && SMIPK.UnitChipDepthUnit_E == "um")
            {
                m_VPIPK.ChipDepthE = (int)(SMIPK.m_FiveLayerChipDepth_E / m_VPIPK.Calibration.PixelWidth_um);
            }
            else
            {
                m_VPIPK.ChipDepthE = (int)(SMIPK.m_FiveLayerChipDepth_E);
            }

            // MinChipAccumComp and ChipOutThreshold are copied without conversion.
            m_VPIPK.MinChipAccumComp = SMIPK.Template[SMIPK.TemplateNo].MinChipAccumCompValue;
            m_VPIPK.ChipOutThreshold = SMIPK.Template[SMIPK.TemplateNo].ChipOutThreshold;
            m_VPIPK.IsChipAnd = SMIPK.bIsChipAnd;
            m_VPIPK.IsChipOutAnd = SMIPK.bIsChipOutAnd;
            // The chip-out limits are always divided by the pixel width, with no unit check. The
            // float cast keeps the fraction, so 30 μm with a 4 μm pixel gives 7.5.
            m_VPIPK.MinChipOutLength = (float)(SMIPK.Template[SMIPK.TemplateNo].MinChipOutLengthValue / m_VPIPK.Calibration.PixelWidth_um);
            m_VPIPK.MinChipOutWidth = (float)(SMIPK.Template[SMIPK.TemplateNo].MinChipOutWidthValue / m_VPIPK.Calibration.PixelWidth_um);

            // Called once every processor field above has been assigned.
            UpdateParameter();

            SMIPK.IsUpdateMarkControl = true;

            // Shows the tape count string from SMMain as it stands.
            TapeCountLbl.Text = "Tape Count : " + SMMain.strTapeCountB;

            // The condition reduces to SemiAuto mode or IsUseInspectionSetting being false. These
            // flags are only ever set to true here, so in any other case they keep whatever values
            // they already had.
            if (SMIPK.m_SnapMode == SnapModeMarking.SemiAuto || (SMIPK.m_SnapMode != SnapModeMarking.SemiAuto && !SMMain.IsUseInspectionSetting))
            {
                SMIPK.DontCare_BlackCrack = true;
                SMIPK.DontCare_WhiteCrack = true;
                SMIPK.DontCare_BlackContam = true;
                SMIPK.DontCare_WhiteContam = true;
            }
        }
    }
}
