/*
 * Event handlers on the inspection form for switching the picture box between the normal view and
 * an AOI setting panel, zooming the redraw box, previewing the chip-out threshold, driving the
 * motorized zoom and focus lens, and showing or hiding setting controls. The zoom and AOI handlers
 * share one drawing surface, m_gRedraw. Each time the display scale changes it is disposed,
 * rebuilt from RedrawPicBox's window handle and given a ScaleTransform of
 * SMIPK.DisplayZoomScaleX/Y, so overlay code can draw in image pixel coordinates. The threshold
 * handlers write a binarized copy of the chosen source image into m_VPIPK.bwCalibration and then
 * have m_VPIPK redraw it through that same surface. fZoomPlus holds the current zoom step, which
 * ResetZoom puts back to the default.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using Euresys.Open_eVision_1_2;
using VisionCommon.Interface;

using Navitar;
using System.Media;
using VisionCommon;

namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {
        #region All Others Button (Set AOI, Live / Grab Button, +/- Zoom Button)
        /// <summary>
        /// Toggles on SetAOIPanel's visibility. Opening stops live view, disables the live button,
        /// shows the panel, sizes the image buffers to the AOI in use and rescales the drawing
        /// surface. Closing restores full camera resolution, re-enables live and calls Grab.
        /// </summary>
        private void SetAOIBtn_Click(object sender, EventArgs e)
        {
            if (SetAOIPanel.Visible == false)
            {
                // Live view is cleared and the grab button re-enabled before the panel opens. The
                // 100 ms sleep blocks the UI thread between clearing m_IsLive and showing the
                // panel.
                if (m_IsLive)
                {
                    m_IsLive = false;
                    m_IsEnableGrabBtn = true;
                    SMIPK.IsUpdateUI = true;
                    Thread.Sleep(100);
                }

                // Live stays disabled while the AOI panel is open and is re-enabled only on the
                // closing path.
                LiveTSbtn.Enabled = false;

                SetAOIPanel.Visible = true;
                SetAOIPanel.BringToFront();
                SetAOIBtn.Text = "Main";
                SMMain.IsShowAOI = true;

                // Graphics.FromHwnd starts with an identity transform. The old object is disposed
                // first, and the scale is applied after the branches below have chosen the display
                // scale.
                if (m_gRedraw != null) m_gRedraw.Dispose();
                m_gRedraw = Graphics.FromHwnd(RedrawPicBox.Handle);
                m_gRedraw.SmoothingMode = SmoothingMode.AntiAlias;

                // With the camera field of view set, the buffers take the full camera resolution.
                if (SMIPK.IsSetCamFOV)
                {
                    // The scale maps camera pixels onto the redraw box. For example, a 600-pixel
                    // box over a 1000-pixel camera width gives 0.6.
                    SMIPK.DisplayZoomScaleX = RedrawPicBox.Width / (float)SMIPK.CameraResolutionWidth;
                    SMIPK.DisplayZoomScaleY = RedrawPicBox.Height / (float)SMIPK.CameraResolutionHeight;
                    SMIPK.AllVisionZoomScale = (float)(SMMain.AllVisionPicBoxWidth / SMIPK.CameraResolutionWidth);

                    EBaseROI S1 = m_VPIPK.bwMain;
                    S1.SetSize(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);

                    // The second-snap buffer is resized only when the snap mode uses more than one
                    // snap.
                    if (SMIPK.m_SnapMode != SnapModeMarking.SingleSnap)
                    {
                        EBaseROI M2S1 = m_VPIPK.bwMain2nd;
                        M2S1.SetSize(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                    }

                }
                else
                {
                    // Without a set field of view, the radio button matching the camera height is
                    // checked; a height of 2052 selects AOI2000RdBtn. Heights other than the five
                    // listed leave the radio buttons unchanged.
                    if (SMIPK.CameraResolutionHeight == 480)
                    {
                        AOI480RdBtn.Checked = true;
                    }
                    else if (SMIPK.CameraResolutionHeight == 580)
                    {
                        AOI580RdBtn.Checked = true;
                    }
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
                    if (!SMIPK.IsUseCameraLink)
                    {
                        // nEnableAOI picks a square AOI: 3 gives 480, 2 gives 2052, 1 gives 1000,
                        // and any other value gives 580. For example, a 600-pixel-wide box with
                        // nEnableAOI 1 gets a scale of 600 / 1000 = 0.6.
                        if (SMIPK.nEnableAOI == 3)
                        {
                            SMIPK.DisplayZoomScaleX = RedrawPicBox.Width / 480f;
                            SMIPK.DisplayZoomScaleY = RedrawPicBox.Height / 480f;
                            SMIPK.AllVisionZoomScale = (float)(SMMain.AllVisionPicBoxWidth / 480f);
                            EBaseROI S1 = m_VPIPK.bwMain;
                            S1.SetSize(480, 480);

                            if (SMIPK.m_SnapMode != SnapModeMarking.SingleSnap)
                            {
                                EBaseROI M2S1 = m_VPIPK.bwMain2nd;
                                M2S1.SetSize(480, 480);
                            }
                        }
                        else if (SMIPK.nEnableAOI == 2)
                        {
                            SMIPK.DisplayZoomScaleX = RedrawPicBox.Width / 2052f;
                            SMIPK.DisplayZoomScaleY = RedrawPicBox.Height / 2052f;
                            SMIPK.AllVisionZoomScale = (float)(SMMain.AllVisionPicBoxWidth / 2052f);
                            EBaseROI S1 = m_VPIPK.bwMain;
                            S1.SetSize(2052, 2052);

                            if (SMIPK.m_SnapMode != SnapModeMarking.SingleSnap)
                            {
                                EBaseROI M2S1 = m_VPIPK.bwMain2nd;
                                M2S1.SetSize(2052, 2052);
                            }
                        }
                        else if (SMIPK.nEnableAOI == 1)
                        {
                            SMIPK.DisplayZoomScaleX = RedrawPicBox.Width / 1000f;
                            SMIPK.DisplayZoomScaleY = RedrawPicBox.Height / 1000f;
                            SMIPK.AllVisionZoomScale = (float)(SMMain.AllVisionPicBoxWidth / 1000f);
                            EBaseROI S1 = m_VPIPK.bwMain;
                            S1.SetSize(1000, 1000);

                            if (SMIPK.m_SnapMode != SnapModeMarking.SingleSnap)
                            {
                                EBaseROI M2S1 = m_VPIPK.bwMain2nd;
                                M2S1.SetSize(1000, 1000);
                            }
                        }
                        else
                        {
                            SMIPK.DisplayZoomScaleX = RedrawPicBox.Width / 580f;
                            SMIPK.DisplayZoomScaleY = RedrawPicBox.Height / 580f;
                            SMIPK.AllVisionZoomScale = (float)(SMMain.AllVisionPicBoxWidth / 580f);
                            EBaseROI S1 = m_VPIPK.bwMain;
                            S1.SetSize(580, 580);

                            if (SMIPK.m_SnapMode != SnapModeMarking.SingleSnap)
                            {
                                EBaseROI M2S1 = m_VPIPK.bwMain2nd;
                                M2S1.SetSize(580, 580);
                            }
                        }
                    }
                    else
                    {
                        // On the Camera Link path, both buffers take the camera resolution
                        // whatever the snap mode. The display scales are not recomputed here, so
                        // the transform below uses the values already stored.
                        EBaseROI S1 = m_VPIPK.bwMain;
                        S1.SetSize(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);

                        EBaseROI M2S1 = m_VPIPK.bwMain2nd;
                        M2S1.SetSize(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                    }
                }
                // After this transform, drawing calls on m_gRedraw take image coordinates. A point
                // at image x 500 lands at box x 300 with a 0.6 scale.
                m_gRedraw.ScaleTransform(SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
            }
            else
            {
                // The closing path always returns to full camera resolution, whichever AOI was
                // chosen while the panel was open.
                SetAOIPanel.Visible = false;
                SetAOIBtn.Text = "Set AOI";
                SMMain.IsShowAOI = false;
                LiveTSbtn.Enabled = true;

                if (m_gRedraw != null) m_gRedraw.Dispose();
                m_gRedraw = Graphics.FromHwnd(RedrawPicBox.Handle);
                m_gRedraw.SmoothingMode = SmoothingMode.AntiAlias;
                SMIPK.DisplayZoomScaleX = RedrawPicBox.Width / (float)SMIPK.CameraResolutionWidth;
                SMIPK.DisplayZoomScaleY = RedrawPicBox.Height / (float)SMIPK.CameraResolutionHeight;
                SMIPK.AllVisionZoomScale = (float)(SMMain.AllVisionPicBoxWidth / SMIPK.CameraResolutionWidth);
                m_gRedraw.ScaleTransform(SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);

                EBaseROI S1 = m_VPIPK.bwMain;
                S1.SetSize(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);

                if (SMIPK.m_SnapMode != SnapModeMarking.SingleSnap)
                {
                    EBaseROI M2S1 = m_VPIPK.bwMain2nd;
                    M2S1.SetSize(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                }

                // Grab runs only after the buffers are back at full size, so the grabbed frame
                // fills them.
                Grab();
            }
            // A UI update is requested on both the opening and closing paths.
            SMIPK.IsUpdateUI = true;
        }

        /// <summary>
        /// Raises fZoomPlus by 0.2 and, while the result is still at most 4.0, uses it as both
        /// display scales. The picture box is resized to camera size times scale. For example, 1.0
        /// becomes 1.2, and a 1000 x 1000 camera gives a 1200 x 1200 box.
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {

            if (fZoomPlus <= 4.0F)
                fZoomPlus += 0.2f;
            // From 4.0 the step reaches 4.2, which fails this check, so the scale and box stay as
            // they were and only the label is rewritten.
            if (fZoomPlus <= 4.0F)
            {
                SMIPK.DisplayZoomScaleX = SMIPK.DisplayZoomScaleY = fZoomPlus;
                m_TempPBSize.Width = (int)(SMIPK.CameraResolutionWidth * SMIPK.DisplayZoomScaleX);
                m_TempPBSize.Height = (int)(SMIPK.CameraResolutionHeight * SMIPK.DisplayZoomScaleY);
                RedrawPicBox.Size = m_TempPBSize;
                // The surface is rebuilt because the box size and scale changed. Any holder of the
                // old Graphics must be given the new one.
                if (m_gRedraw != null) m_gRedraw.Dispose();
                m_gRedraw = Graphics.FromHwnd(RedrawPicBox.Handle);
                m_gRedraw.SmoothingMode = SmoothingMode.AntiAlias;
                m_gRedraw.ScaleTransform(SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);

                if (SMIPK.IsSettingMode && SMIPK.IsCheckOutermostDieEdge)
                {
                    // The outer edge settings form receives the new surface and scales, because
                    // the object it held has just been disposed.
                    m_OuterEdgeSettingsForm.SetGraphics(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
                }

                PicBoxPanel.Refresh();
            }
            // The label expresses zoom relative to a 580-pixel height. For example, a height of
            // 1160 at scale 0.5 gives 1160 / 580 × 0.5 = "1.00 X".
            ZoomLbl.Text = ((SMIPK.CameraResolutionHeight / 580f) * SMIPK.DisplayZoomScaleX).ToString("0.00 X");
        }

        /// <summary>
        /// Mirror of btnZoomIn_Click. fZoomPlus drops by 0.2 only from 0.2 or more, and the new
        /// value is applied only if it is still at least 0.2.
        /// </summary>
        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            if (fZoomPlus >= 0.2f)
                fZoomPlus -= 0.2f;
            // Stepping down from 0.2 leaves fZoomPlus near 0. That fails this check, so the scale
            // is unchanged, and later zoom-outs do nothing until a zoom-in brings it back to 0.2.
            if (fZoomPlus >= 0.2f)
            {
                SMIPK.DisplayZoomScaleX = SMIPK.DisplayZoomScaleY = fZoomPlus;
                m_TempPBSize.Width = (int)(SMIPK.CameraResolutionWidth * SMIPK.DisplayZoomScaleX);
                m_TempPBSize.Height = (int)(SMIPK.CameraResolutionHeight * SMIPK.DisplayZoomScaleY);
                RedrawPicBox.Size = m_TempPBSize;
                if (m_gRedraw != null) m_gRedraw.Dispose();
                m_gRedraw = Graphics.FromHwnd(RedrawPicBox.Handle);
                m_gRedraw.SmoothingMode = SmoothingMode.AntiAlias;
                m_gRedraw.ScaleTransform(SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);

                if (SMIPK.IsSettingMode && SMIPK.IsCheckOutermostDieEdge)
                {
                    m_OuterEdgeSettingsForm.SetGraphics(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
                }

                PicBoxPanel.Refresh();
            }
            ZoomLbl.Text = ((SMIPK.CameraResolutionHeight / 580f) * SMIPK.DisplayZoomScaleX).ToString("0.00 X");
        }

        /// <summary>
        /// Outside production mode, every repaint of the box requests a UI update through
        /// SMIPK.IsUpdateUI. In production mode, paint events leave that flag alone.
        /// </summary>
        private void RedrawPicBox_Paint(object sender, PaintEventArgs e)
        {
         if(!SMMain.IsProductionMode)
          SMIPK.IsUpdateUI = true;
        }

        /// <summary>
        /// Returns the view to its default state: scroll origin, the default scale
        /// m_DisplayZoomScale, the original box location and size, and a fresh scaled surface.
        /// </summary>
        private void ResetZoom()
        {
            // The panel's scroll offsets are zeroed before the box is moved back to m_ptOriginal.
            PicBoxPanel.HorizontalScroll.Value = PicBoxPanel.VerticalScroll.Value = 0;
            SMIPK.DisplayZoomScaleX = SMIPK.DisplayZoomScaleY = m_DisplayZoomScale;
            RedrawPicBox.Cursor = Cursors.Cross;
            // fZoomPlus is synced to the default so the next zoom button step starts from it and
            // not from the last zoom level.
            fZoomPlus = m_DisplayZoomScale;
            RedrawPicBox.Location = m_ptOriginal;
            RedrawPicBox.Size = m_DefaultPBSize;
            if (m_gRedraw != null) m_gRedraw.Dispose();
            m_gRedraw = Graphics.FromHwnd(RedrawPicBox.Handle);
            m_gRedraw.SmoothingMode = SmoothingMode.AntiAlias;
            m_gRedraw.ScaleTransform(SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);

            if (SMIPK.IsSettingMode && SMIPK.IsCheckOutermostDieEdge)
            {
                // As in the zoom handlers, the outer edge settings form must get the rebuilt
                // surface, because its old one was disposed above.
                m_OuterEdgeSettingsForm.SetGraphics(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
            }
            PicBoxPanel.Refresh();
            ZoomLbl.Text = ((SMIPK.CameraResolutionHeight / 580f) * SMIPK.DisplayZoomScaleX).ToString("0.00 X");
        }
        #endregion

        
        #region All Check Box (IR Cutting, SubROI)

        /// <summary>
        /// The sub-ROI settings button is shown only while sub-ROI is checked.
        /// </summary>
        private void chbSubROI_CheckedChanged(object sender, EventArgs e)
        {
            btnSettingSubROIs.Visible = chbSubROI.Checked;
        }

        #endregion

        #region Check Box CheckedChange (Angle, YellowZone Setting)

        private void AngleChkBox_CheckedChanged(object sender, EventArgs e)
        {
            SetAngleTxtBox.Enabled = AngleChkBox.Checked;           
        }

        private void YellowZoneChipChkBox_CheckedChanged(object sender, EventArgs e)
        {
            // For any user group other than 1 the handler returns at once. The checkbox still
            // toggles, but the chip-out controls keep their enabled state.
            if (SMMain.UserGroup != 1)
            {
                return;
            }

            ChipOutColorComboBox.Enabled = ChipOutCompensationTxtBox.Enabled = ChipOutThresholdTB.Enabled = ChipOutThresholdTxtBox.Enabled = YellowZoneChipChkBox.Checked;
            txbMinChipOutLength.Enabled = ChipOutLengthChkBox.Enabled = YellowZoneChipChkBox.Checked;
            txbMinChipOutWidth.Enabled = ChipOutWidthChkBox.Enabled = YellowZoneChipChkBox.Checked;
            if (YellowZoneChipChkBox.Checked == false)
            {

                ChipOutColorComboBox.Enabled =  false;
            }
            else
            {
                ChipOutColorComboBox.Enabled = true;
            }

            // When the yellow zone is turned on with neither the length nor the width criterion
            // selected, length is checked so at least one criterion is active.
            if (YellowZoneChipChkBox.Checked == true && ChipOutLengthChkBox.Checked == false && ChipOutWidthChkBox.Checked == false)
            {
                ChipOutLengthChkBox.Checked = true;
            }
        }

        #endregion

        #region ChipOut Threshold Value (change ValueEvent & Text EditChangeEvent)

        /// <summary>
        /// Thresholds a source image into bwCalibration at the slider value and redraws the result.
        /// The rotated image is used once presetting inspection is done, otherwise the main image.
        /// With inspection settings and more than one snap, the Black or White choice and its
        /// FirstSnap flag decide between the first and second snap buffers.
        /// </summary>
        private void ChipOutThresholdTB_Scroll(object sender, EventArgs e)
        {
            if (SMMain.IsUseInspectionSetting)
            {
                // If the combo box is neither Black nor White in this mode, no threshold runs, but
                // the redraw below still shows bwCalibration's earlier contents.
                if (SMIPK.m_SnapMode != SnapModeMarking.SingleSnap)
                {
                    if (ChipOutColorComboBox.SelectedIndex == (int)CheckChipInspectionParam.ChipOutColor.Black)
                    {
                        if (SMIPK.FirstSnap_BlackChipOut)
                        {
                            if (IsPresettingInspectionDone)
                            {
                                EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                            }
                            else
                            {
                                EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                            }
                        }
                        else
                        {
                            if (IsPresettingInspectionDone)
                            {
                                EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                            }
                            else
                            {
                                EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                            }
                        }
                    }
                    else if (ChipOutColorComboBox.SelectedIndex == (int)CheckChipInspectionParam.ChipOutColor.White)
                    {
                        if (SMIPK.FirstSnap_WhiteChipOut)
                        {
                            if (IsPresettingInspectionDone)
                            {
                                EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                            }
                            else
                            {
                                EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                            }
                        }
                        else
                        {
                            if (IsPresettingInspectionDone)
                            {
                                EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                            }
                            else
                            {
                                EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                            }
                        }
                    }
                }
                else
                {
                    if (IsPresettingInspectionDone)
                    {
                        EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                    }
                    else
                    {
                        EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                    }
                }
            }
            else
            {
                if (IsPresettingInspectionDone)
                {
                    EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                }
                else
                {
                    EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                }
            }


            // Writing the text box fires its TextChanged handler. That handler only acts while the
            // text box has focus, so this does not loop back into the slider.
            ChipOutThresholdTxtBox.Text = ChipOutThresholdTB.Value.ToString();
            // The redraw receives the same flag that chose rotated or main, so the overlay matches
            // the image that was thresholded.
            m_VPIPK.RedrawChipThreshold(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY, IsPresettingInspectionDone);
        }

        /// <summary>
        /// Applies a typed threshold: the text must parse as an integer from 0 to 254 to move the
        /// slider and rerun the same source-image selection as the scroll handler.
        /// </summary>
        private void ChipOutThresholdTxtBox_TextChanged(object sender, EventArgs e)
        {
            m_nSettingChipOutThreshold = 0;

            // Only typing by the user is acted on, which skips the text written by
            // ChipOutThresholdTB_Scroll.
            if (ChipOutThresholdTxtBox.Focused)
            {
                // A failed parse such as "abc" leaves the field at 0 and changes nothing. "300"
                // parses but is outside the range and is ignored.
                if (Int32.TryParse(ChipOutThresholdTxtBox.Text, out m_nSettingChipOutThreshold))
                {
                    if (m_nSettingChipOutThreshold <= 254 && m_nSettingChipOutThreshold >= 0)
                    {
                        // Setting TrackBar.Value in code does not raise Scroll, so the
                        // thresholding and redraw are repeated here.
                        ChipOutThresholdTB.Value = m_nSettingChipOutThreshold;

                        if (SMMain.IsUseInspectionSetting)
                        {
                            if (SMIPK.m_SnapMode != SnapModeMarking.SingleSnap)
                            {
                                if (ChipOutColorComboBox.SelectedIndex == (int)CheckChipInspectionParam.ChipOutColor.Black)
                                {
                                    if (SMIPK.FirstSnap_BlackChipOut)
                                    {
                                        if (IsPresettingInspectionDone)
                                        {
                                            EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                                        }
                                        else
                                        {
                                            EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                                        }
                                    }
                                    else
                                    {
                                        if (IsPresettingInspectionDone)
                                        {
                                            EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                                        }
                                        else
                                        {
                                            EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                                        }
                                    }
                                }
                                else if (ChipOutColorComboBox.SelectedIndex == (int)CheckChipInspectionParam.ChipOutColor.White)
                                {
                                    if (SMIPK.FirstSnap_WhiteChipOut)
                                    {
                                        if (IsPresettingInspectionDone)
                                        {
                                            EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                                        }
                                        else
                                        {
                                            EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                                        }
                                    }
                                    else
                                    {
                                        if (IsPresettingInspectionDone)
                                        {
                                            EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                                        }
                                        else
                                        {
                                            EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (IsPresettingInspectionDone)
                                {
                                    EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                                }
                                else
                                {
                                    EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                                }
                            }
                        }
                        else
                        {
                            if (IsPresettingInspectionDone)
                            {
                                EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                            }
                            else
                            {
                                EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ChipOutThresholdTB.Value);
                            }
                        }

                        m_VPIPK.RedrawChipThreshold(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY, IsPresettingInspectionDone);
                    }
                }
            }
        }

        #endregion
        
        #region Motorized TrackBar Event
        /// <summary>
        /// On release, sends the zoom slider value to the motor at register 0x10. The new board
        /// goes through the Navitar SDK controller; otherwise the value goes over USB or serial.
        /// </summary>
        private void trbZoom_MouseUp(object sender, MouseEventArgs e)
        {
            temp = trbZoom.Value;
            tempZoom = trbZoom.Value;
            if (SMMain.NewMotorizedBoard)
            {
                m_NavitarSDKController.Write(0x10, temp);
            }
            else
            {
                if (!SMMain.IsConnectSerial)
                {
                    // Over USB, an upward move of more than 2000 from ZoomLocation sends only
                    // target minus 2000 and sets m_b2StepMotorizedZoom. For example, from 1000 to
                    // 5000 this sends 3000. Downward moves, or moves of 2000 or less, send the
                    // target directly.
                    if (tempZoom > ZoomLocation)
                    {
                        if (Math.Abs(ZoomLocation - tempZoom) > 2000)
                        {
                            m_b2StepMotorizedZoom = true;
                            tempZoom1 = (tempZoom - 2000);
                            MotorControl.USBConnectionWrite(USBMotorControllerHandle, 0x10, ref tempZoom1);
                        }
                        else
                        {
                            MotorControl.USBConnectionWrite(USBMotorControllerHandle, 0x10, ref temp);
                        }
                    }
                    else
                    {
                        MotorControl.USBConnectionWrite(USBMotorControllerHandle, 0x10, ref temp);
                    }
                }
                else
                {
                    // The serial path always sends the target in one write, with no two-step
                    // handling.
                    MotorControl.SerConnectionWrite(USBMotorControllerHandle, 0x10, ref temp);
                }
            }
        }

        /// <summary>
        /// Same scheme as trbZoom_MouseUp for the focus motor at register 0x20. An upward move of
        /// more than 2000 from FocusLocation first sends target minus 2000 and sets
        /// m_b2StepMotorizedFocus.
        /// </summary>
        private void trbFocus_MouseUp(object sender, MouseEventArgs e)
        {
            temp = trbFocus.Value;
            tempFocus = trbFocus.Value;
            if (SMMain.NewMotorizedBoard)
            {
                m_NavitarSDKController.Write(0x20, temp);
            }
            else
            {
                if (!SMMain.IsConnectSerial)
                {
                    if (tempFocus > FocusLocation)
                    {
                        if (Math.Abs(FocusLocation - tempFocus) > 2000)
                        {
                            m_b2StepMotorizedFocus = true;
                            tempFocus1 = (tempFocus - 2000);
                            MotorControl.USBConnectionWrite(USBMotorControllerHandle, 0x20, ref tempFocus1);
                        }
                        else
                        {
                            MotorControl.USBConnectionWrite(USBMotorControllerHandle, 0x20, ref temp);
                        }
                    }
                    else
                    {
                        MotorControl.USBConnectionWrite(USBMotorControllerHandle, 0x20, ref temp);
                    }
                }
                else
                {
                    MotorControl.SerConnectionWrite(USBMotorControllerHandle, 0x20, ref temp);
                }
            }
        }
        #endregion
        
        #region Go Chip Setting

        /// <summary>
        /// Brings the chip panel and its setting group boxes forward and sends the corner chip,
        /// five inner length and detail length groups back, resetting their toggle button captions.
        /// </summary>
        private void GoChipSettingBtn_Click(object sender, EventArgs e)
        {
            ChipPanel.BringToFront();
            btnCornerChip.Text = "Corner Chip";
            BackChipSettingBtn.Visible = true;
            btnCornerChip.Visible = true;
            gbCornerChip.SendToBack();

            btnFiveInnerLength.Text = "Five Inner Length";
            gbFiveInnerLength.SendToBack();

            ChipSettingGB.BringToFront();
            ChipSettingGB.Visible = true;
            gbDetailLengthSetting.SendToBack();

            gbUnitEdgeMethod.BringToFront();
            // The inner length group is raised only when its toggle button currently reads as
            // showing it. The note label appears if inner length A is checked, or B or C when
            // three-layer inner length is enabled.
            if (btnInnerLength.Text == "Hide Inner Length Setting")
            {                
                gbInnerLength.BringToFront();
                lblNote.Visible = (InnerLengthChkBox.Checked || (SMMain.ThreeLayerInnerLength && InnerLengthBChkBox.Checked) || (SMMain.ThreeLayerInnerLength && InnerLengthCChkBox.Checked));
            }
        }

        #endregion

        #region Chip Unit Conversion Button

        /// <summary>
        /// Each unit button only flips its own caption between a length unit and "%"; no value is
        /// converted here. The match is an exact string compare, so any caption other than "um"
        /// flips to "um".
        /// </summary>
        private void btnChipDepthUnit_Click(object sender, EventArgs e)
        {
            if (btnChipDepthUnit.Text == "um")
            {
                btnChipDepthUnit.Text = "%";
            }
            else
            {
                btnChipDepthUnit.Text = "um";
            }
        }

        private void btnChipLengthUnit_Click(object sender, EventArgs e)
        {
            if (btnChipLengthUnit.Text == "um")
            {
                btnChipLengthUnit.Text = "%";
            }
            else
            {
                btnChipLengthUnit.Text = "um";
            }
        }

        /// <summary>
        /// The area unit toggles between "μm²" and "%"; any other caption becomes "μm²".
        /// </summary>
        private void btnAreaUnit_Click(object sender, EventArgs e)
        {
            if (btnAreaUnit.Text == "μm²")
            {
                btnAreaUnit.Text = "%";
            }
            else
            {
                btnAreaUnit.Text = "μm²";
            }
        }

        /// <summary>
        /// The accumulated length, accumulated depth and inner length buttons use "μm" spelled with
        /// the micro sign, unlike the chip depth and chip length buttons above.
        /// </summary>
        private void btnAccLengthUnit_Click(object sender, EventArgs e)
        {
            if (btnAccLengthUnit.Text == "μm")
            {
                btnAccLengthUnit.Text = "%";
            }
            else
            {
                btnAccLengthUnit.Text = "μm";
            }
        }

        private void btnAccDepthUnit_Click(object sender, EventArgs e)
        {
            if (btnAccDepthUnit.Text == "μm")
            {
                btnAccDepthUnit.Text = "%";
            }
            else
            {
                btnAccDepthUnit.Text = "μm";
            }
        }

        private void btnInnerLengthUnit_Click(object sender, EventArgs e)
        {
            if (btnInnerLengthUnit.Text == "μm")
            {
                btnInnerLengthUnit.Text = "%";
            }
            else
            {
                btnInnerLengthUnit.Text = "μm";
            }
        }

        private void ContamAreaPctgChkBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void CWAreaPctgChkBox_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion

    }
}
