/*
 * Switches the form between calibration and offline modes and picks which inspection template to
 * use. Clicking the calibration button either sets the SMIPK mode flags and toolbar for
 * calibration and then prepares the calibration image, ROIs and two circle gauges, or leaves
 * calibration for offline mode and reloads the ROIs. SortTemplate scores candidate templates
 * through the shared m_VPIPK.PatternMatcher and leaves the chosen template's matcher or finder in
 * place for the next inspection. SetCalibrationMode must run before ReadyForCalibration, because
 * the first disables btnMeasure and the second enables it again.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Euresys.Open_eVision_1_2;
using VisionCommon;
using VisionCommon.Interface;

#endregion
namespace IPK
{
    public partial class IPKForm : System.Windows.Forms.Form, IVisionModule
    {
        private void CalibrationTSBtn_Click(System.Object sender, System.EventArgs e)
        {
            // The button toggles: the current calibration flag decides whether to enter or leave
            // calibration mode.
            if (!SMIPK.IsCalibrationMode)
            {
                SetCalibrationMode();
                this.ReadyForCalibration();
            }
            else
            {
                // Leaving calibration hides the pitch grid before offline mode and the ROI reload
                // take over the display.
                m_IsShowCalPitchGrid = false;
                SetOfflineMode();
                this.LoadROI();

            }
        }

        private void ReadyForCalibration()
        {
            try
            {
                // The calibration buffer is sized to match the main image so the threshold below
                // writes an image of the same dimensions.
                this.m_VPIPK.bwCalibration.SetSize(m_VPIPK.bwMain.Width, m_VPIPK.bwMain.Height);
                EasyImage.Threshold(this.m_VPIPK.bwMain, this.m_VPIPK.bwCalibration, this.ThresholdTB.Value);
                this.tbThreshold.Text = Convert.ToString(this.ThresholdTB.Value);

                // Each ROI is detached and then reattached so it is bound to the freshly
                // thresholded calibration image.
                this.m_VPIPK.TrainROI.Detach();
                this.m_VPIPK.TrainROI.Attach(this.m_VPIPK.bwCalibration);
                this.m_VPIPK.TrainROI.SetPlacement(300, 200, 50, 50);

                this.m_VPIPK.CalibrationSearchROI.Detach();
                this.m_VPIPK.CalibrationSearchROI.Attach(this.m_VPIPK.bwCalibration);
                this.m_VPIPK.CalibrationSearchROI.SetPlacement(200, 100, 250, 250);

                this.DistanceTxtLbl.Text = Convert.ToString(0.0);

                // Both combo indexes are set here because the gauges below cast them directly into
                // transition type and choice values.
                this.TransTypeComboBox.SelectedIndex = 0;
                this.TransChoiseComboBox.SelectedIndex = 4;

                this.RecGThresTxtBox.Text = Convert.ToString(30);
                this.ShowCircleGaugeChkBox.Checked = false;
                // The gauge group box follows the checkbox, so it starts disabled.
                this.CircleGaugeGBox.Enabled = this.ShowCircleGaugeChkBox.Checked;

                this.m_VPIPK.CalibrationCircleGauge1.SetCenterXY((float)(SMIPK.CameraResolutionWidth / 2), (float)(SMIPK.CameraResolutionHeight / 2));
                this.m_VPIPK.CalibrationCircleGauge1.Dragable = true;
                this.m_VPIPK.CalibrationCircleGauge1.TransitionType = (ETransitionType)(this.TransTypeComboBox.SelectedIndex);
                this.m_VPIPK.CalibrationCircleGauge1.TransitionChoice = (ETransitionChoice)(this.TransChoiseComboBox.SelectedIndex);
                this.m_VPIPK.CalibrationCircleGauge1.Threshold = 30;
                this.m_VPIPK.CalibrationCircleGauge1.SamplingStep = 2;


                this.m_VPIPK.CalibrationCircleGauge1.Resizable = true;
                this.m_VPIPK.CalibrationCircleGauge1.SetDraggingMode(EDraggingMode.ToCenter);

                // The second gauge is centred at one third of the resolution so that it starts
                // apart from the first gauge, which sits at the centre.
                this.m_VPIPK.CalibrationCircleGauge2.SetCenterXY((float)(SMIPK.CameraResolutionWidth / 3), (float)(SMIPK.CameraResolutionHeight / 3));
                this.m_VPIPK.CalibrationCircleGauge2.Dragable = true;
                this.m_VPIPK.CalibrationCircleGauge2.TransitionType = (ETransitionType)(this.TransTypeComboBox.SelectedIndex);
                this.m_VPIPK.CalibrationCircleGauge2.TransitionChoice = (ETransitionChoice)(this.TransChoiseComboBox.SelectedIndex);
                this.m_VPIPK.CalibrationCircleGauge2.Threshold = 30;
                this.m_VPIPK.CalibrationCircleGauge2.SamplingStep = 2;


                this.m_VPIPK.CalibrationCircleGauge2.Resizable = true;
                this.m_VPIPK.CalibrationCircleGauge2.SetDraggingMode(EDraggingMode.ToCenter);

                IsDotMeasure = false;
                // This undoes the disable in SetCalibrationMode, but only if every earlier step
                // succeeded.
                this.btnMeasure.Enabled = true;
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so a failure leaves the calibration setup
                // only partly applied and btnMeasure disabled.
                SMMain.SendDebugMsg("Exception " + e.ToString());
                ExceptionLog.Append(SMIPK.VisionCodeName + "Form", e.ToString());
            }
        }

        private void SetCalibrationMode()
        {
            SMIPK.IsCalibrationMode = true;
            SMIPK.IsCameraMode = false;
            SMIPK.IsSettingMode = false;
            SMIPK.IsOfflineMode = false;
            SMIPK.IsSetupMode = false;

            this.CalibrationTSBtn.Enabled = true;
            this.CalibrationTSBtn.Checked = true;
            this.SettingTSBtn.Enabled = false;
            this.SettingTSBtn.Checked = false;
            this.CameraTSBtn.Enabled = false;
            this.CameraTSBtn.Checked = false;
            this.SetupTSBtn.Enabled = false;
            this.SetupTSBtn.Checked = false;

            this.FunctionTSDDB.Enabled = false;
            this.RepeatabilityTSBtn.Enabled = false;
            this.AutoSearchTSBtn.Enabled = false;

            this.InfoTabControl.SelectedTab = this.CalibrationTabPage;

            // The dot-pitch choice is reset to index 2 each time calibration mode is entered.
            this.cbbDotPitch.SelectedIndex = 2;

            this.btnMeasure.Enabled = false;
            this.btnCalibrate.Enabled = false;
            this.btnCalVerifaction.Enabled = false;

            // The UI refresh flag is raised last, after every mode flag and control has changed.
            SMIPK.IsUpdateUI = true;
        }

        private void SortTemplate()
        {
            if (!SMIPK.IsLoopTemplate)
            {
                // The first listed template is the default, so InspectionTemplate must hold at
                // least one entry or this indexing throws.
                SMIPK.TemplateNo = SMIPK.InspectionTemplate[0];
                MaxScore = 0;
                if (SMIPK.InspectionTemplate.Count > 1)
                {
                    for (int i = 0; i < SMIPK.InspectionTemplate.Count; i++)
                    {
                        // Each candidate's matcher is copied into the shared
                        // m_VPIPK.PatternMatcher before scoring, so the winner's matcher is
                        // copied back into that object after the loop.
                        SMIPK.Template[SMIPK.InspectionTemplate[i]].PatternMatcher.CopyTo(m_VPIPK.PatternMatcher);
                        float Score = m_VPIPK.PatternMatching(1
                                                            , (float)SMIPK.PatternMatchingMinAngle
                                                            , (float)SMIPK.PatternMatchingMaxAngle
                                                            , 0);

                        // A candidate wins only if it found a position, beats the best so far and
                        // exceeds 0.35. For scores 0.30, 0.62 and 0.55, the first fails the floor,
                        // the second wins and the third is lower. If no score passes, TemplateNo
                        // stays at the first entry and MarkAngle keeps its old value.
                        if (m_VPIPK.PatternMatcher.NumPositions > 0 && Score > MaxScore && Score > 0.35)
                        {
                            SMIPK.MarkAngle = m_VPIPK.PatternMatcher.GetPosition(0).Angle;
                            MaxScore = Score;
                            SMIPK.TemplateNo = SMIPK.InspectionTemplate[i];
                        }
                    }
                    // The loop leaves the last candidate's matcher loaded, so the winner's matcher
                    // is copied back.
                    SMIPK.Template[SMIPK.TemplateNo].PatternMatcher.CopyTo(m_VPIPK.PatternMatcher);
                }
                else
                {
                    // With a single template there is no scoring, so MarkAngle is not updated.
                    SMIPK.TemplateNo = SMIPK.InspectionTemplate[0];
                }
            }

            // A retest keeps whatever matcher or finder is already loaded.
            if (!IsRetestProcess)
            {
                // The plain matcher is used when easy matching is selected, the license lacks
                // EasyFind or the finder is disabled. The return skips the finder assignment.
                if (SMIPK.IsEasyMatch || !SMMain.IsLicenseContainEasyFind || !SMMain.EnableFinder)
                {
                    SMIPK.Template[SMIPK.TemplateNo].PatternMatcher.CopyTo(m_VPIPK.PatternMatcher);
                    return;
                }
                // Otherwise the finder object of the chosen template becomes the active finder.
                m_VPIPK.EPatternFinder = SMIPK.Template[SMIPK.TemplateNo].EPatternFinder;
            }
        }
    }
}
