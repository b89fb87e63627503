/*
 * Runs one inspection capture cycle for the IPK vision module and provides the form handlers
 * around it: embedding sub-ROI and marking result forms in tab pages, enabling chip-inspection
 * controls, learning empty pockets and markings, entering setup mode, and previewing the mark
 * threshold. EntryMethod lowers the Ready output, waits briefly for the motorized LED, grabs a
 * frame (by Camera Link trigger or SDK grab), optionally grabs a second frame with
 * grinding-specific gain, shutter and LED intensity, then hands off to IOProduction or
 * IOTrailerLeader. Its finally block always restores camera settings, resets the production flags
 * and, in production mode, raises Ready once the SOV signal drops or the wait times out. The
 * embedded result and setting forms are rebuilt on each click, and each previous instance is
 * disposed first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Linq;

using Microsoft.Win32;

using Euresys.Open_eVision_1_2;
using VisionCommon;
using VisionCommon.Interface;
using VisionCommon.SubROI;


namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {
        #region Main Inspection
        /// <summary>
        /// btnSubROIs : Button on main Inspection panel
        /// Show which of subROIs is anomaly, if any and can change the subROIs settings
        /// </summary>
        private void btnSubROIs_Click(object sender, EventArgs e)
        {
            // Any earlier result form is disposed on every click, even when no new one is built
            // below, so the tab can end up showing no result form.
            if (m_SubROIResult != null)
            {
                m_SubROIResult.Dispose();
            }

            // A result form is built only outside production mode and only when the current die
            // carries sub-ROI results; otherwise the click just switches tabs.
            if (m_VPIPK.CurrentDieInfo.SubROIResult != null && !SMMain.IsProductionMode)
            {
                // The retest flag selects which vision code the result form is labelled with.
                if (IsRetestProcess)
                    m_SubROIResult = new SubROIResult(m_VPIPK.CurrentDieInfo.SubROIResult, VisionCode.IPK_Retest);
                else
                    m_SubROIResult = new SubROIResult(m_VPIPK.CurrentDieInfo.SubROIResult, VisionCode.IPK);

                // TopLevel must be false before a Form can be added as a child control of the tab
                // page.
                m_SubROIResult.TopLevel = false;
                tpInfoSubROIs.Controls.Add(m_SubROIResult);
                // Index 1 relies on the new form coming right after one existing control:
                // Controls.Add appends at the end, and disposing the previous form removes it from
                // the page.
                tpInfoSubROIs.Controls[1].Show();
            }

            tcInfo.SelectedTab = tpInfoSubROIs;
        }

        /// <summary>
        /// RedZoneChipChkBox_CheckedChanged : On/Off Chip Inspection, Chip ROI, Chip Color
        /// </summary>
        private void RedZoneChipChkBox_CheckedChanged(object sender, EventArgs e)
        {
            // On/Off RedZoneChip Threshold
            ChipThresholdTxtBox.Enabled = ChipThresholdLbl.Enabled =  RedZoneChipChkBox.Checked && ChipColorComboBox.SelectedIndex == 0;
            // Colour index 0 enables the red threshold box and index 1 the white one; the trackbar
            // is enabled for any colour except index 2.
            WhiteChipThresholdTxtBox.Enabled = WhiteChipThresholdLbl.Enabled = RedZoneChipChkBox.Checked && ChipColorComboBox.SelectedIndex == 1;
            ChipThresholdTB.Enabled = RedZoneChipChkBox.Checked && !ChipColorComboBox.SelectedIndex.Equals(2);

            //On/Off Chip Inspection Method
            if (SMMain.IsInspectChipWithUnitEdge && RedZoneChipChkBox.Checked)
            {
                // In unit-edge mode each unit button and minimum textbox follows its own check
                // box, so a criterion's settings can be edited only while that criterion is
                // checked.
                btnChipDepthUnit.Enabled = IsCheckChipWidthChkBox.Checked;
                btnChipLengthUnit.Enabled = IsCheckChipLengthChkBox.Checked;
                btnAreaUnit.Enabled = IsCheckChipAreaChkBox.Checked;
                btnAccLengthUnit.Enabled = btnAccDepthUnit.Enabled = IsCheckChipAccumChkBox.Checked;
                btnInnerLengthUnit.Enabled = InnerLengthChkBox.Checked;
                btnInnerLengthBUnit.Enabled = InnerLengthBChkBox.Checked;
                btnInnerLengthCUnit.Enabled = InnerLengthCChkBox.Checked;

                txbMinChipArea.Enabled = IsCheckChipAreaChkBox.Checked;
                // Chained assignment: txbMinChipLength takes the width check here and is then
                // overwritten by the length check on the next line.
                txbMinChipLength.Enabled = txbMinChipWidth.Enabled = IsCheckChipWidthChkBox.Checked;
                txbMinChipLength.Enabled = IsCheckChipLengthChkBox.Checked;
                txbMinChipAccum.Enabled = txbMinChipAccumComp.Enabled = txbMinChipAccumDepth.Enabled = IsCheckChipAccumChkBox.Checked;

                // Each of the four criteria check boxes is enabled only while at least one of the
                // other three is checked. If only Width is checked, Width is disabled and the
                // others stay enabled, so the last checked criterion cannot be cleared.
                IsCheckChipLengthChkBox.Enabled = IsCheckChipAccumChkBox.Checked || IsCheckChipAreaChkBox.Checked || IsCheckChipWidthChkBox.Checked;
                IsCheckChipAccumChkBox.Enabled = IsCheckChipAreaChkBox.Checked || IsCheckChipLengthChkBox.Checked || IsCheckChipWidthChkBox.Checked;
                IsCheckChipAreaChkBox.Enabled = IsCheckChipAccumChkBox.Checked || IsCheckChipLengthChkBox.Checked || IsCheckChipWidthChkBox.Checked;
                IsCheckChipWidthChkBox.Enabled = IsCheckChipAreaChkBox.Checked || IsCheckChipLengthChkBox.Checked || IsCheckChipAccumChkBox.Checked;

                btnGoDetailLengthSetting.Visible = SMIPK.IsTurnOn6Yield;
                // The unit-edge group is enabled here only for the ENG user group; this branch
                // never disables it.
                if (SMMain.UserGroup == UserGroupMode.ENG)
                {
                    gbUnitEdgeMethod.Enabled = true;
                }
            }
            
            else
            {
                // With red-zone chip off, or unit-edge inspection off, every unit button, minimum
                // textbox and criteria check box is disabled, whatever its check state.
                btnChipDepthUnit.Enabled = btnChipLengthUnit.Enabled = false;
                btnInnerLengthBUnit.Enabled = btnInnerLengthCUnit.Enabled = false;

                txbMinChipArea.Enabled = txbMinChipWidth.Enabled = txbMinChipLength.Enabled = txbMinChipAccumComp.Enabled = txbMinChipAccum.Enabled = txbMinChipAccumDepth.Enabled =false;
                IsCheckChipWidthChkBox.Enabled = IsCheckChipLengthChkBox.Enabled = IsCheckChipAccumChkBox.Enabled = IsCheckChipAreaChkBox.Enabled = false;

                btnAreaUnit.Enabled = btnAccLengthUnit.Enabled = btnAccDepthUnit.Enabled = btnInnerLengthUnit.Enabled = false;
            }

            // On/Off Chip ROI
            if (RedZoneChipChkBox.Checked)
            {
                // The chip ROI group opens only when chip ROI inspection is configured and the ROI
                // is not drag-defined.
                if (SMMain.IsInspectChipWithChipROI && !SMMain.IsDragChipROI)
                {
                    gbChipROI.Enabled = true;
                    // For every customer code except the one named here, the purple chip
                    // compensation box stays disabled inside the enabled group.
                    if (SMMain.CustomerCode != "OBMELIA")
                        txbPurpleChipInCompensation.Enabled = false;
                }
                else
                {
                    gbChipROI.Enabled = false;
                }
            }
            else
            {
                gbChipROI.Enabled = false;
            }

            // On/Off Chip Color
            if (RedZoneChipChkBox.Checked || YellowZoneChipChkBox.Checked)
            {
                // The chip colour selector serves both zones, so it stays enabled while either the
                // red or the yellow chip check box is checked.
                ChipColorComboBox.Enabled = true;
            }
            else
            {
                ChipColorComboBox.Enabled = false;
            }
        }
        #endregion Main Inspection

        #region SubROIs Setting
        private void btnSettingSubROIs_Click(object sender, EventArgs e)
        {
            // If the index was not already 0, setting it raises SelectedIndexChanged, which also
            // calls DisplaySubROIsSetting, so the setting form can be built twice in one click.
            cbbInspectionType.SelectedIndex = 0;
            DisplaySubROIsSetting();
        }

        /// <summary>
        /// Rebuilds the sub-ROI setting form from the scores of the current template's sub-ROIs and
        /// shows it in the setting tab.
        /// </summary>
        private void DisplaySubROIsSetting()
        {
            if (m_SubROISettingForm != null)
            {
                m_SubROISettingForm.Dispose();
            }
            // SMIPK.TemplateNo is used as a zero-based index into SMIPK.Template.
            m_SubROISettingForm = new SubROISettingForm(SMIPK.Template[SMIPK.TemplateNo].subROIs.ReturnScore(), VisionCode.IPK);
            m_SubROISettingForm.TopLevel = false;
            tpSettingSubROIs.Controls.Add(m_SubROISettingForm);
            // Index 3 assumes the tab page holds three other controls ahead of the newly appended
            // setting form.
            tpSettingSubROIs.Controls[3].Show();
            tcSetting.SelectedTab = tpSettingSubROIs;
        } 
        #endregion SubROIs Setting

        #region Setting
        private void btnSettingMain_Click(object sender, EventArgs e)
        {
            tcSetting.SelectedTab = tpSettingMain;
        }

        private void cbbInspectionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DisplaySubROIsSetting();

        } // cbbInspectionType_SelectedIndexChanged
        #endregion Setting

        #region IVisionModule Members

        /// <summary>
        /// Entry point for one capture cycle. Every exit, including the early return after a failed
        /// grab and any exception, passes through the finally block that restores settings and the
        /// Ready output.
        /// </summary>
        public void EntryMethod()
        {
            try
            {
                // With settings not on, warnings are only sent as status messages; disabled
                // inspections do not stop the capture.
                if (SMMain.IsSettingNotOn)
                {
                    if (!SMIPK.IsCheckScore)
                    {
                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Pattern Recognition Score inspection not turn on");
                    }
                    if (!SMIPK.IsCheckNoMark)
                    {
                        SMMain.SendStatusMsg(SMIPK.VisionName + " : No Mark Inspection not turn on");
                    }
                    if (!SMIPK.IsMarkInspection)
                    {
                        SMMain.SendStatusMsg(SMIPK.VisionName + " : Mark Inspection not turn on");
                    }
                }

                // Per-cycle flags are cleared first; IsEntryMethodReady stays false until the
                // finally block sets it.
                isImageSave = false;

                IsShowDefect = false;
                IsEntryMethodReady = false;

                // The production retry flag is refreshed from the IO retry setting at the start of
                // each cycle.
                SMIPK.m_bProdRetry = SMIPK.m_IORetry;

                // Ready is driven to 0 for the whole capture, through whichever IO path is
                // configured; both the standalone and non-standalone branches do the same thing.
                if (SMMain.IsStandaloneIPK)
                {
                    if (SMMain.IsUseNewIOThread)
                        IO.SetOutput(VisionCommon.VisionIO.IPK.Ready.IO, 0);
                    else
                        DigitalInputOutput.SetOutput(VisionCommon.VisionIO.IPK.Ready.IO, 0);
                }
                else
                {
                    if (SMMain.IsUseNewIOThread)
                        IO.SetOutput(VisionCommon.VisionIO.IPK.Ready.IO, 0);
                    else
                        DigitalInputOutput.SetOutput(VisionCommon.VisionIO.IPK.Ready.IO, 0);
                }
                SMMain.hptIPKSOVReadyGap.Stop();

                int counter = 0;

                // Busy-waits for the motorized LED: up to 2000 passes of Sleep(1), then it breaks
                // out and the capture goes ahead anyway. The real wait is longer than 2000 ms
                // because Sleep(1) is limited by the system timer resolution.
                while (!SMIPK.IsReadyMotorizedLED)
                {
                    counter += 1;
                    Thread.Sleep(1);

                    if (counter > 2000)
                    {
                        break;
                    }
                }

                // Only waits longer than 10 passes are logged. For example, if the LED reports
                // ready on pass 15, "Timeout Counter : 15" is sent as a debug message.
                if (counter > 10)
                {
                    SMMain.SendDebugMsg(SMIPK.VisionCodeName + " Timeout Counter : " + counter.ToString());
                }
                SMIPK.hptGrab.Start();

                m_hptDetail.Start();

                // Live mode is switched off before grabbing so that the production grab gets the
                // camera; m_hptDetail times this toggle, and it is logged only if it took
                // measurable time.
                if (m_IsLive)
                { SMMain.SendDebugMsg(SMIPK.VisionName + " : UnLive before Production");
                    ToggleLive();
                }

                m_hptDetail.Stop();

                if(m_hptDetail.Duration_ms > 0)
                {
                    TimerLog.Append(SMIPK.VisionCodeName + "_ToggleLive", m_hptDetail.Duration_ms);
                }
                SMIPK.hptRealGrab.Start();

                #region Grabbing
                // With Camera Link, the grab is started by setting ForceTrig on the MultiCam
                // channel rather than through SDKGrab, and no image is copied into m_VPIPK in this
                // method.
                if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                {
                    m_EntryMethodSnapNormal = true;
                    EuresysMultiCam.MultiCam.MC.SetParam(channel, "ForceTrig", "TRIG");
                    Thread.Sleep(10);
                    SMIPK.hptCameraLinkGrab.Start();
                    SMIPK.IsUpdateUI = true;
                }
                else if (m_CurrentCamera != null)
                {
                    // For SDK cameras the grab is tried at most twice; each success stops the grab
                    // timer, starts the process timer in IO production, and copies the SDK buffer
                    // into bwMain.
                    if (SDKGrab())
                    {
                        SMIPK.hptGrab.Stop();
                        // Start timer for EntryIO
                        if (SMIPK.m_bIOProduction)
                        {
                            SMIPK.hptProcess.Start();
                        }

                        EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain);
                        SMIPK.IsUpdateUI = true;
                    }
                    else if (SDKGrab()) // Grab once again if first Grab fail
                    {
                        SMIPK.hptGrab.Stop();

                        if (SMIPK.m_bIOProduction)
                        {
                            SMIPK.hptProcess.Start();
                        }

                        EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain);
                        SMIPK.IsUpdateUI = true;
                    }
                    else
                    {
                        // Both attempts failed: the method returns without a second snap or queue
                        // processing, but finally still resets the flags and restores Ready.
                        SMIPK.hptGrab.Stop();

                        return;
                    }
                }
                #endregion
                // NormalBump uses only the first image. The grinding modes take a second image
                // with their own gain, shutter and LED intensities, except when IsTrailerLeader2
                // is set.
                if (SMIPK.m_SnapMode != SnapModeMarking.NormalBump)
                {
                    // Condition for change Gain and Exposure time
                    if (SMIPK.m_SnapMode == SnapModeMarking.NormalGrinding && !SMMain.IsTrailerLeader2)
                    {
                        if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                        {
                            EuresysMultiCam.MultiCam.MC.SetParam(channel, "Expose_us", SMIPK.CameraShutter2);

                        }
                        else
                        {

                            // Separate grinding unit indexing and vertical use
                            if (SMIPK.IsMotorizeLED && (SMIPK.StepsMotorizeLED >= ((SMIPK.StepCount - (20 / (180 / SMIPK.StepCount)))) || SMIPK.StepsMotorizeLED <= (20 / (180 / SMIPK.StepCount))))
                            {
                                // The vertical grinding-unit settings apply when the LED step lies
                                // within a band at either end of its range. With StepCount 180,
                                // 20/(180/180) is 20, so this holds for steps at or above 160, or
                                // at or below 20. The integer division needs StepCount between 1
                                // and 180; a larger value makes 180/StepCount zero, and the
                                // resulting DivideByZeroException is caught below.
                                SetCameraGainShutter(SMIPK.CameraGainVertGrindingUnit, SMIPK.CameraShutterVertGrindingUnit);

                                if (SMMain.IsIPKSPON)
                                    LEDI_Control.SetIntensity(LightSourceCode.IntSP, Convert.ToByte(SMIPK.IPKSPIntensityVertGrindingUnit));

                                if (SMMain.IsIPKDLON)
                                    LEDI_Control.SetIntensity(LightSourceCode.IntDL, Convert.ToByte(SMIPK.IPKDLIntensityVertGrindingUnit));
                            }
                            else
                            {
                                SetCameraGainShutter(SMIPK.CameraGain2, SMIPK.CameraShutter2);
                                if (SMMain.IsIPKSPON)
                                    LEDI_Control.SetIntensity(LightSourceCode.IntSP, Convert.ToByte(SMIPK.IPKSPIntensity2));

                                if (SMMain.IsIPKDLON)
                                    LEDI_Control.SetIntensity(LightSourceCode.IntDL, Convert.ToByte(SMIPK.IPKDLIntensity2));
                            }
                        }

                        if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                        {
                            //this condition to wait LED finish light up. can get better image.
                            Thread.Sleep(30);
                            m_EntryMethodSnapBump = true;
                            EuresysMultiCam.MultiCam.MC.SetParam(channel, "ForceTrig", "TRIG");
                            // Expose_us is in microseconds, so dividing by 1000 gives the exposure
                            // used for later timing.
                            m_TempExposure = SMIPK.CameraShutter2 / 1000;  //millisecond
                            Thread.Sleep(10);
                        }
                        else
                        {
                            if (m_CurrentCamera != null)
                            {
                                if (SDKGrab())
                                {
                                    // The second SDK frame goes into bwMain2nd; if this grab
                                    // fails, the cycle continues with the first image only.
                                    EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain2nd);
                                    SMIPK.IsUpdateUI = true;
                                }
                            }
                        }
                    }
                    else if (SMIPK.m_SnapMode == SnapModeMarking.WaferFlatGrinding && !SMMain.IsTrailerLeader2)
                    {
                        // WaferFlatGrinding uses the third gain, shutter and intensity set. Unlike
                        // NormalGrinding, its LED intensities are set for both camera types.
                        if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                        {
                            EuresysMultiCam.MultiCam.MC.SetParam(channel, "Expose_us", SMIPK.CameraShutter3);
                        }
                        else
                        {
                            SetCameraGainShutter(SMIPK.CameraGain3, SMIPK.CameraShutter3);
                        }

                        if (SMMain.IsIPKSPON)
                            LEDI_Control.SetIntensity(LightSourceCode.IntSP, Convert.ToByte(SMIPK.IPKSPIntensity3));

                        if (SMMain.IsIPKDLON)
                            LEDI_Control.SetIntensity(LightSourceCode.IntDL, Convert.ToByte(SMIPK.IPKDLIntensity3));

                        if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                        {
                            //this condition to wait LED finish light up. can get better image.
                            Thread.Sleep(30);
                            m_EntryMethodSnapBump = true;
                            EuresysMultiCam.MultiCam.MC.SetParam(channel, "ForceTrig", "TRIG");
                            m_TempExposure = SMIPK.CameraShutter3 / 1000;   //millisecond
                            Thread.Sleep(10);
                        }
                        else
                        {
                            if (m_CurrentCamera != null)
                            {
                                if (SDKGrab())
                                {
                                    EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain2nd);
                                    SMIPK.IsUpdateUI = true;
                                }
                            }
                        }
                    }

                    // Default gain, shutter and LED intensity are restored right after the second
                    // snap. The exception is motorized LED with mark inspection in NormalGrinding,
                    // where the restore waits for the finally block and so happens after queue
                    // processing.
                    if (!(SMIPK.IsMotorizeLED && SMIPK.IsMarkInspection && SMIPK.m_SnapMode == SnapModeMarking.NormalGrinding))
                    {
                        SetCameraGainShutter(SMIPK.CameraGain, SMIPK.CameraShutter);
                        if (SMMain.IsIPKSPON)
                            LEDI_Control.SetIntensity(LightSourceCode.IntSP, Convert.ToByte(SMIPK.IPKSPIntensity));

                        if (SMMain.IsIPKDLON)
                            LEDI_Control.SetIntensity(LightSourceCode.IntDL, Convert.ToByte(SMIPK.IPKDLIntensity));
                    }
                }

                // Timer for converting data from frame grabber
                if (m_hptTest.Duration_ms > 0)
                {
                    // m_hptTest is neither started nor stopped in this method; the log records
                    // whatever duration it last measured elsewhere.
                    TimerLog.Append(SMIPK.VisionCodeName + "_ConvertFrame", m_hptTest.Duration_ms);
                }

                // Queue Processing
                if (SMIPK.m_bIOProduction)
                {
                    // The captured images are processed only in IO production; trailer-leader mode
                    // takes its own processing path.
                    if (SMMain.IsTrailerLeader2)
                    {
                        IOTrailerLeader();
                    }
                    else
                    {
                        IOProduction();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are reported as status and debug messages and are not rethrown, so
                // the caller never sees a failure.
                SMMain.SendStatusMsg(SMIPK.VisionName + " : Entry Method Error");
                SMMain.SendDebugMsg("Exception : " + ex.ToString());
            }
            finally
            {
                // Offline, m_IsLive is forced false before ToggleLive, so the toggle always starts
                // from the not-live state.
                if (!SMIPK.m_bIOProduction)// IPK running as offline
                {
                    m_IsLive = false;
                    ToggleLive();
                }

                // Deferred restore for the case skipped above, done here so that it also runs
                // after an exception or an early return.
                if (SMIPK.IsMotorizeLED && SMIPK.IsMarkInspection && SMIPK.m_SnapMode == SnapModeMarking.NormalGrinding)
                {
                    SetCameraGainShutter(SMIPK.CameraGain, SMIPK.CameraShutter);
                    if (SMMain.IsIPKSPON)
                        LEDI_Control.SetIntensity(LightSourceCode.IntSP, Convert.ToByte(SMIPK.IPKSPIntensity));

                    if (SMMain.IsIPKDLON)
                        LEDI_Control.SetIntensity(LightSourceCode.IntDL, Convert.ToByte(SMIPK.IPKDLIntensity));
                }

                // Clearing m_bIOProduction means the next cycle processes images only if the flag
                // is set again.
                SMIPK.m_bIOProduction = false;
                IsEntryMethodReady = true;
                SMIPK.m_bEntryMethod = false;
                if (SMMain.IsProductionMode)
                {
                    int count = 0;

                    // In production, Ready is raised only after SOV turns off, or after 5000
                    // passes of Sleep(1). On the timeout pass the loop logs and breaks without
                    // sleeping, then raises Ready anyway.
                    while (!SMIPK.IsSOVOFF)
                    {
                        count++;

                        if (count == 5000)
                        {
                            SMMain.SendDebugMsg(SMIPK.VisionCodeName + " : Wait SOV OFF signal time out.");
                            break;
                        }
                        Thread.Sleep(1);
                    }
                    if (SMMain.IsStandaloneIPK)
                    {
                        if (SMMain.IsUseNewIOThread)
                            IO.SetOutput(VisionCommon.VisionIO.IPK.Ready.IO, 1);
                        else
                            DigitalInputOutput.SetOutput(VisionCommon.VisionIO.IPK.Ready.IO, 1);
                    }
                    else
                    {
                        if (SMMain.IsUseNewIOThread)
                            IO.SetOutput(VisionCommon.VisionIO.IPK.Ready.IO, 1);
                        else
                            DigitalInputOutput.SetOutput(VisionCommon.VisionIO.IPK.Ready.IO, 1);
                    }
                }
            }
        }

        #endregion

        private void LearnEmptyTSBtn_Click(object sender, EventArgs e)
        {
            ResetZoom();

            // Only the Matcher and Blob empty methods can be learned here; any other choice shows
            // a message and opens no dialog.
            if (SMIPK.EmptyMethod != eEmptyMethod.Matcher && SMIPK.EmptyMethod != eEmptyMethod.Blob)
            {
                MessageBox.Show("Please choose Matcher or Blob as Empty Method to learn empty.");
                return;
            }

            // The modal learn dialog works on the current main image with the camera resolution;
            // the form is disposed as soon as it closes.
            m_LearnEmptyMultiForm = new VisionCommon.Learn.LearnEmptyMultiForm(m_VPIPK.bwMain, VisionCode.IPK, SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
            m_LearnEmptyMultiForm.ShowDialog();
            m_LearnEmptyMultiForm.Dispose();

            GC.Collect();
            // Learn results are applied only if SMMain.IsLearn is set when the dialog closes; the
            // flag is cleared at once so a later click does not re-apply them.
            if (SMMain.IsLearn)
            {
                SMMain.IsLearn = false;

                UpdateLearnProcess();
                RefreshEmptyPocket();
            }
        }

        private void LearnMarkingTSBtn_Click(object sender, EventArgs e)
        {
            ResetZoom();
            // Same modal pattern as empty learning, but the dialog is owned by this form through
            // ShowDialog(this).
            m_LearnMarkingForm = new VisionCommon.Learn.LearnMarkingForm(m_VPIPK.bwMain, VisionCode.IPK, SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight, false);
            m_LearnMarkingForm.ShowDialog(this);
            m_LearnMarkingForm.Dispose();

            GC.Collect();
            if (SMMain.IsLearn)
            {
                SMMain.IsLearn = false;

                // The mark recipe is written to XML after a successful learn, and also uploaded
                // when SECS/GEM is on.
                VisionCommon.RecipeFile.WriteMarkRecipeXML(VisionCode.IPK);
                if (SMMain.r_IsSECSGEMON)
                {
                    VisionCommon.RecipeFile.WriteToServer();
                }
                UpdateLearnProcess();
                RefreshTemplate();
                // TemplateNo is zero-based, so the message numbers from 1: TemplateNo 0 reports
                // "Template 1".
                SMMain.SendStatusMsg(SMIPK.VisionName + " : Marking for Template " + (SMIPK.TemplateNo + 1) + " Learnt");
            }
        }

        private void btnSubROIsMain_Click(object sender, EventArgs e)
        {
            tcInfo.SelectedTab = tpInfoMain;
        }

        private void btnSubROIsMarking_Click(object sender, EventArgs e)
        {
            tcInfo.SelectedTab = tpInfoMarking;
        }

        private void btnMarking_Click(object sender, EventArgs e)
        {
            try
            {
                // As with the sub-ROI results, the previous marking form is disposed first, and a
                // new one is built only when mark inspection is on outside production mode.
                if (m_MarkingResultForm != null)
                {
                    m_MarkingResultForm.Dispose();
                }
                if (SMIPK.IsMarkInspection && !SMMain.IsProductionMode)
                {
                    m_MarkingResultForm = new VisionCommon.Marking.MarkingResultForm(VisionCode.IPK);
                    m_MarkingResultForm.TopLevel = false;
                    tpInfoMarking.Controls.Add(m_MarkingResultForm);
                    // Index 1 assumes the marking tab page holds exactly one control ahead of the
                    // new form.
                    tpInfoMarking.Controls[1].Show();
                }
                tcInfo.SelectedTab = tpInfoMarking;
            }
            catch (Exception ex)
            {
                // Any failure while building the form is only logged, and the tab switch may not
                // happen.
                SMMain.SendDebugMsg("Exception : " + ex.ToString());
            }
        }

        #region ToolStrip Button
        /// <summary>
        /// Puts the form into setup mode: the setup flag is the only mode flag left true, and the
        /// Camera, Calibration and Setting buttons are disabled while Setup stays checked.
        /// </summary>
        private void SetSetupMode()
        {
            SMIPK.IsSetupMode = true;
            SMIPK.IsCameraMode = false;
            SMIPK.IsCalibrationMode = false;
            SMIPK.IsSettingMode = false;
            SMIPK.IsOfflineMode = false;

            SetupTSBtn.Enabled = true;
            SetupTSBtn.Checked = true;
            CameraTSBtn.Enabled = false;
            CameraTSBtn.Checked = false;
            CalibrationTSBtn.Enabled = false;
            CalibrationTSBtn.Checked = false;
            SettingTSBtn.Enabled = false;
            SettingTSBtn.Checked = false;

            InfoTabControl.SelectedTab = tpSetup;

            rdbZoomROI.Checked = true;
            rdbCrosshair.Checked = false;

            gbCrosshair.Enabled = false;

            // Setup starts in zoom-ROI mode, so the crosshair controls stay disabled until
            // crosshair mode is picked.
            m_VPIPK.SetZoomROI();
            SMIPK.IsDrawZoomROI = true;

            // The calibration label shows pixel size in micrometres to four decimals, for example
            // "Pixel Width   :  5.5000 μm".
            lblSetupCalibration.Text = "Pixel Width   :  " + m_VPIPK.Calibration.PixelWidth_um.ToString("0.0000") + " μm" + "\n\r" +
                                       "Pixel Length :  " + m_VPIPK.Calibration.PixelHeight_um.ToString("0.0000") + " μm";

            lblPreviousCrosshair.Text = "Previous X  :  " + m_VPIPK.CrosshairPoint.X.ToString("0") + "\n\r" +
                                        "Previous Y  :  " + m_VPIPK.CrosshairPoint.Y.ToString("0");

            lblCurrentCrosshair.Visible = false;

            // Setting IsUpdateUI makes the display redraw for the zoom ROI just set up.
            SMIPK.IsUpdateUI = true; // Refresh image from ZoomROI to CrossHair function
        }
        #endregion

        private void chbExtraMark_CheckedChanged(object sender, EventArgs e)
        {
            panelExtraMark.Enabled = chbExtraMark.Checked;
        }

        private void txbMarkingThreshold_TextChanged(object sender, EventArgs e)
        {
            int iThreshold = 0;

            // Text changes made by code, while the box is not focused, are ignored, so only user
            // typing redraws the threshold.
            if (!txbMarkingThreshold.Focused)
            {
                return;
            }

            // Text that does not parse as an integer, including an empty box mid-edit, is silently
            // ignored.
            if (!int.TryParse(txbMarkingThreshold.Text, out iThreshold))
            {
                return;
            }

            // Thresholds outside 0 to 254 are refused; the preview is redrawn from the existing
            // calibration image, and the trackbar is left unchanged.
            if (iThreshold < 0 || iThreshold > 254)
            {
                MessageBox.Show("Mark Threshold must be set between 0 and 254");
                m_VPIPK.RedrawChipThreshold(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY, IsPresettingInspectionDone);
                return;
            }

            // The trackbar mirrors the typed value and is the threshold source for the EasyImage
            // calls below.
            trbMarkingThreshold.Value = iThreshold;

            {
                // Draw Mark Threshold Image
                if (SMMain.IsUseInspectionSetting)
                {
                    // With inspection settings in use, the second image is thresholded only in a
                    // non-bump mode whose marking is not on the first snap. The rotated copy is
                    // used once presetting inspection is done, and the raw grab otherwise.
                    if (SMIPK.m_SnapMode != SnapModeMarking.NormalBump)
                    {
                        if (SMIPK.FirstSnap_Marking)
                        {
                            if (IsPresettingInspectionDone)
                            {
                                EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                            }
                            else
                            {
                                EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                            }
                        }
                        else
                        {
                            if (IsPresettingInspectionDone)
                            {
                                EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                            }
                            else
                            {
                                EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                            }
                        }
                    }
                    else
                    {
                        if (IsPresettingInspectionDone)
                        {
                            EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                        }
                        else
                        {
                            EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                        }
                    }
                }
                else
                {
                    // Without inspection settings, only NormalGrinding uses the second image;
                    // every other mode thresholds the first.
                    if (SMIPK.m_SnapMode == SnapModeMarking.NormalGrinding)
                    {
                        if (IsPresettingInspectionDone)
                        {
                            EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                        }
                        else
                        {
                            EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                        }
                    }
                    else
                    {
                        if (IsPresettingInspectionDone)
                        {
                            EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                        }
                        else
                        {
                            EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                        }
                    }
                }

                // The thresholded image in bwCalibration is drawn at the current zoom scale; the
                // presetting flag is passed along with it.
                m_VPIPK.RedrawChipThreshold(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY, IsPresettingInspectionDone);
            }
        }
    }
}
