/*
 * Runs the marking setup page of the IPK form. Threshold sliders and text boxes re-threshold a
 * chosen source image into bwCalibration and redraw it. The extra mark minimum area is previewed
 * as a black square, and arrow buttons nudge the crosshair one pixel at a time. All the threshold
 * handlers pick the source image by the same rule, based on the inspection-setting flag, the snap
 * mode, FirstSnap_Marking and whether presetting inspection is done. The setup button toggles
 * setup mode: on entry it records the crosshair and search ROI, and on exit it logs what changed
 * and writes the recipe.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using UserControlCS;
using Euresys.Open_eVision_1_2;
using VisionCommon;
using VisionCommon.Interface;

namespace IPK
{
    public partial class IPKForm : Form, IVisionModule 
    {
        /// <summary>
        /// Mirrors the marking threshold slider into its text box, thresholds one source image into
        /// bwCalibration, then redraws. The source is the rotated image once presetting inspection
        /// is done, otherwise the main image. Whether the first or the second snap's image is used
        /// follows the branches below.
        /// </summary>
        private void trbMarkingThreshold_Scroll(object sender, EventArgs e)
        {
            txbMarkingThreshold.Text = trbMarkingThreshold.Value.ToString();
            // With inspection settings in use, only a snap mode other than SnapSet1 can pick the
            // second image, and then only when FirstSnap_Marking is false.
            if (SMMain.IsUseInspectionSetting)
            {
                if (SMIPK.m_SnapMode != SnapModeMarking.SnapSet1)
                {
                    if (SMIPK.FirstSnap_Marking)
                    {
                        if (IsPresettingInspectionDone)
                            EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                        else
                            EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                    }
                    else
                    {
                        if (IsPresettingInspectionDone)
                            EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                        else
                            EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                    }
                }
                else
                {
                    if (IsPresettingInspectionDone)
                        EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                    else
                        EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                }
            }
            else
            {
                // Without inspection settings, the snap mode alone decides: SnapSet2 uses the
                // second image and every other mode uses the first.
                if (SMIPK.m_SnapMode == SnapModeMarking.SnapSet2)
                {
                    if (IsPresettingInspectionDone)
                        EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                    else
                        EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                }
                else
                {
                    if (IsPresettingInspectionDone)
                        EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                    else
                        EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, trbMarkingThreshold.Value);
                }
            }

            // The redraw runs after the threshold, so the display shows the freshly written
            // bwCalibration, scaled by the current zoom factors.
            m_VPIPK.RedrawChipThreshold(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY, IsPresettingInspectionDone);
        }

        /// <summary>
        /// Handles typed entry for the extra mark threshold, using the same source-image selection
        /// as the slider handlers.
        /// </summary>
        private void txbExtraMarkThreshold_TextChanged(object sender, EventArgs e)
        {
            // The extra mark slider handler sets this text box's Text, which raises this event
            // again. The focus check makes this handler act only on typing, so that programmatic
            // update does not run the threshold a second time.
            if (txbExtraMarkThreshold.Focused == false)
                return;

            int value = 0;
            // Text that is not an integer, such as an empty box mid-edit, is ignored without a
            // message.
            if (int.TryParse(txbExtraMarkThreshold.Text, out value))
            {
                // Accepts 0 to 254 inclusive. For example, 255 or -1 go to the message branch, and
                // the slider keeps its previous value.
                if (value >= 0 && value <= 254)
                {
                    // The slider is updated first because the Threshold calls below read the typed
                    // value from trbExtraMarkThreshold.
                    trbExtraMarkThreshold.Value = value;
                    if (SMMain.IsUseInspectionSetting)
                    {
                        if (SMIPK.m_SnapMode != SnapModeMarking.SnapSet1)
                        {
                            if (SMIPK.FirstSnap_Marking)
                            {
                                if (IsPresettingInspectionDone)
                                    EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                                else
                                    EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                            }
                            else
                            {
                                if (IsPresettingInspectionDone)
                                    EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                                else
                                    EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                            }
                        }
                        else
                        {
                            if (IsPresettingInspectionDone)
                                EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                            else
                                EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                        }
                    }
                    else
                    {
                        if (SMIPK.m_SnapMode == SnapModeMarking.SnapSet2)
                        {
                            if(IsPresettingInspectionDone)
                                EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                            else
                                EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                        }
                        else
                        {
                            if (IsPresettingInspectionDone)
                                EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                            else
                                EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                        }
                    }

                    m_VPIPK.RedrawChipThreshold(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY, IsPresettingInspectionDone);
                }
                else
                {
                    MessageBox.Show("Extra Mark Threshold must be set between 0 and 254");
                    // The display is still redrawn after the warning, using whatever image is
                    // already in bwCalibration.
                    m_VPIPK.RedrawChipThreshold(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY, IsPresettingInspectionDone);
                } 
            }
        }

        /// <summary>
        /// Does the same source selection and redraw as the typed handler. Setting the text box
        /// Text here does not repeat the threshold, because the text box handler returns early
        /// unless the text box has focus.
        /// </summary>
        private void trbExtraMarkThreshold_Scroll(object sender, EventArgs e)
        {
            txbExtraMarkThreshold.Text = trbExtraMarkThreshold.Value.ToString();
            if (SMMain.IsUseInspectionSetting)
            {
                if (SMIPK.m_SnapMode != SnapModeMarking.SnapSet1)
                {
                    if (SMIPK.FirstSnap_Marking)
                    {
                        if (IsPresettingInspectionDone)
                            EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                        else
                            EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                    }
                    else
                    {
                        if (IsPresettingInspectionDone)
                            EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                        else
                            EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                    }
                }
                else
                {
                    if (IsPresettingInspectionDone)
                        EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                    else
                        EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                }
            }
            else
            {
                if (SMIPK.m_SnapMode == SnapModeMarking.SnapSet2)
                {
                    if (IsPresettingInspectionDone)
                        EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                    else
                        EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                }
                else
                {
                    if (IsPresettingInspectionDone)
                        EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                    else
                        EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, trbExtraMarkThreshold.Value);
                }
            }

            m_VPIPK.RedrawChipThreshold(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY, IsPresettingInspectionDone);
        }     

        /// <summary>
        /// Checks the extra mark minimum area and, when it is in range, redraws the preview square.
        /// Unlike the threshold text box there is no focus check, so programmatic changes to the
        /// text also redraw the square.
        /// </summary>
        private void txbExtraMarkMinArea_TextChanged(object sender, EventArgs e)
        {
            int value = 0;
            // Non-integer text is ignored, so ShowExtraMarkArea is only reached with text that
            // parses.
            if (int.TryParse(txbExtraMarkMinArea.Text, out value))
            {
                if (value >= 0 && value <= 100000)
                {
                    ShowExtraMarkArea();
                }                  
                else
                {                    
                    MessageBox.Show("Extra Mark Min Area must be set between 0 and 100000");
                    // An out-of-range value leaves the text as typed and only raises the UI update
                    // flag.
                    SMIPK.IsUpdateUI = true; 
                }                  
            } 
        }

        /// <summary>
        /// Draws a filled black square whose area matches the minimum area text, read as µm² and
        /// converted to pixels. It relies on the caller having checked that the text parses as an
        /// integer.
        /// </summary>
        private void ShowExtraMarkArea()
        {
            // Refresh repaints the panel first, so the previous square is cleared before the new
            // one is drawn.
            PanelArea.Refresh();
            Graphics g = PanelArea.CreateGraphics();
            // Dividing by the area of one pixel gives a pixel count, and the square root gives the
            // side in pixels. For example, 400 with 2 µm by 2 µm pixels gives 100 pixels and a
            // side of 10.
            double size = Math.Sqrt(Convert.ToInt32(this.txbExtraMarkMinArea.Text) / (m_VPIPK.Calibration.PixelWidth_um * m_VPIPK.Calibration.PixelHeight_um));
            size = Math.Round(size);                                                                                                                                                            
            // Centres the square in the panel. With a 200 by 100 panel and a side of 10, the
            // corner is at (95, 45).
            int startx = Convert.ToInt32(this.PanelArea.Width / 2 - size / 2);
            int starty = Convert.ToInt32(this.PanelArea.Height / 2 - size / 2);
            using (Pen pen = new Pen(Color.Black, 1))
                g.DrawRectangle(pen,(float)startx,(float)starty,(float)size,(float)size);//画矩形   
            using (SolidBrush brush = new SolidBrush(Color.Black))
                g.FillRectangle(brush,(float)startx,(float)starty,(float)size,(float)size); 
            // Dispose releases the Graphics created by CreateGraphics above.
            g.Dispose();
        }

        /// <summary>
        /// Enables the SP label, text box and slider, the DL ones, or both, matching the case of
        /// the light value the switch tests.
        /// </summary>
        private void UpdateCameraLightingControl(IPKLight m_IPKLight)
        {
            m_IPKLight = IPKLight.Coaxial;
            IPKLight value = m_IPKLight;
            switch (value)
            {
                case IPKLight.Coaxial:
                    lblIPKSP.Enabled = true;
                    txbIPKSP.Enabled = true;
                    trbIPKSP.Enabled = true;
                    lblIPKDL.Enabled = false;
                    txbIPKDL.Enabled = false;                      
                    trbIPKDL.Enabled = false;
                    break;
                case IPKLight.BluRing:
                    lblIPKSP.Enabled = false;
                    txbIPKSP.Enabled = false;
                    trbIPKSP.Enabled = false;
                    lblIPKDL.Enabled = true;
                    txbIPKDL.Enabled = true;
                    trbIPKDL.Enabled = true;
                    break;
                case IPKLight.Both:
                    lblIPKSP.Enabled = true;
                    txbIPKSP.Enabled = true;
                    trbIPKSP.Enabled = true;
                    lblIPKDL.Enabled = true;
                    txbIPKDL.Enabled = true;
                    trbIPKDL.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Toggles setup mode. Entering records the current crosshair and search ROI as a baseline.
        /// Leaving compares against that baseline to write log entries, switches to offline mode
        /// and saves the recipe.
        /// </summary>
        private void SetupTSBtn_Click(object sender, EventArgs e)
        {
            if (SMIPK.IsSetupMode == false)
            {
                //To Track how much did the user change the crosshair location and search roi if he had entered SetupMode                 
                CrosshairX = m_VPIPK.CrosshairPointX;
                CrosshairY = m_VPIPK.CrosshairPointY;
                SearchROIOrgX = m_VPIPK.SearchROI.OrgX;
                SearchROIOrgY = m_VPIPK.SearchROI.OrgY;
                SearchROIWidth = m_VPIPK.SearchROI.Width;
                SearchROIHeight = m_VPIPK.SearchROI.Height;
                SetSetupMode();
            }
            else
            {
                //Track the changing value
                if (m_VPIPK.CrosshairPointX != CrosshairX || m_VPIPK.CrosshairPointY != CrosshairY)
                {
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Crosshair X From " + CrosshairX.ToString() + " To " + m_VPIPK.CrosshairPointX.ToString() 
                                                                                              + ", Crosshair Y From " + CrosshairY.ToString() + " To " + m_VPIPK.CrosshairPointY.ToString());
                }
                if (SearchROIOrgX != m_VPIPK.SearchROI.OrgX || SearchROIOrgY != m_VPIPK.SearchROI.OrgY || 
                    SearchROIWidth != m_VPIPK.SearchROI.Width || SearchROIHeight != m_VPIPK.SearchROI.Height)
                {
                    VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "Search ROI OrgX From " + SearchROIOrgX.ToString() + " To " + m_VPIPK.SearchROI.OrgX.ToString()
                                                                                              + ", Search ROI OrgY From " + SearchROIOrgY.ToString() + " To " + m_VPIPK.SearchROI.OrgY.ToString()
                                                                                              + ", Search ROI Width From " + SearchROIWidth.ToString() + " To " + m_VPIPK.SearchROI.Width.ToString()
                                                                                              + ", Search ROI Height From " + SearchROIHeight.ToString() + " To " + m_VPIPK.SearchROI.Height.ToString());
                }
                // The final crosshair position is logged on every exit, whether or not it moved.
                VisionCommon.ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionCodeName, "After : Crosshair X = " + m_VPIPK.CrosshairPointX.ToString() + ", Crosshair Y = " + m_VPIPK.CrosshairPointY.ToString());   
                SetOfflineMode();            
                // The recipe is written on every exit from setup mode, after the switch to offline
                // mode.
                RecipeFile.WriteVisionRecipeXML();
            }
        }

        /// <summary>
        /// CheckedChanged fires both when a radio button is checked and when it is unchecked,
        /// including programmatic changes. Requiring Focused and Checked limits the handler to the
        /// user selecting Zoom ROI.
        /// </summary>
        private void rdbZoomROI_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbZoomROI.Focused && rdbZoomROI.Checked)
            {
                // Disabling the crosshair group keeps the arrow buttons unusable while zoom ROI
                // mode is selected.
                gbCrosshair.Enabled = false;
                m_VPIPK.SetZoomROI();
                SMIPK.IsDrawZoomROI = true;
                SMMain.IsShowSearchROI = false;
                SMIPK.IsUpdateUI = true;
            }
        }

        /// <summary>
        /// Uses the same guard as the zoom handler. Selecting crosshair mode re-enables the arrow
        /// buttons.
        /// </summary>
        private void rdbCrosshair_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbCrosshair.Focused && rdbCrosshair.Checked)
            {
                gbCrosshair.Enabled = true;
                // InitCrosshair is the baseline for the offsets shown by the arrow buttons, so the
                // offsets restart from zero each time crosshair mode is selected.
                InitCrosshair = new PointF(m_VPIPK.CrosshairPoint.X, m_VPIPK.CrosshairPoint.Y);
                SMIPK.IsDrawZoomROI = false;
                SMMain.IsShowSearchROI = false;
                SMIPK.IsUpdateUI = true;
            }
        }

        /// <summary>
        /// Moves the crosshair up one pixel. Image Y grows downward, so moving up subtracts 1.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            m_VPIPK.CrosshairPointX = m_VPIPK.CrosshairPoint.X;
            m_VPIPK.CrosshairPointY = m_VPIPK.CrosshairPoint.Y-1;
            SaveROI();
            // Shows the position in pixels plus the distance from InitCrosshair in µm. For
            // example, 3 pixels from the baseline with a 2.5 µm pixel width shows 7.5000 μm. The
            // sign is dropped, so moving back toward the baseline shrinks the figure.
            lblCurrentCrosshair.Text = "Current X      :  " + m_VPIPK.CrosshairPoint.X.ToString("0") + "   (" + (Math.Abs(m_VPIPK.CrosshairPoint.X - InitCrosshair.X) * m_VPIPK.Calibration.PixelWidth_um).ToString("0.0000 μm") + ")\n\rCurrent Y      :  " + m_VPIPK.CrosshairPoint.Y.ToString("0") + "   (" + (Math.Abs(m_VPIPK.CrosshairPoint.Y - InitCrosshair.Y) * m_VPIPK.Calibration.PixelHeight_um).ToString("0.0000 μm") + ")";
            lblCurrentCrosshair.Visible = true;
            // The limit check runs after the move, so a button whose direction has reached the
            // limit is disabled before the next click.
            if (SMMain.IsCrosshairLimitOn == true)
                CheckCrossHair();
            SMIPK.IsUpdateUI = true; 
        }

        /// <summary>
        /// Moves the crosshair down one pixel, then does the same save, label, limit and update
        /// steps as btnUp_Click.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            m_VPIPK.CrosshairPointX = m_VPIPK.CrosshairPoint.X;
            m_VPIPK.CrosshairPointY = m_VPIPK.CrosshairPoint.Y+1;
            SaveROI();
            lblCurrentCrosshair.Text = "Current X      :  " + m_VPIPK.CrosshairPoint.X.ToString("0") + "   (" + (Math.Abs(m_VPIPK.CrosshairPoint.X - InitCrosshair.X) * m_VPIPK.Calibration.PixelWidth_um).ToString("0.0000 μm") + ")\n\rCurrent Y      :  " + m_VPIPK.CrosshairPoint.Y.ToString("0") + "   (" + (Math.Abs(m_VPIPK.CrosshairPoint.Y - InitCrosshair.Y) * m_VPIPK.Calibration.PixelHeight_um).ToString("0.0000 μm") + ")";
            lblCurrentCrosshair.Visible = true;
            if (SMMain.IsCrosshairLimitOn == true)
                CheckCrossHair();
            SMIPK.IsUpdateUI = true; 
        }

        /// <summary>
        /// Moves the crosshair left one pixel by decreasing X, with the same follow-up steps.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            m_VPIPK.CrosshairPointX = m_VPIPK.CrosshairPoint.X-1;
            m_VPIPK.CrosshairPointY = m_VPIPK.CrosshairPoint.Y;
            SaveROI();
            lblCurrentCrosshair.Text = "Current X      :  " + m_VPIPK.CrosshairPoint.X.ToString("0") + "   (" + (Math.Abs(m_VPIPK.CrosshairPoint.X - InitCrosshair.X) * m_VPIPK.Calibration.PixelWidth_um).ToString("0.0000 μm") + ")\n\rCurrent Y      :  " + m_VPIPK.CrosshairPoint.Y.ToString("0") + "   (" + (Math.Abs(m_VPIPK.CrosshairPoint.Y - InitCrosshair.Y) * m_VPIPK.Calibration.PixelHeight_um).ToString("0.0000 μm") + ")";
            lblCurrentCrosshair.Visible = true;
            if (SMMain.IsCrosshairLimitOn == true)
                CheckCrossHair();
            SMIPK.IsUpdateUI = true; 
        }

        /// <summary>
        /// Moves the crosshair right one pixel by increasing X, with the same follow-up steps.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            m_VPIPK.CrosshairPointX = m_VPIPK.CrosshairPoint.X+1;
            m_VPIPK.CrosshairPointY = m_VPIPK.CrosshairPoint.Y;
            SaveROI();
            lblCurrentCrosshair.Text = "Current X      :  " + m_VPIPK.CrosshairPoint.X.ToString("0") + "   (" + (Math.Abs(m_VPIPK.CrosshairPoint.X - InitCrosshair.X) * m_VPIPK.Calibration.PixelWidth_um).ToString("0.0000 μm") + ")\n\rCurrent Y      :  " + m_VPIPK.CrosshairPoint.Y.ToString("0") + "   (" + (Math.Abs(m_VPIPK.CrosshairPoint.Y - InitCrosshair.Y) * m_VPIPK.Calibration.PixelHeight_um).ToString("0.0000 μm") + ")";
            lblCurrentCrosshair.Visible = true;
            if (SMMain.IsCrosshairLimitOn == true)
                CheckCrossHair();
            SMIPK.IsUpdateUI = true;  
        }

        /// <summary>
        /// Enables or disables each arrow button from the crosshair's signed offset from half the
        /// camera resolution, one direction at a time. An offset on one side is negative for the
        /// opposite button, so a crosshair at the limit can still move back toward the centre.
        /// </summary>
        private void CheckCrossHair()
        {
            // For these two customer codes the limit is 100 µm, converted from pixels by the pixel
            // width or height. For example, with a 640 px width (centre 320) and 10 µm pixels, X = 329
            // gives 90 µm and Right stays enabled. X = 330 gives exactly 100 µm, which is not
            // below 100, so Right is disabled.
            if (SMMain.CustomerCode == "SYVANIX" || SMMain.CustomerCode == "VELRATIA")
            {
                // A crosshair left of centre gives a negative product here, which is below the
                // limit, so only distance to the right can disable Right.
                if ((m_VPIPK.CrosshairPoint.X - SMIPK.CameraResolutionWidth / 2) * m_VPIPK.Calibration.PixelWidth_um < 100f)
                    btnRight.Enabled = true;            
                else
                    btnRight.Enabled = false;

                if ((SMIPK.CameraResolutionWidth / 2 - m_VPIPK.CrosshairPoint.X) * m_VPIPK.Calibration.PixelWidth_um < 100f)
                    btnLeft.Enabled = true;     
                else
                    btnLeft.Enabled = false;

                if ((m_VPIPK.CrosshairPoint.Y - SMIPK.CameraResolutionHeight / 2) * m_VPIPK.Calibration.PixelHeight_um < 100f)
                    btnDown.Enabled = true;     
                else
                    btnDown.Enabled = false;

                if ((SMIPK.CameraResolutionHeight / 2 - m_VPIPK.CrosshairPoint.Y) * m_VPIPK.Calibration.PixelHeight_um < 100f)
                    btnUp.Enabled = true;     
                else
                    btnUp.Enabled = false;
            }
            else
            {
                // Other customer codes use a 5 pixel limit with no µm conversion. With a centre of
                // 320, X = 324 keeps Right enabled and X = 325 disables it.
                if (m_VPIPK.CrosshairPoint.X - SMIPK.CameraResolutionWidth / 2 < 5f)
                    btnRight.Enabled = true;            
                else
                    btnRight.Enabled = false;

                if (SMIPK.CameraResolutionWidth / 2 - m_VPIPK.CrosshairPoint.X < 5f)
                    btnLeft.Enabled = true;     
                else
                    btnLeft.Enabled = false;

                if (m_VPIPK.CrosshairPoint.Y - SMIPK.CameraResolutionHeight / 2 < 5f)
                    btnDown.Enabled = true;     
                else
                    btnDown.Enabled = false;

                if (SMIPK.CameraResolutionHeight / 2 - m_VPIPK.CrosshairPoint.Y < 5f)
                    btnUp.Enabled = true;     
                else
                    btnUp.Enabled = false;
            }
        }
    }
}
