/*
 * Event handlers for the IPK vision form's setting pages: a dot-grid calibration check, ROI size
 * entry, switching between setting panels, press-and-hold stepping of camera, lens and channel
 * trackbars, the inspection menu with its template loop, and chip-threshold and extra-mark
 * options. The hold-to-step controls share one scheme: MouseDown sets an Is* flag and applies one
 * step, TBTimer_Tick repeats the step while the flag stays true, and MouseUp clears it. Every step
 * uses the shared step size nReferenceValue and the shared scratch field temp. Zoom and focus
 * steps move only the trackbar; the lens motor is written once, on MouseUp.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Euresys.Open_eVision_1_2;

//Common
using VisionCommon;

//SELNEZO

//Machine

namespace IPK
{
    public partial class IPKForm : Form, VisionCommon.Interface.IVisionModule
    {
        #region Misc Event Handler
        /// <summary>
        /// Runs a calibration verification on the dot grid and shows the measured pitch. Earlier
        /// results are cleared first. Array.Clear resets the elements of m_BuildedPoints and
        /// GriddedPoints to default but keeps both arrays, so nothing stale is left if this run
        /// builds no grid.
        /// </summary>
        private void btnCalVerifaction_Click(object sender, EventArgs e)
        {
            if (m_BuildedPoints != null)
            {
                Array.Clear(m_BuildedPoints, 0, m_BuildedPoints.Length);
            }
            if (m_VPIPK.GriddedPoints != null)
            {
                Array.Clear(m_VPIPK.GriddedPoints, 0, m_VPIPK.GriddedPoints.Length);
            }
            double dPixelWidth = m_VPIPK.Calibration.PixelWidth_um;
            double dPixelHeight = m_VPIPK.Calibration.PixelHeight_um;
            // X and Y pitch both come from the one dot-pitch combo selection, so the grid is
            // treated as square. Double.Parse throws if the selected text is not a number. Pitch
            // is stored before the area boxes are checked below, so it stays applied even if that
            // check rejects.
            m_VPIPK.Calibration.SetGridPitchX(Double.Parse(cbbDotPitch.SelectedItem.ToString()));
            m_VPIPK.Calibration.SetGridPitchY(Double.Parse(cbbDotPitch.SelectedItem.ToString()));
            int nMinArea, nMaxArea;
            // Both area bounds must parse as integers. Otherwise the user is told and nothing else
            // runs: no search, no redraw, no dialog.
            if (!Int32.TryParse(MinimumTxtBox.Text, out nMinArea) || !Int32.TryParse(MaximumTxtBox.Text, out nMaxArea))
            {
                MessageBox.Show("Please key in a valid number.");
                return;
            }
            m_VPIPK.Calibration.SetMinArea(nMinArea);
            m_VPIPK.Calibration.SetMaxArea(nMaxArea);
            // Search area, image and dot ROI are all handed to Calibration before CalVerification,
            // which returns the detected dot centres.
            m_VPIPK.Calibration.SearchROI = m_VPIPK.CalibrationSearchROI;
            m_VPIPK.Calibration.SetImage(m_VPIPK.bwCalibration);
            m_VPIPK.Calibration.DotROI = m_VPIPK.TrainROI;
            PointF[] Points = m_VPIPK.Calibration.CalVerification();
            // BuildCoordinates orders the detected points into a grid. It writes the measured
            // pitch, angles and origin back through the ref fields. A null result means no grid
            // was built, so nothing is drawn and no dialog is shown.
            m_BuildedPoints = CoordinateBuilder.BuildCoordinates(Points, Points.Length, ref PitchX, ref PitchY, ref HorAngle, ref VerAngle, ref OriPoint);
            if (m_BuildedPoints != null)
            {
                // The plain redraw comes first. GriddedPoints is then set before RedrawPitch is
                // called with true, and m_IsShowCalPitchGrid records that the pitch grid is now on
                // screen.
                m_VPIPK.Redraw(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
                m_VPIPK.GriddedPoints = m_BuildedPoints;
                m_VPIPK.RedrawPitch(m_gRedraw, true, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
                m_IsShowCalPitchGrid = true;
                if (Points != null)
                {
                    Array.Clear(Points, 0, Points.Length);
                }

                // The result dialog gets the built grid plus the pixel size in micrometres as a
                // SizeF, read again from Calibration after this run. ShowDialog blocks this form
                // until the dialog is closed.
                VisionCommon.PitchVerification.PitchResultForm PitchVerificationFrm = new VisionCommon.PitchVerification.PitchResultForm(m_BuildedPoints, new SizeF((float)m_VPIPK.Calibration.PixelWidth_um, (float)m_VPIPK.Calibration.PixelHeight_um), VisionCode.IPK);
                PitchVerificationFrm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Changes only the dot ROI width. Origin and height are kept as they are. Text that is not
        /// an integer is ignored, so the ROI keeps its last size. SMIPK.IsUpdateUI is raised after
        /// each change.
        /// </summary>
        private void DotROIWidthTxtBox_TextChanged(object sender, EventArgs e)
        {
            int nValue = 0;
            if (int.TryParse(DotROIWidthTxtBox.Text, out nValue))
            {
                m_VPIPK.TrainROI.SetPlacement(m_VPIPK.TrainROI.OrgX, m_VPIPK.TrainROI.OrgY, nValue, m_VPIPK.TrainROI.Height);
                SMIPK.IsUpdateUI = true;
            }
        }

        /// <summary>
        /// Same as the width handler, but replaces only the dot ROI height.
        /// </summary>
        private void DotROILengthTxtBox_TextChanged(object sender, EventArgs e)
        {
            int nValue = 0;
            if (int.TryParse(DotROILengthTxtBox.Text, out nValue))
            {
                m_VPIPK.TrainROI.SetPlacement(m_VPIPK.TrainROI.OrgX, m_VPIPK.TrainROI.OrgY, m_VPIPK.TrainROI.Width, nValue);
                SMIPK.IsUpdateUI = true;
            }
        }

        /// <summary>
        /// Changes only the calibration search ROI width, keeping its origin and height.
        /// Non-integer text is ignored.
        /// </summary>
        private void SROIWidthTxtBox_TextChanged(object sender, EventArgs e)
        {
            int nValue = 0;
            if (int.TryParse(SROIWidthTxtBox.Text, out nValue))
            {
                m_VPIPK.CalibrationSearchROI.SetPlacement(m_VPIPK.CalibrationSearchROI.OrgX, m_VPIPK.CalibrationSearchROI.OrgY, nValue, m_VPIPK.CalibrationSearchROI.Height);
                SMIPK.IsUpdateUI = true;
            }
        }

        /// <summary>
        /// Changes only the calibration search ROI height, keeping its origin and width.
        /// Non-integer text is ignored.
        /// </summary>
        private void SROILengthTxtBox_TextChanged(object sender, EventArgs e)
        {
            int nValue = 0;
            if (int.TryParse(SROILengthTxtBox.Text, out nValue))
            {
                m_VPIPK.CalibrationSearchROI.SetPlacement(m_VPIPK.CalibrationSearchROI.OrgX, m_VPIPK.CalibrationSearchROI.OrgY, m_VPIPK.CalibrationSearchROI.Width, nValue);
                SMIPK.IsUpdateUI = true;
            }
        }

        #endregion

        #region Access Point Functions

        //Switch Panel
        private void SwitchLSCSBtn_Click(object sender, EventArgs e)
        {
            // The three panel-switch handlers keep one of CNLSGB, gbChannel and LensGB visible and
            // hide the other two and SetAOIPanel. The button for the panel now showing is disabled
            // and the other two are enabled.
            SetAOIPanel.Visible = false;
            gbChannel.Visible = false;
            LensGB.Visible = false;
            CNLSGB.Visible = true;
            CNLSGB.BringToFront();
            SwitchLSCSBtn.Enabled = false;
            SwitchMotorBtn.Enabled = true;
            SwitchCBBtn.Enabled = true;
        }

        private void SwitchCBBtn_Click(object sender, EventArgs e)
        {
            SetAOIPanel.Visible = false;
            CNLSGB.Visible = false;
            LensGB.Visible = false;
            gbChannel.Visible = true;
            gbChannel.BringToFront();
            SwitchLSCSBtn.Enabled = true;
            SwitchMotorBtn.Enabled = true;
            SwitchCBBtn.Enabled = false;
        }

        private void SwitchMotorBtn_Click(object sender, EventArgs e)
        {
            SetAOIPanel.Visible = false;
            CNLSGB.Visible = false;
            gbChannel.Visible = false;
            LensGB.Visible = true;
            LensGB.BringToFront();
            SwitchLSCSBtn.Enabled = true;
            SwitchMotorBtn.Enabled = false;
            SwitchCBBtn.Enabled = true;
        }

        private void ShutterPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // The flag lets TBTimer_Tick keep stepping while the button is held. The direct call
            // gives one step at once, even for a short click.
            IsPlusShutter = true;
            PlusShutter();
        }

        private void ShutterPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusShutter = false;
        }

        private void PlusShutter()
        {
            // A step is applied only if the result stays strictly below Maximum. With Maximum 100
            // and step 10, a value of 85 goes to 95. From 90 or 95 the result would be 100 or 105,
            // so the value stays where it is and does not snap to the limit.
            temp = ShutterTrackBar.Value + nReferenceValue;
            if (temp != ShutterTrackBar.Maximum && temp < ShutterTrackBar.Maximum)
            {
                ShutterTrackBar.Value = temp;
                ShutterTxtBox.Text = ShutterTrackBar.Value.ToString();

                // The camera is written only when neither CameraLink option is set and a camera is
                // present. Otherwise only the trackbar and text box change.
                if (!SMIPK.IsUseCameraLink && !SMIPK.IsUseCameraLink65)
                    if (m_CurrentCamera != null)
                        if (!m_CurrentCamera.SetExposureTime(ShutterTrackBar.Value))
                        {
                            MessageBox.Show(SMIPK.VisionName + " : Set Camera Shutter Error.");
                            // On failure the hold flag is cleared, so the timer stops repeating
                            // while the button is still down. The trackbar keeps the new value.
                            IsPlusShutter = false;
                        }
            }
        }

        private void ShutterMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusShutter = true;
            MinusShutter();
        }

        private void ShutterMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusShutter = false;
        }
        
        private void MinusShutter()
        {
            // Mirror of PlusShutter. The step is applied only if the result stays strictly above
            // Minimum. With Minimum 0 and step 10, a value of 10 is not reduced to 0.
            temp = ShutterTrackBar.Value - nReferenceValue;
            if (temp != ShutterTrackBar.Minimum && temp > ShutterTrackBar.Minimum)
            {
                ShutterTrackBar.Value = temp;
                ShutterTxtBox.Text = ShutterTrackBar.Value.ToString();

                if (!SMIPK.IsUseCameraLink && !SMIPK.IsUseCameraLink65)
                    if (m_CurrentCamera != null)
                        if (!m_CurrentCamera.SetExposureTime(ShutterTrackBar.Value))
                        {
                            MessageBox.Show(SMIPK.VisionName + " : Set Camera Shutter Error.");
                            IsMinusShutter = false;
                        }
            }
        }

        private void GainPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsPlusGain = true;
            PlusGain();
        }

        private void GainPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusGain = false;
        }

        private void PlusGain()
        {
            // Same bound rule as the shutter steps, applied to the gain trackbar.
            temp = GainTrackBar.Value + nReferenceValue;
            if (temp != GainTrackBar.Maximum && temp < GainTrackBar.Maximum)
            {
                GainTrackBar.Value = temp;
                GainTxtBox.Text = GainTrackBar.Value.ToString();

                // Gain is sent to the camera only when IsUseCameraLink is false and a camera is
                // present. On failure the hold flag is cleared to stop repeats.
                if (!SMIPK.IsUseCameraLink)
                    if (m_CurrentCamera != null)
                        if (!m_CurrentCamera.SetGain(Convert.ToInt32(GainTrackBar.Value)))
                        {
                            MessageBox.Show(SMIPK.VisionName + " : Set Camera Gain Error.");
                            IsPlusGain = false;
                        }
            }
        }

        private void GainMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusGain = true;
            MinusGain();
        }

        private void GainMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusGain = false;
        }
        
        private void MinusGain()
        {
            // Lowers gain by one step only if the result stays strictly above Minimum. The camera
            // is written under the same condition as PlusGain.
            temp = GainTrackBar.Value - nReferenceValue;
            if (temp != GainTrackBar.Minimum && temp > GainTrackBar.Minimum)
            {
                GainTrackBar.Value = temp;
                GainTxtBox.Text = GainTrackBar.Value.ToString();

                if (!SMIPK.IsUseCameraLink)
                    if (m_CurrentCamera != null)
                        if (!m_CurrentCamera.SetGain(Convert.ToInt32(GainTrackBar.Value)))
                        {
                            MessageBox.Show(SMIPK.VisionName + " : Set Camera Gain Error.");
                            IsMinusGain = false;
                        }
            }
        }

        private void SPPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // The SP buttons use the IsPlusCL and IsMinusCL flags, which TBTimer_Tick maps back to
            // PlusSP and MinusSP.
            IsPlusCL = true;
            PlusSP();
        }

        private void SPPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusCL = false;
        }

        private void PlusSP()
        {
            // Only trbIPKSP and its text box are changed here. No device call is made in this
            // method.
            temp = trbIPKSP.Value + nReferenceValue;
            if (temp != trbIPKSP.Maximum && temp < trbIPKSP.Maximum)
            {
                trbIPKSP.Value = temp;
                txbIPKSP.Text = trbIPKSP.Value.ToString();
            }
        }

        private void SPMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusCL = true;
            MinusSP();
        }

        private void SPMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusCL = false;
        }
        
        private void MinusSP()
        {
            // Lowers trbIPKSP by one step, only if the result stays strictly above Minimum.
            temp = trbIPKSP.Value - nReferenceValue;
            if (temp != trbIPKSP.Minimum && temp > trbIPKSP.Minimum)
            {
                trbIPKSP.Value = temp;
                txbIPKSP.Text = trbIPKSP.Value.ToString();
            }
        }

        private void DLPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsPlusDL = true;
            PlusDL();
        }

        private void DLPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusDL = false;
        }

        private void PlusDL()
        {
            // Only trbIPKDL and its text box are changed here, under the same strict-limit rule as
            // the other steps.
            temp = trbIPKDL.Value + nReferenceValue;
            if (temp != trbIPKDL.Maximum && temp < trbIPKDL.Maximum)
            {
                trbIPKDL.Value = temp;
                txbIPKDL.Text = trbIPKDL.Value.ToString();
            }
        }

        private void DLMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusDL = true;
            MinusDL();
        }

        private void DLMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusDL = false;
        }
        
        private void MinusDL()
        {
            // Lowers trbIPKDL by one step, only if the result stays strictly above Minimum.
            temp = trbIPKDL.Value - nReferenceValue;
            if (temp != trbIPKDL.Minimum && temp > trbIPKDL.Minimum)
            {
                trbIPKDL.Value = temp;
                txbIPKDL.Text = trbIPKDL.Value.ToString();
            }
        }

        private void ZoomPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsPlusZoom = true;
            PlusMotorizedZoom();
        }

        private void ZoomPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            // While the button is held, only the trackbar moves. On release, its final position is
            // sent once to the lens controller with code 16.
            IsPlusZoom = false;
            temp = trbZoom.Value;

            // Picks the transport. Without the new motorized board, the write goes through
            // MotorControl over USB or serial, chosen by SMMain.IsConnectSerial. With it, the
            // Navitar SDK controller is used.
            if (SMMain.NewMotorizedBoard == false)
            {
                if (!SMMain.IsConnectSerial)
                    MotorControl.USBConnectionWrite(USBMotorControllerHandle, 16, ref temp);
                else
                    MotorControl.SerConnectionWrite(USBMotorControllerHandle, 16, ref temp);
            }
            else
            {
                m_NavitarSDKController.Write(16, temp);
            }
        }

        private void PlusMotorizedZoom()
        {
            // Moves only the zoom trackbar and its label, under the strict-below-Maximum rule. The
            // motor is written on MouseUp.
            temp = trbZoom.Value + nReferenceValue;
            if (temp != trbZoom.Maximum && temp < trbZoom.Maximum)
            {
                trbZoom.Value = temp;
                ZoomLocationLbl.Text = trbZoom.Value.ToString();
            }
        }

        private void ZoomMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusZoom = true;
            MinusMotorizedZoom();
        }

        private void ZoomMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            // Same release path as ZoomPlusBtn_MouseUp: the final zoom position is sent once with
            // code 16 over the selected transport.
            IsMinusZoom = false;
            temp = trbZoom.Value;

            if (SMMain.NewMotorizedBoard == false)
            {
                if (!SMMain.IsConnectSerial)
                    MotorControl.USBConnectionWrite(USBMotorControllerHandle, 16, ref temp);
                else
                    MotorControl.SerConnectionWrite(USBMotorControllerHandle, 16, ref temp);
            }
            else
            {
                m_NavitarSDKController.Write(16, temp);
            }
        }
        
        private void MinusMotorizedZoom()
        {
            // Moves the zoom trackbar down one step only if the result stays strictly above
            // Minimum.
            temp = trbZoom.Value - nReferenceValue;
            if (temp != trbZoom.Minimum && temp > trbZoom.Minimum)
            {
                trbZoom.Value = temp;
                ZoomLocationLbl.Text = trbZoom.Value.ToString();
            }
        }

        private void FocusPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsPlusFocus = true;
            PlusMotorizedFocus();
        }

        private void FocusPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            // On release, the final focus position is sent once with code 32. Transport selection
            // is the same as for zoom.
            IsPlusFocus = false;
            temp = trbFocus.Value;

            if (SMMain.NewMotorizedBoard == false)
            {
                if (!SMMain.IsConnectSerial)
                    MotorControl.USBConnectionWrite(USBMotorControllerHandle, 32, ref temp);
                else
                    MotorControl.SerConnectionWrite(USBMotorControllerHandle, 32, ref temp);
            }
            else
            {
                m_NavitarSDKController.Write(32, temp);
            }
        }

        private void PlusMotorizedFocus()
        {
            // Moves only the focus trackbar and label while held, under the strict-below-Maximum
            // rule.
            temp = trbFocus.Value + nReferenceValue;
            if (temp != trbFocus.Maximum && temp < trbFocus.Maximum)
            {
                trbFocus.Value = temp;
                FocusLocationLbl.Text = trbFocus.Value.ToString();
            }
        }

        private void FocusMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusFocus = true;
            MinusMotorizedFocus();
        }

        private void FocusMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            // Same release path as FocusPlusBtn_MouseUp, sending the focus position with code 32.
            IsMinusFocus = false;
            temp = trbFocus.Value;

            if (SMMain.NewMotorizedBoard == false)
            {
                if (!SMMain.IsConnectSerial)
                    MotorControl.USBConnectionWrite(USBMotorControllerHandle, 32, ref temp);
                else
                    MotorControl.SerConnectionWrite(USBMotorControllerHandle, 32, ref temp);
            }
            else
            {
                m_NavitarSDKController.Write(32, temp);
            }
        }
        
        private void MinusMotorizedFocus()
        {
            // Moves the focus trackbar down one step only if the result stays strictly above
            // Minimum.
            temp = trbFocus.Value - nReferenceValue;
            if (temp != trbFocus.Minimum && temp > trbFocus.Minimum)
            {
                trbFocus.Value = temp;
                FocusLocationLbl.Text = trbFocus.Value.ToString();
            }
        }

        private void ChannelBalanceBtn_Click(object sender, EventArgs e)
        {
        }

        private void CBGainPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsPlusCBGain = true;
            PlusCBGain();
        }

        private void CBGainPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusCBGain = false;
        }

        /// <summary>
        /// Only CAGainTrackbar and its text box change here. Nothing is sent to the camera in this
        /// method.
        /// </summary>
        private void PlusCBGain()
        {
            temp = CAGainTrackbar.Value + nReferenceValue;
            if (temp != CAGainTrackbar.Maximum && temp < CAGainTrackbar.Maximum)
            {
                CAGainTrackbar.Value = temp;
                CAGaintxb.Text = CAGainTrackbar.Value.ToString();
            }
        }

        private void CBGainMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusCBGain = true;
            MinusCBGain();
        }

        private void CBGainMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusCBGain = false;
        }

        /// <summary>
        /// Lowers CAGainTrackbar one step only if the result stays strictly above Minimum.
        /// </summary>
        private void MinusCBGain()
        {
            temp = CAGainTrackbar.Value - nReferenceValue;
            if (temp != CAGainTrackbar.Minimum && temp > CAGainTrackbar.Minimum)
            {
                CAGainTrackbar.Value = temp;
                CAGaintxb.Text = CAGainTrackbar.Value.ToString();
            }
        }

        private void CBOffsetPlusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsPlusCBOffset = true;
            PlusCBOffset();
        }

        private void CBOffsetPlusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsPlusCBOffset = false;
        }

        /// <summary>
        /// Only CAOffsetTrackbar and its text box change, under the strict-below-Maximum rule.
        /// </summary>
        private void PlusCBOffset()
        {
            temp = CAOffsetTrackbar.Value + nReferenceValue;
            if (temp != CAOffsetTrackbar.Maximum && temp < CAOffsetTrackbar.Maximum)
            {
                CAOffsetTrackbar.Value = temp;
                CAOffsettxb.Text = CAOffsetTrackbar.Value.ToString();
            }
        }

        private void CBOffsetMinusBtn_MouseDown(object sender, MouseEventArgs e)
        {
            IsMinusCBOffset = true;
            MinusCBOffset();
        }

        private void CBOffsetMinusBtn_MouseUp(object sender, MouseEventArgs e)
        {
            IsMinusCBOffset = false;
        }

        /// <summary>
        /// Lowers CAOffsetTrackbar one step only if the result stays strictly above Minimum.
        /// </summary>
        private void MinusCBOffset()
        {
            temp = CAOffsetTrackbar.Value - nReferenceValue;
            if (temp != CAOffsetTrackbar.Minimum && temp > CAOffsetTrackbar.Minimum)
            {
                CAOffsetTrackbar.Value = temp;
                CAOffsettxb.Text = CAOffsetTrackbar.Value.ToString();
            }
        }

        /// <summary>
        /// Shows the contamination settings. Its own button is disabled and the other setting
        /// buttons are enabled. The surface and mark groups, the outer-edge panel, the orientation
        /// button and panel2 are hidden.
        /// </summary>
        private void btnContamSetting_Click(object sender, EventArgs e)
        {
            btnContamSetting.Enabled = false;
            btnMainSetting.Enabled = GoChipSettingBtn.Enabled = btnSwitchSetting.Enabled = btnSettingSubROIs.Enabled = OrientationSettingBtn.Enabled = true;

            gbMarkInspection.Visible = false;
            gbSurfaceInspection.Visible = false;
            ContaminationGB.Visible = true;
            ContaminationGB.BringToFront();
            btnDefaultIPK.SendToBack();

            pnlOuterEdgeSettings.Visible = false;
            OrientationSettingBtn.Visible = panel2.Visible = false;
        }

        /// <summary>
        /// Shows the surface inspection group and hides the mark, contamination and outer-edge
        /// groups. The orientation button is made visible only when
        /// SMMain.IsVerifyPinOrientationDuringLearning is set. Otherwise its visibility is left as
        /// it was.
        /// </summary>
        private void btnMainSetting_Click(object sender, EventArgs e)
        {
            btnMainSetting.Enabled = false;
            btnContamSetting.Enabled = GoChipSettingBtn.Enabled = btnSwitchSetting.Enabled = btnSettingSubROIs.Enabled = btnSwitchSetting.Enabled = OrientationSettingBtn.Enabled = true;

            gbSurfaceInspection.Visible = true;
            gbMarkInspection.Visible = false;
            ContaminationGB.Visible = false;
            pnlOuterEdgeSettings.Visible = false;

            if (SMMain.IsVerifyPinOrientationDuringLearning)
            {
                OrientationSettingBtn.Visible = true;
            }

            panel2.Visible = false;
        }

        #endregion

        #region Main Menu Handler
        private void FunctionTSDDB_ButtonClick(object sender, EventArgs e)
        {
            SelectedFunction();
        }

        /// <summary>
        /// Runs the function chosen in the menu. SMIPK.SelectedFunction is 0 for inspection and 1
        /// for trailer inspection. Any other value only posts a status message.
        /// </summary>
        private void SelectedFunction()
        {
            switch (SMIPK.SelectedFunction)
            {
                case 0:  //Auto Mode
                    // In auto mode, IsLoopTemplate chooses between running every selected template
                    // and a single Production pass on the current template.
                    if (SMIPK.IsLoopTemplate)
                        LoopProduction();
                    else
                        Production(false);
                    break;
                case 1:
                    IOTrailerLeader();
                    break;
                default:
                    SMMain.SendStatusMsg("No Function Selected");
                    break;
            }
        }

        /// <summary>
        /// Runs inspection once for each selected template, in index order 0 to 3. With templates 0
        /// and 2 selected, ActiveTemplate is {0, 2}. Template 0 runs with m_LoopMoreThanOnce false,
        /// then template 2 runs with it true. The loop stops early on the first Reject. With none
        /// selected, no inspection runs. The result is always true.
        /// </summary>
        private bool LoopProduction()
        {
            ActiveTemplate.Clear();
            if (SMIPK.Template[0].IsTemplateSelect)
                ActiveTemplate.Add(0);

            if (SMIPK.Template[1].IsTemplateSelect)
                ActiveTemplate.Add(1);

            if (SMIPK.Template[2].IsTemplateSelect)
                ActiveTemplate.Add(2);

            if (SMIPK.Template[3].IsTemplateSelect)
                ActiveTemplate.Add(3);

            for (int i = 0; i < ActiveTemplate.Count; i++)
            {
                SMIPK.TemplateNo = ActiveTemplate[i];
                // The flag is true only on the second and later passes, and is reset after each
                // Production call.
                if (i > 0)
                    m_LoopMoreThanOnce = true;
                Production(false);
                m_LoopMoreThanOnce = false;

                if (SMIPK.CurrentDieResult == VisionCategory.Reject)
                    break;
            }

            return true;
        }

        private void ProductionTSMI_Click(object sender, EventArgs e)
        {
            FunctionTSDDB.Text = "Inspection";
            FunctionTSDDB.Image = ProductionTSMI.Image;
            ProductionTSMI.Checked = true;
            ProductionTrailerTSMI.Checked = false;

            // Index 0 is read by SelectedFunction as the normal inspection path.
            SMIPK.SelectedFunction = 0;
        }

        private void ProductionTrailerTSMI_Click(object sender, EventArgs e)
        {
            FunctionTSDDB.Text = "Inspection(Trailer)";
            FunctionTSDDB.Image = ProductionTrailerTSMI.Image;
            ProductionTSMI.Checked = false;
            ProductionTrailerTSMI.Checked = true;

            // Index 1 is read by SelectedFunction as the trailer path, IOTrailerLeader.
            SMIPK.SelectedFunction = 1;
        }
        #endregion

        #region Setting Page Right Side Parameter
        /// <summary>
        /// Sets nReferenceValue, the step size for every plus and minus control. Zero is accepted
        /// and makes each step set the same value again. Text that is not an integer is ignored and
        /// the previous step size stays.
        /// </summary>
        private void IncrementValueTxtBox_TextChanged(object sender, EventArgs e)
        {
            int n = 0;
            if (int.TryParse(IncrementValueTxtBox.Text, out n))
            {
                if (n >= 0)
                    nReferenceValue = n;
                else
                {
                    MessageBox.Show("Please key in a positive number.");
                    // Writing "1" fires this handler again, which then sets the step size to 1.
                    IncrementValueTxtBox.Text = "1";
                }
            }
        }

        /// <summary>
        /// Applies one step for every hold flag that is set. Several can be true at once if several
        /// buttons are held.
        /// </summary>
        private void TBTimer_Tick(object sender, EventArgs e)
        {
            if (IsPlusShutter)
                PlusShutter();

            if (IsMinusShutter)
                MinusShutter();

            if (IsPlusGain)
                PlusGain();

            if (IsMinusGain)
                MinusGain();

            if (IsPlusCBGain)
                PlusCBGain();

            if (IsMinusCBGain)
                MinusCBGain();

            if (IsPlusCBOffset)
                PlusCBOffset();

            if (IsMinusCBOffset)
                MinusCBOffset();

            if (IsPlusZoom)
                PlusMotorizedZoom();

            if (IsMinusZoom)
                MinusMotorizedZoom();

            if (IsPlusFocus)
                PlusMotorizedFocus();

            if (IsMinusFocus)
                MinusMotorizedFocus();

            if (IsPlusCL)
                PlusSP();

            if (IsMinusCL)
                MinusSP();

            if (IsPlusDL)
                PlusDL();

            if (IsMinusDL)
                MinusDL();

            // Thread.Sleep pauses the UI thread for nSpeedValue milliseconds after each tick,
            // which slows the repeat rate on top of the timer interval.
            System.Threading.Thread.Sleep(nSpeedValue);
        }
        #endregion

        #region Template Setting
        /// <summary>
        /// Both chip colours share ChipThresholdTB. Index 0 loads the current template's
        /// ChipInThreshold and index 1 loads WhiteChipInThreshold. Each colour's text box is
        /// enabled only when RedZoneChipChkBox is checked. Any other index disables all threshold
        /// controls and leaves the values as they were.
        /// </summary>
        private void ChipColorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ChipColorComboBox.SelectedIndex == 0)
            {
                ChipThresholdLbl.Enabled = ChipThresholdTxtBox.Enabled = RedZoneChipChkBox.Checked;
                WhiteChipThresholdLbl.Enabled = WhiteChipThresholdTxtBox.Enabled = false;
                ChipThresholdTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].ChipInThreshold.ToString();
                // A TrackBar throws if Value is set outside its Minimum to Maximum range, so the
                // stored threshold must fit that range.
                ChipThresholdTB.Value = SMIPK.Template[SMIPK.TemplateNo].ChipInThreshold;
                ChipThresholdTB.Enabled = true;
            }
            else if (ChipColorComboBox.SelectedIndex == 1)
            {
                ChipThresholdLbl.Enabled = ChipThresholdTxtBox.Enabled = false;
                WhiteChipThresholdLbl.Enabled = WhiteChipThresholdTxtBox.Enabled = RedZoneChipChkBox.Checked;
                WhiteChipThresholdTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].WhiteChipInThreshold.ToString();
                ChipThresholdTB.Value = SMIPK.Template[SMIPK.TemplateNo].WhiteChipInThreshold;
                ChipThresholdTB.Enabled = true;
            }
            else
            {
                ChipThresholdLbl.Enabled = ChipThresholdTxtBox.Enabled = false;
                WhiteChipThresholdLbl.Enabled = WhiteChipThresholdTxtBox.Enabled = false;
                ChipThresholdTB.Enabled = false;
            }
        }

        /// <summary>
        /// Reacts only while the text box has focus. This handler does nothing when the combo
        /// handler fills the text box from code.
        /// </summary>
        private void WhiteChipThresholdTxtBox_TextChanged(object sender, EventArgs e)
        {
            m_nSettingWhiteChipThreshold = 0;
            if (WhiteChipThresholdTxtBox.Focused)
            {
                if (int.TryParse(WhiteChipThresholdTxtBox.Text, out m_nSettingWhiteChipThreshold))
                {
                    // Values from 0 to 254 are applied. Anything else, or non-integer text, leaves
                    // the trackbar and preview unchanged.
                    if (m_nSettingWhiteChipThreshold <= 254 && m_nSettingWhiteChipThreshold >= 0)
                    {
                        ChipThresholdTB.Value = m_nSettingWhiteChipThreshold;

                        // The threshold preview is drawn into bwCalibration. The source is the
                        // rotated image once presetting inspection is done, and the main image
                        // before that.
                        if (IsPresettingInspectionDone)
                        {
                            EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                        }
                        else
                        {
                            EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                        }

                        m_VPIPK.RedrawChipThreshold(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY, IsPresettingInspectionDone);
                    }
                }
            }
        }

        #endregion

        #region Mark Inspection Setting

        /// <summary>
        /// Enables the minimum-width box with its checkbox. If length and area are both unchecked,
        /// area is switched on so at least one extra-mark limit stays active.
        /// </summary>
        private void chbExtraMarkMinWidth_CheckedChanged(object sender, EventArgs e)
        {
            this.txbExtraMarkMinWidth.Enabled = this.lblExtraMarkMinWidth.Enabled = this.chbExtraMarkMinWidth.Checked;

            if (!this.chbExtraMarkMinLength.Checked && !this.chbExtraMarkMinArea.Checked)
            {
                this.chbExtraMarkMinArea.Checked = true;
            }
        }

        /// <summary>
        /// Enables the minimum-length box with its checkbox. Area is forced on when width and area
        /// are both unchecked.
        /// </summary>
        private void chbExtraMarkMinLength_CheckedChanged(object sender, EventArgs e)
        {
            this.txbExtraMarkMinLength.Enabled = this.lblExtraMarkMinLength.Enabled = this.chbExtraMarkMinLength.Checked;

            if (!this.chbExtraMarkMinWidth.Checked && !this.chbExtraMarkMinArea.Checked)
            {
                this.chbExtraMarkMinArea.Checked = true;
            }
        }

        /// <summary>
        /// Area also enables PanelArea. If area is unchecked while width and length are both off,
        /// it is checked again, which fires this handler once more and re-enables the area
        /// controls.
        /// </summary>
        private void chbExtraMarkMinArea_CheckedChanged(object sender, EventArgs e)
        {
            this.PanelArea.Enabled = this.txbExtraMarkMinArea.Enabled = this.lblExtraMarkMinArea.Enabled = this.chbExtraMarkMinArea.Checked;

            if (!this.chbExtraMarkMinLength.Checked && !this.chbExtraMarkMinWidth.Checked)
            {
                this.chbExtraMarkMinArea.Checked = true;
            }
        }
        #endregion
    }
}
