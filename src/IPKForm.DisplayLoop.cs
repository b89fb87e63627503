/*
 * Serves, on a UI timer, the flags that inspection threads and handlers raise, and also holds
 * several setting-page, teach, start-up and calibration helpers of the same form. Each tick it
 * does several things: it redraws the picture box for whichever view is active, refreshes the
 * template thumbnails, gives toolbar buttons back, writes the image counters to the registry and
 * sends the second half of a split lens move. The setting page is copied into SMIPK and the
 * current template by SaveSetting, and btnDefaultIPK_Click refills it with start-up defaults.
 * PresettingInspection runs only the match and sort steps of an inspection for a preview. After a
 * calibration, AddPitchList measures the dot grid in µm and ExportCalibrationInfo appends those
 * pitches to a CSV log.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using VisionCommon;
using VisionCommon.Interface;

namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {
        #region Update Timer (Display Loop)

        /// <summary>
        /// The display loop, run every 50 ms on the UI thread once the constructor has enabled
        /// UpdateTimer. Work done on other threads (live grab, production, repeatability, auto
        /// search, autorun) and by the handlers only raises flags; each flag is served and cleared
        /// here, so every control and the picture box are touched from the UI thread only.
        /// </summary>
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            // A failure is only logged, so the loop keeps serving the next flags.
            try
            {
                // A finished inspection shows its verdict and values, and its overlays are redrawn
                // below with the image.
                if (m_IsUpdateProcess)
                {
                    // The flag is cleared before the work, so a flag that another thread sets
                    // again while DisplayResult runs is kept and served on the next tick instead
                    // of being lost.
                    m_IsUpdateProcess = false;
                    // Setting IsUpdateUI right after the result makes the redraw block below run
                    // in this same tick, so the verdict and its overlays appear together rather
                    // than one tick apart.
                    DisplayResult();
                    SMIPK.IsUpdateUI = true;
                }

                // The branches run in a fixed priority: calibration first, then the first snap,
                // the second snap or marking, the defect views and lastly the normal image. Only
                // one view is drawn per tick even if several show flags are set.
                if (SMIPK.IsUpdateUI)
                {
                    // Cleared first for the same reason as the process flag: a redraw request
                    // raised during drawing survives to the next tick.
                    SMIPK.IsUpdateUI = false;

                    // In calibration mode the checkbox chooses between the two calibration
                    // drawings; both use the same zoom scales as every other view so overlays line
                    // up with the zoomed image.
                    if (SMIPK.IsCalibrationMode)
                    {
                        // Calibration shows the thresholded image with the dot and search ROIs, or the
                        // two circle gauges, plus the pitch grid once a verification has built it.
                        if (ShowCircleGaugeChkBox.Checked)
                            m_VPIPK.RedrawCircleGauge(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
                        else
                            m_VPIPK.RedrawCalib(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);

                        // Drawn after the gauge or ROI drawing, so the pitch grid sits on top of
                        // it.
                        if (m_IsShowCalPitchGrid)
                            m_VPIPK.RedrawPitch(m_gRedraw, true, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
                    }
                    else if (IsShow1stSnap)
                    {
                        // The first-snap view replaces the normal ROI drawing entirely; the match
                        // info is not drawn in this branch.
                        m_VPIPK.Redraw1stSnap(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
                    }
                    else if (IsShow2ndSnap || IsShowMarking)
                    {
                        // The second-snap and marking views share one drawing call on bwMain2nd.
                        m_VPIPK.bwMain2nd.Draw(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
                    }
                    else if (IsShowChipping || IsShowCrack || IsShowContam)
                    {
                        // The defects that the chip, crack or contamination check found
                        m_VPIPK.RedrawDefects(m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY, IsShowChipping, IsShowCrack, IsShowContam);
                    }
                    else
                    {
                        // Current image with its ROIs, then the match result on top.
                        Redraw();
                        // The match information is drawn after Redraw, so it is not covered by the
                        // image and ROIs.
                        m_VPIPK.RedrawMatchInfo(m_gRedraw);
                    }

                    // On-screen measure marks are drawn last, so the repaint does not wipe them.
                    if (OSM_SMemory.IsGettingPoints || OSM_SMemory.IsFinishGetPoints)
                        RedrawOSM();
                    // A polygon is drawn whenever any construct points exist, even when no point
                    // picking is running, so a finished polygon stays on screen across redraws.
                    if (OSM_SMemory.pfconstruct.Count > 0)
                        RedrawOSM_Polygon();
                }

                // LoadTemplate and the learn/template dialogs only flag the thumbnails.
                if (IsRefreshTemplate)
                {
                    // Cleared before refreshing so a template loaded during the refresh is picked
                    // up on the next tick.
                    IsRefreshTemplate = false;
                    // Runs on the UI thread here because the thumbnails are picture-box controls.
                    SetTemplatePictureBox();
                }

                // Grab follows live: disabled while live runs, enabled again when it stops. Production
                // mode keeps its own toolbar state.
                if (!SMMain.IsProductionMode)
                    GrabTSbtn.Enabled = m_IsEnableGrabBtn;

                // Stop, or the end of the autorun folder, gives the buttons back that Autorun disabled.
                if (SMIPK.IsStopAutorun)
                {
                    // The stop flag is one-shot: it is cleared here so the buttons are reset only
                    // once per stop.
                    SMIPK.IsStopAutorun = false;
                    // Autorun and Manual are enabled together and Stop disabled, the reverse of
                    // the state while autorun runs.
                    AutorunTSBtn.Enabled = ManualTSBtn.Enabled = true;
                    StopTSBtn.Enabled = false;
                }

                // The image counters are stored as comma-separated strings, read back at start-up
                // into SMIPK.r_ImageCounter (and the retry/reinspect ones for GARRITOR).
                if (IsUpdateImageCounterRegistry)
                {
                    // Cleared first so counters saved again while writing are written on a later
                    // tick.
                    IsUpdateImageCounterRegistry = false;
                    // Each counter becomes one field; for example counters 3, 12 and 7 are stored
                    // as "3,12,7", and the order of the array is the order read back.
                    CombineImageCounter = string.Join(",", m_ImageSaveCounters);
                    // The joined string is also kept in CombineImageCounter, not only written to
                    // the registry.
                    RegistryFile.WriteRegistryString("IPK", "ImageCounter", CombineImageCounter);
                    // Only this customer code keeps the separate retry and reinspect counters,
                    // each joined and stored the same way as the main counter.
                    if (SMMain.CustomerCode == "GARRITOR")
                    {
                        TotalRetryImageCounter = string.Join(",", m_RetryImageCounters);
                        TotalReinspectImageCounter = string.Join(",", m_ReinspectImageCounters);
                        RegistryFile.WriteRegistryString("IPK", "RetryImageCounter", TotalRetryImageCounter);
                        RegistryFile.WriteRegistryString("IPK", "ReinspectImageCounter", TotalReinspectImageCounter);
                    }
                }

                // The Camera page follows the lens; a split move (trbZoom_MouseUp / trbFocus_MouseUp)
                // writes its rest once its first step has arrived.
                if (SMIPK.IsCameraMode && SMIPK.IsConnectMotor)
                {
                    // Read on every tick while the camera page is open and the motor is connected,
                    // before the zoom and focus positions are compared below.
                    ReadMotorLocationState();
                    // A split zoom move first goes to tempZoom1; once the lens reports that
                    // position the flag is cleared and the final target tempZoom is written, so
                    // the second write is sent exactly once.
                    if (m_b2StepMotorizedZoom && ZoomLocation == tempZoom1)
                    {
                        m_b2StepMotorizedZoom = false;
                        // The command code passed here differs from the one used for focus below;
                        // the value goes by reference as the call requires.
                        MotorControl.USBConnectionWrite(USBMotorControllerHandle, 0x10, ref tempZoom);
                    }
                    // Same two-step rule for focus: when FocusLocation equals the first-step
                    // target tempFocus1, the remaining target tempFocus is sent and the flag
                    // cleared.
                    if (m_b2StepMotorizedFocus && FocusLocation == tempFocus1)
                    {
                        m_b2StepMotorizedFocus = false;
                        // If the lens never reaches the exact first-step value, the flag stays set
                        // and the second step is not sent.
                        MotorControl.USBConnectionWrite(USBMotorControllerHandle, 0x20, ref tempFocus);
                    }
                }
            }
            catch (Exception ex)
            {
                // Nothing is rethrown, so one failing tick does not stop the timer; flags already
                // cleared earlier in that tick are not set again.
                SMMain.SendDebugMsg(SMIPK.VisionCodeName + " Update UI : " + ex.ToString());
            }
        }

        #endregion

        #region Setting Page

        /// <summary>
        /// Runs the first steps of an inspection on the current image, so the setting page can
        /// preview thresholds on the rotated unit. Returns false when no unit is found or a
        /// template file is missing.
        /// </summary>
        private bool PresettingInspection()
        {
            // Any exception in matching or sorting ends in the catch below and is treated the same
            // as no unit found.
            try
            {
                // Processed points from an earlier run are cleared first, so the preview does not
                // mix in old results.
                m_VPIPK.ClearProcessedPoints();
                // The templates are sorted before matching, so the match runs against the current
                // template order.
                SortTemplate();

                // The search uses the configured minimum and maximum angles from SMIPK, so the
                // preview finds the unit within the same rotation range as the settings.
                float fScore = m_VPIPK.PatternMatching(1, (float)SMIPK.PatternMatchingMinAngle, (float)SMIPK.PatternMatchingMaxAngle, 0);
                // No position or a score under the empty score counts as no unit; for example with
                // the empty score at 0.25 (25 on the page), a score of 0.20 returns false.
                if (m_VPIPK.PatternMatcher.NumPositions == 0 || fScore < SMIPK.m_fEmptyScore)
                    return false;

                // The gauge of the current template is assigned before the sort, because the sort
                // step relies on the matcher's current gauge settings.
                m_VPIPK.RectGauge = SMIPK.Template[SMIPK.TemplateNo].RectGauge;
                // Same rule as production: edges from the line gauge or the pocket skip the sort.
                if (!SMIPK.IsUsingLineGauge && !SMIPK.IsUsePocketForEdge)
                    m_VPIPK.DieSort();

                // True means the rotated unit is ready for threshold previews on the setting page.
                return true;
            }
            catch (Exception ex)
            {
                // The failure is logged with the vision code name and the caller only sees false.
                SMMain.SendDebugMsg(SMIPK.VisionCodeName + " Presetting Inspection : " + ex.ToString());
                // Returning false here means the caller cannot tell a thrown error from an empty
                // pocket except through the log.
                return false;
            }
        }

        /// <summary>
        /// Copies the setting page back into SMIPK and the current template: the mirror of
        /// SetSettingMode, under the same conditions. Percentages are stored as fractions again.
        /// A value that does not parse stops the copy and is reported.
        /// </summary>
        private void SaveSetting()
        {
            // Fields are copied in order, so if one parse throws, every field assigned before it
            // keeps its new value and the fields after it keep their old ones.
            try
            {
                // The font colour is taken from the white radio button alone; not checked means
                // black.
                SMIPK.IsWhiteFont = rdbWhiteFont.Checked;

                // An empty chip box means that length or depth is not checked.
                SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength1 = tbChipLength1.Text != "";
                // Example: an empty box sets the check off and leaves the stored length unchanged;
                // "12.5" turns the check on and stores 12.5. A box holding only spaces is not
                // empty, so the parse throws.
                if (SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength1) SMIPK.Template[SMIPK.TemplateNo].ChipInLength1 = float.Parse(tbChipLength1.Text);
                // The six chip-length boxes follow the same empty-means-off rule, each with its
                // own flag.
                SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength2 = tbChipLength2.Text != "";
                if (SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength2) SMIPK.Template[SMIPK.TemplateNo].ChipInLength2 = float.Parse(tbChipLength2.Text);
                SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength3 = tbChipLength3.Text != "";
                if (SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength3) SMIPK.Template[SMIPK.TemplateNo].ChipInLength3 = float.Parse(tbChipLength3.Text);
                SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength4 = tbChipLength4.Text != "";
                if (SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength4) SMIPK.Template[SMIPK.TemplateNo].ChipInLength4 = float.Parse(tbChipLength4.Text);
                SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength5 = tbChipLength5.Text != "";
                if (SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength5) SMIPK.Template[SMIPK.TemplateNo].ChipInLength5 = float.Parse(tbChipLength5.Text);
                SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength6 = tbChipLength6.Text != "";
                if (SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength6) SMIPK.Template[SMIPK.TemplateNo].ChipInLength6 = float.Parse(tbChipLength6.Text);

                // The width boxes feed the depth limits: ten depth values, each turned off by an
                // empty box like the lengths above.
                SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth1 = tbChipWidth1.Text != "";
                if (SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth1) SMIPK.Template[SMIPK.TemplateNo].ChipInDepth1 = float.Parse(tbChipWidth1.Text);
                SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth2 = tbChipWidth2.Text != "";
                if (SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth2) SMIPK.Template[SMIPK.TemplateNo].ChipInDepth2 = float.Parse(tbChipWidth2.Text);
                SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth3 = tbChipWidth3.Text != "";
                if (SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth3) SMIPK.Template[SMIPK.TemplateNo].ChipInDepth3 = float.Parse(tbChipWidth3.Text);
                SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth4 = tbChipWidth4.Text != "";
                if (SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth4) SMIPK.Template[SMIPK.TemplateNo].ChipInDepth4 = float.Parse(tbChipWidth4.Text);
                SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth5 = tbChipWidth5.Text != "";
                if (SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth5) SMIPK.Template[SMIPK.TemplateNo].ChipInDepth5 = float.Parse(tbChipWidth5.Text);
                SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth6 = tbChipWidth6.Text != "";
                if (SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth6) SMIPK.Template[SMIPK.TemplateNo].ChipInDepth6 = float.Parse(tbChipWidth6.Text);
                SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth7 = tbChipWidth7.Text != "";
                if (SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth7) SMIPK.Template[SMIPK.TemplateNo].ChipInDepth7 = float.Parse(tbChipWidth7.Text);
                SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth8 = tbChipWidth8.Text != "";
                if (SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth8) SMIPK.Template[SMIPK.TemplateNo].ChipInDepth8 = float.Parse(tbChipWidth8.Text);
                SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth9 = tbChipWidth9.Text != "";
                if (SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth9) SMIPK.Template[SMIPK.TemplateNo].ChipInDepth9 = float.Parse(tbChipWidth9.Text);
                SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth10 = tbChipWidth10.Text != "";
                if (SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth10) SMIPK.Template[SMIPK.TemplateNo].ChipInDepth10 = float.Parse(tbChipWidth10.Text);

                // Shown as percentages, stored as fractions.
                SMIPK.m_fEmptyScore = float.Parse(SetEmptyTxtBox.Text) / 100;
                // The pass score is also divided by 100, so "80" on the page is stored as 0.80;
                // the angle below is stored as typed.
                SMIPK.m_fPassScore = float.Parse(SetScoreTxtBox.Text) / 100;
                // The pass angle is taken as typed, with no percent scaling.
                SMIPK.m_fPassAngle = float.Parse(SetAngleTxtBox.Text);
                SMIPK.IsCheckAngle = AngleChkBox.Checked;
                SMIPK.IsUsingLineGauge = chbLineGauge.Checked;
                SMIPK.IsUsePocketForEdge = chbUsePocketForEdge.Checked;
                // The corner chip ROI is a float while the grey difference below must parse as an
                // integer; a decimal in that box throws.
                SMIPK.CornerChipROI = float.Parse(txbCornerChipROI.Text);
                SMIPK.IsCheckCornerChip = chbCornerChip.Checked;
                SMIPK.CornerChipIntensityDifferent = int.Parse(txbGrayDifference.Text);
                SMIPK.MarkShiftEdgeLimit = float.Parse(txbMarkEdgeLimit.Text);
                SMIPK.IsCheckMarkTouchEdge = chbIsCheckMarkingEdgeLimit.Checked;

                // The marking fields are copied only when mark inspection is enabled; otherwise
                // their stored values stay as they were.
                if (SMIPK.IsMarkInspection)
                {
                    // The auto search flag is only stored when the LED is motorized.
                    if (SMIPK.IsMotorizeLED)
                    {
                        SMIPK.IsAutoSearchMotorizeLED = AutoSearchChkBox.Checked;
                    }
                    // The mark-present check is stored only for this one customer code.
                    if (SMMain.CustomerCode == "ALTALIX")
                    {
                        SMIPK.IsCheckMarkPresent = chbMarkPresent.Checked;
                    }
                    SMIPK.IsCheckExtraMark = chbExtraMark.Checked;
                    // Orientation is stored here for every customer except the one handled further
                    // down, which reads it from another checkbox, so only one of the two boxes is
                    // used for a given code.
                    if (SMMain.CustomerCode != "MILANEX")
                        SMIPK.IsCheckOrientation = chbOrientation.Checked;
                    SMIPK.IsCheckNoMark = chbNoMark.Checked;
                    SMIPK.IsCheckMarkScore = chbMarkScore.Checked;
                    // Track-bar values are taken directly, so they are always within the bar's
                    // range.
                    SMIPK.Template[SMIPK.TemplateNo].MarkingThreshold = trbMarkingThreshold.Value;
                    SMIPK.Template[SMIPK.TemplateNo].ExtraMarkMinArea = float.Parse(txbExtraMarkMinArea.Text);
                    SMIPK.IsCheckExtraMarkMinArea = chbExtraMarkMinArea.Checked;
                    SMIPK.IsCheckExtraMarkMinWidth = chbExtraMarkMinWidth.Checked;
                    SMIPK.IsCheckExtraMarkMinLength = chbExtraMarkMinLength.Checked;
                    SMIPK.Template[SMIPK.TemplateNo].ExtraMarkMinWidth = float.Parse(txbExtraMarkMinWidth.Text);
                    SMIPK.Template[SMIPK.TemplateNo].ExtraMarkMinLength = float.Parse(txbExtraMarkMinLength.Text);
                    // The extra mark tolerance must parse as an integer, unlike the area, width
                    // and length beside it.
                    SMIPK.Template[SMIPK.TemplateNo].ExtraMarkTolerance = int.Parse(txbExtraMarkTolerance.Text);
                    SMIPK.Template[SMIPK.TemplateNo].ExtraMarkThreshold = trbExtraMarkThreshold.Value;
                }

                //  Pin Panel
                SMIPK.IsCheckPinLocation = PinLocationChkBox.Checked;
                // Each pin check is copied from its own checkbox.
                SMIPK.IsCheckPinOrientation = PinOrientationChkBox.Checked;
                SMIPK.IsCheckPinDiameter = PinDiameterChkBox.Checked;
                // Each corner flag copies its own radio button.
                SMIPK.PinLocationBL = rdbPinLocationBL.Checked;
                SMIPK.PinLocationBR = rdbPinLocationBR.Checked;
                SMIPK.PinLocationTL = rdbPinLocationTL.Checked;
                SMIPK.PinLocationTR = rdbPinLocationTR.Checked;
                // The pin orientation score is stored as typed, not divided by 100 like the match
                // scores above.
                SMIPK.m_fPinOrientationScore = float.Parse(PinOrientationScoretxtbox.Text);
                // The minimum and maximum diameters are stored as typed; nothing here checks that
                // the minimum is below the maximum.
                SMIPK.m_fMinPinDiameter = float.Parse(SetMinPinDiameterTxtBox.Text);
                SMIPK.m_fMaxPinDiameter = float.Parse(SetMaxPinDiameterTxtBox.Text);

                // Inspection panels
                SMIPK.IsUseUnitEdge = UnitEdgeChkBox.Checked;
                // Every inspection switch in this group copies its checkbox, regardless of mark
                // inspection.
                SMIPK.IsUseChipROI = ChipROIChkBox.Checked;
                SMIPK.IsCheckRedZoneChip = RedZoneChipChkBox.Checked;

                // These four flags choose which chip measures are checked.
                SMIPK.IsCheckChipLength = IsCheckChipLengthChkBox.Checked;
                SMIPK.IsCheckChipArea = IsCheckChipAreaChkBox.Checked;
                SMIPK.IsCheckChipAccum = IsCheckChipAccumChkBox.Checked;
                SMIPK.IsCheckChipWidth = IsCheckChipWidthChkBox.Checked;

                // Contamination switches, including whether areas are added up before they are
                // compared.
                SMIPK.IsCheckContam = ContamChkBox.Checked;
                SMIPK.IsAddUpTotalContamArea = AccContamAreaChkBox.Checked;
                SMIPK.IsCheckContamAreaPctg = ContamAreaPctgChkBox.Checked;
                SMIPK.IsCheckContamArea = ContamAreaChkBox.Checked;
                SMIPK.IsCheckContamWidth = ContamWidthChkBox.Checked;
                SMIPK.IsCheckContamLength = ContamLengthChkBox.Checked;

                // Crack, score and sub-ROI checks are copied the same way.
                SMIPK.IsCheckCrack = CrackChkBox.Checked;
                SMIPK.IsCheckScore = ScoreChkBox.Checked;
                SMIPK.IsCheckSubROI = chbSubROI.Checked;

                // For this customer code orientation comes from the inspection panel box instead
                // of the marking one skipped above.
                if (SMMain.CustomerCode == "MILANEX")
                    SMIPK.IsCheckOrientation = cbOrientation.Checked;

                // The die-size check compares against the nominal size set by
                // TeachDieSizeTSBtn_Click with the tolerances stored just below.
                SMIPK.IsCheckDieSize = DieSizeChkBox.Checked;
                SMIPK.IsCheckAdhesive = AdhesiveChkBox.Checked;
                SMIPK.IsCheckYellowZoneChip = YellowZoneChipChkBox.Checked;
                SMIPK.IsCheckCWArea = CWAreaChkBox.Checked;
                SMIPK.IsCheckCWAreaPctg = CWAreaPctgChkBox.Checked;
                SMIPK.IsCheckCWWidth = CWWidthChkBox.Checked;
                SMIPK.IsCheckCWLength = CWLengthChkBox.Checked;
                SMIPK.IsCheckChipOutLength = ChipOutLengthChkBox.Checked;
                SMIPK.IsCheckChipOutWidth = ChipOutWidthChkBox.Checked;

                // The crack ROI compensation is global; the crack and contamination limits below
                // belong to the current template only.
                SMIPK.CrackROICompensation = float.Parse(CrackCompensationTxtBox.Text);

                // Template values are written to SMIPK.Template[SMIPK.TemplateNo], so changing the
                // template number before saving would write them into another template.
                SMIPK.Template[SMIPK.TemplateNo].CrackValue = float.Parse(SetCrackTxtBox.Text);
                SMIPK.Template[SMIPK.TemplateNo].ContamValue = float.Parse(SetContamAreaTxtBox.Text);
                SMIPK.Template[SMIPK.TemplateNo].MinimumContamArea = float.Parse(SetMinAreaTxtBox.Text);
                SMIPK.Template[SMIPK.TemplateNo].ContamPctgValue = float.Parse(SetContamAreaPctgTxtBox.Text);
                SMIPK.Template[SMIPK.TemplateNo].ContamWidthValue = float.Parse(SetContamWidthTxtBox.Text);
                SMIPK.Template[SMIPK.TemplateNo].ContamLengthValue = float.Parse(SetContamLengthTxtBox.Text);
                SMIPK.Template[SMIPK.TemplateNo].CWWidthValue = float.Parse(SetCWWidthTxtBox.Text);
                SMIPK.Template[SMIPK.TemplateNo].CWAreaValue = float.Parse(SetCWAreaTxtBox.Text);
                SMIPK.Template[SMIPK.TemplateNo].CWAreaPctgValue = float.Parse(SetCWAreaPctgTxtBox.Text);
                SMIPK.Template[SMIPK.TemplateNo].CWLengthValue = float.Parse(SetCWLengthTxtBox.Text);

                // A threshold with a track bar is read from it, which is always in range; the chip
                // track bar holds the white threshold when white (1) is chosen, the black one otherwise.
                SMIPK.Template[SMIPK.TemplateNo].CWThresholdValue = CWThresholdTB.Value;
                // The die-size tolerances are stored as typed and are global, not per template.
                SMIPK.m_fMinDieSizeTolerance = float.Parse(SetMinDieSizeTxtBox.Text);
                SMIPK.m_fMaxDieSizeTolerance = float.Parse(SetMaxDieSizeTxtBox.Text);
                // With white chosen the text box holds the black threshold and the track bar the
                // white one; otherwise it is the reverse. Example: index 1, text "60", bar 180
                // gives ChipInThreshold 60 and, below, WhiteChipInThreshold 180.
                SMIPK.Template[SMIPK.TemplateNo].ChipInThreshold = ChipColorComboBox.SelectedIndex == 1 ? int.Parse(ChipThresholdTxtBox.Text) : ChipThresholdTB.Value;
                // The chip-out and crack thresholds come only from their track bars.
                SMIPK.Template[SMIPK.TemplateNo].ChipOutThreshold = ChipOutThresholdTB.Value;
                SMIPK.Template[SMIPK.TemplateNo].MinChipOutLengthValue = float.Parse(txbMinChipOutLength.Text);
                SMIPK.Template[SMIPK.TemplateNo].MinChipOutWidthValue = float.Parse(txbMinChipOutWidth.Text);
                SMIPK.Template[SMIPK.TemplateNo].CrackThreshold = CrackThresholdTB.Value;

                // Crack colour index: 0 is black, 1 is white and 2 is both.
                SMIPK.Template[SMIPK.TemplateNo].IsBlackWhiteCrack = cmbCrackColor.SelectedIndex == 2;
                // Index 0 sets only IsBlackCrack; index 2 sets only the both-colours flag.
                SMIPK.Template[SMIPK.TemplateNo].IsBlackCrack = cmbCrackColor.SelectedIndex == 0;

                // Both contamination compensations must parse as integers.
                SMIPK.BlackContamThresholdingCompensation = int.Parse(txbBlackContamComp.Text);
                SMIPK.WhiteContamThresholdingCompensation = int.Parse(txbWhiteContamComp.Text);

                // Pixel sensitivity is an integer and is kept per template.
                SMIPK.Template[SMIPK.TemplateNo].PixelSensitivity = int.Parse(PixelSensTxtBox.Text);
                SMIPK.Template[SMIPK.TemplateNo].ContamThreshold = ContamThresholdTB.Value;

                // The minimum chip area, width, length and accumulation limits are floats, except
                // the accumulation compensation, which must be an integer.
                SMIPK.Template[SMIPK.TemplateNo].MinChipAreaValue = float.Parse(txbMinChipArea.Text);
                SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue = float.Parse(txbMinChipWidth.Text);
                SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue = float.Parse(txbMinChipLength.Text);
                SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue = float.Parse(txbMinChipAccum.Text);
                SMIPK.Template[SMIPK.TemplateNo].MinChipAccumDepthValue = float.Parse(txbMinChipAccumDepth.Text);
                SMIPK.Template[SMIPK.TemplateNo].MinChipAccumCompValue = int.Parse(txbMinChipAccumComp.Text);

                // The second corner chip switch and the maximum edge depth are global settings.
                SMIPK.IsCheckCornerChip1 = chbCornerChip1.Checked;
                SMIPK.fSettingMaxEdgeDepth = float.Parse(txbMaxEdgeDepth.Text);
                SMIPK.Template[SMIPK.TemplateNo].CornerChipThreshold = CornerChipThresholdTB.Value;

                // The unit buttons hold the unit as their caption.
                SMIPK.ChipDepthUnit = btnChipDepthUnit.Text;
                SMIPK.ChipLengthUnit = btnChipLengthUnit.Text;
                SMIPK.ChipAreaUnit = btnAreaUnit.Text;
                SMIPK.ChipAccLengthUnit = btnAccLengthUnit.Text;
                SMIPK.ChipAccDepthUnit = btnAccDepthUnit.Text;
                SMIPK.ChipInnerLengthUnit = btnInnerLengthUnit.Text;
                SMIPK.ChipInnerLengthUnit_B = btnInnerLengthBUnit.Text;
                SMIPK.ChipInnerLengthUnit_C = btnInnerLengthCUnit.Text;
                SMIPK.ChipDepthUnit_A = btnChipDepthAUnit.Text;
                SMIPK.ChipDepthUnit_B = btnChipDepthBUnit.Text;
                SMIPK.ChipDepthUnit_C = btnChipDepthCUnit.Text;
                // Zone A to C depth limits are per template while their unit captions above are
                // global.
                SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A = float.Parse(txbMinChipWidthA.Text);
                SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_B = float.Parse(txbMinChipWidthB.Text);
                SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_C = float.Parse(txbMinChipWidthC.Text);

                SMIPK.ChipLengthUnit_A = btnChipLengthAUnit.Text;
                SMIPK.ChipLengthUnit_B = btnChipLengthBUnit.Text;
                SMIPK.ChipLengthUnit_C = btnChipLengthCUnit.Text;
                // Zone A to C length limits follow the same split between global units and
                // per-template values.
                SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_A = float.Parse(txbMinChipLengthA.Text);
                SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_B = float.Parse(txbMinChipLengthB.Text);
                SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_C = float.Parse(txbMinChipLengthC.Text);

                // Chip colour index: 0 is black, 1 is white and 2 is both.
                SMIPK.Template[SMIPK.TemplateNo].IsBlackWhiteChip = ChipColorComboBox.SelectedIndex == 2;
                SMIPK.Template[SMIPK.TemplateNo].IsBlackChip = ChipColorComboBox.SelectedIndex == 0;

                // Mirror of the ChipInThreshold rule: the bar is the white value when white is
                // chosen, otherwise the white text box is. Example: index 0, bar 60, white text
                // "180" gives 60 and 180.
                SMIPK.Template[SMIPK.TemplateNo].WhiteChipInThreshold = ChipColorComboBox.SelectedIndex == 1 ? ChipThresholdTB.Value : int.Parse(WhiteChipThresholdTxtBox.Text);
                // The four side compensations of the chip-in ROI are global floats.
                SMIPK.fChipInROILeftCompensation = float.Parse(txbChipROILeft.Text);
                SMIPK.fChipInROITopCompensation = float.Parse(txbChipROITop.Text);
                SMIPK.fChipInROIRightCompensation = float.Parse(txbChipROIRight.Text);
                SMIPK.fChipInROIBottomCompensation = float.Parse(txbChipROIBtm.Text);
                SMIPK.fPurpleChipInROICompensation = float.Parse(txbPurpleChipInCompensation.Text);

                // Chip-out colour: 0 is black and 1 is white.
                SMIPK.Template[SMIPK.TemplateNo].IsBlackChipOut = ChipOutColorComboBox.SelectedIndex == 0;

                // The layer boxes are forced off when inner length or three-layer inner length is
                // disabled, so their flags are stored as off; the compensations are only loaded,
                // and so only read back, when inner length is enabled.
                if (SMIPK.IsEnableInnerLength)
                {
                    // All three compensations are read together, so an unparsable B or C box
                    // throws even if only A is in use.
                    SMIPK.m_inner_length_compensation = float.Parse(InnerLengthCompensation.Text);
                    SMIPK.m_inner_length_compensation_B = float.Parse(InnerLengthBCompensation.Text);
                    SMIPK.m_inner_length_compensation_C = float.Parse(InnerLengthCCompensation.Text);
                }
                // These flags are copied whether or not inner length is enabled, since the
                // disabled boxes are already unchecked.
                SMIPK.IsCheckChipInnerLength = InnerLengthChkBox.Checked;
                SMIPK.IsCheckChipInnerLength_B = InnerLengthBChkBox.Checked;
                SMIPK.IsCheckChipInnerLength_C = InnerLengthCChkBox.Checked;
                SMIPK.IsCheckAccumChipInnerLength_A = chbInnerAccumA.Checked;
                SMIPK.IsCheckAccumChipInnerLength_B = chbInnerAccumB.Checked;
                SMIPK.IsCheckAccumChipInnerLength_C = chbInnerAccumC.Checked;

                // The five-layer block is read only when five-layer inner length is enabled; each
                // layer A to E reads the same set of fields in the same order.
                if (SMIPK.IsFiveLayerInnerLength)
                {
                    // Layer A: depth check, depth and inner length limits, compensation,
                    // accumulated length and their unit captions; the compensation and accumulated
                    // length are per template.
                    SMIPK.IsCheckChipDepthA = chbChipDepthA.Checked;
                    SMIPK.m_FiveLayerChipDepth_A = float.Parse(txbChipDepthA.Text);
                    SMIPK.m_FiveLayerInnerLength_A = float.Parse(txb5InnerLengthA.Text);
                    SMIPK.FiveLayerInnerLengthUnit_A = btn5InnerLengthAUnit.Text;
                    SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_A = float.Parse(txb5InnerLengthDepthA.Text);
                    SMIPK.FiveLayerChipCompensationUnit_A = btn5ILDepthAUnit.Text;
                    SMIPK.IsCheckFiveLayerAccumChipLength_A = chbILAccLengthA.Checked;
                    SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_A = float.Parse(txb5ILAccLengthA.Text);
                    SMIPK.FiveLayerAccumChipLengthUnit_A = btn5ILAccLengthAUnit.Text;

                    // Layer B, same fields as layer A.
                    SMIPK.IsCheckChipDepthB = chbChipDepthB.Checked;
                    SMIPK.m_FiveLayerChipDepth_B = float.Parse(txbChipDepthB.Text);
                    SMIPK.m_FiveLayerInnerLength_B = float.Parse(txb5InnerLengthB.Text);
                    SMIPK.FiveLayerInnerLengthUnit_B = btn5InnerLengthBUnit.Text;
                    SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_B = float.Parse(txb5InnerLengthDepthB.Text);
                    SMIPK.FiveLayerChipCompensationUnit_B = btn5ILDepthBUnit.Text;
                    SMIPK.IsCheckFiveLayerAccumChipLength_B = chbILAccLengthB.Checked;
                    SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_B = float.Parse(txb5ILAccLengthB.Text);
                    SMIPK.FiveLayerAccumChipLengthUnit_B = btn5ILAccLengthBUnit.Text;

                    // Layer C, same fields as layer A.
                    SMIPK.IsCheckChipDepthC = chbChipDepthC.Checked;
                    SMIPK.m_FiveLayerChipDepth_C = float.Parse(txbChipDepthC.Text);
                    SMIPK.m_FiveLayerInnerLength_C = float.Parse(txb5InnerLengthC.Text);
                    SMIPK.FiveLayerInnerLengthUnit_C = btn5InnerLengthCUnit.Text;
                    SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_C = float.Parse(txb5InnerLengthDepthC.Text);
                    SMIPK.FiveLayerChipCompensationUnit_C = btn5ILDepthCUnit.Text;
                    SMIPK.IsCheckFiveLayerAccumChipLength_C = chbILAccLengthC.Checked;
                    SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_C = float.Parse(txb5ILAccLengthC.Text);
                    SMIPK.FiveLayerAccumChipLengthUnit_C = btn5ILAccLengthCUnit.Text;

                    // Layer D, same fields as layer A.
                    SMIPK.IsCheckChipDepthD = chbChipDepthD.Checked;
                    SMIPK.m_FiveLayerChipDepth_D = float.Parse(txbChipDepthD.Text);
                    SMIPK.m_FiveLayerInnerLength_D = float.Parse(txb5InnerLengthD.Text);
                    SMIPK.FiveLayerInnerLengthUnit_D = btn5InnerLengthDUnit.Text;
                    SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_D = float.Parse(txb5InnerLengthDepthD.Text);
                    SMIPK.FiveLayerChipCompensationUnit_D = btn5ILDepthDUnit.Text;
                    SMIPK.IsCheckFiveLayerAccumChipLength_D = chbILAccLengthD.Checked;
                    SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_D = float.Parse(txb5ILAccLengthD.Text);
                    SMIPK.FiveLayerAccumChipLengthUnit_D = btn5ILAccLengthDUnit.Text;

                    // Layer E, same fields as layer A.
                    SMIPK.IsCheckChipDepthE = chbChipDepthE.Checked;
                    SMIPK.m_FiveLayerChipDepth_E = float.Parse(txbChipDepthE.Text);
                    SMIPK.m_FiveLayerInnerLength_E = float.Parse(txb5InnerLengthE.Text);
                    SMIPK.FiveLayerInnerLengthUnit_E = btn5InnerLengthEUnit.Text;
                    SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_E = float.Parse(txb5InnerLengthDepthE.Text);
                    SMIPK.FiveLayerChipCompensationUnit_E = btn5ILDepthEUnit.Text;
                    SMIPK.IsCheckFiveLayerAccumChipLength_E = chbILAccLengthE.Checked;
                    SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_E = float.Parse(txb5ILAccLengthE.Text);
                    SMIPK.FiveLayerAccumChipLengthUnit_E = btn5ILAccLengthEUnit.Text;

                    // The unit-depth captions of all five layers are stored last, only in
                    // five-layer mode.
                    SMIPK.UnitChipDepthUnit_A = btn5ILChipDepthAUnit.Text;
                    SMIPK.UnitChipDepthUnit_B = btn5ILChipDepthBUnit.Text;
                    SMIPK.UnitChipDepthUnit_C = btn5ILChipDepthCUnit.Text;
                    SMIPK.UnitChipDepthUnit_D = btn5ILChipDepthDUnit.Text;
                    SMIPK.UnitChipDepthUnit_E = btn5ILChipDepthEUnit.Text;
                }

                // The chip-in and yellow chip compensations are read outside the layer blocks, so
                // they are saved in every mode.
                SMIPK.fChipInROICompensation = float.Parse(ChipInCompensationTxtBox.Text);
                SMIPK.YellowChipCompensation = float.Parse(ChipOutCompensationTxtBox.Text);

                // Each AND/OR button caption tells how its group of checks is combined.
                SMIPK.bIsChipAnd = BtnChipOrAnd.Text == "AND";
                SMIPK.bIsChipOutAnd = BtnChipOutOrAnd.Text == "AND";
                SMIPK.bIsContamAnd = BtnContamOrAnd.Text == "AND";
                SMIPK.bIsWhiteContamAnd = BtnWhiteContamOrAnd.Text == "AND";

                // The crack kernel and pixel compensation must parse as integers; the advance
                // filter diameter is a float.
                SMIPK.ILDepthOffset = float.Parse(txbILDepthOffset.Text);
                SMIPK.ChipInCompensate_Pixel = int.Parse(txbChipInCompensate_Pixel.Text);
                SMIPK.CrackKernel = int.Parse(txbCrackKernel.Text);
                SMIPK.IsUseAdvanceCrackFilter = chbAdvanceCrackFilter.Checked;
                SMIPK.AdvanceCrackFilterDiameter = float.Parse(txbAdvanceCrackFilter.Text);
            }
            catch (Exception ex)
            {
                // The exception message is shown so the operator can find the box that failed; the
                // values stored before it remain.
                MessageBox.Show("Invalid setting value. Please check the setting page.\n" + ex.Message);
                // The full exception goes to the debug output and the exception log, while the
                // dialog shows only its message.
                SMMain.SendDebugMsg("Exception : " + ex.ToString());
                ExceptionLog.Append(SMIPK.VisionCodeName + "Form", ex.ToString());
            }
        }

        /// <summary>
        /// Puts the default limits back on the setting page: the values the zone A to C and
        /// five-layer limits, and the corner chip values, start with before settings are loaded.
        /// Nothing is stored until the page is saved.
        /// </summary>
        private void btnDefaultIPK_Click(object sender, EventArgs e)
        {
            // Defaults are written as text with two decimals, for example 1.5 becomes "1.50", and
            // reach SMIPK only through SaveSetting.
            InnerLengthCompensation.Text = m_inner_length.ToString("0.00");
            InnerLengthBCompensation.Text = m_inner_length_B.ToString("0.00");
            InnerLengthCCompensation.Text = m_inner_length_C.ToString("0.00");
            // Zone A to C depth and length defaults.
            txbMinChipWidthA.Text = m_SettingMinChipDepth_A.ToString("0.00");
            txbMinChipWidthB.Text = m_SettingMinChipDepth_B.ToString("0.00");
            txbMinChipWidthC.Text = m_SettingMinChipDepth_C.ToString("0.00");
            txbMinChipLengthA.Text = m_SettingMinChipLength_A.ToString("0.00");
            txbMinChipLengthB.Text = m_SettingMinChipLength_B.ToString("0.00");
            txbMinChipLengthC.Text = m_SettingMinChipLength_C.ToString("0.00");

            // Five-layer defaults for layers A to E: depth, inner length, compensation and
            // accumulated length.
            txbChipDepthA.Text = m_SettingFiveLayerChipDepthA.ToString("0.00");
            txbChipDepthB.Text = m_SettingFiveLayerChipDepthB.ToString("0.00");
            txbChipDepthC.Text = m_SettingFiveLayerChipDepthC.ToString("0.00");
            txbChipDepthD.Text = m_SettingFiveLayerChipDepthD.ToString("0.00");
            txbChipDepthE.Text = m_SettingFiveLayerChipDepthE.ToString("0.00");
            txb5InnerLengthA.Text = m_SettingFiveLayerInnerLengthA.ToString("0.00");
            txb5InnerLengthB.Text = m_SettingFiveLayerInnerLengthB.ToString("0.00");
            txb5InnerLengthC.Text = m_SettingFiveLayerInnerLengthC.ToString("0.00");
            txb5InnerLengthD.Text = m_SettingFiveLayerInnerLengthD.ToString("0.00");
            txb5InnerLengthE.Text = m_SettingFiveLayerInnerLengthE.ToString("0.00");
            txb5InnerLengthDepthA.Text = m_SettingFiveLayerChipCompensationA.ToString("0.00");
            txb5InnerLengthDepthB.Text = m_SettingFiveLayerChipCompensationB.ToString("0.00");
            txb5InnerLengthDepthC.Text = m_SettingFiveLayerChipCompensationC.ToString("0.00");
            txb5InnerLengthDepthD.Text = m_SettingFiveLayerChipCompensationD.ToString("0.00");
            txb5InnerLengthDepthE.Text = m_SettingFiveLayerChipCompensationE.ToString("0.00");
            txb5ILAccLengthA.Text = m_SettingFiveLayerAccumChipLengthA.ToString("0.00");
            txb5ILAccLengthB.Text = m_SettingFiveLayerAccumChipLengthB.ToString("0.00");
            txb5ILAccLengthC.Text = m_SettingFiveLayerAccumChipLengthC.ToString("0.00");
            txb5ILAccLengthD.Text = m_SettingFiveLayerAccumChipLengthD.ToString("0.00");
            txb5ILAccLengthE.Text = m_SettingFiveLayerAccumChipLengthE.ToString("0.00");

            // Corner chip ROI uses two decimals; the grey difference is written without a format
            // because SaveSetting parses it as an integer.
            txbCornerChipROI.Text = m_nCornerChipROI.ToString("0.00");
            txbGrayDifference.Text = m_nCornerChipGrayDifference.ToString();
        }

        /// <summary>
        /// Shows the outer-edge settings form, hosted in pnlOuterEdgeSettings since start-up, in
        /// place of the other setting groups; the page buttons lead back.
        /// </summary>
        private void btnOuterEdgeSettings_Click(object sender, EventArgs e)
        {
            // The other groups are hidden so only the outer-edge panel is shown.
            gbMarkInspection.Visible = gbSurfaceInspection.Visible = ContaminationGB.Visible = panel2.Visible = false;
            // All page buttons are enabled here, so none stays disabled from the page shown before
            // and each can lead back.
            btnMainSetting.Enabled = btnContamSetting.Enabled = btnSwitchSetting.Enabled = OrientationSettingBtn.Enabled = true;

            pnlOuterEdgeSettings.Visible = true;
            // Brought to front so the panel is not covered by controls that share its area.
            pnlOuterEdgeSettings.BringToFront();
        }

        #endregion

        #region Teach Die Size

        /// <summary>
        /// The die size measured by the last inspection (ProcessPosition, in µm) becomes the
        /// nominal size that the die-size check compares with.
        /// </summary>
        private void TeachDieSizeTSBtn_Click(object sender, EventArgs e)
        {
            // SizeF.IsEmpty is true only when width and height are both zero, so a zero size means
            // no unit has been measured yet.
            if (m_sfCurrSize.IsEmpty)
            {
                MessageBox.Show("No Unit Found. Please inspect a unit before teaching the die size.");
                return;
            }

            // The size goes to SMMain, so it is shared with the rest of the program rather than
            // kept per template.
            SMMain.fDieWidth = m_sfCurrSize.Width;
            SMMain.fDieHeight = m_sfCurrSize.Height;
            // The taught size is logged with the user name and two decimals, then reported on the
            // status line.
            ActivitiesLog.AppendLog(SMMain.UserName, SMIPK.VisionName, "Teach Die Size : Width = " + m_sfCurrSize.Width.ToString("0.00") + "μm, Height = " + m_sfCurrSize.Height.ToString("0.00") + "μm");
            SMMain.SendStatusMsg(SMIPK.VisionName + " : Die Size - Width : " + m_sfCurrSize.Width.ToString("0.00") + "μm  -----  Height : " + m_sfCurrSize.Height.ToString("0.00") + "μm");
        }

        #endregion

        #region Start-up

        /// <summary>
        /// Tells the operator at start-up that the auto reject bin is bypassed, so units are not
        /// failed on their inspection limits.
        /// </summary>
        private void CheckBypassInspection()
        {
            // Only a status message is sent; this method changes no setting.
            if (SMIPK.IsByPassTNR)
            {
                SMMain.SendStatusMsg(SMIPK.VisionName + " : Auto Reject bin bypass");
            }
        }

        /// <summary>
        /// Thread body started by the constructor for a Mitsubishi motorized LED. The host hands
        /// the motor over through MitsubishiMotor after the form is created, so this waits for it,
        /// then returns the light to its home point and restarts the step count there.
        /// </summary>
        private void MotorMoveSequence()
        {
            // Polls every 100 ms until the host sets m_Mits, and returns early without moving if
            // the program is exiting.
            while (m_Mits == null)
            {
                if (SMMain.ExitThread)
                    return;
                Thread.Sleep(100);
            }

            try
            {
                // Axis numbers are one-based while HomePoint is zero-based, so axis 1 uses
                // HomePoint[0]; a negative speed makes Convert.ToUInt32 throw, which the catch
                // logs.
                m_Mits.MoveAbsolute(SMIPK.MitsMotorAxis, m_Mits.HomePoint[SMIPK.MitsMotorAxis - 1], Convert.ToUInt32(SMMain.MotorSpeed));
                // The step count is reset only after the move call returns, and stored so the next
                // start also begins at zero.
                SMIPK.StepsMotorizeLED = 0;
                RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", Convert.ToInt32(SMIPK.StepsMotorizeLED));
            }
            catch (Exception ex)
            {
                SMMain.SendDebugMsg(SMIPK.VisionCodeName + " : Motor Move Sequence " + ex.ToString());
                ExceptionLog.Append(SMIPK.VisionCodeName + "Form", ex.ToString());
            }
        }

        #endregion

        #region Calibration

        /// <summary>
        /// Finds the dot grid with the calibration just made and adds the distance between every
        /// two neighbouring dots, in µm, to the list. The grid is kept in m_BuildedPoints for the
        /// pitch display.
        /// </summary>
        private void AddPitchList(List<float> PitchList)
        {
            // Points come from CalVerification on the calibration just made.
            PointF[] Points = m_VPIPK.Calibration.CalVerification();
            // BuildCoordinates also fills PitchX, PitchY, the two angles and the origin through
            // its ref arguments; a null grid adds nothing to the list.
            m_BuildedPoints = CoordinateBuilder.BuildCoordinates(Points, Points.Length, ref PitchX, ref PitchY, ref HorAngle, ref VerAngle, ref OriPoint);
            if (m_BuildedPoints == null)
                return;

            // Scaling each axis by its pixel size first gives the distance in µm.
            float fPixelWidth = m_VPIPK.Calibration.PixelWidth_um;
            // Example: with a 5 µm pixel width, two neighbours 10 px apart in X give 50 µm.
            // Scaling before the distance keeps the result right when pixel width and height
            // differ.
            float fPixelHeight = m_VPIPK.Calibration.PixelHeight_um;
            // A full 3 by 3 grid adds 12 pitches: two horizontal per row and two vertical per
            // column.
            for (int i = 0; i < m_BuildedPoints.GetLength(0); i++)
            {
                for (int j = 0; j < m_BuildedPoints.GetLength(1); j++)
                {
                    // Empty cells are gaps in the grid and are neither measured from nor to.
                    if (m_BuildedPoints[i, j].IsEmpty)
                        continue;
                    // Only the right and lower neighbours are measured, so each pair is counted
                    // once.
                    if (j + 1 < m_BuildedPoints.GetLength(1) && !m_BuildedPoints[i, j + 1].IsEmpty)
                        PitchList.Add((float)Geometry.Distance(m_BuildedPoints[i, j].X * fPixelWidth, m_BuildedPoints[i, j].Y * fPixelHeight,
                                                                m_BuildedPoints[i, j + 1].X * fPixelWidth, m_BuildedPoints[i, j + 1].Y * fPixelHeight));
                    // A missing lower neighbour skips only that vertical pitch; the horizontal one
                    // above is still added.
                    if (i + 1 < m_BuildedPoints.GetLength(0) && !m_BuildedPoints[i + 1, j].IsEmpty)
                        PitchList.Add((float)Geometry.Distance(m_BuildedPoints[i, j].X * fPixelWidth, m_BuildedPoints[i, j].Y * fPixelHeight,
                                                                m_BuildedPoints[i + 1, j].X * fPixelWidth, m_BuildedPoints[i + 1, j].Y * fPixelHeight));
                }
            }
        }

        /// <summary>
        /// Appends one line per accepted calibration to CalibrationInfo.csv in the calibration
        /// folder: time, user, vision, dot pitch, the change made, and the measured pitches.
        /// </summary>
        private void ExportCalibrationInfo(string strUser, string strVision, string strDotPitch, string strMessage, List<float> PitchList)
        {
            // The folder is created on first use so the append below does not fail on a new
            // machine.
            if (!Directory.Exists(SMPath.Main.CalibrationPath))
            {
                Directory.CreateDirectory(SMPath.Main.CalibrationPath);
            }

            // Each pitch is written with two decimals, so the number of columns on a line grows
            // with the number of pitches.
            List<string> Pitches = new List<string>();
            foreach (float fPitch in PitchList)
            {
                Pitches.Add(fPitch.ToString("0.00"));
            }

            // AppendAllText creates the file if it is missing and otherwise adds one line at its
            // end; the timestamp uses a sortable year-first format.
            File.AppendAllText(SMPath.Main.CalibrationPath + "CalibrationInfo.csv",
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "," + strUser + "," + strVision + "," + strDotPitch + "," + strMessage + "," + string.Join(",", Pitches) + Environment.NewLine);
        }

        #endregion
    }
}
