/*
 * Runs one repeatability pass of die and marking inspection for the IPK vision module, and does
 * work only when the motorized LED is enabled. It grabs an image with one retry and may take a
 * second snap under separate gain, shutter and LED settings. It then resets per-cycle state,
 * copies the selected template's thresholds into m_VPIPK, and runs pattern matching, DieSort,
 * DieInspection and ProcessPosition. With mark inspection on, it steps the LED motor and repeats
 * that pipeline on fresh images until a step's marking checks pass or every motor position has
 * been tried. It ends by building the production message, restoring the marking lighting and
 * aborting RepeatabilityThread if it is alive.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Euresys.Open_eVision_1_2;
using VisionCommon;
using VisionCommon.Interface;

namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {
        /// <summary>
        /// Runs one repeatability inspection cycle
        /// </summary>
        private void Repeatability()
        {
            // Everything below depends on IsMotorizeLED. When it is false the method goes straight
            // to the thread check at the end, so no grab, inspection, result or lighting change
            // happens.
            if (SMIPK.IsMotorizeLED)
            {
                // With no current camera the grab is skipped, and the pipeline runs on whatever
                // bwMain already holds.
                if (m_CurrentCamera != null)
                {
                    // SDKGrab is tried at most twice. A success on either attempt copies
                    // m_bwMainSDK into m_VPIPK.bwMain and raises IsUpdateUI.
                    if (SDKGrab() == false)
                    {
                        if (SDKGrab() == false)
                        {
                            // After two failed grabs the cycle ends before any gain, shutter or
                            // LED value has been changed, so nothing needs restoring. The worker
                            // thread is aborted first if it is still alive.
                            if (RepeatabilityThread != null && RepeatabilityThread.IsAlive)
                            {
                                RepeatabilityThread.Abort();
                            }
                            return;
                        }
                        else
                        {
                            EasyImage.Copy((EROIBW8)m_bwMainSDK, (EROIBW8)m_VPIPK.bwMain);
                            SMIPK.IsUpdateUI = true;
                        }
                    
                    }
                    else
                    {
                        EasyImage.Copy((EROIBW8)m_bwMainSDK, (EROIBW8)m_VPIPK.bwMain);
                        SMIPK.IsUpdateUI = true;
                    }


                }

                // CentreSnap skips all of this lighting setup. The current gain, shutter and LED
                // intensities then stay in place for the first pipeline and for snaps taken inside
                // the motor loop.
                if (SMIPK.m_SnapMode != SnapModeMarking.CentreSnap)
                {
                    // The second snap is taken only in DistanceBetweenAlignment mode and only when
                    // IsTrailerLeader2 is false.
                    if (SMIPK.m_SnapMode == SnapModeMarking.DistanceBetweenAlignment && !SMMain.IsTrailerLeader2)
                    {
                        // The takeout window is StepCount / 2 plus or minus 3 motor steps,
                        // inclusive. With StepCount 36 it spans steps 15 to 21, and there the
                        // VertGrindingUnit gain, shutter and intensities are used. Any other step
                        // uses the set whose names end in 2.
                        if (SMIPK.IsMotorizeLED && SMIPK.StepsMotorizeLED >= SMIPK.StepCount / 2 - 3 && SMIPK.StepsMotorizeLED <= SMIPK.StepCount / 2 + 3)
                        {
                            //Takeout Good Die Snap
                            SetCameraGainShutter(SMIPK.CameraGainVertGrindingUnit, SMIPK.CameraShutterVertGrindingUnit);
                            // Each LED channel is written only when that light source is switched
                            // on. Convert.ToByte throws an OverflowException if an intensity lies
                            // outside 0 to 255.
                            if (SMMain.IsIPKSPON)
                            {
                                LEDI_Control.SetIntensity(LightSourceCode.IPKSP, Convert.ToByte(SMIPK.IPKSPIntensityVertGrindingUnit));
                            }
                            if (SMMain.IsIPKDLON)
                            {
                                LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensityVertGrindingUnit));
                            }
                        }
                        else
                        {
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

                        if (m_CurrentCamera != null)
                        {
                            // A failed second-snap grab is retried once. If both attempts fail,
                            // marking settings are restored and the cycle ends before bwMain2nd is used.
                            if (SDKGrab() == false && SDKGrab() == false)
                            {
                                SMMain.SendDebugMsg(SMIPK.VisionName + " 2nd Snap: Fail Snap");
                                SMMain.SendStatusMsg(SMIPK.VisionName + " 2nd Snap: Fail Snap");
                                SetCameraGainShutter(SMIPK.CameraGain, SMIPK.CameraShutter);
                                if (SMMain.IsIPKSPON)
                                {
                                    LEDI_Control.SetIntensity(LightSourceCode.IPKSP, Convert.ToByte(SMIPK.IPKSPIntensity));
                                }
                                if (SMMain.IsIPKDLON)
                                {
                                    LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensity));
                                }
                                if (RepeatabilityThread != null && RepeatabilityThread.IsAlive)
                                {
                                    RepeatabilityThread.Abort();
                                }
                                return;
                            }
                            else
                            {
                                // On success the second image goes into bwMain2nd, while bwMain
                                // keeps the first snap, so both images are held by m_VPIPK at
                                // once.
                                EasyImage.Copy((EROIBW8)m_bwMainSDK, (EROIBW8)m_VPIPK.bwMain2nd);
                                SMIPK.IsUpdateUI = true;
                            }
                        }
                    }

                    //Marking Snap
                    if (false == (SMIPK.IsMotorizeLED && SMIPK.IsMarkInspection && SMIPK.m_SnapMode == SnapModeMarking.DistanceBetweenAlignment))
                    {
                        // This condition is false only when motorized LED, mark inspection and
                        // DistanceBetweenAlignment are all on. In that case the second-snap
                        // settings stay in effect until the motor loop or the final restore sets
                        // them again; otherwise the marking gain, shutter and intensities are
                        // applied here.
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

                // Per-cycle results are cleared before inspecting: the no-mark flag, the four
                // accumulated chip lengths, the extra-mark counter and the processed points. The
                // motor loop repeats the same reset before each re-inspection.
                m_IsNoMark = false;

                m_VPIPK.ChipAccumLength[0] = 0;
                m_VPIPK.ChipAccumLength[1] = 0;
                m_VPIPK.ChipAccumLength[2] = 0;
                m_VPIPK.ChipAccumLength[3] = 0;
                SMIPK.ExtraMarkPositionCounter = 0;
                m_VPIPK.ClearProcessedPoints();

                // MarkAngle starts at 0 and is overwritten later only for a non-empty die that
                // passes the score. At 0, the orientation tolerance handed to CheckOrientation is
                // 1.
                SMIPK.MarkAngle = 0;

                try
                {
                    // An exception while placing the search ROI is logged on both channels, and
                    // the cycle carries on regardless.
                    m_VPIPK.SearchROI.SetPlacement(SMIPK.SearchROIOriX, SMIPK.SearchROIOriY, SMIPK.SearchROIWidth, SMIPK.SearchROIHeight);
                }
                catch (Exception ex)
                {
                    SMMain.SendStatusMsg("Set Placement Error");
                    SMMain.SendDebugMsg(ex.ToString());
                }

                // SortTemplate runs before any template lookup. Every
                // SMIPK.Template[SMIPK.TemplateNo] access below uses TemplateNo as it stands after
                // this call.
                SortTemplate();

                m_hptDetail.Start();
                // One customer code forces a fixed matching angle range of -15 to 15. Every other
                // code uses the configured PatternMatchingMinAngle and PatternMatchingMaxAngle.
                if (SMMain.CustomerCode == "ALTALIX")
                {
                    m_VPIPK.PatternMatching(1, -15, 15, 0, false);
                }
                else
                {
                    m_VPIPK.PatternMatching(1, SMIPK.PatternMatchingMinAngle, SMIPK.PatternMatchingMaxAngle, 0, false);
                }

                // Each stage is wrapped in a Start/Stop of m_hptDetail and appended to TimerLog
                // under its own key. An entry is added only when the measured duration is
                // positive, so zero readings leave no entry.
                m_hptDetail.Stop();
                if (m_hptDetail.Duration_ms > 0)
                    TimerLog.Append(SMIPK.VisionCodeName + "_CopyToVP_CopyMatcher", m_hptDetail.Duration_ms);

                m_hptDetail.Start();
                // The selected template's sub-ROIs, rectangle gauges and inner average are handed
                // to m_VPIPK here, before DieSort and DieInspection run later in this method.
                m_VPIPK.subROIs = SMIPK.Template[SMIPK.TemplateNo].subROIs;
                m_VPIPK.RectGauge = SMIPK.Template[SMIPK.TemplateNo].RectGauge;
                m_VPIPK.MarkRectGauge = SMIPK.Template[SMIPK.TemplateNo].MarkRectGauge;
                m_VPIPK.InnerAverage = SMIPK.Template[SMIPK.TemplateNo].InnerAverage;
                m_hptDetail.Stop();
                if (m_hptDetail.Duration_ms > 0)
                    TimerLog.Append(SMIPK.VisionCodeName + "_CopyToVP_Structure", m_hptDetail.Duration_ms);

                m_hptTest.Start();
                // Every field set from here on mirrors a setting of the current template or of
                // SMIPK. These are fields of m_VPIPK, so a value not assigned in a pass keeps
                // whatever an earlier pass stored there.
                m_VPIPK.InnerX = SMIPK.Template[SMIPK.TemplateNo].InnerX;
                m_VPIPK.InnerY = SMIPK.Template[SMIPK.TemplateNo].InnerY;
                //chip and contam
                m_VPIPK.ContamArea = SMIPK.Template[SMIPK.TemplateNo].CWAreaValue;
                m_VPIPK.ContamWidth = SMIPK.Template[SMIPK.TemplateNo].CWWidthValue;
                m_VPIPK.ContamLength = SMIPK.Template[SMIPK.TemplateNo].CWLengthValue;

                m_VPIPK.ContamPctgArea = SMIPK.Template[SMIPK.TemplateNo].CWAreaPctgValue;
                m_VPIPK.isContamAnd = SMIPK.bIsContamAnd;
                m_VPIPK.IsCheckContamArea = (bool)SMIPK.IsCheckContamArea;
                m_VPIPK.IsCheckContamPctgArea = (bool)SMIPK.IsCheckContamAreaPctg;
                m_VPIPK.IsCheckContamWidth = (bool)SMIPK.IsCheckContamWidth;
                m_VPIPK.IsCheckContamLength = (bool)SMIPK.IsCheckContamLength;

                //Learn Pattern
                m_VPIPK.LearnPatternWidth = SMIPK.Template[SMIPK.TemplateNo].LearnPatternWidth;
                m_VPIPK.LearnPatternHeight = SMIPK.Template[SMIPK.TemplateNo].LearnPatternHeight;

                // The (int) casts truncate toward zero, so a fractional template threshold of 45.7
                // reaches m_VPIPK as 45.
                m_VPIPK.ChipThreshold = (int)(SMIPK.Template[SMIPK.TemplateNo].ChipInThreshold);
                m_VPIPK.IsBlackCrack = SMIPK.Template[SMIPK.TemplateNo].IsBlackCrack;
                m_VPIPK.IsBlackWhiteCrack = SMIPK.Template[SMIPK.TemplateNo].IsBlackWhiteCrack;
                m_VPIPK.IsBlackChip = SMIPK.Template[SMIPK.TemplateNo].IsBlackChip;
                m_VPIPK.WhiteChipThreshold = SMIPK.Template[SMIPK.TemplateNo].WhiteChipInThreshold;
                m_VPIPK.IsBlackWhiteChip = SMIPK.Template[SMIPK.TemplateNo].IsBlackWhiteChip;
                m_VPIPK.CrackThreshold = (int)(SMIPK.Template[SMIPK.TemplateNo].CrackThreshold);
                m_VPIPK.CrackLength = SMIPK.Template[SMIPK.TemplateNo].CrackValue;
                m_VPIPK.IsBlackChipOut = SMIPK.Template[SMIPK.TemplateNo].IsBlackChipOut;
                m_VPIPK.m_IsDontcareEnable = SMIPK.bIsDontcareEnable;
                m_VPIPK.PixelSensitivity = (int)SMIPK.Template[SMIPK.TemplateNo].PixelSensitivity;
                m_VPIPK.CornerChipThreshold = (int)(SMIPK.Template[SMIPK.TemplateNo].CornerChipThreshold);
                m_VPIPK.CWArea = SMIPK.Template[SMIPK.TemplateNo].CWAreaValue;
                m_VPIPK.CWWidth = SMIPK.Template[SMIPK.TemplateNo].CWWidthValue;
                m_VPIPK.CWLength = SMIPK.Template[SMIPK.TemplateNo].CWLengthValue;

                m_VPIPK.CWPctgArea = SMIPK.Template[SMIPK.TemplateNo].CWAreaPctgValue;
                m_VPIPK.isCWAnd = SMIPK.bIsWhiteContamAnd;
                m_VPIPK.IsCheckCWArea = (bool)SMIPK.IsCheckCWArea;
                m_VPIPK.IsCheckCWPctgArea = (bool)SMIPK.IsCheckCWAreaPctg;
                m_VPIPK.IsCheckCWWidth = (bool)SMIPK.IsCheckCWWidth;
                m_VPIPK.IsCheckCWLength = (bool)SMIPK.IsCheckCWLength;


                // With don't-care enabled, the polygons are reloaded from the current template's
                // test folder, and that folder is also stored in SavingPath.
                if (SMIPK.bIsDontcareEnable)
                {
                    SavingPath = SMPath.IPK.Test.MainFolder(SMIPK.TemplateNo);
                    LoadDontCare(SavingPath);
                }
                else
                {
                    // With don't-care disabled, the learned package centre is zeroed and the
                    // polygon list emptied, so polygons loaded for an earlier template are not
                    // kept.
                    m_VPIPK.m_fLearnPkgCenterX = m_VPIPK.m_fLearnPkgCenterY = 0;
                    m_VPIPK.m_pfDontCarePolygons.Clear();

                }

                //Inner Length Variable
                if (SMIPK.IsEnableInnerLength)
                {
                    // A compensation whose unit text is the micro-sign spelling is converted to
                    // pixels by dividing by PixelWidth_um: 50 µm at 2.5 µm per pixel gives 20
                    // pixels. Any other unit text is taken as pixels and used unchanged.
                    if (SMIPK.ChipInnerLengthUnit == "μm")
                    {
                        m_VPIPK.InnerLengthCompensation = SMIPK.m_inner_length_compensation / m_VPIPK.Calibration.PixelWidth_um;
                    }
                    else
                    {
                        m_VPIPK.InnerLengthCompensation = SMIPK.m_inner_length_compensation;
                    }

                    // IsCheckInnerLength is copied whatever the unit, so the check can be enabled
                    // with a compensation still in pixels.
                    m_VPIPK.IsCheckInnerLength = SMIPK.IsCheckChipInnerLength;
                    
                    // Zones B and C follow the same unit rule as zone A, each with its own unit
                    // text, compensation value and check flag.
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

                    //For Depth of Chip
                    if (SMIPK.ChipDepthUnit_A == "um")
                    {
                        // The chip depth and length units are compared with the plain text "um",
                        // not the micro-sign spelling used for the compensations, so each unit
                        // setting must match its own literal exactly. Results are cut to whole
                        // pixels before the float cast: 52 µm at 2.5 µm per pixel gives 20.8,
                        // which is stored as 20. A pixel value of 20.8 is also stored as 20.
                        m_VPIPK.MinChipDepth_A = (float)(int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A / m_VPIPK.Calibration.PixelWidth_um);
                    }
                    else
                    {
                        m_VPIPK.MinChipDepth_A = (float)(int)SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A;
                    }

                    if (SMIPK.ChipDepthUnit_B == "um")
                    {
                        m_VPIPK.MinChipDepth_B = (float)(int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_B / m_VPIPK.Calibration.PixelWidth_um);
                    }
                    else
                    {
                        m_VPIPK.MinChipDepth_B = (float)(int)SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_B;
                    }

                    if (SMIPK.ChipDepthUnit_C == "um")
                    {
                        m_VPIPK.MinChipDepth_C = (float)(int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_C / m_VPIPK.Calibration.PixelWidth_um);
                    }
                    else
                    {
                        m_VPIPK.MinChipDepth_C = (float)(int)SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_C;
                    }

                    //For Length of Chip
                    if (SMIPK.ChipLengthUnit_A == "um")
                    {
                        // Minimum chip lengths use the same rule as the depths: plain "um" means
                        // the value is divided by PixelWidth_um, and every result is truncated to
                        // a whole pixel count.
                        m_VPIPK.MinChipLength_A = (float)(int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_A / m_VPIPK.Calibration.PixelWidth_um);
                    }
                    else
                    {
                        m_VPIPK.MinChipLength_A = (float)(int)SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_A;
                    }

                    if (SMIPK.ChipLengthUnit_B == "um")
                    {
                        m_VPIPK.MinChipLength_B = (float)(int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_B / m_VPIPK.Calibration.PixelWidth_um);
                    }
                    else
                    {
                        m_VPIPK.MinChipLength_B = (float)(int)SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_B;
                    }

                    if (SMIPK.ChipLengthUnit_C == "um")
                    {
                        m_VPIPK.MinChipLength_C = (float)(int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_C / m_VPIPK.Calibration.PixelWidth_um);
                    }
                    else
                    {
                        m_VPIPK.MinChipLength_C = (float)(int)SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_C;
                    }
                }
                else
                {
                    // With inner length disabled, only the three compensations and check flags are
                    // reset. MinChipDepth and MinChipLength keep the values they last held.
                    m_VPIPK.InnerLengthCompensation = 0;
                    m_VPIPK.IsCheckInnerLength = false;
                    m_VPIPK.InnerLengthCompensation_B = 0;
                    m_VPIPK.IsCheckInnerLength_B = false;
                    m_VPIPK.InnerLengthCompensation_C = 0;
                    m_VPIPK.IsCheckInnerLength_C = false;
                }
                m_hptTest.Stop();

                if (m_hptTest.Duration_ms > 0)
                    TimerLog.Append(SMIPK.VisionCodeName + "_RETEST_CopyToVP_Assign", m_hptTest.Duration_ms);

                m_hptDetail.Start();
                // DieSort runs here only when neither line-gauge nor pocket-based edge finding is
                // in use. Otherwise DieInspection works on whatever sort state m_VPIPK already
                // holds.
                if (SMIPK.IsUsingLineGauge == false && SMIPK.IsUsePocketForEdge == false)
                    m_VPIPK.DieSort();
                m_hptDetail.Stop();
                if (m_hptDetail.Duration_ms > 0)
                    TimerLog.Append(SMIPK.VisionCodeName + "_DieSort", m_hptDetail.Duration_ms);

                m_hptDetail.Start();

                try
                {
                    // An exception from DieInspection is caught and only the template number is
                    // logged. The cycle then goes on to ProcessPosition and the marking loop with
                    // whatever results exist at that point.
                    m_VPIPK.DieInspection();
                }
                catch (Exception)
                {
                    SMMain.SendDebugMsg(SMIPK.VisionName + " Template No = " + SMIPK.TemplateNo.ToString());
                }
                
                m_hptDetail.Stop();
                if (m_hptDetail.Duration_ms > 0)
                    TimerLog.Append(SMIPK.VisionCodeName + "_DieInspection", m_hptDetail.Duration_ms);

                m_hptDetail.Start();
                ProcessPosition();
                m_hptDetail.Stop();
                if (m_hptDetail.Duration_ms > 0)
                    TimerLog.Append(SMIPK.VisionCodeName + "_ProcessPosition", m_hptDetail.Duration_ms);


                // The total timer covers the whole motor loop, and it is also started and reported
                // when mark inspection is off and the loop does not run.
                m_hptTotalMotorizeLEDsDetail.Start();
                //Motoriazed Marking Inspection
                if (SMIPK.IsMotorizeLED && SMIPK.IsMarkInspection)
                {
                    // The flag starts true so that the loop is entered. Each evaluation clears it,
                    // and any failing marking check sets it again, which sends the loop on to the
                    // next motor step.
                    bool IfMotorLedReverseMarkingFail = true;
                    // At most StepCount + 1 passes run. Pass 0 judges the image already inspected
                    // above, and each later pass moves the LED one step first. Because reaching
                    // StepCount sends the motor home to step 0, the moves visit every other
                    // position once: with StepCount 36 and a start at step 10, they go to 11
                    // through 36, then 0, then 1 through 9.
                    for (uint MotorizeLEDReverse = 0; (IfMotorLedReverseMarkingFail == true && MotorizeLEDReverse < SMIPK.StepCount + 1); ++MotorizeLEDReverse)
                    {
                        m_hptMotorizeLEDsDetail.Start();
                        // Pass 0 skips the motor move, the snap and the re-inspection, and goes
                        // straight to the evaluation further down.
                        if (MotorizeLEDReverse != 0)
                        {
                            #region Step Mapping and initialize for Marking Necessary Snapping Process
                            // Below StepCount the motor advances one step and the count rises by
                            // one. At StepCount the motor returns home and the count resets to 0.
                            // Each new count is written to the registry under IPK,
                            // StepsMotorizeLED.
                            if (SMIPK.StepsMotorizeLED < SMIPK.StepCount)
                            {
                                // When MitsubishiMotorizedLED is false, the move goes through IO
                                // or QUALETOR_IO, chosen by IsUseNewIOThread.
                                if (SMMain.MitsubishiMotorizedLED == false)
                                {
                                    if (SMMain.IsUseNewIOThread)
                                    {
                                        IO.MotorMoveRelative_MotorizeLed(VisionCode.IPK);
                                    }
                                    else
                                    {
                                        QUALETOR_IO.MotorMoveRelative_MotorizeLed(VisionCode.IPK);
                                    }
                                }
                                else
                                {
                                    // The m_Mits relative move is PulseRatio times (uint)(180 /
                                    // StepCount) pulses, and the cast drops any fraction. With
                                    // StepCount 36 and PulseRatio 100 this is 100 × 5 = 500
                                    // pulses.
                                    m_Mits.MoveRelative(SMIPK.MitsMotorAxis, ((SMIPK.PulseRatio * ((uint)(180 / SMIPK.StepCount)))), SMMain.MotorSpeed);
                                }
                                ++SMIPK.StepsMotorizeLED;
                                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                            }
                            else
                            {
                                SMMain.SendDebugMsg("Reverse = " + MotorizeLEDReverse.ToString());
                                if (SMMain.MitsubishiMotorizedLED == false)
                                {
                                    if (SMMain.IsUseNewIOThread)
                                    {
                                        IO.MotorMoveRelativeToHome_MotorizeLed(VisionCode.IPK);
                                    }
                                    else
                                    {
                                        QUALETOR_IO.MotorMoveRelativeToHome_MotorizeLed(VisionCode.IPK);
                                    }
                                }
                                else
                                {
                                    // Homing uses an absolute move to HomePoint for the axis.
                                    // HomePoint is indexed by MitsMotorAxis minus one, so the axis
                                    // number is 1-based.
                                    m_Mits.MoveAbsolute(SMIPK.MitsMotorAxis, m_Mits.HomePoint[SMIPK.MitsMotorAxis - 1], Convert.ToUInt32(SMMain.MotorSpeed));
                                }
                                SMIPK.StepsMotorizeLED = 0;
                                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
                            }
                            #endregion

                            #region Wait Work Piece Move before ma position
                            // The wait is bounded at 2000 polls with a 1 ms sleep after each.
                            // After that a timeout is logged and the snap goes ahead whether or
                            // not the motor has settled.
                            int WaitIPKMotor = 0;
                            if (SMMain.MitsubishiMotorizedLED == false)
                            {
                                // For the IO paths, readiness is read from IsDriverReady, and a
                                // debug message is sent on every poll.
                                while (SMIPK.IsDriverReady == false)
                                {
                                    ++WaitIPKMotor;
                                    SMMain.SendDebugMsg("Wait Motor Ready. Count = " + WaitIPKMotor.ToString());
                                    if (WaitIPKMotor >= 2000)
                                    {
                                        SMMain.SendDebugMsg(SMIPK.VisionCodeName + " : Wait Motor Ready Timeout.");
                                        break;
                                    }
                                    Thread.Sleep(1);
                                }
                            }
                            else
                            {
                                // For m_Mits the encoder is polled until it is within 500 pulses
                                // of StepsMotorizeLED × (180 / StepCount) × PulseRatio +
                                // HomePoint. With step 3, StepCount 36, PulseRatio 100 and home 0
                                // the target is 1500, and after homing it is HomePoint itself.
                                // FbPosition must hold integer text, or Int32.Parse throws.
                                m_Mits.GetEncoderPosition(SMIPK.MitsMotorAxis);
                                while (Math.Abs(Int32.Parse(m_Mits.FbPosition) - ((SMIPK.StepsMotorizeLED)
                                       * (180 / SMIPK.StepCount) * SMIPK.PulseRatio + m_Mits.HomePoint[SMIPK.MitsMotorAxis - 1])) > 500)
                                {
                                    m_Mits.GetEncoderPosition(SMIPK.MitsMotorAxis);
                                    ++WaitIPKMotor; ;
                                    if (WaitIPKMotor >= 2000)
                                    {
                                        SMMain.SendDebugMsg(SMIPK.VisionCodeName + " : Wait Motor Ready Timeout.");
                                        break;
                                    }
                                    Thread.Sleep(1);
                                }
                            }
                            #endregion

                            #region Snap Work Piece Image
                            //Acquisition of LED axis movement target Image (Trigger mode only (Hardware))
                            if (SMIPK.m_SnapMode == SnapModeMarking.CentreSnap && m_CurrentCamera != null)
                            {
                                // In CentreSnap each step is re-grabbed into bwMain with one
                                // retry. If both attempts fail, only messages are sent, and the
                                // step is inspected on the image bwMain already holds.
                                if (SDKGrab() == false)
                                {
                                    if (SDKGrab() == false)
                                    {
                                        SMMain.SendDebugMsg("Motorize Led Snap: Fail Snap " + MotorizeLEDReverse);
                                        SMMain.SendStatusMsg("Motorize Led Snap: Fail Snap " + MotorizeLEDReverse);
                                    }
                                    else
                                    {
                                        SMMain.SendDebugMsg(SMIPK.VisionName + " is Auto Grab.");
                                        EasyImage.Copy((EROIBW8)m_bwMainSDK, (EROIBW8)m_VPIPK.bwMain);
                                        SMIPK.IsUpdateUI = true;
                                    }
                                }
                                else
                                {
                                    EasyImage.Copy((EROIBW8)m_bwMainSDK, (EROIBW8)m_VPIPK.bwMain);
                                    SMIPK.IsUpdateUI = true;
                                }
                            }

                            // In DistanceBetweenAlignment each step chooses its lighting with the
                            // same takeout window as the first snap. The window is tested on the
                            // step count after this pass's move, and the grab then runs once, with
                            // no retry.
                            if (SMIPK.m_SnapMode == SnapModeMarking.DistanceBetweenAlignment)
                            {
                                //Takeout Good Die Snap
                                if (SMIPK.IsMotorizeLED && SMIPK.StepsMotorizeLED >= SMIPK.StepCount / 2 - 3 && SMIPK.StepsMotorizeLED <= SMIPK.StepCount / 2 + 3)
                                {
                                    SetCameraGainShutter(SMIPK.CameraGainVertGrindingUnit, SMIPK.CameraShutterVertGrindingUnit);
                                    if (SMMain.IsIPKSPON)
                                    {
                                        LEDI_Control.SetIntensity(LightSourceCode.IPKSP, Convert.ToByte(SMIPK.IPKSPIntensityVertGrindingUnit));
                                    }
                                    if (SMMain.IsIPKDLON)
                                    {
                                        LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensityVertGrindingUnit));
                                    }
                                }
                                else
                                {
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


                                if (m_CurrentCamera != null)
                                {
                                    // A failed grab here is only reported, and bwMain2nd keeps its
                                    // earlier content for this step.
                                    if (SDKGrab() == false)
                                    {
                                        SMMain.SendDebugMsg("Motorize Led Snap: Fail Snap " + MotorizeLEDReverse);
                                        SMMain.SendStatusMsg("Motorize Led Snap: Fail Snap " + MotorizeLEDReverse);
                                    }
                                    else
                                    {
                                        SMMain.SendDebugMsg("Snap = " + MotorizeLEDReverse.ToString());
                                        EasyImage.Copy((EROIBW8)m_bwMainSDK, (EROIBW8)m_VPIPK.bwMain2nd);
                                        ((EROIBW8)m_VPIPK.bwMain2nd).Save("D:\\IPKbwMain2nd" + SMIPK.StepsMotorizeLED.ToString() + ".bmp");
                                        SMIPK.IsUpdateUI = true;
                                    }
                                }
                            }
                            #endregion

                            #region Initialize & Cleanup to prevent steps of Marking Inspection does NOT proceed smoothly
                            m_IsNoMark = false;

                            m_VPIPK.ChipAccumLength[0] = 0;
                            m_VPIPK.ChipAccumLength[1] = 0;
                            m_VPIPK.ChipAccumLength[2] = 0;
                            m_VPIPK.ChipAccumLength[3] = 0;
                            SMIPK.ExtraMarkPositionCounter = 0;
                            m_VPIPK.ClearProcessedPoints();

                            SMIPK.MarkAngle = 0;

                            try
                            {
                                m_VPIPK.SearchROI.SetPlacement(SMIPK.SearchROIOriX, SMIPK.SearchROIOriY, SMIPK.SearchROIWidth, SMIPK.SearchROIHeight);
                            }
                            catch (Exception ex)
                            {
                                SMMain.SendStatusMsg("Set Placement Error");
                                SMMain.SendDebugMsg(ex.ToString());
                            }
                            #endregion

                            //Pattern Matching
                            SortTemplate();

                            // From here to ProcessPosition the pass repeats the first pipeline
                            // line for line, including the template parameter copy. A change to
                            // one copy must also be made to the other for pass 0 and later passes
                            // to be inspected alike.
                            m_hptDetail.Start();

                            if (SMMain.CustomerCode == "ALTALIX")
                            {
                                m_VPIPK.PatternMatching(1, -15, 15, 0, false);
                            }
                            else
                            {
                                m_VPIPK.PatternMatching(1, SMIPK.PatternMatchingMinAngle, SMIPK.PatternMatchingMaxAngle, 0, false);
                            }

                            m_hptDetail.Stop();
                            if (m_hptDetail.Duration_ms > 0)
                                TimerLog.Append(SMIPK.VisionCodeName + "_CopyToVP_CopyMatcher", m_hptDetail.Duration_ms);

                            m_hptDetail.Start();
                            m_VPIPK.subROIs = SMIPK.Template[SMIPK.TemplateNo].subROIs;
                            m_VPIPK.RectGauge = SMIPK.Template[SMIPK.TemplateNo].RectGauge;
                            m_VPIPK.MarkRectGauge = SMIPK.Template[SMIPK.TemplateNo].MarkRectGauge;
                            m_VPIPK.InnerAverage = SMIPK.Template[SMIPK.TemplateNo].InnerAverage;
                            m_hptDetail.Stop();
                            if (m_hptDetail.Duration_ms > 0)
                                TimerLog.Append(SMIPK.VisionCodeName + "_CopyToVP_Structure", m_hptDetail.Duration_ms);

                            m_hptTest.Start();
                            m_VPIPK.InnerX = SMIPK.Template[SMIPK.TemplateNo].InnerX;
                            m_VPIPK.InnerY = SMIPK.Template[SMIPK.TemplateNo].InnerY;
                            //chip and contam
                            m_VPIPK.ContamArea = SMIPK.Template[SMIPK.TemplateNo].CWAreaValue;
                            m_VPIPK.ContamWidth = SMIPK.Template[SMIPK.TemplateNo].CWWidthValue;
                            m_VPIPK.ContamLength = SMIPK.Template[SMIPK.TemplateNo].CWLengthValue;

                            m_VPIPK.ContamPctgArea = SMIPK.Template[SMIPK.TemplateNo].CWAreaPctgValue;
                            m_VPIPK.isContamAnd = SMIPK.bIsContamAnd;
                            m_VPIPK.IsCheckContamArea = (bool)SMIPK.IsCheckContamArea;
                            m_VPIPK.IsCheckContamPctgArea = (bool)SMIPK.IsCheckContamAreaPctg;
                            m_VPIPK.IsCheckContamWidth = (bool)SMIPK.IsCheckContamWidth;
                            m_VPIPK.IsCheckContamLength = (bool)SMIPK.IsCheckContamLength;

                            //Learn Pattern
                            m_VPIPK.LearnPatternWidth = SMIPK.Template[SMIPK.TemplateNo].LearnPatternWidth;
                            m_VPIPK.LearnPatternHeight = SMIPK.Template[SMIPK.TemplateNo].LearnPatternHeight;

                            m_VPIPK.ChipThreshold = (int)(SMIPK.Template[SMIPK.TemplateNo].ChipInThreshold);
                            m_VPIPK.IsBlackCrack = SMIPK.Template[SMIPK.TemplateNo].IsBlackCrack;
                            m_VPIPK.IsBlackWhiteCrack = SMIPK.Template[SMIPK.TemplateNo].IsBlackWhiteCrack;
                            m_VPIPK.IsBlackChip = SMIPK.Template[SMIPK.TemplateNo].IsBlackChip;
                            m_VPIPK.WhiteChipThreshold = SMIPK.Template[SMIPK.TemplateNo].WhiteChipInThreshold;
                            m_VPIPK.IsBlackWhiteChip = SMIPK.Template[SMIPK.TemplateNo].IsBlackWhiteChip;
                            m_VPIPK.CrackThreshold = (int)(SMIPK.Template[SMIPK.TemplateNo].CrackThreshold);
                            m_VPIPK.CrackLength = SMIPK.Template[SMIPK.TemplateNo].CrackValue;
                            m_VPIPK.IsBlackChipOut = SMIPK.Template[SMIPK.TemplateNo].IsBlackChipOut;
                            m_VPIPK.m_IsDontcareEnable = SMIPK.bIsDontcareEnable;
                            m_VPIPK.PixelSensitivity = (int)SMIPK.Template[SMIPK.TemplateNo].PixelSensitivity;
                            m_VPIPK.CornerChipThreshold = (int)(SMIPK.Template[SMIPK.TemplateNo].CornerChipThreshold);
                            m_VPIPK.CWArea = SMIPK.Template[SMIPK.TemplateNo].CWAreaValue;
                            m_VPIPK.CWWidth = SMIPK.Template[SMIPK.TemplateNo].CWWidthValue;
                            m_VPIPK.CWLength = SMIPK.Template[SMIPK.TemplateNo].CWLengthValue;

                            m_VPIPK.CWPctgArea = SMIPK.Template[SMIPK.TemplateNo].CWAreaPctgValue;
                            m_VPIPK.isCWAnd = SMIPK.bIsWhiteContamAnd;
                            m_VPIPK.IsCheckCWArea = (bool)SMIPK.IsCheckCWArea;
                            m_VPIPK.IsCheckCWPctgArea = (bool)SMIPK.IsCheckCWAreaPctg;
                            m_VPIPK.IsCheckCWWidth = (bool)SMIPK.IsCheckCWWidth;
                            m_VPIPK.IsCheckCWLength = (bool)SMIPK.IsCheckCWLength;                           


                            if (SMIPK.bIsDontcareEnable)
                            {
                                SavingPath = SMPath.IPK.Test.MainFolder(SMIPK.TemplateNo);
                                // SavingPath is reassigned on every pass that has don't-care
                                // enabled, and the polygons are loaded again each time.
                                LoadDontCare(SavingPath);
                            }
                            else
                            {
                                m_VPIPK.m_fLearnPkgCenterX = m_VPIPK.m_fLearnPkgCenterY = 0;
                                m_VPIPK.m_pfDontCarePolygons.Clear();

                            }

                            //Inner Length Variable
                            if (SMIPK.IsEnableInnerLength)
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
                                
                                //B
                                if (SMIPK.ChipInnerLengthUnit_B == "μm")
                                {
                                    m_VPIPK.InnerLengthCompensation_B = SMIPK.m_inner_length_compensation_B / m_VPIPK.Calibration.PixelWidth_um;
                                }
                                else
                                {
                                    m_VPIPK.InnerLengthCompensation_B = SMIPK.m_inner_length_compensation_B;
                                }

                                m_VPIPK.IsCheckInnerLength_B = SMIPK.IsCheckChipInnerLength_B;
                                
                                //C
                                if (SMIPK.ChipInnerLengthUnit_C == "μm")
                                {
                                    m_VPIPK.InnerLengthCompensation_C = SMIPK.m_inner_length_compensation_C / m_VPIPK.Calibration.PixelWidth_um;
                                }
                                else
                                {
                                    m_VPIPK.InnerLengthCompensation_C = SMIPK.m_inner_length_compensation_C;
                                }

                                m_VPIPK.IsCheckInnerLength_C = SMIPK.IsCheckChipInnerLength_C;

                                //For Depth of Chip
                                if (SMIPK.ChipDepthUnit_A == "um")
                                {
                                    m_VPIPK.MinChipDepth_A = (float)(int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A / m_VPIPK.Calibration.PixelWidth_um);
                                }
                                else
                                {
                                    m_VPIPK.MinChipDepth_A = (float)(int)SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A;
                                }
                                if (SMIPK.ChipDepthUnit_B == "um")
                                {
                                    m_VPIPK.MinChipDepth_B = (float)(int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_B / m_VPIPK.Calibration.PixelWidth_um);
                                }
                                else
                                {
                                    m_VPIPK.MinChipDepth_B = (float)(int)SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_B;
                                }
                                if (SMIPK.ChipDepthUnit_C == "um")
                                {
                                    m_VPIPK.MinChipDepth_C = (float)(int)(SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_C / m_VPIPK.Calibration.PixelWidth_um);
                                }
                                else
                                {
                                    m_VPIPK.MinChipDepth_C = (float)(int)SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_C;
                                }

                                //For Length of Chip
                                if (SMIPK.ChipLengthUnit_A == "um")
                                {
                                    m_VPIPK.MinChipLength_A = (float)(int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_A / m_VPIPK.Calibration.PixelWidth_um);
                                }
                                else
                                {
                                    m_VPIPK.MinChipLength_A = (float)(int)SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_A;
                                }
                                if (SMIPK.ChipLengthUnit_B == "um")
                                {
                                    m_VPIPK.MinChipLength_B = (float)(int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_B / m_VPIPK.Calibration.PixelWidth_um);
                                }
                                else
                                {
                                    m_VPIPK.MinChipLength_B = (float)(int)SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_B;
                                }
                                if (SMIPK.ChipLengthUnit_C == "um")
                                {
                                    m_VPIPK.MinChipLength_C = (float)(int)(SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_C / m_VPIPK.Calibration.PixelWidth_um);
                                }
                                else
                                {
                                    m_VPIPK.MinChipLength_C = (float)(int)SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_C;
                                }

                            }
                            else
                            {
                                // As in the first pipeline, disabling inner length here resets
                                // only the compensations and check flags.
                                m_VPIPK.InnerLengthCompensation = 0;
                                m_VPIPK.IsCheckInnerLength = false;
                                m_VPIPK.InnerLengthCompensation_B = 0;
                                m_VPIPK.IsCheckInnerLength_B = false;
                                m_VPIPK.InnerLengthCompensation_C = 0;
                                m_VPIPK.IsCheckInnerLength_C = false;
                            }
                            m_hptTest.Stop();

                            if (m_hptTest.Duration_ms > 0)
                                TimerLog.Append(SMIPK.VisionCodeName + "_RETEST_CopyToVP_Assign", m_hptTest.Duration_ms);

                            m_hptDetail.Start();
                            // This DieSort keeps the line-gauge and pocket condition, and the
                            // evaluation below then sorts again. In CentreSnap a pass can
                            // therefore run DieSort twice.
                            if (SMIPK.IsUsingLineGauge == false && SMIPK.IsUsePocketForEdge == false)
                                m_VPIPK.DieSort();
                            m_hptDetail.Stop();
                            if (m_hptDetail.Duration_ms > 0)
                                TimerLog.Append(SMIPK.VisionCodeName + "_DieSort", m_hptDetail.Duration_ms);

                            m_hptDetail.Start();

                            try
                            {
                                m_VPIPK.DieInspection();
                            }
                            catch (Exception)
                            {
                                SMMain.SendDebugMsg(SMIPK.VisionName + " Template No = " + SMIPK.TemplateNo.ToString());
                            }
                            m_hptDetail.Stop();
                            if (m_hptDetail.Duration_ms > 0)
                                TimerLog.Append(SMIPK.VisionCodeName + "_DieInspection", m_hptDetail.Duration_ms);

                            m_hptDetail.Start();
                            ProcessPosition();
                            m_hptDetail.Stop();
                            if (m_hptDetail.Duration_ms > 0)
                                TimerLog.Append(SMIPK.VisionCodeName + "_ProcessPosition", m_hptDetail.Duration_ms);
                        }

                        // Evaluation starts by assuming that this step passes. Only the checks
                        // below can set the flag again.
                        IfMotorLedReverseMarkingFail = false;
                        m_hptDetail.Start();
                        // CentreSnap re-sorts with DieSort, and any other mode uses
                        // DieSort_Get2ndSnapInfo.
                        if (SMIPK.m_SnapMode == SnapModeMarking.CentreSnap)
                        {                               
                            m_VPIPK.DieSort();
                        }
                        else
                        {
                            m_VPIPK.DieSort_Get2ndSnapInfo();
                        }
                        m_hptDetail.Stop();
                        if (m_hptDetail.Duration_ms > 0)
                            TimerLog.Append(SMIPK.VisionCodeName + "_DieSort", m_hptDetail.Duration_ms);
                        // All marking checks sit behind the pass score. A die scoring below
                        // m_fPassScore leaves the flag false, so the loop ends on this step and
                        // tries no further LED positions.
                        if (m_VPIPK.CurrentDieInfo.Score >= SMIPK.m_fPassScore)
                        {
                            if (SMIPK.IsMarkInspection)
                            {
                                m_hptDetail.Start();
                                // MarkAngle takes the measured rectangle angle only for a
                                // non-empty die. Otherwise it stays at the 0 set during the reset.
                                if (!m_VPIPK.CurrentDieInfo.IsEmpty)
                                {
                                    SMIPK.MarkAngle = m_VPIPK.RectGauge.MeasuredRectangle.Angle;
                                }
                                m_hptDetail.Stop();
                                // This timing entry is appended even when its duration is zero,
                                // unlike the other TimerLog entries.
                                TimerLog.Append(SMIPK.VisionCodeName + "_Mark_SearchROIPlacement", m_hptDetail.Duration_ms);

                                m_hptDetail.Start();
                                // The orientation tolerance is |MarkAngle| + 1, so a measured
                                // angle of -3 gives 4. The return value here only decides whether
                                // the timing is logged; the later step check reads
                                // IsOrientationPass.
                                if (m_VPIPK.CheckOrientation(SMIPK.Template[SMIPK.TemplateNo], SMIPK.m_fEmptyScore, SMIPK.m_fPassScore
                                    , SMIPK.IsCheckOrientation, Math.Abs(SMIPK.MarkAngle) + 1))
                                {
                                    m_hptDetail.Stop();
                                    if (m_hptDetail.Duration_ms > 0)
                                    {
                                        TimerLog.Append(SMIPK.VisionCodeName + "_Mark_CheckOrientation", m_hptDetail.Duration_ms);
                                    }
                                }

                                m_hptDetail.Start();
                                // MarkInspection runs for every die that passes the score with
                                // mark inspection on, whatever the orientation call above
                                // returned.
                                m_VPIPK.MarkInspection();
                                m_hptDetail.Stop();
                                if (m_hptDetail.Duration_ms > 0)
                                {
                                    TimerLog.Append(SMIPK.VisionCodeName + "_Mark_MarkInspection", m_hptDetail.Duration_ms);
                                }

                                // Outside sampling mode with no-mark checking on, orientation is
                                // checked again with the orientation option off. m_IsNoMark is set
                                // when that call returns false.
                                if (SMIPK.IsSamplingMode == false && SMIPK.IsCheckNoMark == true)
                                {
                                    m_IsNoMark = !m_VPIPK.CheckOrientation(SMIPK.Template[SMIPK.TemplateNo], SMIPK.m_fEmptyScore, SMIPK.m_fPassScore
                                        , false, Math.Abs(SMIPK.MarkAngle) + 1);
                                }
                            }


                            // The step-failure checks apply only with mark inspection on, outside
                            // sampling mode, and for any template other than the Barcode variant.
                            if (SMIPK.IsMarkInspection && SMIPK.IsSamplingMode == false
                                && SMIPK.TemplateNo != (int)EnumVariantTemplateNo.Barcode)
                            {
                                // A failed orientation result fails the step only when orientation
                                // checking is enabled.
                                if (SMIPK.IsCheckOrientation && m_VPIPK.IsOrientationPass == false)
                                    IfMotorLedReverseMarkingFail = true;


                                // IsCheckMarkPresent chooses the per-character test. Otherwise the
                                // diagnostic bits and the extra-mark result are used, so only one
                                // of the two groups runs in a pass.
                                if (SMIPK.IsCheckMarkPresent)
                                {
                                    // The loops cover every character of every text in the
                                    // template's MarkingInspect. The tolerance array is indexed by
                                    // text, character and the recognition-threshold slot.
                                    for (int iTextNo = 0; iTextNo < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; ++iTextNo)
                                    {
                                        for (int iCharacterNo = 0; iCharacterNo < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetNumTextChars(iTextNo); ++iCharacterNo)
                                        {
                                            // TempOcvChar is one shared object refilled for each
                                            // character. A character fails the step only when its
                                            // correlation is below its recognition threshold and
                                            // its SampleLocationScore is 20 or less; a correlation
                                            // at or above the threshold never fails it.
                                            SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextCharParameters(TempOcvChar, iTextNo, iCharacterNo);

                                            if (TempOcvChar.Correlation < SMIPK.Template[SMIPK.TemplateNo].MarkingCharDefaultTolerance[iTextNo, iCharacterNo, ((int)OCVToleranceIndex.ottRecogThreshold)])
                                            {
                                                if (TempOcvChar.Correlation < 0)
                                                    TempOcvChar.Correlation = 0;
                                                if (TempOcvChar.SampleLocationScore <= 20)
                                                {
                                                    IfMotorLedReverseMarkingFail = true;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (SMIPK.IsCheckMarkScore)
                                    {
                                        // MarkingDiagnostics is tested as a bit mask: any one of
                                        // the missing, moved, changed or dirty-scan bits fails the
                                        // step. A value with only the moved bit set, for example,
                                        // fails on the second test.
                                        if ((m_VPIPK.MarkingDiagnostics & (int)(MarkDefect.OcvMarkCharsMissing)) > 0)
                                        {
                                            IfMotorLedReverseMarkingFail = true;
                                        }
                                        if ((m_VPIPK.MarkingDiagnostics & (int)(MarkDefect.OcvMarkMoved)) > 0)
                                        {
                                            IfMotorLedReverseMarkingFail = true;
                                        }
                                        if ((m_VPIPK.MarkingDiagnostics & (int)(MarkDefect.OcvMarkChanged)) > 0)
                                        {
                                            IfMotorLedReverseMarkingFail = true;
                                        }
                                        if ((m_VPIPK.MarkingDiagnostics & (int)(MarkDefect.OcvMarkDirtyScan)) > 0)
                                        {
                                            IfMotorLedReverseMarkingFail = true;
                                        }
                                        // A diagnostics value of exactly Int32.MaxValue is tested
                                        // on its own and also fails the step.
                                        if ((m_VPIPK.MarkingDiagnostics) == Int32.MaxValue)
                                        {
                                            IfMotorLedReverseMarkingFail = true;
                                        }
                                    }

                                    // IsExtraMarkFail is read whenever IsCheckMarkPresent is off,
                                    // even when IsCheckMarkScore is also off.
                                    if (m_VPIPK.IsExtraMarkFail)
                                    {
                                        IfMotorLedReverseMarkingFail = true;
                                    }
                                }

                                //Check if mark touches edge
                                if (SMMain.CustomerCode == "SOLMETO" || SMMain.CustomerCode == "DALTAVIK")
                                {
                                    // For two customer codes, each text's margins to the
                                    // ROIOrientation borders are measured. Left and top run from
                                    // the ROI origin to the start point, and right and bottom from
                                    // the end point to the far edge. A margin below
                                    // MarkShiftEdgeLimit after conversion to micrometres fails the
                                    // step: 8 pixels × 2.5 µm = 20 µm fails against a limit of 25.
                                    if (SMIPK.IsCheckMarkTouchEdge == true)
                                    {
                                        for (int iTextNo = 0; iTextNo < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; ++iTextNo)
                                        {
                                            // GetTextPoint with -1, -1 and with 1, 1 gives the
                                            // points used as each text's start and end. OrgX,
                                            // OrgY, EndX and EndY are fields outside this method
                                            // and are overwritten for every text.
                                            SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(iTextNo, ref OrgX, ref OrgY, -1, -1);
                                            SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(iTextNo, ref EndX, ref EndY, 1, 1);
                                            OrgX = OrgX - m_VPIPK.ROIOrientation.OrgX;
                                            OrgY = OrgY - m_VPIPK.ROIOrientation.OrgY;
                                            EndX = m_VPIPK.ROIOrientation.OrgX + m_VPIPK.ROIOrientation.Width - EndX;
                                            EndY = m_VPIPK.ROIOrientation.OrgY + m_VPIPK.ROIOrientation.Height - EndY;
                                            // The X margins are scaled by PixelWidth_um and the Y
                                            // margins by PixelHeight_um, so non-square pixels are
                                            // converted along each axis separately.
                                            if (OrgX * (m_VPIPK.Calibration.PixelWidth_um) < SMIPK.MarkShiftEdgeLimit)
                                                IfMotorLedReverseMarkingFail = true;
                                            if (OrgY * (m_VPIPK.Calibration.PixelHeight_um) < SMIPK.MarkShiftEdgeLimit)
                                                IfMotorLedReverseMarkingFail = true;
                                            if (EndX * (m_VPIPK.Calibration.PixelWidth_um) < SMIPK.MarkShiftEdgeLimit)
                                                IfMotorLedReverseMarkingFail = true;
                                            if (EndY * (m_VPIPK.Calibration.PixelHeight_um) < SMIPK.MarkShiftEdgeLimit)
                                                IfMotorLedReverseMarkingFail = true;

                                        }
                                    }
                                }

                                // This centre check runs for any customer code when
                                // IsCheckMarkTouchEdge is set. For the two codes above, both the
                                // margin check and this check apply.
                                if (SMIPK.IsCheckMarkTouchEdge == true)
                                {
                                    for (int iTextNo = 0; iTextNo < SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.NumTexts; ++iTextNo)
                                    {
                                        SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(iTextNo, ref OrgX, ref OrgY, -1, -1);
                                        SMIPK.Template[SMIPK.TemplateNo].MarkingInspect.GetTextPoint(iTextNo, ref EndX, ref EndY, 1, 1);

                                        int PkgCenterOrgX, PkgCenterOrgY;
                                        PkgCenterOrgX = 0;
                                        PkgCenterOrgY = 0;
                                        // The text centre is taken as (Org + End) / 2, relative to
                                        // the ROIOrientation origin, with integer halving, and it
                                        // is compared with m_DifferentX and m_DifferentY. For
                                        // example, a text from x 100 to 300 gives 200, and less an
                                        // origin of 50 that is 150. Against m_DifferentX 140 the
                                        // shift is 10 pixels, or 25 µm at 2.5 µm per pixel, which
                                        // fails a limit of 20.
                                        PkgCenterOrgX = Math.Abs(SMIPK.m_DifferentX - (((OrgX + EndX) / 2) - m_VPIPK.ROIOrientation.OrgX));
                                        PkgCenterOrgY = Math.Abs(SMIPK.m_DifferentY - (((OrgY + EndY) / 2) - m_VPIPK.ROIOrientation.OrgY));

                                        // Unlike the margin check, this test fails when the shift
                                        // exceeds MarkShiftEdgeLimit, though it uses the same
                                        // limit value.
                                        if (PkgCenterOrgX * (m_VPIPK.Calibration.PixelWidth_um) > SMIPK.MarkShiftEdgeLimit)
                                            IfMotorLedReverseMarkingFail = true;
                                        if (PkgCenterOrgY * (m_VPIPK.Calibration.PixelHeight_um) > SMIPK.MarkShiftEdgeLimit)
                                            IfMotorLedReverseMarkingFail = true;
                                    }
                                }
                            }
                        }
                        // Each pass's time is reported on the debug channel with its pass index,
                        // including the pass that ends the loop.
                        m_hptMotorizeLEDsDetail.Stop();
                        SMMain.SendDebugMsg("MotorizeLEDs Mark Inspection Time Cycle " + MotorizeLEDReverse + ": " + m_hptMotorizeLEDsDetail.Duration_ms);
                    }
                }

                m_hptTotalMotorizeLEDsDetail.Stop();
                SMMain.SendDebugMsg("MotorizeLEDs Total Mark Inspection Time: " + m_hptTotalMotorizeLEDsDetail.Duration_ms);

                m_hptDetail.Stop();

                // ProcessResult runs once, after the last pass, on the state m_VPIPK holds from
                // that pass. m_IsUpdateProcess is raised after the message is stored.
                m_strProductionMessage = ProcessResult();
                m_IsUpdateProcess = true;

                // Gain, shutter and LED intensities are set back to the marking values, undoing
                // any second-snap or takeout settings that a pass applied.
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

            // This check is reached after a completed cycle and also when IsMotorizeLED is false.
            // The early returns above perform the same abort themselves before leaving.
            if (RepeatabilityThread != null && RepeatabilityThread.IsAlive)
            {
                RepeatabilityThread.Abort();
            }
        }
    }
}
