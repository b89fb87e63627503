/*
 * Event handlers of the IPK vision form cover four jobs: learning a template through a modal
 * dialog and saving recipes, enabling inspection inputs from check boxes, and setting camera
 * exposure, gain and dome and spot light levels for the trigger that SMIPK.nCurTrg selects. Each
 * track bar and its text box mirror each other. The Scroll handler writes the bar value into the
 * text box, and the TextChanged handler parses it, checks the range, moves the bar and pushes the
 * value to the camera or light controller. Per-trigger values live in separate fields (plain, 2, 3
 * and VertGrindingUnit), chosen by nCurTrg 0 to 3. The camera button toggles between SetCameraMode
 * and SetOfflineMode; the offline path rebuilds the Graphics that Redraw uses and restores the
 * stored settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Euresys.Open_eVision_1_2;
using MultiCam = EuresysMultiCam.MultiCam;

using VisionCommon;
using VisionCommon.Interface;
using VisionCommon.Learn;

namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {
        #region EVENT
        /// <summary>
        /// Both file dialog handlers only repaint the form after the user confirms a file.
        /// </summary>
        private void OpenCalibrationDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Refresh();
        }
        private void SaveCalibrationDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// Opens LearnPackageForm modally on the main image buffer, passing the template's pixel
        /// sensitivity, thickness, pixel size in micrometres and camera resolution. In front snap
        /// mode the second buffer bwMain2nd is passed as well.
        /// </summary>
        private void LearnTSBtn_Click(object sender, EventArgs e)
        {
            ResetZoom();
            if (SMIPK.m_SnapMode == SnapModeMarking.Front)
            {
                m_LearnPackageForm = new LearnPackageForm(m_VPIPK.bwMain, m_VPIPK.bwMain2nd, VisionCode.IPK, SMIPK.Template[SMIPK.TemplateNo].PixelSensitivity, (int)m_VPIPK.m_Thickness, m_VPIPK.Calibration.PixelWidth_um, m_VPIPK.Calibration.PixelHeight_um, SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
            }
            else
            {
                m_LearnPackageForm = new LearnPackageForm(m_VPIPK.bwMain, VisionCode.IPK, SMIPK.Template[SMIPK.TemplateNo].PixelSensitivity, (int)m_VPIPK.m_Thickness, m_VPIPK.Calibration.PixelWidth_um, m_VPIPK.Calibration.PixelHeight_um, SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
            }
            // ShowDialog blocks until the dialog closes, so the flags read below are examined only
            // after it is gone. The dialog is disposed and a garbage collection is forced first.
            m_LearnPackageForm.ShowDialog(this);
            m_LearnPackageForm.Dispose();
            GC.Collect();

            // When IsLearn is set on return, it is cleared before saving. The vision, template and
            // inner-average recipes are always written; the mark recipe only when mark inspection
            // is on, and the server copy only when SECS-GEM is on.
            if (SMMain.IsLearn)
            {
                SMMain.IsLearn = false;

                RecipeFile.WriteVisionRecipeXML();
                RecipeFile.WriteTemplateRecipeXML(VisionCode.IPK);
                RecipeFile.WriteInnerAverage(VisionCode.IPK, ref SMIPK.Template);

                if (SMIPK.IsMarkInspection) RecipeFile.WriteMarkRecipeXML(VisionCode.IPK);
                if (SMMain.r_IsSECSGEMON)  RecipeFile.WriteToServer();//SECS-GEM
                UpdateLearnProcess();

                RefreshTemplate();
                // TemplateNo is zero-based, so index 0 is reported as "Template 1".
                SMMain.SendStatusMsg(SMIPK.VisionName + " : Template " + (SMIPK.TemplateNo + 1) + " Learnt");
                TemplateRelearn();
            }
            else
            {
                // Without a learn, a raised IsUpdateInspectionParameter flag is cleared and
                // LoadTemplate is called.
                if (SMMain.IsUpdateInspectionParameter)
                {
                    SMMain.IsUpdateInspectionParameter = false;
                    LoadTemplate();
                }
            }
        }

        /// <summary>
        /// Each check box handler enables or shows only the inputs that belong to its option,
        /// following the Checked state.
        /// </summary>
        private void ScoreChkBox_CheckedChanged(object sender, EventArgs e)
        {
            SetScoreTxtBox.Enabled = ScoreChkBox.Checked;
        }

        private void ContamChkBox_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void AccContamAreaChkBox_CheckedChanged(object sender, EventArgs e)
        {
            lblContamNote.Visible = AccContamAreaChkBox.Checked;
        }

        private void CrackChkBox_CheckedChanged(object sender, EventArgs e)
        {
            // The chained assignment gives all four crack inputs the same Checked value.
            CrackCompensationTxtBox.Enabled =
            SetCrackTxtBox.Enabled =
            CrackThresholdTB.Enabled =
            CrackThresholdTxtBox.Enabled = CrackChkBox.Checked;
        }

        private void DieSizeChkBox_CheckedChanged(object sender, EventArgs e)
        {
            SetMinDieSizeTxtBox.Enabled = SetMaxDieSizeTxtBox.Enabled = DieSizeChkBox.Checked;
        }
        /// <summary>
        /// Draws through m_VPIPK onto m_gRedraw with the current zoom scales. m_gRedraw is created,
        /// with a scale transform already applied, in the else branch of CameraTSBtn_Click.
        /// </summary>
        public void Redraw()
        {
            m_VPIPK.Redraw(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
        }

        /// <summary>
        /// Applies the typed exposure to the slot of the current trigger. With a Camera Link
        /// grabber, the value is checked against m_Exposure_Min and m_Exposure_Max and sent through
        /// MultiCam as the channel's Expose_us parameter. Otherwise it is checked against the
        /// shutter track bar limits and sent with m_CurrentCamera.SetExposureTime.
        /// </summary>
        private void ShutterTxtBox_TextChanged(object sender, EventArgs e)
        {
            if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
            {
                // In the Camera Link branch, triggers 0 and 1 have their own fields, and every
                // other nCurTrg value, 3 included, writes m_nSettingShutter3.
                if (SMIPK.nCurTrg == 0)
                {
                    // TryParse leaves the out value at 0 on failure. Text such as "12a" therefore
                    // sets m_nSettingShutter to 0 and changes neither the track bar nor the
                    // camera.
                    m_nSettingShutter = 0;
                    if (Int32.TryParse(ShutterTxtBox.Text, out m_nSettingShutter) && (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65))
                    {
                        // A number outside the range stays in the field, while the track bar and
                        // the exposure keep their previous values.
                        if (m_nSettingShutter >= m_Exposure_Min && m_nSettingShutter <= m_Exposure_Max)
                        {
                            // Setting Value in code raises ValueChanged but not Scroll, so this
                            // does not loop back through ShutterTrackBar_Scroll into the text box.
                            ShutterTrackBar.Value = m_nSettingShutter;

                            if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                            {
                                MultiCam.MC.SetParam(channel, "Expose_us", m_nSettingShutter);
                            }
                        }
                    }
                }
                else if (SMIPK.nCurTrg == 1)
                {
                    m_nSettingShutter2 = 0;
                    if (Int32.TryParse(ShutterTxtBox.Text, out m_nSettingShutter2) && (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65))
                    {
                        if (m_nSettingShutter2 >= m_Exposure_Min && m_nSettingShutter2 <= m_Exposure_Max)
                        {
                            ShutterTrackBar.Value = m_nSettingShutter2;

                            if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                            {
                                MultiCam.MC.SetParam(channel, "Expose_us", m_nSettingShutter2);
                            }
                        }
                    }
                }
                else
                {
                    m_nSettingShutter3 = 0;
                    if (Int32.TryParse(ShutterTxtBox.Text, out m_nSettingShutter3) && (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65))
                    {
                        if (m_nSettingShutter3 >= m_Exposure_Min && m_nSettingShutter3 <= m_Exposure_Max)
                        {
                            ShutterTrackBar.Value = m_nSettingShutter3;

                            if (SMIPK.IsUseCameraLink || SMIPK.IsUseCameraLink65)
                            {
                                MultiCam.MC.SetParam(channel, "Expose_us", m_nSettingShutter3);
                            }
                        }
                    }
                }
            }
            else
            {

                // Without Camera Link, triggers 0 to 3 each map to their own field, and any other
                // nCurTrg value is ignored.
                if (SMIPK.nCurTrg == 0)
                {
                    m_nSettingShutter = 0;
                    if (Int32.TryParse(ShutterTxtBox.Text, out m_nSettingShutter))
                    {
                        if (m_nSettingShutter >= ShutterTrackBar.Minimum && m_nSettingShutter <= ShutterTrackBar.Maximum)
                        {
                            ShutterTrackBar.Value = m_nSettingShutter;
                            if (m_CurrentCamera != null)
                            {
                                // SetExposureTime takes a Single, so text "5000" within the bar
                                // limits is sent as 5000f. A false return shows an error box,
                                // while the typed value stays on the bar.
                                if (!m_CurrentCamera.SetExposureTime((Single)m_nSettingShutter))
                                {
                                    MessageBox.Show(SMIPK.VisionName + " : Set Camera Shutter Error.");
                                }
                            }
                            else
                            {
                                // With no camera object, the bar is still updated and the handler
                                // returns without touching hardware.
                                ShutterTrackBar.Value = m_nSettingShutter;
                                return;
                            }
                        }
                    }
                }
                else if (SMIPK.nCurTrg == 1)
                {
                    m_nSettingShutter2 = 0;
                    if (Int32.TryParse(ShutterTxtBox.Text, out m_nSettingShutter2))
                    {
                        if (m_nSettingShutter2 >= ShutterTrackBar.Minimum && m_nSettingShutter2 <= ShutterTrackBar.Maximum)
                        {
                            ShutterTrackBar.Value = m_nSettingShutter2;
                            if (m_CurrentCamera != null)
                            {
                                if (!m_CurrentCamera.SetExposureTime((Single)m_nSettingShutter2))
                                {
                                    MessageBox.Show(SMIPK.VisionName + " : Set Camera Shutter Error.");
                                }
                            }
                        }
                    }
                }
                else if (SMIPK.nCurTrg == 2)
                {
                    m_nSettingShutter3 = 0;
                    if (Int32.TryParse(ShutterTxtBox.Text, out m_nSettingShutter3))
                    {
                        if (m_nSettingShutter3 >= ShutterTrackBar.Minimum && m_nSettingShutter3 <= ShutterTrackBar.Maximum)
                        {
                            ShutterTrackBar.Value = m_nSettingShutter3;
                            if (m_CurrentCamera != null)
                            {
                                if (!m_CurrentCamera.SetExposureTime((Single)m_nSettingShutter3))
                                {
                                    MessageBox.Show(SMIPK.VisionName + " : Set Camera Shutter Error.");
                                }
                            }
                        }
                    }
                }
                else if (SMIPK.nCurTrg == 3)
                {
                    m_nSettingShutterVertGrindingUnit = 0;
                    if (Int32.TryParse(ShutterTxtBox.Text, out m_nSettingShutterVertGrindingUnit))
                    {
                        if (m_nSettingShutterVertGrindingUnit >= ShutterTrackBar.Minimum && m_nSettingShutterVertGrindingUnit <= ShutterTrackBar.Maximum)
                        {
                            ShutterTrackBar.Value = m_nSettingShutterVertGrindingUnit;
                            if (m_CurrentCamera != null)
                            {
                                if (!m_CurrentCamera.SetExposureTime((Single)m_nSettingShutterVertGrindingUnit))
                                {
                                    MessageBox.Show(SMIPK.VisionName + " : Set Camera Shutter Error.");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only user moves of the bar raise Scroll. Writing the text then lets the shutter text
        /// handler do the range check and hardware update. Assigning an unchanged string raises no
        /// TextChanged.
        /// </summary>
        private void ShutterTrackBar_Scroll(object sender, EventArgs e)
        {
            ShutterTxtBox.Text = ShutterTrackBar.Value.ToString();
        }

        /// <summary>
        /// Gain follows the same per-trigger pattern as the shutter, within SMIPK.MinCameraGain to
        /// MaxCameraGain. For triggers 0 to 2 the camera call is skipped when IsUseCameraLink is
        /// set; IsUseCameraLink65 is not checked here. Trigger 3 calls m_CurrentCamera whenever it
        /// exists.
        /// </summary>
        private void GainTxtBox_TextChanged(object sender, EventArgs e)
        {
            if (SMIPK.nCurTrg == 0)
            {
                m_nSettingGain = 0;
                if (Int32.TryParse(GainTxtBox.Text, out m_nSettingGain))
                {
                    if (m_nSettingGain >= SMIPK.MinCameraGain && m_nSettingGain <= SMIPK.MaxCameraGain)
                    {
                        GainTrackBar.Value = m_nSettingGain;
                        if (!SMIPK.IsUseCameraLink)
                        {
                            if (m_CurrentCamera != null)
                            {
                                if (!m_CurrentCamera.SetGain(Convert.ToInt32(m_nSettingGain)))
                                {
                                    MessageBox.Show(SMIPK.VisionName + " : Set Camera Gain Error.");
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Unparsable text restores the field to the stored SMIPK.CameraGain, whereas
                    // the shutter handler leaves 0. The text box itself keeps the bad text.
                    m_nSettingGain = SMIPK.CameraGain;
                    return;
                }
            }
            else if (SMIPK.nCurTrg == 1)
            {
                m_nSettingGain2 = 0;
                if (Int32.TryParse(GainTxtBox.Text, out m_nSettingGain2))
                {
                    if (m_nSettingGain2 >= SMIPK.MinCameraGain && m_nSettingGain2 <= SMIPK.MaxCameraGain)
                    {
                        GainTrackBar.Value = m_nSettingGain2;
                        if (!SMIPK.IsUseCameraLink)
                        {
                            if (m_CurrentCamera != null)
                            {
                                if (!m_CurrentCamera.SetGain(Convert.ToInt32(m_nSettingGain2)))
                                {
                                    MessageBox.Show(SMIPK.VisionName + " : Set Camera Gain Error.");
                                }
                            }
                        }
                    }
                }
                else
                {
                    m_nSettingGain2 = SMIPK.CameraGain2;
                    return;
                }
            }
            else if (SMIPK.nCurTrg == 2)
            {
                m_nSettingGain3 = 0;
                if (Int32.TryParse(GainTxtBox.Text, out m_nSettingGain3))
                {
                    if (m_nSettingGain3 >= SMIPK.MinCameraGain && m_nSettingGain3 <= SMIPK.MaxCameraGain)
                    {
                        GainTrackBar.Value = m_nSettingGain3;
                        if (!SMIPK.IsUseCameraLink)
                        {
                            if (m_CurrentCamera != null)
                            {
                                if (!m_CurrentCamera.SetGain(Convert.ToInt32(m_nSettingGain3)))
                                {
                                    MessageBox.Show(SMIPK.VisionName + " : Set Camera Gain Error.");
                                }
                            }
                        }
                    }
                }
                else
                {
                    // For trigger 2 this assignment runs only when the text did not parse.
                    m_nSettingGain3 = SMIPK.CameraGain3;
                    return;
                }
            }
            else if (SMIPK.nCurTrg == 3)
            {
                // Trigger 3 has no fallback branch, so unparsable text leaves
                // m_nSettingGainVertGrindingUnit at 0.
                m_nSettingGainVertGrindingUnit = 0;
                if (Int32.TryParse(GainTxtBox.Text, out m_nSettingGainVertGrindingUnit))
                {
                    if (m_nSettingGainVertGrindingUnit >= SMIPK.MinCameraGain && m_nSettingGainVertGrindingUnit <= SMIPK.MaxCameraGain)
                    {
                        GainTrackBar.Value = m_nSettingGainVertGrindingUnit;
                        if (m_CurrentCamera != null)
                        {
                            if (!m_CurrentCamera.SetGain(Convert.ToInt32(m_nSettingGainVertGrindingUnit)))
                            {
                                MessageBox.Show(SMIPK.VisionName + " : Set Camera Gain Error.");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hands the bar value to the gain text box, whose handler range-checks and applies it.
        /// </summary>
        private void GainTrackBar_Scroll(object sender, EventArgs e)
        {
            GainTxtBox.Text = GainTrackBar.Value.ToString();
        }

        /// <summary>
        /// Sets the dome light intensity for the current trigger. The parsed value must lie in 0 to
        /// 255, so Convert.ToByte on the bar value cannot overflow. For example, "300" is kept in
        /// the field, but neither the bar nor the light changes.
        /// </summary>
        private void DomeLightTxtBox_TextChanged(object sender, EventArgs e)
        {
            if (SMIPK.nCurTrg == 0)
            {
                m_IPKDLIntensity = 0;
                if (Int32.TryParse(txbIPKDL.Text, out m_IPKDLIntensity))
                {
                    if (m_IPKDLIntensity >= 0 && m_IPKDLIntensity <= 255)
                    {
                        trbIPKDL.Value = m_IPKDLIntensity;
                        // The light receives the bar value just assigned, so the light and the bar
                        // show the same level.
                        LEDI_Control.SetIntensity(LightSourceCode.IPK_DomeLight, Convert.ToByte(trbIPKDL.Value));
                    }
                }
            }
            else if (SMIPK.nCurTrg == 1)
            {
                m_IPKDLIntensity2 = 0;
                if (Int32.TryParse(txbIPKDL.Text, out m_IPKDLIntensity2))
                {
                    if (m_IPKDLIntensity2 >= 0 && m_IPKDLIntensity2 <= 255)
                    {
                        trbIPKDL.Value = m_IPKDLIntensity2;
                        LEDI_Control.SetIntensity(LightSourceCode.IPK_DomeLight, Convert.ToByte(trbIPKDL.Value));
                    }
                }
            }
            else if (SMIPK.nCurTrg == 2)
            {
                m_IPKDLIntensity3 = 0;
                if (Int32.TryParse(txbIPKDL.Text, out m_IPKDLIntensity3))
                {
                    if (m_IPKDLIntensity3 >= 0 && m_IPKDLIntensity3 <= 255)
                    {
                        trbIPKDL.Value = m_IPKDLIntensity3;
                        LEDI_Control.SetIntensity(LightSourceCode.IPK_DomeLight, Convert.ToByte(trbIPKDL.Value));
                    }
                }
            }
            else if (SMIPK.nCurTrg == 3)
            {
                m_IPKDLIntensityVertGrindingUnit = 0;
                if (Int32.TryParse(txbIPKDL.Text, out m_IPKDLIntensityVertGrindingUnit))
                {
                    if (m_IPKDLIntensityVertGrindingUnit >= 0 && m_IPKDLIntensityVertGrindingUnit <= 255)
                    {
                        trbIPKDL.Value = m_IPKDLIntensityVertGrindingUnit;
                        LEDI_Control.SetIntensity(LightSourceCode.IPK_DomeLight, Convert.ToByte(trbIPKDL.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Only the text box is updated here. Unlike SpotLightTrackBar_Scroll, no intensity is sent
        /// directly.
        /// </summary>
        private void DomeTrackBar_Scroll(object sender, EventArgs e)
        {
            txbIPKDL.Text = trbIPKDL.Value.ToString();
        }

        /// <summary>
        /// Mirrors the dome light handler, using txbIPKSP, trbIPKSP and the IPK_SpotLight channel.
        /// </summary>
        private void SpotLightTxtBox_TextChanged(object sender, EventArgs e)
        {
            if (SMIPK.nCurTrg == 0)
            {
                m_IPKSPIntensity = 0;
                if (Int32.TryParse(txbIPKSP.Text, out m_IPKSPIntensity))
                {
                    if (m_IPKSPIntensity >= 0 && m_IPKSPIntensity <= 255)
                    {
                        trbIPKSP.Value = m_IPKSPIntensity;
                        LEDI_Control.SetIntensity(LightSourceCode.IPK_SpotLight, Convert.ToByte(trbIPKSP.Value));
                    }
                }
            }
            else if (SMIPK.nCurTrg == 1)
            {
                m_IPKSPIntensity2 = 0;
                if (Int32.TryParse(txbIPKSP.Text, out m_IPKSPIntensity2))
                {
                    if (m_IPKSPIntensity2 >= 0 && m_IPKSPIntensity2 <= 255)
                    {
                        trbIPKSP.Value = m_IPKSPIntensity2;
                        LEDI_Control.SetIntensity(LightSourceCode.IPK_SpotLight, Convert.ToByte(trbIPKSP.Value));
                    }
                }
            }
            else if (SMIPK.nCurTrg == 2)
            {
                m_IPKSPIntensity3 = 0;
                if (Int32.TryParse(txbIPKSP.Text, out m_IPKSPIntensity3))
                {
                    if (m_IPKSPIntensity3 >= 0 && m_IPKSPIntensity3 <= 255)
                    {
                        trbIPKSP.Value = m_IPKSPIntensity3;
                        LEDI_Control.SetIntensity(LightSourceCode.IPK_SpotLight, Convert.ToByte(trbIPKSP.Value));
                    }
                }
            }
            else if (SMIPK.nCurTrg == 3)
            {
                m_IPKSPIntensityVertGrindingUnit = 0;
                if (Int32.TryParse(txbIPKSP.Text, out m_IPKSPIntensityVertGrindingUnit))
                {
                    if (m_IPKSPIntensityVertGrindingUnit >= 0 && m_IPKSPIntensityVertGrindingUnit <= 255)
                    {
                        trbIPKSP.Value = m_IPKSPIntensityVertGrindingUnit;
                        LEDI_Control.SetIntensity(LightSourceCode.IPK_SpotLight, Convert.ToByte(trbIPKSP.Value));
                    }
                }
            }
        }

        private void SpotLightTrackBar_Scroll(object sender, EventArgs e)
        {
            txbIPKSP.Text = trbIPKSP.Value.ToString();
            // Sending the level here too means a bar move reaches the spot light even when nCurTrg
            // is outside 0 to 3, where SpotLightTxtBox_TextChanged does nothing. Otherwise the
            // light may receive the same level twice.
            LEDI_Control.SetIntensity(LightSourceCode.IPK_SpotLight, Convert.ToByte(trbIPKSP.Value));
        }

        /// <summary>
        /// Toggles on SMIPK.IsCameraMode. Entering camera mode disables the display group and
        /// forces the normal display before SetCameraMode runs.
        /// </summary>
        private void CameraTSBtn_Click(object sender, EventArgs e)
        {
            if (!SMIPK.IsCameraMode)
            {
                DisplayGroupBox.Enabled = false;
                DisplayNormalRdButton.Checked = true;
                DisplayMarkingRdButton.Checked = false;

                SetCameraMode();
            }
            else
            {
                // Otherwise SetOfflineMode runs, the stored settings are restored, and the drawing
                // surface is rebuilt.
                SetOfflineMode();
                ReloadCameraSettings();
                LiveTSbtn.Enabled = true;

                // The old Graphics is disposed before a new one is taken from the picture box
                // handle, so only one is held at a time.
                if (m_gRedraw != null) m_gRedraw.Dispose();
                m_gRedraw = Graphics.FromHwnd(RedrawPicBox.Handle);
                m_gRedraw.SmoothingMode = SmoothingMode.AntiAlias;
                // The zoom scales map camera pixels to the picture box: a 640-pixel-wide box and a
                // 1280-pixel camera width give DisplayZoomScaleX 0.5. AllVisionZoomScale uses the
                // shared all-vision picture width in the same way.
                SMIPK.DisplayZoomScaleX = ((float)RedrawPicBox.Width) / ((float)SMIPK.CameraResolutionWidth);
                SMIPK.DisplayZoomScaleY = ((float)RedrawPicBox.Height) / ((float)SMIPK.CameraResolutionHeight);
                SMIPK.AllVisionZoomScale = (float)SMMain.AllVisionPicBoxWidth / (float)SMIPK.CameraResolutionWidth;

                // With this transform, shapes drawn in camera pixel coordinates land scaled inside
                // the picture box.
                m_gRedraw.ScaleTransform(SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);

                // The main buffer is resized to the camera resolution before the stored gain and
                // shutter are applied.
                m_VPIPK.bwMain.SetSize(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                SetCameraGainShutter(SMIPK.CameraGain, SMIPK.CameraShutter);

                // Each light is driven only when its on flag in SMMain is set. The stored
                // intensity must fit a byte, or Convert.ToByte throws OverflowException.
                if (SMMain.IsIPKSPON)
                {
                    LEDI_Control.SetIntensity(LightSourceCode.IPK_SpotLight, Convert.ToByte(SMIPK.IPKSPIntensity));
                }
                if (SMMain.IsIPKDLON)
                {
                    LEDI_Control.SetIntensity(LightSourceCode.IPK_DomeLight, Convert.ToByte(SMIPK.IPKDLIntensity));
                }

                SMIPK.IsUpdateUI = true;
            }
        }
        /// <summary>
        /// Restores the gain and shutter controls, lights, motor position and channel-adjust
        /// controls from the stored SMIPK values. Assigning a TrackBar.Value outside Minimum to
        /// Maximum throws ArgumentOutOfRangeException, so the stored values must fit the bar
        /// ranges.
        /// </summary>
        private void ReloadCameraSettings()
        {
            GainTrackBar.Value = SMIPK.CameraGain;
            // If GainTxtBox_TextChanged is attached and the text differs, this assignment re-runs
            // it for whatever trigger nCurTrg selects.
            GainTxtBox.Text = SMIPK.CameraGain.ToString();
            ShutterTrackBar.Value = SMIPK.CameraShutter;
            ShutterTxtBox.Text = SMIPK.CameraShutter.ToString();

            if (SMMain.IsIPKSPON)
            {
                LEDI_Control.SetIntensity(LightSourceCode.IPK_SpotLight, Convert.ToByte(SMIPK.IPKSPIntensity));
            }
            if (SMMain.IsIPKDLON)
            {
                LEDI_Control.SetIntensity(LightSourceCode.IPK_DomeLight, Convert.ToByte(SMIPK.IPKDLIntensity));
            }
            // IsConnectMotor is read again after CheckMotorConnection, so the motor moves only if
            // the flag is still set after that check.
            if (SMIPK.IsConnectMotor)
            {
                CheckMotorConnection();
            }
            if (SMIPK.IsConnectMotor)
            {
                // The splash stays up while the motor returns to its original location, and the
                // zoom position is checked afterwards.
                ShowMovingMotorSplash();
                MoveOriginalLocation();
                CloseMovingMotorSplash();
                CheckZoomLocation();
            }

            // The channel adjust gain and offset bars and boxes take their stored values, again
            // within the bar ranges.
            CAGainTrackbar.Value = SMIPK.ChannelAdjustGain;
            CAGaintxb.Text = SMIPK.ChannelAdjustGain.ToString();
            CAOffsetTrackbar.Value = SMIPK.ChannelAdjustOffset;
            CAOffsettxb.Text = SMIPK.ChannelAdjustOffset.ToString();
        }
        #endregion
    }
}
