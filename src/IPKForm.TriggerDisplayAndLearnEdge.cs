/*
 * Event handlers for the IPK vision form: they copy per-trigger camera and lighting settings into
 * the controls, pick which inspection layer the display shows, run the template and edge learning
 * dialogs, and redraw the black-contamination threshold preview. Most state is shared through the
 * static SMIPK and SMMain settings and the m_VPIPK vision processor, not passed between methods.
 * Display choices set exactly one IsShow flag and then raise SMIPK.IsUpdateUI. The learn handlers
 * open modal dialogs, read the flags the dialogs leave once they close, then write recipe files or
 * run pattern matching. LoadDontCare and BackupTemplateImage move don't-care polygons and template
 * images between disk and the shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using Euresys.Open_eVision_1_2;
using System.Xml;

using VisionCommon;
using VisionCommon.Learn;
using VisionCommon.Interface;
using System.Drawing.Imaging;

namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {
        /// <summary>
        /// Stores the chosen trigger index and loads that trigger's stored gain, shutter and both
        /// light intensities into the text boxes and track bars. Index 0 reads the unsuffixed
        /// fields, 1 and 2 the "2" and "3" fields, and 3 the VertGrindingUnit fields. Any other
        /// index, such as -1 when the combo has no selection, only updates nCurTrg.
        /// </summary>
        private void CmbTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {         
            SMIPK.nCurTrg = CmbTrigger.SelectedIndex;
            // Gain controls are written only when neither camera-link flag is set, so on
            // camera-link setups they keep their previous values. Trigger 3 writes gain without
            // that check. TrackBar.Value throws if a stored value is outside the bar's
            // Minimum..Maximum range.
            if (SMIPK.nCurTrg == 0)
            {
                if (SMIPK.IsUseCameraLink == false && SMIPK.IsUseCameraLink65 == false)
                {
                    GainTxtBox.Text = SMIPK.CameraGain.ToString();
                    GainTrackBar.Value = SMIPK.CameraGain;
                }
                ShutterTxtBox.Text = SMIPK.CameraShutter.ToString();
                ShutterTrackBar.Value = SMIPK.CameraShutter;

                txbIPKDL.Text = SMIPK.IPKDLIntensity.ToString();
                trbIPKDL.Value = SMIPK.IPKDLIntensity;

                txbIPKSP.Text = SMIPK.IPKSPIntensity.ToString();
                trbIPKSP.Value = SMIPK.IPKSPIntensity;       
            }
            else if (SMIPK.nCurTrg == 1)
            {
                // Same layout as trigger 0, reading the "2" settings; for example gain comes from
                // CameraGain2 when no camera link is in use.
                if (SMIPK.IsUseCameraLink == false && SMIPK.IsUseCameraLink65 == false)
                {
                    GainTxtBox.Text = SMIPK.CameraGain2.ToString();
                    GainTrackBar.Value = SMIPK.CameraGain2;
                }

                ShutterTxtBox.Text = SMIPK.CameraShutter2.ToString();
                ShutterTrackBar.Value = SMIPK.CameraShutter2;

                txbIPKDL.Text = SMIPK.IPKDLIntensity2.ToString();
                trbIPKDL.Value = SMIPK.IPKDLIntensity2;

                txbIPKSP.Text = SMIPK.IPKSPIntensity2.ToString();
                trbIPKSP.Value = SMIPK.IPKSPIntensity2;
            }            
            else if (SMIPK.nCurTrg == 2)
            {
                if (SMIPK.IsUseCameraLink == false && SMIPK.IsUseCameraLink65 == false)
                {
                    GainTxtBox.Text = SMIPK.CameraGain3.ToString();
                    GainTrackBar.Value = SMIPK.CameraGain3;
                }

                ShutterTxtBox.Text = SMIPK.CameraShutter3.ToString();
                ShutterTrackBar.Value = SMIPK.CameraShutter3;

                txbIPKDL.Text = SMIPK.IPKDLIntensity3.ToString();
                trbIPKDL.Value = SMIPK.IPKDLIntensity3;

                txbIPKSP.Text = SMIPK.IPKSPIntensity3.ToString();
                trbIPKSP.Value = SMIPK.IPKSPIntensity3;
            }
            else if (SMIPK.nCurTrg == 3) //Vertical Grind Unit            
            {
                GainTxtBox.Text = SMIPK.CameraGainVertGrindingUnit.ToString();
                GainTrackBar.Value = SMIPK.CameraGainVertGrindingUnit;
                ShutterTxtBox.Text = SMIPK.CameraShutterVertGrindingUnit.ToString();
                ShutterTrackBar.Value = SMIPK.CameraShutterVertGrindingUnit;
                txbIPKDL.Text = SMIPK.IPKDLIntensityVertGrindingUnit.ToString();
                trbIPKDL.Value = SMIPK.IPKDLIntensityVertGrindingUnit;
                txbIPKSP.Text = SMIPK.IPKSPIntensityVertGrindingUnit.ToString();
                trbIPKSP.Value = SMIPK.IPKSPIntensityVertGrindingUnit;
            }
        }


        /// <summary>
        /// Each display radio handler sets one of the seven IsShow flags and clears the other six,
        /// so only one layer is selected. It then sets SMIPK.IsUpdateUI. The handler does not test
        /// Checked.
        /// </summary>
        private void DisplayNormalRdButton_CheckedChanged(object sender, EventArgs e)
        {
            IsShowUnit = true;
            IsShowMarking = false;
            IsShowChipping = false;
            IsShowCrack = false;
            IsShowContam = false;
            IsShow1stSnap = false;
            IsShow2ndSnap = false;

            SMIPK.IsUpdateUI = true;
        }

        /// <summary>
        /// Selects the marking layer only, clearing the other six flags.
        /// </summary>
        private void DisplayMarkingRdButton_CheckedChanged(object sender, EventArgs e)
        {
            IsShowUnit = false;
            IsShowMarking = true;
            IsShowChipping = false;
            IsShowCrack = false;
            IsShowContam = false;
            IsShow1stSnap = false;
            IsShow2ndSnap = false;

            SMIPK.IsUpdateUI = true;
        }

        /// <summary>
        /// Opens the package learn dialog in MaintainTemplate mode for the current template.
        /// IsLearnSampling stays true for as long as the modal dialog is open. After it closes,
        /// SMMain.IsLearn chooses between saving the learnt template and reloading the inspection
        /// parameters.
        /// </summary>
        private void LearnSamplingTsBtn_Click(object sender, EventArgs e)
        {
            #region <<Using Spec>>

            ResetZoom();
            // Set before the dialog is built and cleared only after ShowDialog returns, so the
            // flag spans the whole learning session.
            SMIPK.IsLearnSampling = true;

            m_LearnPackageForm = new LearnPackageForm(m_VPIPK.bwMain, m_VPIPK.GetVisionCode(), SMIPK.Template[SMIPK.TemplateNo].PixelSensitivity,
                LearnPackageForm.LearnType.MaintainTemplate, m_VPIPK.Calibration.PixelWidth_um,
                m_VPIPK.Calibration.PixelHeight_um, SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);

            // ShowDialog blocks until the dialog closes, so the SMMain flags tested below are read
            // only after the dialog is done with them.
            m_LearnPackageForm.ShowDialog(this);
            m_LearnPackageForm.Dispose();
            GC.Collect();

            SMIPK.IsLearnSampling = false;
            if (SMMain.IsLearn)
            {
                // Cleared before the writes, so a later learn starts from false even if one of the
                // recipe writes throws.
                SMMain.IsLearn = false;

                // Writes the vision recipe, the IPKX template recipe and the template's inner
                // averages. The mark recipe is written only when mark inspection is on, and the
                // server copy only when SECS/GEM is on.
                RecipeFile.WriteVisionRecipeXML();  
                RecipeFile.WriteTemplateRecipeXML(VisionCode.IPKX);
                RecipeFile.WriteInnerAverage(VisionCode.IPKX, ref SMIPK.Template);
				
                if (SMIPK.IsMarkInspection)
                    RecipeFile.WriteMarkRecipeXML(VisionCode.IPKX);

                if (SMMain.r_IsSECSGEMON)
                    RecipeFile.WriteToServer();

                // Runs only after the files are written, then posts the "Sampling Template Learnt"
                // status.
                UpdateLearnProcess();
                RefreshTemplate();

                SMMain.SendStatusMsg(SMIPK.VisionName + " : Sampling Template Learnt");
            }
            else
            {
                //Reload template & inspection parameters
                if (SMMain.IsUpdateInspectionParameter)
                {
                    // Reloads the template only when the dialog flagged changed inspection
                    // parameters. The flag is cleared first so the reload happens once.
                    SMMain.IsUpdateInspectionParameter = false;

                    LoadTemplate();
                }
            }

            #endregion
        }

        public void ProductionGrab()
        {
        }

        /// <summary>
        /// The enabled state of the minimum chip-out length box follows the checkbox only for the
        /// Administrator group. For any other group it stays as it was.
        /// </summary>
        private void ChipOutLengthChkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (SMMain.UserGroup == (int)UserGroup.Administrator)
            {
                txbMinChipOutLength.Enabled = ChipOutLengthChkBox.Checked;
            }
        }

        /// <summary>
        /// Same rule as the length checkbox, applied to the minimum chip-out width box.
        /// </summary>
        private void ChipOutWidthChkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (SMMain.UserGroup == (int)UserGroup.Administrator)
            {
                txbMinChipOutWidth.Enabled = ChipOutWidthChkBox.Checked;
            }
        }

        /// <summary>
        /// Switches the label between "AND" and "OR". Any text other than "AND", including an empty
        /// one, becomes "AND".
        /// </summary>
        private void BtnChipOutOrAnd_Click(object sender, EventArgs e)
        {
            if (BtnChipOutOrAnd.Text == "AND")
            {
                BtnChipOutOrAnd.Text = "OR";
            }
            else
            {
                BtnChipOutOrAnd.Text = "AND";
                // Switching to AND also checks both criteria. If either checkbox state actually
                // changes, its CheckedChanged handler runs and enables the matching text box for
                // administrators.
                ChipOutLengthChkBox.Checked = ChipOutWidthChkBox.Checked = true;
            }
        }

        /// <summary>
        /// Rebuilds m_VPIPK.m_pfDontCarePolygons from DontCare.xml in the given folder. The list is
        /// cleared first, so a missing or unreadable file leaves no polygons. The learnt package
        /// center is read from the same file.
        /// </summary>
        private void LoadDontCare(string fileDirectory)
        {
            XmlDocument doc = new XmlDocument();

            m_VPIPK.m_pfDontCarePolygons.Clear();
            // The folder is joined with a backslash, so fileDirectory is expected without a
            // trailing separator.
            if (File.Exists(fileDirectory + "\\DontCare.xml") == false)
                return;

            try
            {
                doc.Load(fileDirectory + "\\DontCare.xml");
            }
            catch (Exception ex)
            {               
                // A load failure is shown to the user and the method returns with the polygon list
                // already empty. The package center is left unchanged.
                MessageBox.Show(ex.ToString());
                return;
            }

            XmlElement EleRoot = doc.DocumentElement;
            // Reads X and Y from every DieCenter/Center child of the root. With several Center
            // nodes the last one wins, and with none the stored center is kept. float.Parse uses
            // the current culture, and a missing attribute or bad number throws out of this
            // method, since only the Load call is inside the try.
            foreach (XmlNode nodeCenter in EleRoot.SelectNodes("DieCenter"))
            {
                foreach (XmlNode node in nodeCenter.SelectNodes("Center"))
                {
                    m_VPIPK.m_fLearnPkgCenterX = float.Parse(node.Attributes["X"].Value);
                    m_VPIPK.m_fLearnPkgCenterY = float.Parse(node.Attributes["Y"].Value);
                }
            }

            // Each Polygons element becomes one PointF array, with points in file order. A
            // Polygons element with no Point children adds an empty array.
            foreach (XmlNode nodePolygons in EleRoot.SelectNodes("Polygons"))
            {
                List<PointF> polygon = new List<PointF>();
                foreach (XmlNode node in nodePolygons.SelectNodes("Point"))
                {
                    float fX = float.Parse(node.Attributes["X"].Value);
                    float fY = float.Parse(node.Attributes["Y"].Value);
                    polygon.Add(new PointF(fX, fY));
                }
                m_VPIPK.m_pfDontCarePolygons.Add(polygon.ToArray());
            }
        }

        /// <summary>
        /// Learns edge location. With pocket-for-edge enabled, the user may first relearn the
        /// pocket through the package learn dialog. Both answers then run the same two-stage match
        /// and open the gauge-less learn dialog. Without pocket-for-edge, only the line-gauge
        /// setting opens that dialog; otherwise only the zoom is reset.
        /// </summary>
        private void LearnEdgeTSBtn_Click(object sender, EventArgs e)
        {
            ResetZoom();

            if (SMIPK.IsUsePocketForEdge == true)
            {
                // A Yes answer adds one extra step, the PocketForEdge learn dialog, before the
                // same matching sequence that the No branch runs.
                if (MessageBox.Show("Do you want to learn Pocket as package location?", "Learn Pocket",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    m_LearnPackageForm = new LearnPackageForm(m_VPIPK.bwMain, m_VPIPK.GetVisionCode(), SMIPK.Template[SMIPK.TemplateNo].PixelSensitivity,
                        LearnPackageForm.LearnType.PocketForEdge, m_VPIPK.Calibration.PixelWidth_um,
                        m_VPIPK.Calibration.PixelHeight_um, SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);

                    m_LearnPackageForm.ShowDialog(this);
                    m_LearnPackageForm.Dispose();
                    GC.Collect();

                    //Find Pocket Pattern
                    SMIPK.IsMatchPocket = false;
                    // First match runs with IsMatchPocket false after SortTemplate, and its best
                    // result's score and center go into CurrentDieInfo. If nothing is found,
                    // CurrentDieInfo keeps its previous values.
                    SortTemplate();
                    m_VPIPK.PatternMatching(1, (float)SMIPK.PatternMatchingMinAngle, (float)SMIPK.PatternMatchingMaxAngle, 0f, false, 3);

                    // IsMatchPocket is true for the second match, run with the pocket matcher and
                    // rect gauge loaded from the PocketForEdge paths. It is set back to false
                    // afterwards.
                    SMIPK.IsMatchPocket = true;
                    if (m_VPIPK.MatcherFinderInfo.Count >= 1)
                    {
                        m_VPIPK.CurrentDieInfo.Score = m_VPIPK.MatcherFinderInfo[0].Score;
                        m_VPIPK.CurrentDieInfo.Center = m_VPIPK.MatcherFinderInfo[0].CenterPoint;
                    }
                    //Find Package Pattern
                    m_VPIPK.LoadPatternMatcher(SMPath.IPK.PocketForEdge.LearnMCH());
                    m_VPIPK.LoadRectGauge(SMPath.IPK.PocketForEdge.PocketForEdge_RectGaugeEGC());

                    // Same angle range and arguments as the first match; only the loaded matcher,
                    // gauge and IsMatchPocket differ.
                    m_VPIPK.PatternMatching(1, (float)SMIPK.PatternMatchingMinAngle, (float)SMIPK.PatternMatchingMaxAngle, 0f, false, 3);

                    SMIPK.IsMatchPocket = false;
                    if (m_VPIPK.MatcherFinderInfo.Count >= 1)
                    {
                        SMIPK.PocketPatternMatchSizeX = SMIPK.PocketPatternMatchSizeY = 0;
                        SMIPK.PocketPatternMatchCenterX = SMIPK.PocketPatternMatchCenterY = 0;

                        // Records the first match's size and its center truncated to int (for
                        // example X 120.7 becomes 120) for the edge step. IsPatternFoundForEdge
                        // tells later steps whether these values are valid.
                        SMIPK.IsPatternFoundForEdge = true;
                        SMIPK.PocketPatternMatchSizeX = m_VPIPK.MatcherFinderInfo[0].Width;
                        SMIPK.PocketPatternMatchSizeY = m_VPIPK.MatcherFinderInfo[0].Height;
                        SMIPK.PocketPatternMatchCenterX = (int)m_VPIPK.MatcherFinderInfo[0].CenterPoint.X;
                        SMIPK.PocketPatternMatchCenterY = (int)m_VPIPK.MatcherFinderInfo[0].CenterPoint.Y;
                    }
                    else
                    {
                        // The size and center keep their earlier values here; only the found flag
                        // marks them as stale.
                        SMIPK.IsPatternFoundForEdge = false;
                    }

                    // The gauge-less learn dialog opens whether or not the second match found
                    // anything.
                    m_LearnPackageWithoutGaugeForm = new LearnPackageWithoutGaugeForm(m_VPIPK.bwMain, m_VPIPK.GetVisionCode(),
                        SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                    m_LearnPackageWithoutGaugeForm.ShowDialog(this);
                    m_LearnPackageWithoutGaugeForm.Dispose();
                    GC.Collect();
                }
                else
                {
                    //Find Pocket Pattern
                    SMIPK.IsMatchPocket = false;
                    // No branch: identical matching sequence to the Yes branch, without relearning
                    // the pocket first.
                    SortTemplate();
                    m_VPIPK.PatternMatching(1, (float)SMIPK.PatternMatchingMinAngle, (float)SMIPK.PatternMatchingMaxAngle, 0f, false, 3);

                    SMIPK.IsMatchPocket = true;
                    if (m_VPIPK.MatcherFinderInfo.Count >= 1)
                    {
                        m_VPIPK.CurrentDieInfo.Score = m_VPIPK.MatcherFinderInfo[0].Score;
                        m_VPIPK.CurrentDieInfo.Center = m_VPIPK.MatcherFinderInfo[0].CenterPoint;
                    }
                    //Find Package Pattern
                    m_VPIPK.LoadPatternMatcher(SMPath.IPK.PocketForEdge.LearnMCH());
                    m_VPIPK.LoadRectGauge(SMPath.IPK.PocketForEdge.PocketForEdge_RectGaugeEGC());

                    m_VPIPK.PatternMatching(1, (float)SMIPK.PatternMatchingMinAngle, (float)SMIPK.PatternMatchingMaxAngle, 0f, false, 3);

                    SMIPK.IsMatchPocket = false;
                    if (m_VPIPK.MatcherFinderInfo.Count >= 1)
                    {
                        SMIPK.PocketPatternMatchSizeX = SMIPK.PocketPatternMatchSizeY = 0;
                        SMIPK.PocketPatternMatchCenterX = SMIPK.PocketPatternMatchCenterY = 0;

                        SMIPK.IsPatternFoundForEdge = true;
                        SMIPK.PocketPatternMatchSizeX = m_VPIPK.MatcherFinderInfo[0].Width;
                        SMIPK.PocketPatternMatchSizeY = m_VPIPK.MatcherFinderInfo[0].Height;
                        SMIPK.PocketPatternMatchCenterX = (int)m_VPIPK.MatcherFinderInfo[0].CenterPoint.X;
                        SMIPK.PocketPatternMatchCenterY = (int)m_VPIPK.MatcherFinderInfo[0].CenterPoint.Y;
                    }
                    else
                    {
                        SMIPK.IsPatternFoundForEdge = false;
                    }

                    m_LearnPackageWithoutGaugeForm = new LearnPackageWithoutGaugeForm(m_VPIPK.bwMain, m_VPIPK.GetVisionCode(),
                        SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                    m_LearnPackageWithoutGaugeForm.ShowDialog(this);
                    m_LearnPackageWithoutGaugeForm.Dispose();
                    GC.Collect();
                }
            }
            else
            {
                // Without pocket-for-edge, the gauge-less dialog opens only when line gauges are
                // in use.
                if (SMIPK.IsUsingLineGauge)
                {
                    m_LearnPackageWithoutGaugeForm = new LearnPackageWithoutGaugeForm(m_VPIPK.bwMain, m_VPIPK.GetVisionCode(),
                        SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight);
                    m_LearnPackageWithoutGaugeForm.ShowDialog(this);
                    m_LearnPackageWithoutGaugeForm.Dispose();
                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// Selects the chipping layer only, clearing the other six flags.
        /// </summary>
        private void DisplayChipRdButton_CheckedChanged(object sender, EventArgs e)
        {
            IsShowUnit = false;
            IsShowMarking = false;
            IsShowChipping = true;
            IsShowCrack = false;
            IsShowContam = false;
            IsShow1stSnap = false;
            IsShow2ndSnap = false;
            SMIPK.IsUpdateUI = true;
        }

        /// <summary>
        /// Selects the crack layer only, clearing the other six flags.
        /// </summary>
        private void DisplayCrackRdButton_CheckedChanged(object sender, EventArgs e)
        {
            IsShowUnit = false;
            IsShowMarking = false;
            IsShowChipping = false;
            IsShowCrack = true;
            IsShowContam = false;
            IsShow1stSnap = false;
            IsShow2ndSnap = false;
            SMIPK.IsUpdateUI = true;
        }

        /// <summary>
        /// Acts only when the radio button is both checked and focused. Unchecking, and Checked
        /// changes made by code while another control has focus, are ignored. When it acts it turns
        /// off zoom-ROI drawing and turns on the search-ROI display.
        /// </summary>
        private void rdbSearchROI_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdbSearchROI.Focused && rdbSearchROI.Checked)
                {
                    SMIPK.IsDrawZoomROI = false;
                    SMMain.IsShowSearchROI = true;
                    SMIPK.IsUpdateUI = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are sent to the debug channel and appended to the exception log under
                // the vision code name plus "Form". They are not rethrown.
                SMMain.SendDebugMsg("Exception : " + ex.ToString());
                ExceptionLog.Append(SMIPK.VisionCodeName + "Form", ex.ToString());
            }
        }

        /// <summary>
        /// Thresholds a source image into m_VPIPK.bwCalibration at the track bar value, then shows
        /// the value and redraws the preview. After presetting inspection the rotated image is
        /// used, otherwise the main image. The second-snap images are used only when inspection
        /// setting is on, the marking snap mode is not None and FirstSnap_BlackContam is false.
        /// </summary>
        private void ContamThresholdTB_Scroll(object sender, EventArgs e)
        {
            if (SMMain.IsUseInspectionSetting == true)
            {
                if (SMIPK.m_SnapMode != SnapModeMarking.None)
                {
                    if (SMIPK.FirstSnap_BlackContam)
                    {
                        if (IsPresettingInspectionDone)
                            Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ContamThresholdTB.Value);
                        else
                            Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ContamThresholdTB.Value);
                    }
                    else
                    {
                        if (IsPresettingInspectionDone)
                            Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwRotated2nd, m_VPIPK.bwCalibration, ContamThresholdTB.Value);
                        else
                            Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwMain2nd, m_VPIPK.bwCalibration, ContamThresholdTB.Value);
                    }
                }
                else
                {
                    // Snap mode None always uses the first-snap images, whatever
                    // FirstSnap_BlackContam holds.
                    if (IsPresettingInspectionDone)
                        Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ContamThresholdTB.Value);
                    else
                        Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ContamThresholdTB.Value);
                }
            }
            else
            {
                if (IsPresettingInspectionDone)
                    Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwRotated, m_VPIPK.bwCalibration, ContamThresholdTB.Value);
                else
                    Euresys.Open_eVision_1_2.EasyImage.Threshold(m_VPIPK.bwMain, m_VPIPK.bwCalibration, ContamThresholdTB.Value);
            }

            txbBlackContamThreshold.Text = ContamThresholdTB.Value.ToString();
            // Redrawn at the current display zoom. The same presetting flag tells the redraw which
            // image set was thresholded.
            m_VPIPK.RedrawChipThreshold(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY ,IsPresettingInspectionDone);
        }

        private void IntenDiffTxtBox_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selects the contamination layer only, clearing the other six flags.
        /// </summary>
        private void DisplayContamRdButton_CheckedChanged(object sender, EventArgs e)
        {
            IsShowUnit = false;
            IsShowMarking = false;
            IsShowContam = true;
            IsShowChipping = false;
            IsShowCrack = false;
            IsShow1stSnap = false;
            IsShow2ndSnap = false;
            SMIPK.IsUpdateUI = true;
        }

        private void InspectionSettingTSBtn_Click(object sender, EventArgs e)
        {
            // Shown modally without an owner and disposed as soon as it closes. Nothing is read
            // back from it here.
            m_ModeForm = new ModeSelectionForm();
            m_ModeForm.ShowDialog();
            m_ModeForm.Dispose();
        }

        /// <summary>
        /// Selects the first-snap view only, clearing the other six flags.
        /// </summary>
        private void Display1stRdButton_CheckedChanged(object sender, EventArgs e)
        {
            IsShowMarking = false;
            IsShowUnit = false;
            IsShowChipping = false;
            IsShowCrack = false;
            IsShowContam = false;
            IsShow1stSnap = true;
            IsShow2ndSnap = false;
            SMIPK.IsUpdateUI = true;
        }

        /// <summary>
        /// Selects the second-snap view only, clearing the other six flags.
        /// </summary>
        private void Display2ndRdButton_CheckedChanged(object sender, EventArgs e)
        {
            IsShowMarking = false;
            IsShowUnit = false;
            IsShowChipping = false;
            IsShowCrack = false;
            IsShowContam = false;
            IsShow1stSnap = false;
            IsShow2ndSnap = true;
            SMIPK.IsUpdateUI = true;
        }
        
        /// <summary>
        /// Every layer-B inner-length and chip control follows the B checkbox.
        /// </summary>
        private void InnerLengthBChkBox_CheckedChanged(object sender, EventArgs e)
        {
            InnerLengthBCompensation.Enabled = InnerLengthBChkBox.Checked;
            btnInnerLengthBUnit.Enabled = InnerLengthBChkBox.Checked;
            
            txbMinChipWidthB.Enabled = txbMinChipLengthB.Enabled = chbInnerAccumB.Enabled = 
            btnChipDepthBUnit.Enabled = btnChipLengthBUnit.Enabled = InnerLengthBChkBox.Checked;

            // The note shows when layer A is checked. Layers B and C count only when
            // SMMain.ThreeLayerInnerLength is set. For example, with B checked, A unchecked and
            // three-layer off, the note stays hidden.
            lblNote.Visible = InnerLengthChkBox.Checked || (SMMain.ThreeLayerInnerLength && InnerLengthBChkBox.Checked) || (SMMain.ThreeLayerInnerLength && InnerLengthCChkBox.Checked);
        }

        /// <summary>
        /// Same as layer B, for the layer-C controls. The note is evaluated by the same rule, so
        /// both handlers agree.
        /// </summary>
        private void InnerLengthCChkBox_CheckedChanged(object sender, EventArgs e)
        {
            InnerLengthCCompensation.Enabled = InnerLengthCChkBox.Checked;
            btnInnerLengthCUnit.Enabled = InnerLengthCChkBox.Checked;
            txbMinChipWidthC.Enabled = txbMinChipLengthC.Enabled = chbInnerAccumC.Enabled =
            btnChipDepthCUnit.Enabled = btnChipLengthCUnit.Enabled = InnerLengthCChkBox.Checked;

            lblNote.Visible = InnerLengthChkBox.Checked || (SMMain.ThreeLayerInnerLength && InnerLengthBChkBox.Checked) || (SMMain.ThreeLayerInnerLength && InnerLengthCChkBox.Checked);
        }

        /// <summary>
        /// Toggles the layer-B inner-length unit between "μm" and "%". Any other text becomes "μm".
        /// </summary>
        private void btnInnerLengthBUnit_Click(object sender, EventArgs e)
        {
            if (btnInnerLengthBUnit.Text == "μm")
                btnInnerLengthBUnit.Text = "%";
            else
                btnInnerLengthBUnit.Text = "μm";
        }

        private void btnInnerLengthCUnit_Click(object sender, EventArgs e)
        {
            if (btnInnerLengthCUnit.Text == "μm")
                btnInnerLengthCUnit.Text = "%";
            else
                btnInnerLengthCUnit.Text = "μm";
        }

        /// <summary>
        /// Chip depth and length buttons compare against plain "um", unlike the inner-length
        /// buttons that use "μm". A label set to either form elsewhere must match the string the
        /// handler tests.
        /// </summary>
        private void btnChipDepthAUnit_Click(object sender, EventArgs e)
        {
            if (btnChipDepthAUnit.Text == "um")
                btnChipDepthAUnit.Text = "%";
            else
                btnChipDepthAUnit.Text = "um";
        }

        private void btnChipDepthBUnit_Click(object sender, EventArgs e)
        {
            if (btnChipDepthBUnit.Text == "um")
                btnChipDepthBUnit.Text = "%";
            else
                btnChipDepthBUnit.Text = "um";
        }

        private void btnChipDepthCUnit_Click(object sender, EventArgs e)
        {
            if (btnChipDepthCUnit.Text == "um")
                btnChipDepthCUnit.Text = "%";
            else
                btnChipDepthCUnit.Text = "um";
        }

        private void btnChipLengthAUnit_Click(object sender, EventArgs e)
        {
            if (btnChipLengthAUnit.Text == "um")
                btnChipLengthAUnit.Text = "%";
            else
                btnChipLengthAUnit.Text = "um";
        }

        private void btnChipLengthBUnit_Click(object sender, EventArgs e)
        {
            if (btnChipLengthBUnit.Text == "um")
                btnChipLengthBUnit.Text = "%";
            else
                btnChipLengthBUnit.Text = "um";
        }

        private void btnChipLengthCUnit_Click(object sender, EventArgs e)
        {
            if (btnChipLengthCUnit.Text == "um")
                btnChipLengthCUnit.Text = "%";
            else
                btnChipLengthCUnit.Text = "um";
        }

        /// <summary>
        /// Shows or hides the inner-length group box and brings it to the front or sends it to the
        /// back. Any button text other than the exact "Show" label takes the hide path.
        /// </summary>
        private void btnInnerLength_Click(object sender, EventArgs e)
        {
            if (btnInnerLength.Text == "Show Inner Length Setting")
            {
                btnInnerLength.Text = "Hide Inner Length Setting";
                gbInnerLength.Visible = true;

                gbInnerLength.BringToFront();
            }
            else
            {
                btnInnerLength.Text = "Show Inner Length Setting";
                gbInnerLength.Visible = false;

                gbInnerLength.SendToBack();
            }
        }

        /// <summary>
        /// Copies the learnt bitmap of each template that both exists and is selected into a folder
        /// named after the template image path plus a 14-digit yyyyMMddHHmmss timestamp. Existing
        /// files are overwritten.
        /// </summary>
        public void BackupTemplateImage()
        {
            for (int i = 0; i < SMIPK.TemplateCount; i++)
            {
                if (SMIPK.Template[i].IsTemplateExist && SMIPK.Template[i].IsTemplateSelect)
                {
                    string filePath = string.Empty;
                    // The timestamp is taken again for each template, so if the loop crosses a
                    // second boundary, templates from one call land in different folders.
                    filePath = SMPath.IPK.Image.TemplateImage() + DateTime.Now.ToString("yyyyMMddHHmmss");
                    if (!Directory.Exists(filePath))
                        Directory.CreateDirectory(filePath);

                    // Only template indices 0 to 3 are copied. A selected template at a higher
                    // index still gets its folder created, but no file. File.Copy throws if the
                    // source bitmap is missing, and nothing here catches it.
                    switch (i)
                    {
                        case 0:
                            File.Copy(SMPath.IPK.Test.LearnBMP(0), filePath + "\\" + "Template_" + i + ".bmp", true);
                            break;
                        case 1:
                            File.Copy(SMPath.IPK.Test.LearnBMP(1), filePath + "\\" + "Template_" + i + ".bmp", true);
                            break;
                        case 2:
                            File.Copy(SMPath.IPK.Test.LearnBMP(2), filePath + "\\" + "Template_" + i + ".bmp", true);
                            break;
                        case 3:
                            File.Copy(SMPath.IPK.Test.LearnBMP(3), filePath + "\\" + "Template_" + i + ".bmp", true);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
    }
}
