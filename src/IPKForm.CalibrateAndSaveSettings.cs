/*
 * Event handlers on the IPK form for chip-threshold preview, dot-grid calibration, template
 * editing, stopping the autorun scan, and saving or loading settings and calibration. The
 * threshold handlers write a binary image into m_VPIPK.bwCalibration, which btnMeasure_Click and
 * btnCalibrate_Click then hand to m_VPIPK.Calibration, so thresholding has to happen before
 * measuring or calibrating. Measuring fills the minimum and maximum area boxes from the biggest
 * dot found, and calibrating reads them back. Calibrating then checks each measured dot pitch
 * against a ±5% band around the selected pitch. On success it either saves to every recipe folder
 * or reloads the current recipe's calibration file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using VisionCommon;
using System.Windows.Forms;
using VisionCommon.Interface;

namespace IPK
{
    public partial class IPKForm :  System.Windows.Forms.Form, IVisionModule
    {
        /// <summary>
        /// Clears m_nSettingChipThreshold first, so any text that is not a whole number from 0 to
        /// 254 leaves it at 0. The clear also happens when the box is not focused, even though
        /// nothing else runs then.
        /// </summary>
        private void ChipThresholdTxtBox_TextChanged(object sender, System.EventArgs e)
        {
            m_nSettingChipThreshold = 0;

            if (ChipThresholdTxtBox.Focused == true)
            {
                int nThreshold;
                // Both ends are inclusive, so "0" and "254" are accepted. "255", "-1" and "12a"
                // are rejected, and then the image is neither thresholded nor redrawn.
                if (int.TryParse(ChipThresholdTxtBox.Text, out nThreshold) && nThreshold <= 254 && nThreshold >= 0)
                {
                    m_nSettingChipThreshold = nThreshold;
                    // The trackbar value is set before any thresholding because every Threshold
                    // call below reads ChipThresholdTB.Value, not nThreshold.
                    ChipThresholdTB.Value = m_nSettingChipThreshold;
                    // Picks the source image. With inspection settings off, or in single-snap
                    // mode, it is always the first-snap image. Otherwise the chip colour (index 0
                    // or 1) and that colour's FirstSnap flag choose between the first and second
                    // snap. In every branch IsPresettingInspectionDone picks the rotated image
                    // over the main one.
                    if (SMMain.IsUseInspectionSetting == true)
                    {
                        if (SMIPK.m_SnapMode != SnapModeMarking.Single)
                        {
                            // Any combo index other than 0 or 1 skips thresholding, but the redraw
                            // below still runs on whatever bwCalibration already holds.
                            if (ChipColorComboBox.SelectedIndex == 0)
                            {
                                if (SMIPK.FirstSnap_BlackChip == true)
                                {
                                    if (IsPresettingInspectionDone)
                                        Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                                    else
                                        Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                                }
                                else
                                {
                                    if (IsPresettingInspectionDone)
                                        Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                                    else
                                        Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                                }
                            }
                            else if (ChipColorComboBox.SelectedIndex == 1)
                            {
                                if (SMIPK.FirstSnap_WhiteChip == true)
                                {
                                    if (IsPresettingInspectionDone)
                                        Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                                    else
                                        Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                                }
                                else
                                {
                                    if (IsPresettingInspectionDone)
                                        Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                                    else
                                        Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                                }
                            }
                        }
                        else
                        {
                            if (IsPresettingInspectionDone)
                                Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                            else
                                Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                        }
                    }
                    else
                    {
                        if (IsPresettingInspectionDone)
                            Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                        else
                            Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ChipThresholdTB.Value);
                    }
                    // Redraws with the same IsPresettingInspectionDone flag that picked the source
                    // image, so the overlay matches the rotated or unrotated view.
                    m_VPIPK.RedrawChipThreshold(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY, IsPresettingInspectionDone);
                }
            }
        }
       

        private void btnSaveSettings_Click(object sender, EventArgs e)
        {
            // SaveSetting runs before the parameter file is written, so the file gets the values
            // it has just stored.
            SaveSetting();
            RecipeFile.WriteVisionParameterSetting();
        }

        private void TrainDiePicBox_DoubleClick(Object sender, EventArgs e)
        {
            // Template editing is blocked in production mode. The mark dialog is modal, so the
            // code below runs only after it closes.
            if (SMMain.IsProductionMode == false)
            {
                m_TemplateForm = new IPKMarkForm();
                m_TemplateForm.ShowDialog(this);

                if (SMIPK.IsUpdateTemplate)
                {
                    // The flag is cleared before the files are written, so the next double-click
                    // writes nothing unless the dialog sets it again.
                    SMIPK.IsUpdateTemplate = false;
                    if (SMIPK.IsMarkInspection)
                    {
                        // The mark recipe is written only when mark inspection is enabled; the
                        // vision and template recipes are always written.
                        RecipeFile.WriteMarkRecipeXML(VisionCode.IPK);
                    }
                    RecipeFile.WriteVisionRecipeXML();
                    RecipeFile.WriteTemplateRecipeXML(VisionCode.IPK);
                    if (SMMain.r_IsSECSGEMON == true)
                    {
                        // The server is sent to only when SECS/GEM is on, and only after all three
                        // recipe files are written.
                        RecipeFile.WriteToServer();
                    }
                    // Reloads the inspection template and refreshes the display once the recipe
                    // files hold the new template.
                    UpdateInspectionTemplate();
                    RefreshTemplate();
                }
            }
        }

        private void StopTSBtn_Click(object sender, EventArgs e)
        {
            // Clears the window handle and sets the stop flag before aborting the scan thread. The
            // null check skips the abort when no scan has started.
            findHandle = IntPtr.Zero;
            SMIPK.IsStopAutorun = true;
            if (StartScan != null)
                if (StartScan.IsAlive)
                {
                    StartScan.Abort();
                }
        }

        private void ThresholdTB_Scroll(object sender, EventArgs e)
        {
            // Unlike the chip-threshold handler, this always thresholds bwMain, whatever the snap
            // mode or presetting state, and then copies the value to the text box.
            Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ThresholdTB.Value);
            tbThreshold.Text = ThresholdTB.Value.ToString();
            if (ShowCircleGaugeChkBox.Checked)
            {
                m_VPIPK.RedrawCircleGauge(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
                // Pixel distance between the two measured circle centres, times the pixel width in
                // µm, rounded by Convert.ToInt32. For example, 250.4 px × 4.0 µm = 1001.6, shown
                // as 1002.
                DistanceTxtLbl.Text = Convert.ToInt32(Geometry.Distance(
                    m_VPIPK.CalibrationCircleGauge1.MeasuredCircle.CenterX,
                    m_VPIPK.CalibrationCircleGauge1.MeasuredCircle.CenterY,
                    m_VPIPK.CalibrationCircleGauge2.MeasuredCircle.CenterX,
                    m_VPIPK.CalibrationCircleGauge2.MeasuredCircle.CenterY) * m_VPIPK.Calibration.PixelWidth_um).ToString();
            }
            else
            {
                m_VPIPK.RedrawCalib(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
            }
        }

        private void btnMeasure_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same search ROI, image and dot ROI that btnCalibrate_Click sets, so the
                // area found here matches the dots calibration will look for.
                m_VPIPK.Calibration.SearchROI = m_VPIPK.CalibrationSearchROI;
                m_VPIPK.Calibration.SetImage(m_VPIPK.bwCalibration);
                m_VPIPK.Calibration.DotROI = m_VPIPK.TrainROI;
                m_VPIPK.Calibration.FindBiggestDotArea();
                // The area bounds are 80% and 120% of the biggest dot. For example, BiggestArea
                // 500 gives 400 and 600, which the operator may then edit.
                MinimumTxtBox.Text = Convert.ToInt32(0.8 * m_VPIPK.Calibration.BiggestArea).ToString();
                MaximumTxtBox.Text = Convert.ToInt32(1.2 * m_VPIPK.Calibration.BiggestArea).ToString();

                // Set only when the search succeeds. An exception skips this and leaves the
                // calibrate buttons as they were.
                IsDotMeasure = true;

                btnCalibrate.Enabled = true;
                btnCalVerifaction.Enabled = true;

            }
            catch (Exception ex)
            {
                SMMain.SendDebugMsg("Exception " + ex.ToString());
                ExceptionLog.Append(SMIPK.VisionCodeName + "Form", ex.ToString());
            }
        }

        private void btnCalibrate_Click(object sender, EventArgs e)
        {
            // The current pixel sizes are captured before calibrating, for the comparison dialog
            // and the activity log.
            float _pixelWidth = m_VPIPK.Calibration.PixelWidth_um;
            float _pixelHeight = m_VPIPK.Calibration.PixelHeight_um;
            int nMinArea, nMaxArea;
            if (cbbDotPitch.SelectedItem == null || !int.TryParse(MinimumTxtBox.Text, out nMinArea) || !int.TryParse(MaximumTxtBox.Text, out nMaxArea))
            {
                MessageBox.Show("Please select a dot pitch and enter numeric minimum and maximum areas.");
                return;
            }
            // The same selected pitch is used for X and Y, so the grid is treated as square.
            m_VPIPK.Calibration.SetGridPitchX(double.Parse(cbbDotPitch.SelectedItem.ToString()));
            m_VPIPK.Calibration.SetGridPitchY(double.Parse(cbbDotPitch.SelectedItem.ToString()));
            // The area boxes were parsed above; a non-numeric entry stops the handler before this
            // point.
            m_VPIPK.Calibration.SetMinArea(nMinArea);
            m_VPIPK.Calibration.SetMaxArea(nMaxArea);
            m_VPIPK.Calibration.SearchROI = m_VPIPK.CalibrationSearchROI;
            m_VPIPK.Calibration.SetImage(m_VPIPK.bwCalibration);
            m_VPIPK.Calibration.DotROI = m_VPIPK.TrainROI;

            SMIPK.CalibrationDotPitch = float.Parse(cbbDotPitch.SelectedItem.ToString());

            // The selected pitch is multiplied by 1000 and compared with pitches reported in µm.
            // For example, 0.5 gives a band of 475 to 525.
            double dCalibrationDotPitchTolerance_Min = Convert.ToDouble(SMIPK.CalibrationDotPitch) * 1000.0 * 0.95;
            double dCalibrationDotPitchTolerance_Max = Convert.ToDouble(SMIPK.CalibrationDotPitch) * 1000.0 * 1.05;

            bool blnIsCalibrated = m_VPIPK.Calibration.Calibrate();

            bool blnIsCalibrationSuccessful = false;

            List<float> dDotPitchValue = new List<float>();
            AddPitchList(dDotPitchValue);

            // An empty pitch list leaves blnIsCalibrationSuccessful false, so the new calibration
            // is discarded even if Calibrate returned true.
            if (dDotPitchValue.Count != 0)
            {
                // Both bounds are strict, so a pitch exactly at 475 or 525 fails the check.
                if (dDotPitchValue.Min() > dCalibrationDotPitchTolerance_Min && dDotPitchValue.Max() < dCalibrationDotPitchTolerance_Max)
                {
                    blnIsCalibrationSuccessful = true;
                }
            }
            
            // The overlays are redrawn whenever Calibrate returns true, even if the pitch check
            // fails, so the operator can see the result.
            if (blnIsCalibrated == true)
            {
                if (ShowCircleGaugeChkBox.Checked)
                {
                    m_VPIPK.RedrawCircleGauge(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
                    DistanceTxtLbl.Text = Convert.ToInt32(Geometry.Distance(
                        m_VPIPK.CalibrationCircleGauge1.MeasuredCircle.CenterX,
                        m_VPIPK.CalibrationCircleGauge1.MeasuredCircle.CenterY,
                        m_VPIPK.CalibrationCircleGauge2.MeasuredCircle.CenterX,
                        m_VPIPK.CalibrationCircleGauge2.MeasuredCircle.CenterY) * m_VPIPK.Calibration.PixelWidth_um).ToString();
                }
                else
                {
                    m_VPIPK.RedrawCalib(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
                }

                m_VPIPK.PitchWorldShape = m_VPIPK.Calibration.EWorldShape;
                m_VPIPK.GriddedPoints = m_BuildedPoints;
                m_VPIPK.RedrawPitch(m_gRedraw, false, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
                if (blnIsCalibrationSuccessful)
                {
                    try
                    {
                        // No is the default button, so pressing Enter keeps the previous
                        // calibration rather than saving the new one.
                        if (MessageBox.Show("Calibration Success.\n\nPrevious Value: { Pixel Width = " +
                                _pixelWidth.ToString("0.0000") + "μm, Pixel Length = " +
                                _pixelHeight.ToString("0.0000") + "μm }\nCurrent Value : { Pixel Width = " +
                                m_VPIPK.Calibration.PixelWidth_um.ToString("0.0000") + "μm, Pixel Length = " +
                                m_VPIPK.Calibration.PixelHeight_um.ToString("0.0000") + "μm }", "Calibration", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                        {
                            ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionName, "Calibration Value : Change From  " + _pixelWidth.ToString("0.0000") + " To " + m_VPIPK.Calibration.PixelWidth_um.ToString("0.0000"));
                            // Writes the new calibration into every recipe folder, not just the
                            // current recipe. Any exception from this block is reported as a save
                            // failure.
                            SaveCalibrationFiles();

                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Calibration - Pixel Width : " + m_VPIPK.Calibration.PixelWidth_um.ToString("0.0000") + "μm  -----  Pixel Length : " + m_VPIPK.Calibration.PixelHeight_um.ToString("0.0000") + " μm");
                            CalibrationLbl.Text = "Pixel Width  :  " + m_VPIPK.Calibration.PixelWidth_um.ToString("0.0000") + " μm\n\r"
                                                    + "Pixel Length :  " + m_VPIPK.Calibration.PixelHeight_um.ToString("0.0000") + " μm";

                            ExportCalibrationInfo(SMMain.UserName, "IPK", cbbDotPitch.SelectedItem.ToString(), "Calibration Value : Change From  " + _pixelWidth.ToString("0.0000") + " To " + m_VPIPK.Calibration.PixelWidth_um.ToString("0.0000"), dDotPitchValue);
                        }
                        else
                        {
                            // Choosing No reloads the current recipe's file, discarding the new
                            // values held in memory.
                            m_VPIPK.Calibration.LoadCalibration(SMPath.Main.RecipePath + SMMain.r_Recipe + "\\Calibration\\In Pocket.clb");
                            CalibrationLbl.Text = "Pixel Width  :  " + m_VPIPK.Calibration.PixelWidth_um.ToString("0.0000") + " μm\n\r"
                                                    + "Pixel Length :  " + m_VPIPK.Calibration.PixelHeight_um.ToString("0.0000") + " μm";
                        }
                    }
                    catch (Exception excpetion)
                    {
                        SMMain.SendDebugMsg("Exception : " + excpetion.ToString());
                        MessageBox.Show("Calibration could not be saved to all recipes: " + excpetion.Message, "Calibration", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // The message names the minimum if it is below the band, otherwise the
                    // maximum. If a pitch sits exactly on a bound, neither message shows, but the
                    // calibration is still reloaded.
                    if (dDotPitchValue.Count != 0)
                    {
                        if (dDotPitchValue.Min() < dCalibrationDotPitchTolerance_Min)
                        {
                            MessageBox.Show("Calibration Fail. \n Min Dot Pitch = " + dDotPitchValue.Min() + "um is out of range. \n" + "Calibration Dot Pitch Range = " + dCalibrationDotPitchTolerance_Min + "um - " + dCalibrationDotPitchTolerance_Max + "um. Please calibrate again.");

                        }
                        else if (dDotPitchValue.Max() > dCalibrationDotPitchTolerance_Max)
                        {

                            MessageBox.Show("Calibration Fail. \n Max Dot Pitch = " + dDotPitchValue.Max() + "um is out of range. \n" + "Calibration Dot Pitch Range = " + dCalibrationDotPitchTolerance_Min + "um - " + dCalibrationDotPitchTolerance_Max + "um. Please calibrate again.");
                        }

                    }
                    // The saved calibration is reloaded even when the pitch list is empty, so a
                    // failed check never keeps the new values.
                    m_VPIPK.Calibration.LoadCalibration(SMPath.Main.RecipePath + SMMain.r_Recipe + "\\Calibration\\In Pocket.clb");
                    CalibrationLbl.Text = "Pixel Width  :  " + m_VPIPK.Calibration.PixelWidth_um.ToString("0.0000") + " μm\n\r"
                                                    + "Pixel Length :  " + m_VPIPK.Calibration.PixelHeight_um.ToString("0.0000") + " μm";
                    SMMain.SendStatusMsg(SMIPK.VisionName + " : Calibration Out of Range.");
                }
                // The zoom-change flag is cleared only when Calibrate returned true.
                SMIPK.IsChangeZoom = false;
            }
            else
            {
                // When Calibrate returns false, the in-memory calibration is not reloaded here.
                MessageBox.Show("Calibration Fail. Please Calibrate Again");
                SMMain.SendStatusMsg(SMIPK.VisionName + " : Calibration Fail");

            }
        }

        /// <summary>
        /// Saves the in-memory calibration as In Pocket.clb under a Calibration folder in each
        /// recipe subdirectory, creating the folder when absent. The paths are built by joining
        /// strings, so RecipePath must end with a separator. An exception stops the loop and leaves
        /// the earlier folders already written.
        /// </summary>
        void SaveCalibrationFiles()
        {
            string root1 = SMPath.Main.RecipePath;
            string[] subRecipeDirs = Directory.GetDirectories(root1);
            string rnName;
            foreach (string folder in subRecipeDirs)
            {
                rnName = new System.IO.DirectoryInfo(folder).Name;
                if (!Directory.Exists(root1 + rnName + "\\" + "Calibration" + "\\"))
                {
                    Directory.CreateDirectory(root1 + rnName + "\\" + "Calibration" + "\\");
                }
                m_VPIPK.Calibration.SaveCalibParameter(root1 + rnName + "\\" + "Calibration" + "\\" + "In Pocket.clb");
            }
        }

        private void btnLoadCalibration_Click(object sender, EventArgs e)
        {
            if (OpenCalibrationDialog.ShowDialog() == DialogResult.OK)
            {
                // Loads any chosen .clb file into memory without copying it into the recipe
                // folders.
                m_VPIPK.Calibration.LoadCalibration(OpenCalibrationDialog.FileName);
                CalibrationLbl.Text = "Pixel Width  :  " + m_VPIPK.Calibration.PixelWidth_um.ToString("0.0000") + " μm\n\r"
                                        + "Pixel Length :  " + m_VPIPK.Calibration.PixelHeight_um.ToString("0.0000") + " μm";
                MessageBox.Show(CalibrationLbl.Text);
                // Sets the shared flag that asks for the UI to be refreshed.
                SMIPK.IsUpdateUI = true;

                //Write Registry
                try
                {                   
                    // Stored as "path,width,height" with the sizes at four decimals. A registry
                    // failure is only logged, and the loaded calibration stays in effect.
                    string strValue = OpenCalibrationDialog.FileName + "," + m_VPIPK.Calibration.PixelWidth_um.ToString("0.0000") + "," + m_VPIPK.Calibration.PixelHeight_um.ToString("0.0000");
                    RegistryFile.WriteRegistryString("IPK", "Calibration", strValue);
                }

                catch (Exception registryException)
                {
                    SMMain.SendDebugMsg("Exception : " + registryException.ToString());
                }
            }
        }
    }
}
