/*
 * Drives the IPK vision form's live camera view and its region setup: it places the search and
 * crosshair regions from stored settings, writes them back, and locks the toolbar for production.
 * Live display runs on a separate thread whose loop polls the m_IsLive and m_IsGrabLinkLive flags.
 * ToggleLive and ToggleGrablinkLive only flip those flags, and the loop acts on them on its next
 * pass. Each live pass either forces a software trigger on the MultiCam channel or grabs through
 * the camera SDK into bwMain. Outside IPK snap mode it also takes an extra snap with other gain,
 * shutter and LED settings into bwMain2nd, then restores the normal ones. The loop returns once it
 * sees SMMain.ExitThread, and StopLiveThread can abort it from outside.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;

// Euresys
using Euresys.Open_eVision_1_2;
using MC = EuresysMultiCam.MultiCam.MC;

// Custom & Common
using VisionCommon;
using VisionCommon.Interface;
using VisionCommon.SubROI;

namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {

        /// <summary>
        /// Returns the vision processor's own main image object, the same one the SDK branch of the
        /// live loop copies frames into.
        /// </summary>
        public EImageBW8 bwMain
        {
            get { return m_VPIPK.bwMain; }
        }

        #region Public Method

        /// <summary>
        /// Locks the form for production: stops live view, disposes any sub-ROI result, disables
        /// the setup, learning and camera toolbar buttons, returns to the main info tab, and resets
        /// and disables zoom. ToggleLive is called only when m_IsLive is true, because it flips the
        /// flag, and calling it while idle would start live instead of stopping it.
        /// </summary>
        public void SetProductionMode()
        {
            if (m_IsLive == true)
            {
                ToggleLive();
                // ToggleLive does not clear the grab-link flag, so it is cleared here and the Live
                // button is unchecked to match the stopped state.
                m_IsGrabLinkLive = false;
                LiveTSbtn.Checked = false;
            }

            if (m_SubROIResult != null) this.m_SubROIResult.Dispose();

            this.StepManualTSBtn.Enabled    = false;
            this.InspectionSettingTSBtn.Enabled = false;
            this.SetupTSBtn.Enabled         = false;
            this.SettingTSBtn.Enabled       = false;
            this.FunctionTSDDB.Enabled      = false;
            this.RepeatabilityTSBtn.Enabled = false;
            this.AutoSearchTSBtn.Enabled    = false;
            this.Process2ndTSbtn.Enabled    = false;
            this.GrabTSbtn.Enabled          = false;
            this.LiveTSbtn.Enabled          = false;
            this.CalibrationTSBtn.Enabled   = false;
            this.LearnTSBtn.Enabled         = false;
            this.LearnEdgeTSBtn.Enabled     = false;
            this.LearnEmptyTSBtn.Enabled    = false;
            this.LearnMarkingTSBtn.Enabled  = false;
            this.CameraTSBtn.Enabled        = false;

            tcInfo.SelectedTab = tpInfoMain;
            btnSubROIs.Enabled = false;

            // Resetting before disabling leaves the view at default zoom while the zoom controls
            // are locked.
            ResetZoom();
            this.ZoomGroupBox.Enabled = false;
           
            btnMarking.Enabled = false;
        }
        #endregion

        #region Load Setting
        /// <summary>
        /// Places the search ROI from the values stored in SMIPK, and a 19 by 19 crosshair ROI
        /// around the current crosshair point. Each placement has its own try, so a failure in one
        /// still lets the other load with its own fallback. SMIPK.IsUpdateUI is raised afterwards.
        /// </summary>
        private void LoadROI()
        {
            try
            {
                m_VPIPK.SearchROI.SetPlacement(
                        SMIPK.SearchROIOriX,
                        SMIPK.SearchROIOriY,
                        SMIPK.SearchROIWidth,
                        SMIPK.SearchROIHeight);
            }
            catch (Exception ex)
            {
                // On failure the error goes to the status bar, debug output and exception log,
                // then the search ROI falls back to origin (100, 100), size 150 by 150.
                SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Load Search ROI Fail");
                SMMain.SendDebugMsg("Exception : " + ex.ToString());
                ExceptionLog.Append(SMIPK.VisionCodeName + "Form", ex.ToString());
                // Set default Search ROI
                m_VPIPK.SearchROI.SetPlacement(100, 100, 150, 150);
            }

            try
            {
                pfTemp.X = m_VPIPK.CrosshairPoint.X;
                pfTemp.Y = m_VPIPK.CrosshairPoint.Y;
                m_VPIPK.CrosshairPoint = pfTemp;

                // Origin is the crosshair minus 9 on each axis with size 19, so the point sits on
                // the centre pixel. A crosshair at (320, 240) gives origin (311, 231), covering
                // 311 to 329 by 231 to 249. Convert.ToInt32 rounds a fractional coordinate to the
                // nearest whole number rather than truncating it.
                m_VPIPK.CrosshairROI.SetPlacement(
                        Convert.ToInt32(m_VPIPK.CrosshairPoint.X) - 9,
                        Convert.ToInt32(m_VPIPK.CrosshairPoint.Y) - 9,
                        19,
                        19);
            }
            catch (Exception ex)
            {
                // Crosshair failures are reported but not written to ExceptionLog, unlike the
                // search ROI path. The region falls back to origin (321, 240), size 15 by 15.
                SMMain.SendStatusMsg(SMIPK.VisionName + " : Load Crosshair Fail");
                SMMain.SendDebugMsg("Exception : " + ex.ToString());
                m_VPIPK.CrosshairROI.SetPlacement(321, 240, 15, 15);
            }

            // Update UI flag
            SMIPK.IsUpdateUI = true;
        }

        #endregion

        #region Save Setting
        /// <summary>
        /// Copies the edited search ROI into the SMIPK settings only in setup mode with the search
        /// ROI option selected. Separately, when the crosshair is shown, it stores the crosshair
        /// position and camera resolution in the registry. The registry writes sit outside the try,
        /// so an exception there reaches the caller.
        /// </summary>
        private void SaveROI()
        {
            // Save Search ROI
            // Save Crosshair model
            try
            {
                if (SMIPK.IsSetupMode == true)
                {
                    if (rdbSearchROI.Checked)
                    {
                        // The geometry is joined into a comma string and split back into four
                        // integers. For example, origin (100, 80) and size 200 by 150 give
                        // "100,80,200,150", then OriX 100, OriY 80, Width 200, Height 150.
                        // StrSearchROI and StringArray are fields, so they keep these last values
                        // after the method returns.
                        StrSearchROI = m_VPIPK.SearchROI.OrgX.ToString() + "," + m_VPIPK.SearchROI.OrgY.ToString()
                                    + "," + m_VPIPK.SearchROI.Width.ToString() + "," + m_VPIPK.SearchROI.Height.ToString();

                        StringArray = StrSearchROI.Split(new char[] { ',' });
                        SMIPK.SearchROIOriX = Convert.ToInt32(StringArray[0]);
                        SMIPK.SearchROIOriY = Convert.ToInt32(StringArray[1]);
                        SMIPK.SearchROIWidth = Convert.ToInt32(StringArray[2]);
                        SMIPK.SearchROIHeight = Convert.ToInt32(StringArray[3]);
                    }
                }
            }
            catch (Exception ex)
            {
                SMMain.SendDebugMsg("Exception : " + ex.ToString());
                ExceptionLog.Append(SMIPK.VisionCodeName + "Form", ex.ToString());
            }

            if (SMMain.IsShowCrosshair == true)
            {
                // Values go under the "IPK" section, with X and Y passed through Convert.ToInt32
                // and the current camera resolution saved next to them.
                RegistryFile.WriteRegistryInt("IPK", "CrosshairX", Convert.ToInt32(m_VPIPK.CrosshairPoint.X));
                RegistryFile.WriteRegistryInt("IPK", "CrosshairY", Convert.ToInt32(m_VPIPK.CrosshairPoint.Y));
                RegistryFile.WriteRegistryInt("IPK", "ResolutionX", Convert.ToInt32(SMIPK.CameraResolutionWidth));
                RegistryFile.WriteRegistryInt("IPK", "ResolutionY", Convert.ToInt32(SMIPK.CameraResolutionHeight));
            }
        }

        #endregion

        #region Toggle Live

        /// <summary>
        /// Flips m_IsLive without touching the camera, since the Live loop reads the flag on its
        /// next pass. Starting sets m_IsEnableGrabBtn to false only if the Grab button is currently
        /// enabled. Stopping always sets it true and raises SMIPK.IsUpdateUI. Both branches then
        /// block the caller for 30 ms. The loop itself calls this to stop live when an SDK grab
        /// fails.
        /// </summary>
        public void ToggleLive()
        {

            if (m_IsLive == false)
            {
                m_IsLive = true;
                if (GrabTSbtn.Enabled) { m_IsEnableGrabBtn = false; }

                Thread.Sleep(30);
            }
            else
            {
                m_IsLive = false;
                m_IsEnableGrabBtn = true;
                Thread.Sleep(30);
                SMIPK.IsUpdateUI = true;
            }

            
        }

        /// <summary>
        /// Same toggle for camera-link live: the branch is chosen by m_IsGrabLinkLive, and m_IsLive
        /// is set to match. Both are needed because m_IsLive gates the whole live pass, while the
        /// normal camera-link trigger also requires m_IsGrabLinkLive. If m_IsLive is already true
        /// and m_IsGrabLinkLive false, a call keeps m_IsLive true and adds grab-link live.
        /// </summary>
        public void ToggleGrablinkLive()
        {
            if (m_IsGrabLinkLive == false)
            {
                m_IsGrabLinkLive = true;
                m_IsLive = true;
                if (GrabTSbtn.Enabled) { m_IsEnableGrabBtn = false; }

                Thread.Sleep(30);
            }
            else
            {
                m_IsGrabLinkLive = false;
                m_IsLive = false;
                m_IsEnableGrabBtn = true;
                Thread.Sleep(30);
                SMIPK.IsUpdateUI = true;
            }

        }
        #endregion

        #region Live Thread
        private void StartLiveThread()
        {
            // Each call creates a new thread and overwrites LiveThread, so StopLiveThread reaches
            // only the latest one. The thread is a foreground thread by default, so it keeps the
            // process alive until Live returns.
            LiveThread = new Thread(new ThreadStart(Live));
            LiveThread.Start();
        }

        /// <summary>
        /// Thread.Abort raises ThreadAbortException inside Live at whatever point it has reached.
        /// Otherwise the loop ends itself when it sees SMMain.ExitThread.
        /// </summary>
        private void StopLiveThread()
        {
            if (LiveThread != null && LiveThread.IsAlive)
                LiveThread.Abort();
        }

        /// <summary>
        /// Polling loop. Each pass checks SMMain.ExitThread and, while m_IsLive is set, runs one
        /// normal acquisition, plus extra snaps outside IPK mode, then sleeps 100 ms. For an SDK
        /// camera in IPK mode a pass costs the grab, 100 ms after the copy and the 100 ms loop
        /// sleep. That is roughly 200 ms, or at most about 5 frames per second.
        /// </summary>
        private void Live()
        {
            while (true)
            {
                if (SMMain.ExitThread == true)
                    return;

                if (m_IsLive)
                {
                    if (SMIPK.IsCameraMode == false)
                    {
                        // On camera link nothing is copied here. The loop sets a grab-kind flag
                        // (m_GrabNormal, m_GrabDualSnapMarking or m_GrabDualSnapCrack) and forces
                        // a trigger on the MultiCam channel. Only the normal trigger also requires
                        // m_IsGrabLinkLive.
                        if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                        {
                            if (m_IsGrabLinkLive)
                            {
                                // This 100 ms wait applies only when the original camera-link
                                // width is not 2560. At 2560 the extra snaps instead wait before
                                // their exposure change further down.
                                if (SMIPK.m_CameralinkOriginalResolutionX != 2560){ Thread.Sleep(100); }
                                m_GrabNormal = true;
                                MC.SetParam(channel, "ForceTrig", "TRIG");

                                if ((SMIPK.m_SnapMode == SnapModeMarking.ModeIPK)|| (SMIPK.IsCameraMode))
                                {
                                    SMIPK.IsUpdateUI = true;
                                }
                                
                            }
                        }

                        else if (m_CurrentCamera != null)
                        {
                            // A successful SDK grab lands in m_bwMainSDK and is copied into
                            // bwMain. A failed grab calls ToggleLive, which turns live off because
                            // m_IsLive is set here, so acquisition stops until live is started
                            // again.
                            if (SDKGrab() == true)
                            {
                                EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain);

                                Thread.Sleep(100);

                                if (SMIPK.m_SnapMode == SnapModeMarking.ModeIPK || (SMIPK.IsCameraMode))
                                {
                                    SMIPK.IsUpdateUI = true;
                                }
                            }
                            else
                            {
                                ToggleLive();
                            }
                        }

                        // Non-IPK modes take a second image into bwMain2nd with their own exposure
                        // and lighting. Afterwards the normal gain, shutter and LED intensities
                        // are put back so the next normal grab uses them.
                        if ((SMIPK.m_SnapMode != SnapModeMarking.ModeIPK) && (SMIPK.IsCameraMode == false))
                        {
                            // ModeMarkingAligment uses the set-2 values; every other non-IPK mode
                            // uses set 3.
                            if (SMIPK.m_SnapMode == SnapModeMarking.ModeMarkingAligment)
                            {
                                //First Snap
                                if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                                {
                                    if (SMIPK.m_CameralinkOriginalResolutionX == 2560) { Thread.Sleep(100); }
                                    // On camera link only the exposure changes for this snap; gain
                                    // and LED intensities are left as they are, unlike the SDK
                                    // branch.
                                    MC.SetParam(channel, "Expose_us", SMIPK.CameraShutter2);
                                }
                                else
                                {
                                    // A motorized LED within 3 steps of the middle of its travel
                                    // selects the vertical grinding unit settings. StepCount 100
                                    // gives a window of 47 to 53 inclusive, and StepCount 101
                                    // gives the same window because of integer division.
                                    if (SMIPK.IsMotorizeLED && SMIPK.StepsMotorizeLED >= (SMIPK.StepCount / 2 - 3) && SMIPK.StepsMotorizeLED <= (SMIPK.StepCount / 2 + 3))
                                    {
                                        SetCameraGainShutter(SMIPK.CameraGainVertGrindingUnit, SMIPK.CameraShutterVertGrindingUnit);
                                        // Each light is set only if SMMain reports it on.
                                        // Convert.ToByte throws OverflowException for intensities
                                        // outside 0 to 255.
                                        if (SMMain.IsIPKSPON) { LEDI_Control.SetIntensity(LightSourceCode.IPKSP, Convert.ToByte(SMIPK.IPKSPIntensityVertGrindingUnit)); }
                                        if (SMMain.IsIPKDLON) { LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensityVertGrindingUnit)); }
                                    }
                                    else
                                    {
                                        SetCameraGainShutter(SMIPK.CameraGain2, SMIPK.CameraShutter2);
                                        if (SMMain.IsIPKSPON) { LEDI_Control.SetIntensity(LightSourceCode.IPKSP, Convert.ToByte(SMIPK.IPKSPIntensity2)); }
                                        if (SMMain.IsIPKDLON) { LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensity2)); }
                                    }

                                    // SDK cameras wait 200 ms here when the original camera-link
                                    // width is not 2560, and 100 ms when it is, before grabbing
                                    // with the new settings.
                                    if (SMIPK.m_CameralinkOriginalResolutionX != 2560) { Thread.Sleep(100); }
                                    
                                    Thread.Sleep(100);
                                }

                                if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                                {
                                    m_GrabDualSnapMarking = true;
                                    MC.SetParam(channel, "ForceTrig", "TRIG");

                                    SMIPK.IsUpdateUI = true;
                                }
                                else if (m_CurrentCamera != null)
                                {
                                    if (SDKGrab() == true)
                                    {
                                        EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain2nd);
                                        Thread.Sleep(100);
                                        SMIPK.IsUpdateUI = true;
                                    }
                                    else
                                    {
                                        // Unlike the normal grab, a failed snap here re-checks
                                        // m_IsLive before toggling, so it can only turn live off.
                                        if (m_IsLive) { ToggleLive(); }
                                    }
                                }
                            }
                            else {
                                //Second Snap
                                if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                                {
                                    if (SMIPK.m_CameralinkOriginalResolutionX == 2560) { Thread.Sleep(100); }
                                    MC.SetParam(channel, "Expose_us", SMIPK.CameraShutter3);
                                }
                                else
                                {
                                    SetCameraGainShutter(SMIPK.CameraGain3, SMIPK.CameraShutter3);
                                }

                                if (SMMain.IsIPKSPON) { LEDI_Control.SetIntensity(LightSourceCode.IPKSP, Convert.ToByte(SMIPK.IPKSPIntensity3)); }
                                if (SMMain.IsIPKDLON) { LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensity3)); }

                                if (SMIPK.m_CameralinkOriginalResolutionX != 2560) { Thread.Sleep(100); }

                                if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                                {
                                    m_GrabDualSnapCrack = true;
                                    MC.SetParam(channel, "ForceTrig", "TRIG");

                                    SMIPK.IsUpdateUI = true;
                                }
                                else if (m_CurrentCamera != null)
                                {
                                    if (SDKGrab() == true)
                                    {
                                        EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain2nd);
                                        Thread.Sleep(100);
                                        SMIPK.IsUpdateUI = true;
                                    }
                                    else
                                    {
                                        if (m_IsLive) { ToggleLive(); }
                                    }
                                }
                            }

                            // Exactly one of this wait and the one after the restore runs, chosen
                            // by whether the original width is 2560. So a camera-link pass in
                            // ModeMarkingAligment sleeps 300 ms in total either way, counting the
                            // loop sleep.
                            if (SMIPK.m_CameralinkOriginalResolutionX == 2560)
                            {
                                //Wait for resolution to change from 5M below to 5M full
                                Thread.Sleep(100);
                            }

                            if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                            {
                                MC.SetParam(channel, "Expose_us", SMIPK.CameraShutter);
                            }
                            else
                            {
                                SetCameraGainShutter(SMIPK.CameraGain, SMIPK.CameraShutter);
                            }

                            if (SMMain.IsIPKSPON) { LEDI_Control.SetIntensity(LightSourceCode.IPKSP, Convert.ToByte(SMIPK.IPKSPIntensity)); }
                            if (SMMain.IsIPKDLON) { LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensity)); }


                            // Normal Snap
                            if (SMIPK.m_CameralinkOriginalResolutionX != 2560)
                            {
                                //Wait for resolution to change from 5M below to 5M full
                                Thread.Sleep(100);
                            }
                            
                        }

                        // Thread stop
                        if (SMMain.ExitThread == true)
                            return;
                    }
                    else
                    {
                        // Camera mode: the normal grab runs as above, but without the
                        // resolution-dependent wait before the camera-link trigger.
                        if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                        {
                            if (m_IsGrabLinkLive)
                            {
                                m_GrabNormal = true;
                                MC.SetParam(channel, "ForceTrig", "TRIG");

                                if ((SMIPK.m_SnapMode == SnapModeMarking.ModeIPK) || (SMIPK.IsCameraMode))
                                {
                                    SMIPK.IsUpdateUI = true;
                                }

                            }
                        }
                        else if (m_CurrentCamera != null)
                        {
                            if (SDKGrab() == true)
                            {
                                EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain);

                                Thread.Sleep(100);

                                if (SMIPK.m_SnapMode == SnapModeMarking.ModeIPK || (SMIPK.IsCameraMode))
                                {
                                    SMIPK.IsUpdateUI = true;
                                }
                            }
                            else
                            {
                                ToggleLive();
                            }
                        }

                        // Same two-snap layout as above, with differences. Gain and shutter always
                        // go through SetCameraGainShutter, and LED intensities are set for both
                        // camera kinds. Camera-link triggers set m_GrabNormal and have no
                        // resolution waits. The base settings are restored at the end.
                        if ((SMIPK.m_SnapMode != SnapModeMarking.ModeIPK) && (SMIPK.IsCameraMode == false))
                        {
                            if (SMIPK.m_SnapMode == SnapModeMarking.ModeMarkingAligment)
                            {
                                //First Snap
                                
                                SetCameraGainShutter(SMIPK.CameraGain2, SMIPK.CameraShutter2);
                                
                                if (SMMain.IsIPKSPON) { LEDI_Control.SetIntensity(LightSourceCode.IPKSP, Convert.ToByte(SMIPK.IPKSPIntensity2)); }
                                if (SMMain.IsIPKDLON) { LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensity2)); }
                                
                                
                                if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                                {
                                    m_GrabNormal = true;
                                    MC.SetParam(channel, "ForceTrig", "TRIG");

                                    SMIPK.IsUpdateUI = true;
                                }
                                else if (m_CurrentCamera != null)
                                {
                                    if (SDKGrab() == true)
                                    {
                                        EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain2nd);
                                        Thread.Sleep(100);
                                        SMIPK.IsUpdateUI = true;
                                    }
                                    else
                                    {
                                        if (m_IsLive) { ToggleLive(); }
                                    }
                                }
                            }
                            else
                            {
                                //Second Snap
                                SetCameraGainShutter(SMIPK.CameraGain3, SMIPK.CameraShutter3);

                                if (SMMain.IsIPKSPON) { LEDI_Control.SetIntensity(LightSourceCode.IPKSP, Convert.ToByte(SMIPK.IPKSPIntensity3)); }
                                if (SMMain.IsIPKDLON) { LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensity3)); }
                                

                                if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                                {
                                    m_GrabNormal = true;
                                    MC.SetParam(channel, "ForceTrig", "TRIG");

                                    SMIPK.IsUpdateUI = true;
                                }
                                else if (m_CurrentCamera != null)
                                {
                                    if (SDKGrab() == true)
                                    {
                                        EasyImage.Copy(m_bwMainSDK, m_VPIPK.bwMain2nd);
                                        Thread.Sleep(100);
                                        SMIPK.IsUpdateUI = true;
                                    }
                                    else
                                    {
                                        if (m_IsLive) { ToggleLive(); }
                                    }
                                }
                            }
                            
                            SetCameraGainShutter(SMIPK.CameraGain, SMIPK.CameraShutter);
                            if (SMMain.IsIPKSPON) { LEDI_Control.SetIntensity(LightSourceCode.IPKSP, Convert.ToByte(SMIPK.IPKSPIntensity)); }
                            if (SMMain.IsIPKDLON) { LEDI_Control.SetIntensity(LightSourceCode.IPKDL, Convert.ToByte(SMIPK.IPKDLIntensity)); }
                        }

                        // Thread stop
                        if (SMMain.ExitThread == true)
                            return;
                        
                    }
                }
                // This pause runs on every pass, live or not, so an idle loop polls the flags
                // about ten times per second.
                Thread.Sleep(100);
            }
        }

        #endregion

    }
}
