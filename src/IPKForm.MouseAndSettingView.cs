/*
 * Handles mouse input on the main picture box and switches the Enabled and Visible state of the
 * form's setting controls. MouseMove turns the pointer into an image pixel and then, outside
 * production mode, acts by mode: it shows the pixel's grey level, drags whichever calibration ROI
 * or circle gauge has an active handle, or drags the setup zoom and search ROIs. While m_isDrag is
 * set, it also stretches the learn rectangle from m_startPoint. MouseUp clears every handle so the
 * next move drags nothing, redraws the calibration overlay, and, if a learn rectangle was drawn,
 * opens the learn dialog and writes the recipe files. The public Disable and Enable pairs share
 * one pattern: Disable turns its controls off, and Enable mostly turns them back on only when the
 * checkbox that governs them is checked.
 */
using Euresys.Open_eVision_1_2;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VisionCommon;

namespace IPK
{
    public partial class IPKForm : Form, VisionCommon.Interface.IVisionModule
    {
        #region Form Event
        /// <summary>
        /// Runs on every pointer move over the picture box. The handler fields on m_VPIPK, the
        /// m_isDrag and m_Learn flags, and the SMIPK and SMMain settings decide what it does. A
        /// non-zero handler marks the ROI or gauge currently held; MouseUp resets it to zero.
        /// </summary>
        private void RedrawPicBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Divides the control coordinate by the display zoom to get an image pixel, so the
            // rest of the method works in image space. For example, with a zoom of 2, a pointer at
            // (400, 300) gives pixel (200, 150).
            m_ClickPoint = new Point(Convert.ToInt32(e.X / SMIPK.DisplayZoomScaleX), Convert.ToInt32(e.Y / SMIPK.DisplayZoomScaleY));

            // In production mode none of the ROI or pixel read-out handling below runs, but the
            // learn rectangle block further down is still reached.
            if (!SMMain.IsProductionMode)
            {
                if (!SMIPK.IsCalibrationMode)
                {
                    // Row 0 and column 0 are excluded here (the lower bound is 1), so the
                    // grey-level read-out is only refreshed for pixels inside that range.
                    if (m_ClickPoint.X >= 1 && m_ClickPoint.Y >= 1 && m_ClickPoint.X < m_VPIPK.bwMain.Width && m_ClickPoint.Y < m_VPIPK.bwMain.Height)
                    {
                        SMMain.PixelX = m_ClickPoint.X;
                        SMMain.PixelY = m_ClickPoint.Y;
                        // Publishes the pointer position and the bwMain value under it through
                        // SMMain, for display elsewhere.
                        SMMain.GreyLevel = m_VPIPK.bwMain.GetPixel(m_ClickPoint.X, m_ClickPoint.Y).Value;
                    }
                }
                else
                {
                    // Only the first held item in this chain is dragged on a given move, in this
                    // priority: train ROI, calibration search ROI, circle gauge 1, circle gauge 2.
                    // The gauges are only dragged while ShowCircleGaugeChkBox is checked.
                    if (m_VPIPK.TrainROIHandler != 0)
                    {
                        m_VPIPK.TrainROI.Drag(m_VPIPK.TrainROIHandler, m_ClickPoint.X, m_ClickPoint.Y);
                        m_VPIPK.RedrawCalib(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
                    }
                    else if (m_VPIPK.CalibrationSearchROIHandler != 0)
                    {
                        m_VPIPK.CalibrationSearchROI.Drag(m_VPIPK.CalibrationSearchROIHandler, m_ClickPoint.X, m_ClickPoint.Y);
                        m_VPIPK.RedrawCalib(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
                    }
                    else if (m_VPIPK.CalibrationCircleGaugeHandle1 != 0 && ShowCircleGaugeChkBox.Checked)
                    {
                        // The circle gauge is dragged with the image point multiplied by the
                        // current zoom, unlike the ROIs above, which take m_ClickPoint as it
                        // is.
                        m_VPIPK.CalibrationCircleGauge1.Drag((int)(m_ClickPoint.X * SMIPK.DisplayZoomScaleX), (int)(m_ClickPoint.Y * SMIPK.DisplayZoomScaleX));
                        // Redraws the gauges after the move so the overlay follows the pointer.
                        m_VPIPK.RedrawCircleGauge(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);

                        // Shows the distance between the two measured circle centres in
                        // micrometres. The pixel distance is multiplied by the calibration's
                        // PixelWidth_um and rounded to an integer. For example, centres 100 px
                        // apart at 5 µm per pixel display "500".
                        DistanceTxtLbl.Text = Convert.ToInt32(Geometry.Distance(m_VPIPK.CalibrationCircleGauge1.MeasuredCircle.CenterX,
                                                                                  m_VPIPK.CalibrationCircleGauge1.MeasuredCircle.CenterY,
                                                                                  m_VPIPK.CalibrationCircleGauge2.MeasuredCircle.CenterX,
                                                                                  m_VPIPK.CalibrationCircleGauge2.MeasuredCircle.CenterY) * m_VPIPK.Calibration.PixelWidth_um).ToString();
                    }
                    else if (m_VPIPK.CalibrationCircleGaugeHandle2 != 0 && ShowCircleGaugeChkBox.Checked)
                    {
                        // Same as gauge 1 but for the second gauge. The distance is again taken
                        // from both measured centres, so the label updates whichever gauge moves.
                        m_VPIPK.CalibrationCircleGauge2.Drag((int)(m_ClickPoint.X * SMIPK.DisplayZoomScaleX), (int)(m_ClickPoint.Y * SMIPK.DisplayZoomScaleX));
                        m_VPIPK.RedrawCircleGauge(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);

                        DistanceTxtLbl.Text = Convert.ToInt32(Geometry.Distance(m_VPIPK.CalibrationCircleGauge1.MeasuredCircle.CenterX,
                                                                                 m_VPIPK.CalibrationCircleGauge1.MeasuredCircle.CenterY,
                                                                                 m_VPIPK.CalibrationCircleGauge2.MeasuredCircle.CenterX,
                                                                                 m_VPIPK.CalibrationCircleGauge2.MeasuredCircle.CenterY) * m_VPIPK.Calibration.PixelWidth_um).ToString();
                    }
                    // Calibration mode stops here, so neither the setup-mode ROI handling nor the
                    // learn rectangle tracking below runs while calibrating.
                    return;
                }
                if (SMIPK.IsSetupMode)
                {
                    // The zoom ROI is only moved while the pointer is inside the image, using the
                    // same lower bound of 1 as the grey-level read-out.
                    if (m_VPIPK.ZoomROIHandler != 0)
                    {
                        if (m_ClickPoint.X >= 1 && m_ClickPoint.Y >= 1 && m_ClickPoint.X < m_VPIPK.bwMain.Width && m_ClickPoint.Y < m_VPIPK.bwMain.Height)
                        {
                            m_VPIPK.ZoomROI.Drag(m_VPIPK.ZoomROIHandler, m_ClickPoint.X, m_ClickPoint.Y);
                            // Whatever size the drag produced, width and height are set back to
                            // the learnt unit size, so dragging the zoom ROI can only move it.
                            m_VPIPK.ZoomROI.Width = SMIPK.UnitLearnWidth;
                            m_VPIPK.ZoomROI.Height = SMIPK.UnitLearnHeight;

                            SMIPK.IsUpdateUI = true;
                        }
                    }
                    // This is a separate if, not an else-if, so the zoom ROI and the search ROI
                    // are both processed on the same move if both handlers are set.
                    if (m_VPIPK.SearchROIHandler != 0)
                    {
                        // Unlike the zoom ROI check, pixel row and column 0 are accepted here.
                        if (m_ClickPoint.X >= 0 && m_ClickPoint.Y >= 0 && m_ClickPoint.X < m_VPIPK.bwMain.Width && m_ClickPoint.Y < m_VPIPK.bwMain.Height)
                        {
                            m_VPIPK.SearchROI.Drag(m_VPIPK.SearchROIHandler, m_ClickPoint.X, m_ClickPoint.Y);
                            // The search ROI is written to a comma string and split back, which
                            // leaves StrPocketROI and StringArray holding the last placement. For
                            // example, OrgX 10, OrgY 20, Width 300, Height 200 give
                            // "10,20,300,200", and the four SMIPK search ROI fields become 10, 20,
                            // 300 and 200.
                            StrPocketROI = m_VPIPK.SearchROI.OrgX.ToString() + "," + m_VPIPK.SearchROI.OrgY.ToString() +
                                           "," + m_VPIPK.SearchROI.Width.ToString() + "," + m_VPIPK.SearchROI.Height.ToString();
                            StringArray = StrPocketROI.Split(',');

                            SMIPK.SearchROIOriX = Convert.ToInt32(StringArray[0]);
                            SMIPK.SearchROIOriY = Convert.ToInt32(StringArray[1]);
                            SMIPK.SearchROIWidth = Convert.ToInt32(StringArray[2]);
                            SMIPK.SearchROIHeight = Convert.ToInt32(StringArray[3]);

                            SMIPK.IsUpdateUI = true;
                        }
                    }
                }
            }

            // While a learn rectangle is being drawn, the current pointer becomes its far corner;
            // m_startPoint holds the corner where the drag began.
            if (m_isDrag)
            {
                X = 0;
                Y = 0;

                // Clamps the corner to 0 through the camera resolution, inclusive at both ends.
                // For example, with a width of 1024, a pointer at x = 1100 gives X = 1024, and x =
                // -3 gives 0.
                if (m_ClickPoint.X > SMIPK.CameraResolutionWidth)
                {
                    X = Convert.ToInt32(SMIPK.CameraResolutionWidth);
                }
                else if (m_ClickPoint.X < 0)
                {
                    X = Convert.ToInt32(0);
                }
                else
                {
                    X = m_ClickPoint.X;
                }

                if (m_ClickPoint.Y > SMIPK.CameraResolutionHeight)
                {
                    Y = Convert.ToInt32(SMIPK.CameraResolutionHeight);
                }
                else if (m_ClickPoint.Y < 0)
                {
                    Y = Convert.ToInt32(0);
                }
                else
                {
                    Y = m_ClickPoint.Y;
                }
                m_endPoint = new Point(X, Y);

                // Normalises the rectangle so it is valid whichever way the user drags. For
                // example, a start of (200, 150) and an end of (120, 180) give origin (120, 150),
                // width 80 and height 30.
                width = m_endPoint.X - m_startPoint.X >= 0 ? m_endPoint.X - m_startPoint.X : m_startPoint.X - m_endPoint.X;
                height = m_endPoint.Y - m_startPoint.Y >= 0 ? m_endPoint.Y - m_startPoint.Y : m_startPoint.Y - m_endPoint.Y;
                OriX = Math.Min(m_endPoint.X, m_startPoint.X);
                OriY = Math.Min(m_endPoint.Y, m_startPoint.Y);

                // Both learn flags are checked independently, so if both are set, both rectangles
                // receive the same geometry.
                if (m_Learn2nd)
                {
                    m_Rectangle2nd.X = OriX;
                    m_Rectangle2nd.Y = OriY;
                    m_Rectangle2nd.Width = width;
                    m_Rectangle2nd.Height = height;
                }
                if (m_Learn)
                {
                    m_Rectangle.X = OriX;
                    m_Rectangle.Y = OriY;
                    m_Rectangle.Width = width;
                    m_Rectangle.Height = height;
                }
                SMIPK.IsUpdateUI = true;
            }
        }

        /// <summary>
        /// Ends whatever gesture MouseMove was tracking, then, if a learn rectangle was being
        /// drawn, runs the learn step with it.
        /// </summary>
        private void RedrawPicBox_MouseUp(object sender, MouseEventArgs e)
        {
            //Calibration
            if (!SMMain.IsProductionMode)
            {
                // Zeroing every handler releases any held ROI or gauge, so later MouseMove events
                // drag nothing until a handler is set again. This only happens outside production
                // mode.
                if (m_VPIPK.TrainROIHandler != 0 || m_VPIPK.CrossHairROIHandler != 0 || m_VPIPK.CalibrationSearchROIHandler != 0 || m_VPIPK.ZoomROIHandler != 0)
                {
                    m_VPIPK.TrainROIHandler = 0;
                    m_VPIPK.CrossHairROIHandler = 0;
                    m_VPIPK.ZoomROIHandler = 0;
                    m_VPIPK.CalibrationSearchROIHandler = 0;
                }
                if (m_VPIPK.SearchROIHandler != 0)
                {
                    m_VPIPK.SearchROIHandler = 0;
                }
                if (m_VPIPK.CalibrationCircleGaugeHandle1 != 0)
                {
                    m_VPIPK.CalibrationCircleGaugeHandle1 = 0;
                }
                if (m_VPIPK.CalibrationCircleGaugeHandle2 != 0)
                {
                    m_VPIPK.CalibrationCircleGaugeHandle2 = 0;
                }
                // Redraws the calibration view once more in its final state: the gauges and the
                // distance label when the gauge checkbox is checked, otherwise the calibration
                // ROIs.
                if (SMIPK.IsCalibrationMode)
                {
                    if (ShowCircleGaugeChkBox.Checked)
                    {
                        m_VPIPK.RedrawCircleGauge(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);

                        DistanceTxtLbl.Text = Convert.ToInt32(Geometry.Distance(m_VPIPK.CalibrationCircleGauge1.MeasuredCircle.CenterX,
                                                                                 m_VPIPK.CalibrationCircleGauge1.MeasuredCircle.CenterY,
                                                                                 m_VPIPK.CalibrationCircleGauge2.MeasuredCircle.CenterX,
                                                                                 m_VPIPK.CalibrationCircleGauge2.MeasuredCircle.CenterY) * m_VPIPK.Calibration.PixelWidth_um).ToString();
                    }
                    else
                    {
                        m_VPIPK.RedrawCalib(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
                    }
                }
            }

            //After Learning
            m_isDrag = false;
            // Clearing m_isDrag stops MouseMove from updating the learn rectangles.
            SMIPK.IsUpdateUI = true;
            // The drawn rectangle is applied to TrainROI before the zero check, so TrainROI takes
            // the placement even when learning is refused.
            if (m_Learn)
            {
                m_VPIPK.TrainROI.SetPlacement(Convert.ToInt32(m_Rectangle.X), Convert.ToInt32(m_Rectangle.Y),
                                                 Convert.ToInt32(m_Rectangle.Width), Convert.ToInt32(m_Rectangle.Height));
                // Learning is refused only when all four values are zero. Any rectangle with a
                // non-zero origin or size goes on to the dialog.
                if (m_Rectangle.X != 0 || m_Rectangle.Y != 0 || m_Rectangle.Width != 0 || m_Rectangle.Height != 0)
                {
                    // m_nLearning acts as a re-entry guard: only the caller that switches it from
                    // 0 to 1 opens the dialog. If it is already 1, this mouse-up does nothing, and
                    // it is set back to 0 after the dialog is handled.
                    if (Interlocked.Exchange(ref m_nLearning, 1) == 0)
                    {
                        m_LearnPackageForm = new VisionCommon.Learn.LearnPackageForm(m_VPIPK.TrainROI, VisionCode.CHIPPING,
                                                                                     SMIPK.Template[SMIPK.TemplateNo].PixelSensitivity, 1, m_VPIPK.Calibration.PixelWidth_um,
                                                                                     m_VPIPK.Calibration.PixelHeight_um,
                                                                                     SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                        // The dialog is modal, so the rest of this handler waits until the user
                        // closes it. The form is then disposed and a collection is forced.
                        m_LearnPackageForm.ShowDialog(this);
                        m_LearnPackageForm.Dispose();
                        GC.Collect();

                        // SMMain.IsLearn is consumed here and cleared, so a single learn saves the
                        // recipes only once.
                        if (SMMain.IsLearn)
                        {
                            SMMain.IsLearn = false;
                            // Saves the vision recipe, the CHIPPING template recipe and the
                            // template's inner average. The mark recipe is added only when mark
                            // inspection is on, and the server copy only when r_IsSECSGEMON is
                            // true.
                            RecipeFile.WriteVisionRecipeXML();
                            RecipeFile.WriteTemplateRecipeXML(VisionCode.CHIPPING);
                            RecipeFile.WriteInnerAverage(VisionCode.CHIPPING, ref SMIPK.Template);
                            if (SMIPK.IsMarkInspection)
                            {
                                RecipeFile.WriteMarkRecipeXML(VisionCode.CHIPPING);
                            }
                            if (SMMain.r_IsSECSGEMON == true)
                            {
                                RecipeFile.WriteToServer();
                            }
                            UpdateLearnProcess();

                            RefreshTemplate();
                            // The template number is shown 1-based: TemplateNo 0 is reported as
                            // "Test Template 1 Learnt".
                            SMMain.SendStatusMsg(SMIPK.VisionName + " : Test Template " + (SMIPK.TemplateNo + 1) + " Learnt");
                        }
                        else
                        {
                            // When the dialog closed without a learn but flagged changed
                            // inspection parameters, the flag is cleared and the template is
                            // reloaded so the form shows them.
                            if (SMMain.IsUpdateInspectionParameter)
                            {
                                SMMain.IsUpdateInspectionParameter = false;
                                LoadTemplate();
                            }
                        }

                        Interlocked.Exchange(ref m_nLearning, 0);
                    }
                }
                else
                {
                    MessageBox.Show("Fail to Learn Image. Please re-draw Rectangle again.");
                }
                // The learn button is unchecked after every learn attempt, including a refused
                // rectangle or one blocked by the guard.
                LearnTSBtn.Checked = false;
            }
            // Both flags are cleared after re-enabling the learn buttons, so the next mouse-up
            // does not run the learn step again.
            if (m_Learn2nd || m_Learn)
            {
                LearnTSBtn.Enabled = true;
                LearnEmptyTSBtn.Enabled = true;
                LearnEdgeTSBtn.Enabled = true;
            }
            m_Learn2nd = false; m_Learn = false;
        }

        /// <summary>
        /// Called from MouseUp after a successful learn and before RefreshTemplate. It runs
        /// AutoCreateMissingFile first, then LoadTemplate, then LoadEnvironment.
        /// </summary>
        public void UpdateLearnProcess()
        {
            AutoCreateMissingFile();
            LoadTemplate();
            LoadEnvironment();
        }

        /// <summary>
        /// Any repaint of the form raises SMIPK.IsUpdateUI.
        /// </summary>
        private void Vision4BForm_Paint(object sender, PaintEventArgs e)
        {
            SMIPK.IsUpdateUI = true;
        }
        #endregion

        /// <summary>
        /// Delegates to m_WinsockServer.
        /// </summary>
        public void StartListen()
        {
            m_WinsockServer.StartListen();
        }

        #region Setting
        /// <summary>
        /// SettingTSBtn is always shown. The other buttons are shown only when their feature flag
        /// is on; with the flag off, their visibility is left as it was.
        /// </summary>
        public void ViewSetting()
        {
            if (SMIPK.IsMotorizeLED)
            {
                this.StepManualTSBtn.Visible = true;
            }
            this.SettingTSBtn.Visible = true;
            if (SMMain.IsUseInspectionSetting)
            {
                this.InspectionSettingTSBtn.Visible = true;
            }
            if (SMIPK.IsManualFailPrio)
            {
                this.FailCategoriesTSBtn.Visible = true;
            }
        }

        /// <summary>
        /// Mirror of ViewSetting. Buttons whose feature flag is off are left untouched rather than
        /// hidden.
        /// </summary>
        public void HideSetting()
        {
            if (SMIPK.IsMotorizeLED)
            {
                this.StepManualTSBtn.Visible = false;
            }
            this.SettingTSBtn.Visible = false;
            if (SMMain.IsUseInspectionSetting)
            {
                this.InspectionSettingTSBtn.Visible = false;
            }
            if (SMIPK.IsManualFailPrio)
            {
                this.FailCategoriesTSBtn.Visible = false;
            }
        }

        public void HideChipCrackBtn()
        {
            // Disables and unchecks all five defect display options, then checks the normal view,
            // so the display cannot stay on a defect view that is no longer selectable.
            DisplayChipRdButton.Enabled = DisplayCrackRdButton.Enabled = DisplayContamRdButton.Enabled = false;
            DisplayChipRdButton.Checked = DisplayCrackRdButton.Checked = DisplayContamRdButton.Checked = false;

            Display1stRdButton.Enabled = Display2ndRdButton.Enabled = false;
            Display1stRdButton.Checked = Display2ndRdButton.Checked = false;

            DisplayNormalRdButton.Checked = true;
        }

        public void ShowChipCrackBtn()
        {
            // Customer "LANLETOR" gets the first and second display choices instead of chip, crack
            // and contamination views.
            if (SMMain.CustomerCode != "LANLETOR")
            {
                // Only enables the options and checks none of them, so the normal view selected by
                // HideChipCrackBtn stays in effect.
                DisplayChipRdButton.Enabled = DisplayCrackRdButton.Enabled = DisplayContamRdButton.Enabled = true;
            }
            else
            {
                Display1stRdButton.Enabled = Display2ndRdButton.Enabled = true;
            }
        }

        public void DisableEmpty()
        {
            SetEmptyTxtBox.Enabled = false;
        }
        public void EnableEmpty()
        {
            SetEmptyTxtBox.Enabled = true;
        }

        /// <summary>
        /// Disables the score checkbox and its value box together.
        /// </summary>
        public void DisableScore()
        {
            SetScoreTxtBox.Enabled = false;
            ScoreChkBox.Enabled = false;
        }
        /// <summary>
        /// The value box is re-enabled only if its checkbox is checked, so a disabled check keeps
        /// its value box greyed out. EnableAngle and EnableDieSizeTol follow the same rule.
        /// </summary>
        public void EnableScore()
        {
            ScoreChkBox.Enabled = true;
            if (ScoreChkBox.Checked)
            {
                SetScoreTxtBox.Enabled = true;
            }
        }

        public void DisableSubROI()
        {
            chbSubROI.Enabled = false;
        }
        public void EnableSubROI()
        {
            chbSubROI.Enabled = true;
        }

        public void DisableAngle()
        {
            AngleChkBox.Enabled = false;
            SetAngleTxtBox.Enabled = false;
        }
        public void EnableAngle()
        {
            AngleChkBox.Enabled = true;
            if (AngleChkBox.Checked)
            {
                SetAngleTxtBox.Enabled = true;
            }
        }

        public void DisableDieSizeTol()
        {
            DieSizeChkBox.Enabled = false;
            SetMinDieSizeTxtBox.Enabled = false;
            SetMaxDieSizeTxtBox.Enabled = false;
        }
        public void EnableDieSizeTol()
        {
            DieSizeChkBox.Enabled = true;
            if (DieSizeChkBox.Checked)
            {
                SetMinDieSizeTxtBox.Enabled = true;
                SetMaxDieSizeTxtBox.Enabled = true;
            }
        }

        #region Crack
        public void DisableCrack()
        {
            CrackChkBox.Enabled = false;
        }
        public void EnableCrack()
        {
            CrackChkBox.Enabled = true;
        }

        public void DisableCrackSetting()
        {
            CrackCompensationTxtBox.Enabled = SetCrackTxtBox.Enabled = false;
            cmbCrackColor.Enabled = false;
        }
        /// <summary>
        /// The crack value boxes depend on CrackChkBox, but cmbCrackColor is enabled in every case.
        /// </summary>
        public void EnableCrackSetting()
        {
            if (CrackChkBox.Checked)
            {
                CrackCompensationTxtBox.Enabled = SetCrackTxtBox.Enabled = true;
            }
            cmbCrackColor.Enabled = true;
        }

        public void DisableCrackThreshold()
        {
            CrackThresholdTB.Enabled = CrackThresholdTxtBox.Enabled = false;
        }
        /// <summary>
        /// When CrackChkBox is unchecked, nothing changes, so the threshold controls keep their
        /// current state.
        /// </summary>
        public void EnableCrackThreshold()
        {
            if (CrackChkBox.Checked)
            {
                CrackThresholdTB.Enabled = CrackThresholdTxtBox.Enabled = true;
            }
        }
        #endregion
        #region Contam
        public void DisableContam()
        {
            AdhesiveChkBox.Enabled = ContamChkBox.Enabled = false;
        }
        public void EnableContam()
        {
            AdhesiveChkBox.Enabled = ContamChkBox.Enabled = true;
        }

        /// <summary>
        /// Several controls are assigned more than once across the groups below; the net effect is
        /// that every control listed is disabled, including both OR/AND buttons.
        /// </summary>
        public void DisableContamSetting()
        {
            #region No.27 45-40000-E520-WAS - Black : Edge Color Same Printing Color
            ContamLengthChkBox.Enabled = ContamWidthChkBox.Enabled = ContamAreaChkBox.Enabled = false;
            CWAreaChkBox.Enabled = CWLengthChkBox.Enabled = CWWidthChkBox.Enabled = false;

            SetContamAreaTxtBox.Enabled = SetContamWidthTxtBox.Enabled = SetContamLengthTxtBox.Enabled = false;
            SetCWAreaTxtBox.Enabled = SetCWLengthTxtBox.Enabled = SetCWWidthTxtBox.Enabled = false;
            #endregion

            #region No.36 440140-0-E510-WAC - Abnormal Detection for Fail Glass - Contamination Black (Address 2)
            AccContamAreaChkBox.Enabled = ContamAreaPctgChkBox.Enabled = CWAreaPctgChkBox.Enabled = false;
            SetCWAreaPctgTxtBox.Enabled = SetContamAreaPctgTxtBox.Enabled = ContamAreaPctgChkBox.Enabled = false;
            SetContamAreaPctgTxtBox.Enabled = SetContamAreaTxtBox.Enabled = SetContamLengthTxtBox.Enabled = SetContamWidthTxtBox.Enabled = false;
            #endregion

            SetMinAreaTxtBox.Enabled = false; // No.25 45-36303-E601-WAO - Embedded Lens Wedge Calibration for Different Tilt Angle
            #region No.26 19-16340-Q000C-XXX - Defect of Glue + Offset Same Color
            SetCWAreaTxtBox.Enabled = SetCWLengthTxtBox.Enabled = SetCWWidthTxtBox.Enabled = SetCWAreaPctgTxtBox.Enabled = false;
            #endregion

            BtnContamOrAnd.Enabled = false;
            BtnWhiteContamOrAnd.Enabled = false;
        }

        /// <summary>
        /// Unlike the other Enable methods, this one checks no checkbox: every contamination
        /// control is enabled regardless of whether contamination is ticked.
        /// </summary>
        public void EnableContamSetting()
        {
            #region No.27 45-40000-E520-WAS - Black : Edge Color Same Printing Color
            ContamLengthChkBox.Enabled = ContamWidthChkBox.Enabled = ContamAreaChkBox.Enabled = true;
            SetContamLengthTxtBox.Enabled = true;
            SetContamWidthTxtBox.Enabled = true;
            SetContamAreaTxtBox.Enabled = true;
            CWAreaChkBox.Enabled = CWLengthChkBox.Enabled = CWWidthChkBox.Enabled = true;
            SetCWWidthTxtBox.Enabled = true;
            SetCWLengthTxtBox.Enabled = true;
            SetCWAreaTxtBox.Enabled = true;
            #endregion

            #region No.36 440140-0-E510-WAC - Abnormal Detection for Fail Glass - Contamination Black (Address 2)
            AccContamAreaChkBox.Enabled = ContamAreaPctgChkBox.Enabled = CWAreaPctgChkBox.Enabled = true;
            SetCWAreaPctgTxtBox.Enabled = SetContamAreaPctgTxtBox.Enabled = ContamAreaPctgChkBox.Enabled = true;
            SetContamAreaPctgTxtBox.Enabled = SetContamAreaTxtBox.Enabled = SetContamLengthTxtBox.Enabled = SetContamWidthTxtBox.Enabled = true;
            #endregion

            SetMinAreaTxtBox.Enabled = true; // No.25 45-36303-E601-WAO - Embedded Lens Wedge Calibration for Different Tilt Angle
            #region No.26 19-16340-Q000C-XXX - Defect of Glue + Offset Same Color
            SetCWAreaTxtBox.Enabled = SetCWLengthTxtBox.Enabled = SetCWWidthTxtBox.Enabled = SetCWAreaPctgTxtBox.Enabled = true;
            #endregion

            BtnContamOrAnd.Enabled = true;
            BtnWhiteContamOrAnd.Enabled = true;
        }

        public void DisableContamThreshold()
        {
            CWThresholdTB.Enabled = CWThresholdTxtBox.Enabled = false;
        }
        /// <summary>
        /// The contamination threshold is governed by AdhesiveChkBox, not ContamChkBox.
        /// </summary>
        public void EnableContamThreshold()
        {
            if (AdhesiveChkBox.Checked)
            {
                CWThresholdTB.Enabled = CWThresholdTxtBox.Enabled = true;
            }
        }
        #endregion
        #region Chip
        public void DisableChip()
        {
            RedZoneChipChkBox.Enabled = YellowZoneChipChkBox.Enabled = false;
            gbCornerChip.Enabled = false;
        }
        public void EnableChip()
        {
            RedZoneChipChkBox.Enabled = YellowZoneChipChkBox.Enabled = true;
            gbCornerChip.Enabled = true;
        }
        public void DisableChipSetting_UnitEdge()
        {
            gbUnitEdgeMethod.Enabled = false;
            ChipColorComboBox.Enabled = false;
            txbMinChipArea.Enabled = txbMinChipWidth.Enabled = txbMinChipLength.Enabled = txbMinChipAccum.Enabled = txbMinChipAccumComp.Enabled = txbMinChipAccumDepth.Enabled = false;
            IsCheckChipWidthChkBox.Enabled = IsCheckChipLengthChkBox.Enabled = IsCheckChipAccumChkBox.Enabled = IsCheckChipAreaChkBox.Enabled = false;
        }
        /// <summary>
        /// Nothing is enabled unless the red zone chip check is ticked. The unit edge method group
        /// also needs SMMain.IsInspectChipWithUnitEdge.
        /// </summary>
        public void EnableChipSetting_UnitEdge()
        {
            if (RedZoneChipChkBox.Checked)
            {
                ChipColorComboBox.Enabled = true;
                txbMinChipArea.Enabled = txbMinChipWidth.Enabled = txbMinChipLength.Enabled = txbMinChipAccum.Enabled = txbMinChipAccumComp.Enabled = txbMinChipAccumDepth.Enabled = true;
                IsCheckChipWidthChkBox.Enabled = IsCheckChipLengthChkBox.Enabled = IsCheckChipAccumChkBox.Enabled = IsCheckChipAreaChkBox.Enabled = true;

                // With IsInspectChipWithUnitEdge off, gbUnitEdgeMethod keeps whatever state it
                // had.
                if (SMMain.IsInspectChipWithUnitEdge)
                {
                    gbUnitEdgeMethod.Enabled = true;
                }
            }
        }

        public void DisableChipThreshold()
        {
            ChipThresholdTB.Enabled = false;
            ChipThresholdTxtBox.Enabled = false;
            WhiteChipThresholdTxtBox.Enabled = false;
        }
        /// <summary>
        /// Within the red zone case, only the threshold box that matches the chip colour is
        /// enabled: the black box when the combo index equals CLR_TYPE.BLACK, the white box when it
        /// equals CLR_TYPE.WHITE. Any other index enables neither box, leaving only the trackbar.
        /// </summary>
        public void EnableChipThreshold()
        {
            if (RedZoneChipChkBox.Checked)
            {
                ChipThresholdTxtBox.Enabled = RedZoneChipChkBox.Checked && ChipColorComboBox.SelectedIndex == (int)CLR_TYPE.BLACK;
                WhiteChipThresholdTxtBox.Enabled = RedZoneChipChkBox.Checked && ChipColorComboBox.SelectedIndex == (int)CLR_TYPE.WHITE;
                ChipThresholdTB.Enabled = RedZoneChipChkBox.Checked;
            }
        }

        public void DisableChipnSetting_ChipROI()
        {
            gbChipROI.Enabled = false;
        }
        /// <summary>
        /// The chip ROI group needs both the red zone check and SMMain.IsInspectChipWithChipROI.
        /// Unlike its sibling Enable methods, an unticked red zone actively disables the group.
        /// </summary>
        public void EnableChipnSetting_ChipROI()
        {
            if (RedZoneChipChkBox.Checked)
            {
                if (SMMain.IsInspectChipWithChipROI)
                {
                    gbChipROI.Enabled = true;
                }
            }
            else
            {
                gbChipROI.Enabled = false;
            }
        }

        public void DisableChipnSetting_ChipOut()
        {
            ChipOutColorComboBox.Enabled = false;
            ChipOutCompensationTxtBox.Enabled = false;
            ChipOutWidthChkBox.Enabled = false;
            ChipOutLengthChkBox.Enabled = false;
            BtnChipOutOrAnd.Enabled = false;
            txbMinChipOutWidth.Enabled = false;
            txbMinChipOutLength.Enabled = false;
        }
        /// <summary>
        /// Enables every chip-out control with no condition attached.
        /// </summary>
        public void EnableChipnSetting_ChipOut()
        {
            ChipOutColorComboBox.Enabled = true;
            ChipOutCompensationTxtBox.Enabled = true;
            ChipOutWidthChkBox.Enabled = true;
            ChipOutLengthChkBox.Enabled = true;
            BtnChipOutOrAnd.Enabled = true;
            txbMinChipOutWidth.Enabled = true;
            txbMinChipOutLength.Enabled = true;
        }

        public void DisableChipnThreshold_ChipOut()
        {
            ChipOutThresholdTB.Enabled = false;
            ChipOutThresholdTxtBox.Enabled = false;
        }
        public void EnableChipnThreshold_ChipOut()
        {
            ChipOutThresholdTB.Enabled = true;
            ChipOutThresholdTxtBox.Enabled = true;
        }
        #endregion
        /// <summary>
        /// AutoSearchChkBox is only touched when the LED is motorised. panelExtraMark is not
        /// changed here.
        /// </summary>
        public void DisableMarkingSetting()
        {
            if(SMIPK.IsMotorizeLED)
            {
                AutoSearchChkBox.Enabled = false;
            }
            chbExtraMark.Enabled = false;
            chbOrientation.Enabled = false;
            chbExtraMarkMinArea.Enabled = txbExtraMarkMinArea.Enabled = lblExtraMarkMinArea.Enabled = PanelArea.Enabled = false;
            chbExtraMarkMinLength.Enabled = txbExtraMarkMinLength.Enabled = lblExtraMarkMinLength.Enabled = chbExtraMarkMinWidth.Enabled = txbExtraMarkMinWidth.Enabled = lblExtraMarkMinWidth.Enabled = false;
            txbExtraMarkTolerance.Enabled = label30.Enabled = rdbWhiteFont.Enabled = rdbBlackFont.Enabled = false;
            chbNoMark.Enabled = false;
        }
        public void EnableMarkingSetting()
        {
            if(SMIPK.IsMotorizeLED)
            {
                AutoSearchChkBox.Enabled = true;
            }
            chbExtraMark.Enabled = true;
            chbOrientation.Enabled = true;
            // The extra mark panel follows chbExtraMark, so it opens only when extra mark checking
            // is ticked.
            panelExtraMark.Enabled = chbExtraMark.Checked;
            chbExtraMarkMinArea.Enabled = txbExtraMarkMinArea.Enabled = lblExtraMarkMinArea.Enabled = PanelArea.Enabled = true;
            chbExtraMarkMinLength.Enabled = txbExtraMarkMinLength.Enabled = lblExtraMarkMinLength.Enabled = chbExtraMarkMinWidth.Enabled = txbExtraMarkMinWidth.Enabled = lblExtraMarkMinWidth.Enabled = true;
            txbExtraMarkTolerance.Enabled = label30.Enabled = rdbWhiteFont.Enabled = rdbBlackFont.Enabled = true;
            chbNoMark.Enabled = true;
        }
        public void DisableMarkingThreshold()
        {
            txbMarkingThreshold.Enabled = false;
            trbMarkingThreshold.Enabled = false;
        }
        public void EnableMarkingThreshold()
        {
            txbMarkingThreshold.Enabled = trbMarkingThreshold.Enabled = true;
        }

        #region Camera
        public void ViewCameraSetting()
        {
            CameraTSBtn.Visible = true;
        }

        public void HideCameraSetting()
        {
            CameraTSBtn.Visible = false;
        }
        #endregion

        #region Setup
        public void ViewSetupSetting()
        {
        }

        public void HideSetupSetting()
        {
        }

        #endregion


        #region Learn
        /// <summary>
        /// The empty-learn button is shown only for the Compare and Def empty methods. The marking
        /// and sampling learn buttons are always hidden here.
        /// </summary>
        public void ViewLearnSetting()
        {
            LearnTSBtn.Visible = true;
            if (SMIPK.EmptyMethod == eEmptyMethod.Compare || SMIPK.EmptyMethod == eEmptyMethod.Def)
            {
                LearnEmptyTSBtn.Visible = true;
            }
            LearnMarkingTSBtn.Visible = false;
            LearnSamplingTsBtn.Visible = false;
        }

        public void HideLearnSetting()
        {
            LearnTSBtn.Visible = false;
            LearnEmptyTSBtn.Visible = false;
            LearnMarkingTSBtn.Visible = false;
            LearnSamplingTsBtn.Visible = false;
        }
        #endregion
        #region Crosshair
        /// <summary>
        /// Enables the four crosshair arrow buttons; HideCrosshairSetting disables the same four.
        /// </summary>
        public void ViewCrosshairSetting()
        {
            btnLeft.Enabled = true;
            btnUp.Enabled = true;
            btnRight.Enabled = true;
            btnDown.Enabled = true;
        }
        public void HideCrosshairSetting()
        {
            btnLeft.Enabled = false;
            btnUp.Enabled = false;
            btnRight.Enabled = false;
            btnDown.Enabled = false;
        }
        #endregion

        #endregion

        public void SetUserLevel() // No.04 OCR & NO OCR Integrate to 1 L2ICV34_0
        {
            // Each control's visibility follows one SMMain permission flag, so calling this again
            // after a level change both shows and hides. The sampling learn button is hidden
            // whatever the level.
            FunctionTSDDB.Visible = SMMain.CanOfflineTest;
            CalibrationTSBtn.Visible = SMMain.CanCalibrate;
            GrabTSbtn.Visible = LiveTSbtn.Visible = SMMain.CanGrabLive;
            LearnSamplingTsBtn.Visible = false;
        }

    }
}
