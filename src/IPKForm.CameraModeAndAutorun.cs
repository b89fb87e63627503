/*
 * Switches the IPK vision form into camera mode and handles several image-side tools: on-image
 * measurement clicks and drawing, drag-and-drop image loading, the sub-ROI result window, stepping
 * through saved images in a folder, and a live chip-threshold preview. SetCameraMode copies the
 * stored SMIPK camera, light, lens and AOI settings into the controls and pushes gain, shutter and
 * light intensity to the hardware. Mouse clicks write points into OSM_SMemory, and RedrawOSM and
 * the polygon redraw read them back from there. AutorunTSBtn_Click, ThreadLoop and
 * ManualTSBtn_Click share the findHandle/findData directory search, and each one passes every
 * found image through LoadImage and then Production(false).
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Euresys.Open_eVision_1_2;
using SRMControl;
using VisionCommon;
using VisionCommon.Interface;
using VisionCommon.SubROI;

using ChippingCommon;

namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {
        #region Methods
        /// <summary>
        /// Makes camera mode the only active mode, leaves only the camera toolbar button enabled,
        /// fills the camera page from the stored settings, applies them to the camera and lights,
        /// and enables TBTimer as the last step after all controls are populated.
        /// </summary>
        private void SetCameraMode()
        {
            if (SMIPK.IsConnectMotor)
            {
                CheckMotorConnection();
            }

            // Exactly one mode flag is left true, so any code that tests these flags sees camera
            // mode alone.
            SMIPK.IsCameraMode = true;
            SMIPK.IsCalibrationMode = false;
            SMIPK.IsSettingMode = false;
            SMIPK.IsOfflineMode = false;
            SMIPK.IsSetupMode = false;
            CameraTSBtn.Enabled = true;
            CameraTSBtn.Checked = true;
            CalibrationTSBtn.Enabled = false;
            CalibrationTSBtn.Checked = false;
            SettingTSBtn.Enabled = false;
            SettingTSBtn.Checked = false;
            SetupTSBtn.Enabled = false;
            SetupTSBtn.Checked = false;

            InfoTabControl.SelectedTab = CameraPage;
                         
            // Under this one customer code, the dark-light controls are editable only for user
            // group 1. Under any other customer code their Enabled state is left unchanged.
            if (SMMain.CustomerCode == "QORVODZ")
            {
                if (SMMain.UserGroup == 1)
                {
                    txbIPKDL.Enabled = trbIPKDL.Enabled = true;
                }
                else
                {
                    txbIPKDL.Enabled = trbIPKDL.Enabled = false;
                }
            }

            // Gain and channel-adjust controls are filled only for cameras that are not
            // camera-link. TrackBar.Value throws ArgumentOutOfRangeException outside
            // Minimum..Maximum, so the stored values must lie within each trackbar's range.
            if (!SMIPK.IsUseCameraLink && !SMIPK.IsUseCameraLink65)
            {
                CAGaintxb.Text = SMIPK.ChannelAdjustGain.ToString();
                CAGainTrackbar.Value = SMIPK.ChannelAdjustGain;

                CAOffsettxb.Text = SMIPK.ChannelAdjustOffset.ToString();
                CAOffsetTrackbar.Value = SMIPK.ChannelAdjustOffset;

                GainTxtBox.Text = SMIPK.CameraGain.ToString();
                GainTrackBar.Value = m_nSettingGain = SMIPK.CameraGain;
            }

            #region Rubicon

            // Initialize the trigger mode
            SMIPK.nCurTrg = 0;

            // The trigger combo is set to its first entry to match nCurTrg being reset to 0.
            CmbTrigger.SelectedIndex = 0;

            // Initialize the snap mode
            if ((int)SMIPK.m_SnapMode + 1 > CmbSnap.Items.Count)
            {
                CmbSnap.SelectedIndex = 0;
            }
            else
            {
                CmbSnap.SelectedIndex = (int)SMIPK.m_SnapMode;
            }
            #endregion

            #region Rubicon
            // Working copies of all three gain/shutter/intensity sets are taken from the stored
            // settings each time camera mode is entered.
            m_nSettingGain = SMIPK.CameraGain;
            m_nSettingShutter = SMIPK.CameraShutter;
            m_IPKSPIntensity = SMIPK.IPKSPIntensity;
            m_IPKDLIntensity = SMIPK.IPKDLIntensity;

            m_nSettingGain2 = SMIPK.CameraGain2;
            m_nSettingShutter2 = SMIPK.CameraShutter2;
            m_IPKSPIntensity2 = SMIPK.IPKSPIntensity2;
            m_IPKDLIntensity2 = SMIPK.IPKDLIntensity2;

            m_nSettingGain3 = SMIPK.CameraGain3;
            m_nSettingShutter3 = SMIPK.CameraShutter3;
            m_IPKSPIntensity3 = SMIPK.IPKSPIntensity3;
            m_IPKDLIntensity3 = SMIPK.IPKDLIntensity3;

            // Motor grinding unit
            if (SMIPK.IsMotorizeLED)
            {
                // The grinding-unit values are copied only when the LED is motorized; otherwise
                // these fields keep whatever they held before.
                m_nSettingGainVertGrindingUnit = SMIPK.CameraGainVertGrindingUnit;
                m_nSettingShutterVertGrindingUnit = SMIPK.CameraShutterVertGrindingUnit;
                m_IPKDLIntensityVertGrindingUnit = SMIPK.IPKDLIntensityVertGrindingUnit;
                m_IPKSPIntensityVertGrindingUnit = SMIPK.IPKSPIntensityVertGrindingUnit;
            }

            

            // Gain below 1 is raised to 1 in the stored settings before it reaches
            // SetCameraGainShutter. Example: a stored 0 is sent to the camera as 1.
            if (SMIPK.CameraGain < 1)
            {
                SMIPK.CameraGain = 1;
            }
            ShutterTxtBox.Text = SMIPK.CameraShutter.ToString();
            ShutterTrackBar.Value = SMIPK.CameraShutter;

            txbIPKDL.Text = SMIPK.IPKDLIntensity.ToString();
            trbIPKDL.Value = SMIPK.IPKDLIntensity;

            txbIPKSP.Text = SMIPK.IPKSPIntensity.ToString();
            trbIPKSP.Value = SMIPK.IPKSPIntensity;

            if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
            {
                // On the camera-link path only the exposure, in microseconds, is written to the
                // MultiCam channel; gain is not applied here.
                EuresysMultiCam.MultiCam.MC.SetParam(channel, "Expose_us", SMIPK.CameraShutter);
            }
            else
            {
                SetCameraGainShutter(SMIPK.CameraGain, SMIPK.CameraShutter);
            }
                        
            // Intensities are sent only for lights that are switched on. Convert.ToByte throws
            // OverflowException outside 0..255, so stored intensities must stay in that range.
            if (SMMain.IsIPKSPON)
            {
                LEDI_Control.SetIntensity(LightSourceCode.m_IPKSpecular, Convert.ToByte(SMIPK.IPKSPIntensity));
            }
            if (SMMain.IsIPKDLON)
            {
                LEDI_Control.SetIntensity(LightSourceCode.m_IPKDarkLight, Convert.ToByte(SMIPK.IPKDLIntensity));
            }
            #endregion

            IsRetestProcess = false;
            // LensGB is hidden again further down in this method whatever the motor setting, so
            // only SwitchMotorBtn keeps this visibility.
            LensGB.Visible = SwitchMotorBtn.Visible = SMIPK.IsConnectMotor;

            #region Rubicon

            // Clamps the zoom position into the trackbar range. Example: Minimum 0, Maximum 100
            // and ZoomLocation 120 give 100, and the label then shows 100 rather than
            // ZoomLocation. Focus is clamped the same way below.
            if (ZoomLocation < trbZoom.Minimum)
            {
                trbZoom.Value = trbZoom.Minimum;
            }
            else if (ZoomLocation > trbZoom.Maximum)
            {
                trbZoom.Value = trbZoom.Maximum;
            }
            else
            {
                trbZoom.Value = ZoomLocation;
            }

            if (FocusLocation < trbFocus.Minimum)
            {
                trbFocus.Value = trbFocus.Minimum;
            }
            else if (FocusLocation > trbFocus.Maximum)
            {
                trbFocus.Value = trbFocus.Maximum;
            }
            else
            {
                trbFocus.Value = FocusLocation;
            }

            ZoomLocationLbl.Text = trbZoom.Value.ToString();
            FocusLocationLbl.Text = trbFocus.Value.ToString();

            SetAOIPanel.Visible = false;
            SetAOIBtn.Text = "Set AOI";

            #region KGD_AOI
            SetFOVGB.Visible = false;
            SetAOIGB.Visible = false;

            // Either the FOV combo group or the AOI radio-button group is shown, never both.
            if (SMIPK.IsSetCamFOV) // image size control for a better view of bigger chips
            {
                SetFOVGB.Visible = true;
                cmbFOV.Items.Clear();
                // The number of FOV entries depends on the default resolution: at least 2000 in
                // both dimensions gives four, at least 1000 gives three, at least 480 gives one,
                // and anything smaller gives none. Example: 1600 x 1200 lists entries 1 to 3.
                // m_FOVMode must be a valid index into the resulting list, or the SelectedIndex
                // assignment throws.
                if (SMIPK.DefaultCameraResolutionWidth >= 2000 && SMIPK.DefaultCameraResolutionHeight >= 2000)
                {
                    cmbFOV.Items.Add(("AOI 1: " + SMIPK.AOIWidth100.ToString() + " X " + SMIPK.AOIHeight100.ToString() + " (100.0%)"));
                    cmbFOV.Items.Add(("AOI 2: " + SMIPK.AOIWidth75.ToString() + " X " + SMIPK.AOIHeight75.ToString() + " (75.0%)"));
                    cmbFOV.Items.Add(("AOI 3: " + SMIPK.AOIWidth50.ToString() + " X " + SMIPK.AOIHeight50.ToString() + " (50.0%)"));
                    cmbFOV.Items.Add(("AOI 4: " + SMIPK.AOIWidth25.ToString() + " X " + SMIPK.AOIHeight25.ToString() + " (25.0%)"));
                }
                else if (SMIPK.DefaultCameraResolutionWidth >= 1000 && SMIPK.DefaultCameraResolutionHeight >= 1000)
                {
                    cmbFOV.Items.Add(("AOI 1: " + SMIPK.AOIWidth100.ToString() + " X " + SMIPK.AOIHeight100.ToString() + " (100.0%)"));
                    cmbFOV.Items.Add(("AOI 2: " + SMIPK.AOIWidth75.ToString() + " X " + SMIPK.AOIHeight75.ToString() + " (75.0%)"));
                    cmbFOV.Items.Add(("AOI 3: " + SMIPK.AOIWidth50.ToString() + " X " + SMIPK.AOIHeight50.ToString() + " (50.0%)"));

                }
                else if (SMIPK.DefaultCameraResolutionWidth >= 480 && SMIPK.DefaultCameraResolutionHeight >= 480)
                {
                    cmbFOV.Items.Add(("AOI 1: " + SMIPK.AOIWidth100.ToString() + " X " + SMIPK.AOIHeight100.ToString() + " (100.0%)"));
                }
                cmbFOV.SelectedIndex = (int)SMIPK.m_FOVMode;
            }
            else
            {
                SetAOIGB.Visible = true;

                #region KLARF_AOI
                #region RUBICON

                // nEnableAOI picks the allowed AOI heights: 0 enables 480 and 580, 1 adds 1000, 2
                // enables all five, and 3 enables only 480. Any other value leaves the Enabled
                // states as they were.
                switch (SMIPK.nEnableAOI)
                {
                    case 0:
                        AOI480RdBtn.Enabled = true;
                        AOI580RdBtn.Enabled = true;
                        AOI1000RdBtn.Enabled = false;
                        AOI1416RdBtn.Enabled = false;
                        AOI2000RdBtn.Enabled = false;
                        break;
                    case 1:
                        AOI480RdBtn.Enabled = true;
                        AOI580RdBtn.Enabled = true;
                        AOI1000RdBtn.Enabled = true;
                        AOI1416RdBtn.Enabled = false;
                        AOI2000RdBtn.Enabled = false;
                        break;

                    case 2:
                        // JEDEC options.
                        AOI480RdBtn.Enabled = true;
                        AOI580RdBtn.Enabled = true;
                        AOI1000RdBtn.Enabled = true;
                        AOI1416RdBtn.Enabled = true;
                        AOI2000RdBtn.Enabled = true;
                        break;
                    case 3:
                        AOI480RdBtn.Enabled = true;
                        AOI580RdBtn.Enabled = false;
                        AOI1000RdBtn.Enabled = false;
                        AOI1416RdBtn.Enabled = false;
                        AOI2000RdBtn.Enabled = false;
                        break;
                }
                #endregion //# RUBICON

                #region QMV
                if (!SMIPK.IsUseCameraLink && !SMIPK.IsUseCameraLink65)
                {
                    // Checks the radio button for the current camera height; a height of 2052 maps
                    // to the AOI2000 button. Any other height only posts a status message and
                    // leaves the check states unchanged.
                    if (SMIPK.CameraResolutionHeight == 480)
                    {
                        AOI480RdBtn.Checked = true;
                    }
                    else if (SMIPK.CameraResolutionHeight == 580)
                    {
                        AOI580RdBtn.Checked = true;
                    }
                    #region RUBICON
                    // JEDEC options.
                    else if (SMIPK.CameraResolutionHeight == 1000)
                    {
                        AOI1000RdBtn.Checked = true;
                    }
                    else if (SMIPK.CameraResolutionHeight == 1416)
                    {
                        AOI1416RdBtn.Checked = true;
                    }
                    else if (SMIPK.CameraResolutionHeight == 2052)
                    {
                        AOI2000RdBtn.Checked = true;
                    }
                    else
                    {
                        SMMain.SendStatusMsg(SMIPK.VisionFullName + " : Camera resolution not within the range");
                    }
                    #endregion //# RUBICON 
                }
                #endregion //# QMV

                #endregion //# KLARF_AOI
            }
            #endregion //# KGD_AOI
            #endregion //# Rubicon

            MainCameraPanel.BringToFront();

            // The panel layout is fixed for camera mode: the channel and lens groups are hidden
            // and the CNLS group is shown on top. The switch buttons are set to match, so the
            // CNLS/LSCS switch is disabled while the others stay available.
            gbChannel.Visible = false;
            LensGB.Visible = false;
            CNLSGB.Visible = true;
            CNLSGB.BringToFront();

            SwitchLSCSBtn.Enabled = false;
            SwitchMotorBtn.Enabled = true;
            SwitchCBBtn.Enabled = true;

            TBTimer.Enabled = true;
        }

        /// <summary>
        /// Copies the crosshair, the calibrated pixel size in micrometres, the camera height and
        /// the calibration image into OSM_SMemory, so the measurement tool works in the same image
        /// coordinates. CameraResolution receives only the height.
        /// </summary>
        public void PassOSM()
        {
            OSM_SMemory.CrosshairPoint = m_VPIPK.CrosshairPoint;
            OSM_SMemory.PixelSize = new SizeF(m_VPIPK.Calibration.PixelWidth_um, m_VPIPK.Calibration.PixelHeight_um);
            OSM_SMemory.CameraResolution = m_VPIPK.m_CameraResolutionHeight;
            OSM_SMemory.bwMainPolygon = m_VPIPK.bwCalibration;
        }

        private void RedrawPicBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Display coordinates are divided by the zoom scale to get image coordinates. Example:
            // a click at x = 300 with scale 1.5 gives 200. Convert.ToInt32 rounds to the nearest
            // integer, with halves going to even.
            m_ClickPoint = new Point(Convert.ToInt32(e.X / SMIPK.DisplayZoomScaleX), Convert.ToInt32(e.Y / SMIPK.DisplayZoomScaleY));

            // In two-point mode each click fills the next slot. After the second point the counter
            // returns to 0 and the finish flag is raised, so TwoPoints needs at least two
            // elements.
            if (OSM_SMemory.IsGettingPoints)
            {
                OSM_SMemory.TwoPoints[OSM_SMemory.PointsGetted++] = new PointF((float)m_ClickPoint.X, (float)m_ClickPoint.Y);

                if (OSM_SMemory.PointsGetted >= 2)
                {
                    OSM_SMemory.PointsGetted = 0;
                    OSM_SMemory.IsFinishGetPoints = true;
                }
            }
            else if (OSM_SMemory.IsGettingPoints_polygon)
            {
                PointF pf = new PointF((float)m_ClickPoint.X, (float)m_ClickPoint.Y);

                // In polygon mode a left click adds a vertex and a right click closes the shape.
                // With three or more vertices the polygon is stored and measured; with fewer, the
                // vertices are discarded and polygon measurement is switched off.
                if (e.Button == MouseButtons.Left)
                {
                    OSM_SMemory.pfconstruct.Add(pf);                    
                }

                if (e.Button == MouseButtons.Right)
                {                    
                    OSM_SMemory.IsFinishGetPoints_polygon = true;
                    if (OSM_SMemory.pfconstruct.Count >= 3)
                    {
                        OSM_SMemory.pfpolygon.Add(OSM_SMemory.pfconstruct.ToArray());
                        m_measureform.MeasurePolygon();
                    }
                    else
                    {
                        OSM_SMemory.pfconstruct.Clear();
                        OSM_SMemory.IsMeasure_polygon = false;
                        SMIPK.IsUpdateUI = true;
                    }
                }
               
            }

            // This method never clears IsGettingPoints_polygon, so a right click while polygon
            // capture is active does not reset the zoom. Any other right click resets the zoom
            // and, if polygon measurement is on, redraws the polygons.
            if (e.Button == MouseButtons.Right && !OSM_SMemory.IsGettingPoints_polygon)
            {
                ResetZoom();
                if (OSM_SMemory.IsMeasure_polygon)
                {
                    RedrawOSM_Polygon();
                }
            }

            // A refresh is requested after every click, whichever mode handled it.
            SMIPK.IsUpdateUI = true;
        }

        /// <summary>
        /// Draws the line between the two measured points, then a 50-pixel horizontal reference
        /// line from the first point. An arc of 21 pixels across, sweeping from 0° to the line's
        /// angle, marks the angle, and each point set is marked with a 6-pixel X. PointF.IsEmpty is
        /// true only at (0, 0), so a point exactly at the origin is treated as not set.
        /// </summary>
        private void RedrawOSM()
        {
            if (!OSM_SMemory.TwoPoints[0].IsEmpty && !OSM_SMemory.TwoPoints[1].IsEmpty)
            {
                m_gRedraw.DrawLine(m_PenOSM, (OSM_SMemory.TwoPoints[0]), (OSM_SMemory.TwoPoints[1]));

                m_gRedraw.DrawLine(m_PenOSM, OSM_SMemory.TwoPoints[0].X, OSM_SMemory.TwoPoints[0].Y, OSM_SMemory.TwoPoints[0].X + 50, OSM_SMemory.TwoPoints[0].Y);
                // Atan2(dy, dx) gives the line angle in radians, which Angle_deg turns into the
                // sweep angle. Because image y grows downward, a second point at (+10, +10) from
                // the first gives 45°, and the arc sweeps clockwise on screen.
                m_gRedraw.DrawArc(m_PenOSM, (float)(OSM_SMemory.TwoPoints[0].X - 10), (float)(OSM_SMemory.TwoPoints[0].Y - 10), 21, 21, 0, (float)VisionCommon.MathHelper.Angle_deg(Math.Atan2(OSM_SMemory.TwoPoints[1].Y - OSM_SMemory.TwoPoints[0].Y, OSM_SMemory.TwoPoints[1].X - OSM_SMemory.TwoPoints[0].X)));
            }

            for (int i = 0; i < OSM_SMemory.TwoPoints.Length; ++i)
            {
                if (!OSM_SMemory.TwoPoints[i].IsEmpty)
                {
                    m_gRedraw.DrawLine(m_PenOSM, OSM_SMemory.TwoPoints[i].X - 3, OSM_SMemory.TwoPoints[i].Y - 3, OSM_SMemory.TwoPoints[i].X + 3, OSM_SMemory.TwoPoints[i].Y + 3);
                    m_gRedraw.DrawLine(m_PenOSM, OSM_SMemory.TwoPoints[i].X + 3, OSM_SMemory.TwoPoints[i].Y - 3, OSM_SMemory.TwoPoints[i].X - 3, OSM_SMemory.TwoPoints[i].Y + 3);
                }
            }
        }

        private void btnCenter_Click(object sender, EventArgs e)
        {
            // When edge detection failed the crosshair is left where it is; otherwise it moves to
            // the die centre.
            if (!m_VPIPK.CurrentDieInfo.IsEdgeFail)
            {
                PointF pfCrosshairPoint;
                PointF pfPointTest;

                pfPointTest = m_VPIPK.CurrentDieInfo.Center;
                pfCrosshairPoint = new PointF(pfPointTest.X, m_VPIPK.CurrentDieInfo.Center.Y);
                m_VPIPK.CrosshairPoint = pfCrosshairPoint;
                SMIPK.IsUpdateUI = true;
            }
        }

        private void Vision4BForm_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is loaded. IsShowUnit decides whether it goes to the
            // primary or the second image.
            string[] filenames = ((string[])e.Data.GetData(DataFormats.FileDrop, false));

            if (filenames != null)
            {
                if (IsShowUnit)
                {
                    LoadImage(filenames[0]);
                }
                else
                {
                    LoadImage2nd(filenames[0]);
                }
            }
        }

        private void Vision4BForm_DragEnter(object sender, DragEventArgs e)
        {
            // The drop is accepted only if the first file name ends in ".bmp" or ".jpg", and this
            // test is case-sensitive. Otherwise the effect stays None, so DragDrop is not raised.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                if (((string[])e.Data.GetData(DataFormats.FileDrop, false))[0].EndsWith(".bmp") ||
                    ((string[])e.Data.GetData(DataFormats.FileDrop, false))[0].EndsWith(".jpg"))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The previous result window is disposed before a new one is built, so at most one is
            // created here at a time.
            if (m_SubROIResult != null)
                m_SubROIResult.Dispose();

            if (m_VPIPK.CurrentDieInfo.SubROIResult != null && !SMMain.IsProductionMode)
            {
                if (IsRetestProcess)
                {
                    // Retest runs use their own vision code for the result window.
                    m_SubROIResult = new SubROIResult(m_VPIPK.CurrentDieInfo.SubROIResult, VisionCode.Re_SubROIIPK);
                }
                else
                {
                    m_SubROIResult = new SubROIResult(m_VPIPK.CurrentDieInfo.SubROIResult, VisionCode.SubROIIPK);
                }

                // TopLevel must be false before a Form can be added as a child control of the tab
                // page. Controls[0] is the first control in the tab page.
                m_SubROIResult.TopLevel = false;
                tpInfoSubROIs.Controls.Add(m_SubROIResult);
                tpInfoSubROIs.Controls[0].Show();
            }
        }
        private void Process2ndTSbtn_Click(object sender, EventArgs e)
        {
            // Runs Production with true, unlike the autorun and manual paths, which pass false.
            Production(true);
        }

        private void AutorunTSBtn_Click(object sender, EventArgs e)
        {
            // An empty directory path does nothing. The path is joined directly with the file
            // pattern, so it must end with a separator: "images\" gives "images\*.bmp".
            if (SMIPK.DirectoryPath == string.Empty)
            {
                return;
            }

            string fullName = string.Empty;

            findData = new FindData();
            m_VPIPK.ClearProcessedPoints();
            // Both branches start a fresh search. A handle left over from an earlier run is closed
            // and replaced, so autorun always restarts from the first file.
            if (findHandle == (IntPtr)0)
            {
                fullName = string.Concat(SMIPK.DirectoryPath, @"*.bmp");
                findHandle = DPEUtility.FindFirstFile(fullName, findData);
            }
            else
            {
                DPEUtility.FindClose(findHandle);
                findHandle = (IntPtr)0;
                fullName = string.Concat(SMIPK.DirectoryPath, @"*.bmp");
                findHandle = DPEUtility.FindFirstFile(fullName, findData);
            }

            // FindFirstFile returns -1 (INVALID_HANDLE_VALUE) when nothing matches. JPG files are
            // searched only when no BMP exists, so a folder holding both kinds runs only its BMPs.
            if (findHandle.ToInt32() == -1)
            {
                fullName = string.Concat(SMIPK.DirectoryPath, @"*.jpg");
                findHandle = DPEUtility.FindFirstFile(fullName, findData);
            }

            if (findHandle.ToInt32() == -1)
            {
                // With neither kind found, the handle is reset to 0 so the next click starts a
                // fresh search.
                findHandle = (IntPtr)0;
                return;
            }

            // The first image is processed on the UI thread; the worker thread then continues from
            // it with FindNextFile.
            LoadImage(string.Concat(SMIPK.DirectoryPath, findData.fileName));
            Production(false);
            Thread.Sleep(100);

            // Autorun and manual stepping are disabled while the worker runs, because both would
            // move the same shared search handle.
            AutorunTSBtn.Enabled = false;
            ManualTSBtn.Enabled = false;
            StopTSBtn.Enabled = true;

            // The worker shares findHandle and findData with the UI handlers, and it calls
            // LoadImage and Production from the worker thread.
            StartScan = new Thread(new ThreadStart(ThreadLoop));
            StartScan.Priority = ThreadPriority.Normal;
            StartScan.Start();
        }

        /// <summary>
        /// Thread loop for auto production run.
        /// </summary>
        void ThreadLoop()
        {
            bool result = true;

            while (result)
            {
                // The loop ends on the first FindNextFile failure, which also covers the end of
                // the folder. The handle is then closed and zeroed so the next autorun or manual step starts
                // a new search.
                result = DPEUtility.FindNextFile(findHandle, findData);
                if (result)
                {
                    LoadImage(string.Concat(SMIPK.DirectoryPath, findData.fileName));
                    Production(false);
                    Thread.Sleep(100);
                }
            }

            DPEUtility.FindClose(findHandle);
            findHandle = (IntPtr)0;
            // IsStopAutorun is raised only after the handle has been closed and zeroed.
            SMIPK.IsStopAutorun = true;

            // StartScan is the thread running this loop, so Abort raises ThreadAbortException in
            // this thread at the end of the run.
            if (StartScan != null && StartScan.IsAlive)
            {
                StartScan.Abort();
            }
        }

        /// <summary>
        /// Processes one image per click. Example with a.bmp and b.bmp: click 1 runs a, click 2
        /// runs b, click 3 finds nothing and closes the search, and click 4 runs a again.
        /// </summary>
        private void ManualTSBtn_Click(object sender, EventArgs e)
        {
            if (SMIPK.DirectoryPath == string.Empty)
            {
                return;
            }

            string fullName = string.Empty;

            findData = new FindData();
            m_VPIPK.ClearProcessedPoints();
            // IsResetHandler forces a fresh search even while a handle is open; FindClose is
            // called first, even when the handle is 0.
            if (findHandle == (IntPtr)0 || SMIPK.IsResetHandler)
            {
                DPEUtility.FindClose(findHandle);
                fullName = string.Concat(SMIPK.DirectoryPath, @"*.bmp");
                findHandle = DPEUtility.FindFirstFile(fullName, findData);
                if (findHandle.ToInt32() == -1)
                {
                    fullName = string.Concat(SMIPK.DirectoryPath, @"*.jpg");
                    findHandle = DPEUtility.FindFirstFile(fullName, findData);
                }
                if (findHandle.ToInt32() == -1)
                {
                    findHandle = (IntPtr)0;
                    return;
                }
                LoadImage(string.Concat(SMIPK.DirectoryPath, findData.fileName));
                Production(false);
                SMIPK.IsResetHandler = false;
            }
            else
            {
                bool result = DPEUtility.FindNextFile(findHandle, findData);

                if (result)
                {
                    LoadImage(string.Concat(SMIPK.DirectoryPath, findData.fileName));
                    Production(false);
                }
                else
                {
                    // At the end of the folder the handle is closed and cleared, so the next click wraps back
                    // to the first image.
                    DPEUtility.FindClose(findHandle);
                    findHandle = (IntPtr)0;
                }
            }
        }

        /// <summary>
        /// Thresholds a source image into bwCalibration as a live preview, then copies the value
        /// into the black or white text box and redraws. The rotated images are used once
        /// presetting inspection is done, and the raw main images before that.
        /// </summary>
        private void ChipThresholdTB_Scroll(object sender, EventArgs e)
        {
            if (SMMain.IsUseInspectionSetting) //# Rubicon
            {
                // In slicing-line snap mode the chip colour is ignored and the first-snap images
                // are always used.
                if (SMIPK.m_SnapMode != SnapModeMarking.SlicingLine)
                {
                    if (ChipColorComboBox.SelectedIndex == 0) //# Rubicon
                    {
                        // FirstSnap_BlackChip chooses between the first-snap and the second-snap
                        // images for black chips. FirstSnap_WhiteChip does the same for white
                        // chips below.
                        if (SMIPK.FirstSnap_BlackChip)
                        {
                            if (IsPresettingInspectionDone)
                            {
                                EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ChipThresholdTB.Value); //BLackCHip-BlackLight-1stSnap
                            }
                            else
                            {
                                EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                            }
                        }
                        else if (IsPresettingInspectionDone)
                        {
                            EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                        }
                        else
                        {
                            EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                        }
                    }
                    else if (ChipColorComboBox.SelectedIndex == 1) //# Rubicon
                    {
                        if (SMIPK.FirstSnap_WhiteChip)
                        {
                            if (IsPresettingInspectionDone)
                            {
                                EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                            }
                            else
                            {
                                EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                            }
                        }
                        else if (IsPresettingInspectionDone)
                        {
                            EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, ChipThresholdTB.Value); //WhiteChip-WhiteLight-2ndSnap
                        }
                        else
                        {
                            EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                        }
                    }
                }
                else
                {
                    if (IsPresettingInspectionDone)
                    {
                        EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                    }
                    else
                    {
                        EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                    }
                }
            }
            else
            {
                if (IsPresettingInspectionDone)
                {
                    EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                }
                else
                {
                    EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                }
            }

            // A combo index other than 0 or 1 updates neither text box; the redraw still runs.
            // When inspection settings are on outside slicing-line mode, no threshold is applied
            // for such an index either.
            if (ChipColorComboBox.SelectedIndex == 0)
            {
                ChipThresholdTxtBox.Text = ChipThresholdTB.Value.ToString();
            }
            else if (ChipColorComboBox.SelectedIndex == 1)
            {
                WhiteChipThresholdTxtBox.Text = ChipThresholdTB.Value.ToString();
            }

            m_VPIPK.RedrawChipThreshold(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY, IsPresettingInspectionDone);
        }
        #endregion Method
    }
}
