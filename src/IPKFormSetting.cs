/*
 * Switches the inspection form into setting mode and fills the setting panels from stored
 * configuration. SetSettingMode first runs a presetting inspection, then sets the mode flags on
 * SMIPK and the toolbar buttons so that only setting mode is active. It then copies global values
 * from SMIPK and per-template values from SMIPK.Template[SMIPK.TemplateNo] into text boxes, check
 * boxes, track bars and combo boxes. While doing so it shows, hides, enables or disables controls
 * according to SMIPK feature flags, SMMain options, the customer code and the user group. Some
 * later blocks overwrite what earlier blocks set, so the order of the steps decides the final
 * state. It ends by preparing the outer edge settings form and setting SMIPK.IsUpdateUI.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VisionCommon;
using VisionCommon.Interface;
using SRMControl;
using ChippingCommon;

namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {
        /// <summary>
        /// Puts the form into setting mode and loads every setting control from SMIPK and the
        /// current template. Nothing here is saved except the inner length B/C flags and the
        /// sub-ROI flag, which are cleared in some configurations further down. Track bar values
        /// come straight from stored thresholds, so a stored value outside a bar's Minimum..Maximum
        /// makes WinForms throw ArgumentOutOfRangeException partway through the method.
        /// </summary>
        private void SetSettingMode()
        {
            // The result is kept in IsPresettingInspectionDone for other code to read. A failed
            // inspection only shows a message box. The method does not return early, so the panels
            // are still filled and setting mode is still entered.
            IsPresettingInspectionDone = PresettingInspection();
            if (!IsPresettingInspectionDone)
                MessageBox.Show("No Unit Found. Possible Cause :\n" +
                    "1) Different Unit from Template.\n" +
                    "2) Missing Files.\n" +
                    "Kindly Relearn the Template to proceed to ensure proper Setting Process");
            // Exactly one of the five mode flags ends up true. Code elsewhere that checks these
            // flags sees setting mode as the only active mode after this point.
            SMIPK.IsSettingMode = true;
            SMIPK.IsOfflineMode = false;
            SMIPK.IsCameraMode = false;
            SMIPK.IsCalibrationMode = false;
            SMIPK.IsSetupMode = false;


            // The toolbar mirrors the mode flags above. The setting button stays usable and
            // checked, and the calibration, camera and setup buttons are disabled so the user
            // cannot switch modes from here.
            SettingTSBtn.Enabled = true;
            SettingTSBtn.Checked = true;
            CalibrationTSBtn.Enabled = false;
            CalibrationTSBtn.Checked = false;
            CameraTSBtn.Enabled = false;
            CameraTSBtn.Checked = false;
            SetupTSBtn.Enabled = false;
            SetupTSBtn.Checked = false;
            // The two radio buttons are set as an explicit pair so that exactly one font colour is
            // shown as selected, matching SMIPK.IsWhiteFont.
            if (SMIPK.IsWhiteFont)
            {
                rdbWhiteFont.Checked = true; rdbBlackFont.Checked = false;
            }
            else
            {
                rdbWhiteFont.Checked = false; rdbBlackFont.Checked = true;
            }

            // The detail length button is only ever made visible here, never hidden. If the flag
            // is off, it keeps whatever visibility it already had.
            if (SMIPK.IsTurnOn6Yield)
            {
                btnGoDetailLengthSetting.Visible = true;
            }

            ////////////////// Setting Mode Panel ////////////////////////
            tbChipLength1.Text = !SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength1 ? "" : SMIPK.Template[SMIPK.TemplateNo].ChipInLength1.ToString();
            // Each length box is left empty when its matching IsCheckChipInLength flag is off. An
            // empty box therefore stands for a disabled length check rather than a zero limit.
            tbChipLength2.Text = !SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength2 ? "" : SMIPK.Template[SMIPK.TemplateNo].ChipInLength2.ToString();
            tbChipLength3.Text = !SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength3 ? "" : SMIPK.Template[SMIPK.TemplateNo].ChipInLength3.ToString();
            tbChipLength4.Text = !SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength4 ? "" : SMIPK.Template[SMIPK.TemplateNo].ChipInLength4.ToString();
            tbChipLength5.Text = !SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength5 ? "" : SMIPK.Template[SMIPK.TemplateNo].ChipInLength5.ToString();
            tbChipLength6.Text = !SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInLength6 ? "" : SMIPK.Template[SMIPK.TemplateNo].ChipInLength6.ToString();

            // The width boxes follow the same rule as the length boxes, using the ChipInDepth
            // values. There are ten depth entries against six length entries.
            tbChipWidth1.Text = !SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth1 ? "" : SMIPK.Template[SMIPK.TemplateNo].ChipInDepth1.ToString();
            tbChipWidth2.Text = !SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth2 ? "" : SMIPK.Template[SMIPK.TemplateNo].ChipInDepth2.ToString();
            tbChipWidth3.Text = !SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth3 ? "" : SMIPK.Template[SMIPK.TemplateNo].ChipInDepth3.ToString();
            tbChipWidth4.Text = !SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth4 ? "" : SMIPK.Template[SMIPK.TemplateNo].ChipInDepth4.ToString();
            tbChipWidth5.Text = !SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth5 ? "" : SMIPK.Template[SMIPK.TemplateNo].ChipInDepth5.ToString();
            tbChipWidth6.Text = !SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth6 ? "" : SMIPK.Template[SMIPK.TemplateNo].ChipInDepth6.ToString();
            tbChipWidth7.Text = !SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth7 ? "" : SMIPK.Template[SMIPK.TemplateNo].ChipInDepth7.ToString();
            tbChipWidth8.Text = !SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth8 ? "" : SMIPK.Template[SMIPK.TemplateNo].ChipInDepth8.ToString();
            tbChipWidth9.Text = !SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth9 ? "" : SMIPK.Template[SMIPK.TemplateNo].ChipInDepth9.ToString();
            tbChipWidth10.Text = !SMIPK.Template[SMIPK.TemplateNo].IsCheckChipInDepth10 ? "" : SMIPK.Template[SMIPK.TemplateNo].ChipInDepth10.ToString();

            // Both buttons are made visible first. The customer check on the next lines can then
            // hide the save button again without touching the back button.
            btnSaveSettings.Visible = BackChipSettingBtn.Visible = true;

            // For this customer code, the save button stays visible only when SMMain.UserGroup is
            // below 3. For example, group 2 sees it and group 3 does not.
            if (SMMain.CustomerCode == "ZENVOTRA")
                btnSaveSettings.Visible = SMMain.UserGroup < 3;


            // The purple chip compensation label, unit label and text box are shown only for this
            // customer code and hidden for all others. The text box is filled later from
            // fPurpleChipInROICompensation whether or not it is visible.
            if (SMMain.CustomerCode == "OBMELIA")
                lblPurpleChipInCompensation.Visible = lblPurpleChipum.Visible =  txbPurpleChipInCompensation.Visible = true;
            else
                lblPurpleChipInCompensation.Visible = lblPurpleChipum.Visible =  txbPurpleChipInCompensation.Visible = false;


            // TemplateNo is zero-based, so one is added for display. TemplateNo 0 shows "Template
            // 1", with two spaces because the concatenation adds an extra " ".
            lblSettingTemplateNo.Text = "Template " + " " + (SMIPK.TemplateNo + 1).ToString();

            // The empty and pass scores are stored as fractions and shown as percentages. For
            // example, m_fPassScore 0.855 displays as "85.50". The angle on the following lines is
            // shown unscaled.
            SetEmptyTxtBox.Text = (SMIPK.m_fEmptyScore * 100).ToString("0.00");
            SetScoreTxtBox.Text = (SMIPK.m_fPassScore * 100).ToString("0.00");
            SetAngleTxtBox.Text = (SMIPK.m_fPassAngle).ToString("0.00");
            AngleChkBox.Checked = SMIPK.IsCheckAngle;
            chbLineGauge.Checked = SMIPK.IsUsingLineGauge;
            chbUsePocketForEdge.Checked = SMIPK.IsUsePocketForEdge;
            txbCornerChipROI.Text = SMIPK.CornerChipROI.ToString("0.00");
            chbCornerChip.Checked = SMIPK.IsCheckCornerChip;
            txbGrayDifference.Text = SMIPK.CornerChipIntensityDifferent.ToString();
            // The corner chip ROI and gray difference controls are always hidden here, even though
            // their values were just loaded. The mark edge limit controls are always shown.
            lblGray.Visible = txbGrayDifference.Visible = txbCornerChipROI.Visible = chbCornerChip.Visible = lblCornerChip.Visible = false;
            txbMarkEdgeLimit.Visible = chbIsCheckMarkingEdgeLimit.Visible = label49.Visible = true;
            txbMarkEdgeLimit.Text = SMIPK.MarkShiftEdgeLimit.ToString("0.00");
            chbIsCheckMarkingEdgeLimit.Checked = SMIPK.IsCheckMarkTouchEdge;
            chbNoMark.Visible = true;
            // The marking branch loads mark-related check boxes and template thresholds. The else
            // branch leaves those controls untouched and hides the switch button. Both branches
            // show the surface group and hide the mark group.
            if (SMIPK.IsMarkInspection)
            {
                // The auto search box is only updated when a motorized LED is present. Otherwise
                // it keeps its previous checked state.
                if (SMIPK.IsMotorizeLED)
                {
                    AutoSearchChkBox.Checked = SMIPK.IsAutoSearchMotorizeLED;
                }

                // The mark present box is hidden for everyone first. It is then shown and loaded
                // only for one customer code.
                chbMarkPresent.Visible = false;

                if (SMMain.CustomerCode == "ALTALIX")
                {
                    chbMarkPresent.Checked = SMIPK.IsCheckMarkPresent;
                    chbMarkPresent.Visible = true;
                }

                gbMarkInspection.Visible = false;
                gbSurfaceInspection.Visible = true;
                
                btnSwitchSetting.Visible = true;                
                // The switch button is labelled with the panel it leads to. Because the surface
                // group is the one being shown, the button offers "Marking".
                btnSwitchSetting.Text = "Marking";                
                

                chbExtraMark.Checked = SMIPK.IsCheckExtraMark;

                // For this one customer code, IsCheckOrientation is shown in cbOrientation further
                // down instead of chbOrientation. The same flag therefore drives a different
                // control depending on the customer code.
                if (SMMain.CustomerCode != "MILANEX")
                    chbOrientation.Checked = SMIPK.IsCheckOrientation;

                chbNoMark.Checked = SMIPK.IsCheckNoMark;
                // The mark score box is visible only for one customer code. Its checked state is
                // still loaded for every customer on the line after the if/else.
                if (SMMain.CustomerCode != "TALDAREN")
                {
                    chbMarkScore.Visible = false;
                }
                else
                {
                    chbMarkScore.Visible = true;
                }
                chbMarkScore.Checked = SMIPK.IsCheckMarkScore;
                txbMarkingThreshold.Text = SMIPK.Template[SMIPK.TemplateNo].MarkingThreshold.ToString();
                // The marking threshold appears twice, as text and as track bar position. Both are
                // set from the same template value so they start in agreement.
                trbMarkingThreshold.Value = SMIPK.Template[SMIPK.TemplateNo].MarkingThreshold;
                txbExtraMarkMinArea.Text = SMIPK.Template[SMIPK.TemplateNo].ExtraMarkMinArea.ToString("0.00");
                chbExtraMarkMinArea.Checked = SMIPK.IsCheckExtraMarkMinArea;
                chbExtraMarkMinWidth.Checked = SMIPK.IsCheckExtraMarkMinWidth;
                chbExtraMarkMinLength.Checked = SMIPK.IsCheckExtraMarkMinLength;
                txbExtraMarkMinWidth.Text = SMIPK.Template[SMIPK.TemplateNo].ExtraMarkMinWidth.ToString("0.00");
                txbExtraMarkMinLength.Text = SMIPK.Template[SMIPK.TemplateNo].ExtraMarkMinLength.ToString("0.00");
                txbExtraMarkTolerance.Text = SMIPK.Template[SMIPK.TemplateNo].ExtraMarkTolerance.ToString();
                txbExtraMarkThreshold.Text = SMIPK.Template[SMIPK.TemplateNo].ExtraMarkThreshold.ToString();
                // The extra mark threshold is loaded into a text box and a track bar in the same
                // way as the marking threshold.
                trbExtraMarkThreshold.Value = SMIPK.Template[SMIPK.TemplateNo].ExtraMarkThreshold;
            }
            else
            {
                gbMarkInspection.Visible = false;
                gbSurfaceInspection.Visible = true;
                btnSwitchSetting.Visible = false;
            }

            // The contamination note is shown only when contamination areas are being summed,
            // matching the accumulated contamination check box set below.
            lblContamNote.Visible = SMIPK.IsAddUpTotalContamArea;

            //  Pin Panel
            PinLocationChkBox.Checked = SMIPK.IsCheckPinLocation;
            // Each pin location radio button is loaded from its own flag. Which corner appears
            // selected therefore depends on those four flags together.
            PinOrientationChkBox.Checked = SMIPK.IsCheckPinOrientation;
            PinDiameterChkBox.Checked = SMIPK.IsCheckPinDiameter;
            rdbPinLocationBL.Checked = SMIPK.PinLocationBL;
            rdbPinLocationBR.Checked = SMIPK.PinLocationBR;
            rdbPinLocationTL.Checked = SMIPK.PinLocationTL;
            rdbPinLocationTR.Checked = SMIPK.PinLocationTR;
            PinOrientationScoretxtbox.Text = SMIPK.m_fPinOrientationScore.ToString("0.00");
            SetMinPinDiameterTxtBox.Text = SMIPK.m_fMinPinDiameter.ToString("0.00");
            SetMaxPinDiameterTxtBox.Text = SMIPK.m_fMaxPinDiameter.ToString("0.00");

            // Enable different kind of inspection panel
            UnitEdgeChkBox.Checked = SMIPK.IsUseUnitEdge;
            // The following check boxes are loaded directly from their SMIPK flags. Their enabled
            // state is decided further down, partly by SMMain options.
            ChipROIChkBox.Checked = SMIPK.IsUseChipROI;
            RedZoneChipChkBox.Checked = SMIPK.IsCheckRedZoneChip;

            IsCheckChipLengthChkBox.Checked = SMIPK.IsCheckChipLength;
            IsCheckChipAreaChkBox.Checked = SMIPK.IsCheckChipArea;
            IsCheckChipAccumChkBox.Checked = SMIPK.IsCheckChipAccum;
            IsCheckChipWidthChkBox.Checked = SMIPK.IsCheckChipWidth;

            ContamChkBox.Checked = SMIPK.IsCheckContam;
             AccContamAreaChkBox.Checked = SMIPK.IsAddUpTotalContamArea;
            ContamAreaPctgChkBox.Checked = SMIPK.IsCheckContamAreaPctg;
            ContamAreaChkBox.Checked = SMIPK.IsCheckContamArea;
            ContamWidthChkBox.Checked = SMIPK.IsCheckContamWidth;
            ContamLengthChkBox.Checked = SMIPK.IsCheckContamLength;

            CrackChkBox.Checked = SMIPK.IsCheckCrack;
            ScoreChkBox.Checked = SMIPK.IsCheckScore;
            chbSubROI.Checked = SMIPK.IsCheckSubROI;

            // For this customer code the orientation flag goes to cbOrientation. This is the
            // counterpart of the chbOrientation assignment skipped in the marking branch.
            if (SMMain.CustomerCode == "MILANEX")
                cbOrientation.Checked = SMIPK.IsCheckOrientation;

            DieSizeChkBox.Checked = SMIPK.IsCheckDieSize;
            AdhesiveChkBox.Checked = SMIPK.IsCheckAdhesive;
            YellowZoneChipChkBox.Checked = SMIPK.IsCheckYellowZoneChip;
            CWAreaChkBox.Checked = SMIPK.IsCheckCWArea;
            CWAreaPctgChkBox.Checked = SMIPK.IsCheckCWAreaPctg; 
            CWWidthChkBox.Checked = SMIPK.IsCheckCWWidth;
            CWLengthChkBox.Checked = SMIPK.IsCheckCWLength;
            ChipOutLengthChkBox.Checked = SMIPK.IsCheckChipOutLength;
            ChipOutWidthChkBox.Checked = SMIPK.IsCheckChipOutWidth;

            // Enable different kind of inspection panel
            txbMinChipArea.Enabled = SMIPK.IsCheckChipArea;
            // These enabled states follow the individual check flags. They are overwritten further
            // down by the unit edge and red zone blocks, which decide the final state of these
            // boxes.
            txbMinChipAccumComp.Enabled = txbMinChipAccumDepth.Enabled = txbMinChipAccum.Enabled = SMIPK.IsCheckChipAccum;
            txbMinChipLength.Enabled = SMIPK.IsCheckChipLength;
            txbMinChipWidth.Enabled = SMIPK.IsCheckChipWidth;
            CrackCompensationTxtBox.Text = SMIPK.CrackROICompensation.ToString("0.00");

            // The crack, contamination and chip-without thresholds are per-template values.
            // Switching TemplateNo before calling this method changes which set of values is
            // shown.
            SetCrackTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].CrackValue.ToString("0.00");
            SetContamAreaTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].ContamValue.ToString("0.00");
            SetMinAreaTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].MinimumContamArea.ToString("0.00");
            SetContamAreaPctgTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].ContamPctgValue.ToString("0.00");
            SetContamWidthTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].ContamWidthValue.ToString("0.00");
            SetContamLengthTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].ContamLengthValue.ToString("0.00");
            SetCWWidthTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].CWWidthValue.ToString("0.00");
            SetCWAreaTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].CWAreaValue.ToString("0.00");
            SetCWAreaPctgTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].CWAreaPctgValue.ToString("0.00");
            SetCWLengthTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].CWLengthValue.ToString("0.00");

            CWThresholdTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].CWThresholdValue.ToString("0");
            // The CW threshold is shown as a whole number ("0" format) because the same value also
            // sets the integer track bar position.
            CWThresholdTB.Value = SMIPK.Template[SMIPK.TemplateNo].CWThresholdValue;
            SetMinDieSizeTxtBox.Text = SMIPK.m_fMinDieSizeTolerance.ToString("0.00");
            SetMaxDieSizeTxtBox.Text = SMIPK.m_fMaxDieSizeTolerance.ToString("0.00");
            ChipThresholdTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].ChipInThreshold.ToString();
            // This sets the chip-in track bar to the black threshold. The chip colour block
            // further down may replace it with the white threshold.
            ChipThresholdTB.Value = SMIPK.Template[SMIPK.TemplateNo].ChipInThreshold;
            ChipOutThresholdTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].ChipOutThreshold.ToString("0");
            ChipOutThresholdTB.Value = SMIPK.Template[SMIPK.TemplateNo].ChipOutThreshold;
            txbMinChipOutLength.Text = SMIPK.Template[SMIPK.TemplateNo].MinChipOutLengthValue.ToString("0.00");
            txbMinChipOutWidth.Text = SMIPK.Template[SMIPK.TemplateNo].MinChipOutWidthValue.ToString("0.00");
            CrackThresholdTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].CrackThreshold.ToString();
            CrackThresholdTB.Value = SMIPK.Template[SMIPK.TemplateNo].CrackThreshold;

            // The Contains check stops a repeated call from appending a second "Both" entry to the
            // crack colour list.
            if (!cmbCrackColor.Items.Contains("Both"))
                cmbCrackColor.Items.Add("Both");

            // IsBlackWhiteCrack is tested first and wins over IsBlackCrack. Index 2 goes with
            // black-and-white, 0 with black only, and 1 with neither flag.
            if (SMIPK.Template[SMIPK.TemplateNo].IsBlackWhiteCrack)
                cmbCrackColor.SelectedIndex = 2;
            else if (SMIPK.Template[SMIPK.TemplateNo].IsBlackCrack)
                cmbCrackColor.SelectedIndex = 0;
            else
                cmbCrackColor.SelectedIndex = 1;

            txbBlackContamComp.Text = SMIPK.BlackContamThresholdingCompensation.ToString();
            txbWhiteContamComp.Text = SMIPK.WhiteContamThresholdingCompensation.ToString();

            // Pixel sensitivity is shown without decimals. The black contamination threshold is
            // loaded into both a text box and a track bar from the template.
            PixelSensTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].PixelSensitivity.ToString("0");
            txbBlackContamThreshold.Text = SMIPK.Template[SMIPK.TemplateNo].ContamThreshold.ToString();
            ContamThresholdTB.Value = SMIPK.Template[SMIPK.TemplateNo].ContamThreshold;

            txbMinChipArea.Text = SMIPK.Template[SMIPK.TemplateNo].MinChipAreaValue.ToString("0.00");
            txbMinChipWidth.Text = SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue.ToString("0.00");
            txbMinChipLength.Text = SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue.ToString("0.00");
            txbMinChipAccum.Text = SMIPK.Template[SMIPK.TemplateNo].MinChipAccumValue.ToString("0.00");
            txbMinChipAccumDepth.Text = SMIPK.Template[SMIPK.TemplateNo].MinChipAccumDepthValue.ToString("0.00");
            txbMinChipAccumComp.Text = SMIPK.Template[SMIPK.TemplateNo].MinChipAccumCompValue.ToString("0");


            // The corner chip button is hidden and IsShowCornerChip is reset to false together
            // each time setting mode is entered.
            btnCornerChip.Visible = IsShowCornerChip = false;

            // Max edge depth display is enabled only when the current die has non-zero width and
            // height. A die size of 0 x 120, for example, disables it.
            if (m_VPIPK.CurrentDieInfo.Size.Width != 0 && m_VPIPK.CurrentDieInfo.Size.Height != 0)
                chbDispMaxEdgeDepth.Enabled = true;
            else
                chbDispMaxEdgeDepth.Enabled = false;
            
            chbCornerChip1.Checked = SMIPK.IsCheckCornerChip1;
            txbMaxEdgeDepth.Text = SMIPK.fSettingMaxEdgeDepth.ToString("0.00");
            CornerChipThresholdTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].CornerChipThreshold.ToString("0");
            CornerChipThresholdTB.Value = SMIPK.Template[SMIPK.TemplateNo].CornerChipThreshold;
            
            // Each unit button shows its unit as text taken from SMIPK, one for each depth,
            // length, area and accumulated measure, including the A, B and C layers.
            btnChipDepthUnit.Text = SMIPK.ChipDepthUnit;
            btnChipLengthUnit.Text = SMIPK.ChipLengthUnit;
            btnAreaUnit.Text = SMIPK.ChipAreaUnit;
            btnAccLengthUnit.Text = SMIPK.ChipAccLengthUnit;
            btnAccDepthUnit.Text = SMIPK.ChipAccDepthUnit;
            btnInnerLengthUnit.Text = SMIPK.ChipInnerLengthUnit;
            btnInnerLengthBUnit.Text = SMIPK.ChipInnerLengthUnit_B;
            btnInnerLengthCUnit.Text = SMIPK.ChipInnerLengthUnit_C;
            btnChipDepthAUnit.Text = SMIPK.ChipDepthUnit_A;
            btnChipDepthBUnit.Text = SMIPK.ChipDepthUnit_B;
            btnChipDepthCUnit.Text = SMIPK.ChipDepthUnit_C;
            txbMinChipWidthA.Text = SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_A.ToString("0.00");
            txbMinChipWidthB.Text = SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_B.ToString("0.00");
            txbMinChipWidthC.Text = SMIPK.Template[SMIPK.TemplateNo].MinChipWidthValue_C.ToString("0.00");

            btnChipLengthAUnit.Text = SMIPK.ChipLengthUnit_A;
            btnChipLengthBUnit.Text = SMIPK.ChipLengthUnit_B;
            btnChipLengthCUnit.Text = SMIPK.ChipLengthUnit_C;
            txbMinChipLengthA.Text = SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_A.ToString("0.00");
            txbMinChipLengthB.Text = SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_B.ToString("0.00");
            txbMinChipLengthC.Text = SMIPK.Template[SMIPK.TemplateNo].MinChipLengthValue_C.ToString("0.00");

            // IsBlackWhiteChip is tested first. With black and white together, the track bar keeps
            // the black threshold set earlier. Black-only sets the bar to ChipInThreshold.
            // Otherwise the bar is set to WhiteChipInThreshold, while the black and white
            // threshold text boxes below are filled either way.
            if (SMIPK.Template[SMIPK.TemplateNo].IsBlackWhiteChip)
                ChipColorComboBox.SelectedIndex = 2;
            else if (SMIPK.Template[SMIPK.TemplateNo].IsBlackChip)
            {
                ChipColorComboBox.SelectedIndex = 0;
                ChipThresholdTB.Value = SMIPK.Template[SMIPK.TemplateNo].ChipInThreshold;
            }
            else
            {
                ChipColorComboBox.SelectedIndex = 1;
                ChipThresholdTB.Value = SMIPK.Template[SMIPK.TemplateNo].WhiteChipInThreshold;
            }

            ChipThresholdTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].ChipInThreshold.ToString("0");
            WhiteChipThresholdTxtBox.Text = SMIPK.Template[SMIPK.TemplateNo].WhiteChipInThreshold.ToString("0");
            // The four ROI compensation boxes hold separate left, top, right and bottom offsets,
            // each shown with two decimals.
            txbChipROILeft.Text = SMIPK.fChipInROILeftCompensation.ToString("0.00");
            txbChipROITop.Text = SMIPK.fChipInROITopCompensation.ToString("0.00");
            txbChipROIRight.Text = SMIPK.fChipInROIRightCompensation.ToString("0.00");
            txbChipROIBtm.Text = SMIPK.fChipInROIBottomCompensation.ToString("0.00");
            txbPurpleChipInCompensation.Text = SMIPK.fPurpleChipInROICompensation.ToString("0.00");

            // Chip-out colour has only two choices: index 0 when IsBlackChipOut is set, 1
            // otherwise.
            ChipOutColorComboBox.SelectedIndex = (SMIPK.Template[SMIPK.TemplateNo].IsBlackChipOut) ? 0 : 1;

            // When inner length is enabled, the A, B and C checks and compensations are loaded.
            // When it is disabled, the else branch unchecks and hides all of those controls, but
            // it does not change the SMIPK flags.
            if (SMIPK.IsEnableInnerLength)
            {
                InnerLengthChkBox.Checked = SMIPK.IsCheckChipInnerLength;
                InnerLengthCompensation.Text = SMIPK.m_inner_length_compensation.ToString("0.00");
                btnInnerLengthUnit.Enabled = SMIPK.IsCheckChipInnerLength;

                InnerLengthBChkBox.Checked = SMIPK.IsCheckChipInnerLength_B;
                InnerLengthBCompensation.Text = SMIPK.m_inner_length_compensation_B.ToString("0.00");
                InnerLengthCChkBox.Checked = SMIPK.IsCheckChipInnerLength_C;
                InnerLengthCCompensation.Text = SMIPK.m_inner_length_compensation_C.ToString("0.00");
                // The note is shown when inner length A is checked. B and C count only when
                // SMMain.ThreeLayerInnerLength is on, so with two layers a checked B box alone
                // does not show the note.
                lblNote.Visible = (InnerLengthChkBox.Checked || (SMMain.ThreeLayerInnerLength && InnerLengthBChkBox.Checked) || (SMMain.ThreeLayerInnerLength && InnerLengthCChkBox.Checked));
                // BringToFront keeps the note drawn above any controls that overlap it in the
                // panel.
                lblNote.BringToFront();

                chbInnerAccumA.Checked = SMIPK.IsCheckAccumChipInnerLength_A;
                chbInnerAccumB.Checked = SMIPK.IsCheckAccumChipInnerLength_B;
                chbInnerAccumC.Checked = SMIPK.IsCheckAccumChipInnerLength_C;
            }
            else
            {
                InnerLengthChkBox.Checked = InnerLengthChkBox.Visible = false;
                InnerLengthCompensation.Visible = btnInnerLengthUnit.Visible = false;
                InnerLengthBChkBox.Checked = InnerLengthBChkBox.Visible = false;
                InnerLengthBCompensation.Visible = btnInnerLengthBUnit.Visible = false;
                InnerLengthCChkBox.Checked = InnerLengthCChkBox.Visible = false;
                InnerLengthCCompensation.Visible = btnInnerLengthCUnit.Visible = false;

                chbInnerAccumA.Checked = chbInnerAccumB.Checked = chbInnerAccumC.Checked = false;
                chbInnerAccumA.Visible = chbInnerAccumB.Visible = chbInnerAccumC.Visible = false;
            }

            // Five-layer inner length loads five parallel sets, A to E. Each set has a depth check
            // and value, an inner length, a compensation from the template, an accumulated length
            // check and value, and their unit labels.
            if (SMIPK.IsFiveLayerInnerLength)
            {
                gbFiveInnerLength.Visible = btnFiveInnerLength.Visible = true;

                chbChipDepthA.Checked = SMIPK.IsCheckChipDepthA;
                txbChipDepthA.Text = SMIPK.m_FiveLayerChipDepth_A.ToString("0.00");
                txb5InnerLengthA.Text = SMIPK.m_FiveLayerInnerLength_A.ToString("0.00");
                btn5InnerLengthAUnit.Text = SMIPK.FiveLayerInnerLengthUnit_A;
                // Compensation and accumulated length come from the current template, while depth
                // and inner length come from SMIPK. So only some of each layer's values change
                // with TemplateNo.
                txb5InnerLengthDepthA.Text = SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_A.ToString("0.00");
                btn5ILDepthAUnit.Text = SMIPK.FiveLayerChipCompensationUnit_A;
                chbILAccLengthA.Checked = SMIPK.IsCheckFiveLayerAccumChipLength_A;
                txb5ILAccLengthA.Text = SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_A.ToString("0.00");
                btn5ILAccLengthAUnit.Text = SMIPK.FiveLayerAccumChipLengthUnit_A;

                chbChipDepthB.Checked = SMIPK.IsCheckChipDepthB;
                txbChipDepthB.Text = SMIPK.m_FiveLayerChipDepth_B.ToString("0.00");
                txb5InnerLengthB.Text = SMIPK.m_FiveLayerInnerLength_B.ToString("0.00");
                btn5InnerLengthBUnit.Text = SMIPK.FiveLayerInnerLengthUnit_B;
                txb5InnerLengthDepthB.Text = SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_B.ToString("0.00");
                btn5ILDepthBUnit.Text = SMIPK.FiveLayerChipCompensationUnit_B;
                chbILAccLengthB.Checked = SMIPK.IsCheckFiveLayerAccumChipLength_B;
                txb5ILAccLengthB.Text = SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_B.ToString("0.00");
                btn5ILAccLengthBUnit.Text = SMIPK.FiveLayerAccumChipLengthUnit_B;

                chbChipDepthC.Checked = SMIPK.IsCheckChipDepthC;
                txbChipDepthC.Text = SMIPK.m_FiveLayerChipDepth_C.ToString("0.00");
                txb5InnerLengthC.Text = SMIPK.m_FiveLayerInnerLength_C.ToString("0.00");
                btn5InnerLengthCUnit.Text = SMIPK.FiveLayerInnerLengthUnit_C;
                txb5InnerLengthDepthC.Text = SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_C.ToString("0.00");
                btn5ILDepthCUnit.Text = SMIPK.FiveLayerChipCompensationUnit_C;
                chbILAccLengthC.Checked = SMIPK.IsCheckFiveLayerAccumChipLength_C;
                txb5ILAccLengthC.Text = SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_C.ToString("0.00");
                btn5ILAccLengthCUnit.Text = SMIPK.FiveLayerAccumChipLengthUnit_C;

                chbChipDepthD.Checked = SMIPK.IsCheckChipDepthD;
                txbChipDepthD.Text = SMIPK.m_FiveLayerChipDepth_D.ToString("0.00");
                txb5InnerLengthD.Text = SMIPK.m_FiveLayerInnerLength_D.ToString("0.00");
                btn5InnerLengthDUnit.Text = SMIPK.FiveLayerInnerLengthUnit_D;
                txb5InnerLengthDepthD.Text = SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_D.ToString("0.00");
                btn5ILDepthDUnit.Text = SMIPK.FiveLayerChipCompensationUnit_D;
                chbILAccLengthD.Checked = SMIPK.IsCheckFiveLayerAccumChipLength_D;
                txb5ILAccLengthD.Text = SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_D.ToString("0.00");
                btn5ILAccLengthDUnit.Text = SMIPK.FiveLayerAccumChipLengthUnit_D;

                chbChipDepthE.Checked = SMIPK.IsCheckChipDepthE;
                txbChipDepthE.Text = SMIPK.m_FiveLayerChipDepth_E.ToString("0.00");
                txb5InnerLengthE.Text = SMIPK.m_FiveLayerInnerLength_E.ToString("0.00");
                btn5InnerLengthEUnit.Text = SMIPK.FiveLayerInnerLengthUnit_E;
                txb5InnerLengthDepthE.Text = SMIPK.Template[SMIPK.TemplateNo].FiveLayerChipCompensation_E.ToString("0.00");
                btn5ILDepthEUnit.Text = SMIPK.FiveLayerChipCompensationUnit_E;
                chbILAccLengthE.Checked = SMIPK.IsCheckFiveLayerAccumChipLength_E;
                txb5ILAccLengthE.Text = SMIPK.Template[SMIPK.TemplateNo].FiveLayerAccumChipLength_E.ToString("0.00");
                btn5ILAccLengthEUnit.Text = SMIPK.FiveLayerAccumChipLengthUnit_E;

                btn5ILChipDepthAUnit.Text = SMIPK.UnitChipDepthUnit_A;
                btn5ILChipDepthBUnit.Text = SMIPK.UnitChipDepthUnit_B;
                btn5ILChipDepthCUnit.Text = SMIPK.UnitChipDepthUnit_C;
                btn5ILChipDepthDUnit.Text = SMIPK.UnitChipDepthUnit_D;
                btn5ILChipDepthEUnit.Text = SMIPK.UnitChipDepthUnit_E;

                // When five-layer mode is on, this replaces the lblNote visibility set in the
                // inner length block. The note then depends only on the five depth checks.
                lblNote.Visible = (SMIPK.IsCheckChipDepthA || SMIPK.IsCheckChipDepthB || SMIPK.IsCheckChipDepthC
                                   || SMIPK.IsCheckChipDepthD || SMIPK.IsCheckChipDepthE);
            }
            else
            {
                gbFiveInnerLength.Visible = btnFiveInnerLength.Visible = false;
            }

            // The chip-in limit boxes, check boxes and unit buttons are usable only when unit edge
            // inspection is on and the red zone box is checked. Otherwise they are all disabled
            // regardless of their flags.
            if (SMMain.IsInspectChipWithUnitEdge && RedZoneChipChkBox.Checked)
            {
                txbMinChipArea.Enabled = SMIPK.IsCheckChipArea; txbMinChipWidth.Enabled = SMIPK.IsCheckChipWidth;
                txbMinChipLength.Enabled = SMIPK.IsCheckChipLength;
                btnChipDepthUnit.Enabled = SMIPK.IsCheckChipWidth; btnChipLengthUnit.Enabled = SMIPK.IsCheckChipLength;
                txbMinChipAccum.Enabled = SMIPK.IsCheckChipAccum;
                txbMinChipAccumComp.Enabled = txbMinChipAccumDepth.Enabled = SMIPK.IsCheckChipAccum;
                IsCheckChipAccumChkBox.Enabled = IsCheckChipAreaChkBox.Enabled = true;
                IsCheckChipLengthChkBox.Enabled = IsCheckChipWidthChkBox.Enabled = true;

                btnAreaUnit.Enabled = SMIPK.IsCheckChipArea;
                btnAccLengthUnit.Enabled = btnAccDepthUnit.Enabled = SMIPK.IsCheckChipAccum;

                // The unit edge method group is enabled here only for user group 1. No branch in
                // this method disables it, so it keeps any earlier state for other groups.
                if (SMMain.UserGroup == 1)
                    gbUnitEdgeMethod.Enabled = true;
            }
            else
            {
                txbMinChipArea.Enabled = txbMinChipWidth.Enabled = false;
                txbMinChipAccumComp.Enabled = txbMinChipLength.Enabled = txbMinChipAccum.Enabled = txbMinChipAccumDepth.Enabled = false;
                IsCheckChipAccumChkBox.Enabled = IsCheckChipAreaChkBox.Enabled = false;
                IsCheckChipLengthChkBox.Enabled = IsCheckChipWidthChkBox.Enabled = false;
                btnChipDepthUnit.Enabled = btnChipLengthUnit.Enabled = false;

                btnAreaUnit.Enabled = btnAccLengthUnit.Enabled = btnAccDepthUnit.Enabled = false;
            }

            // This block has the last word on txbMinChipArea and txbMinChipWidth. Example: with
            // red zone checked, unit edge on and IsCheckChipArea false, the area box is first
            // disabled by the block above and then enabled again here.
            if (RedZoneChipChkBox.Checked)
            {
                // Chip-in compensation can be typed only when chip ROI inspection is on and the
                // ROI is not dragged by hand.
                if (SMMain.IsInspectChipWithChipROI && (!SMMain.IsDragChipROI))
                    ChipInCompensationTxtBox.Enabled = true;
                else
                    ChipInCompensationTxtBox.Enabled = false;

                
                if (SMMain.IsInspectChipWithUnitEdge == false)
                {
                    txbMinChipArea.Enabled = false;
                    txbMinChipWidth.Enabled = false;
                }
                else
                {
                    txbMinChipArea.Enabled = true;
                    txbMinChipWidth.Enabled = true;
                }

            }
            else
            {
                ChipInCompensationTxtBox.Enabled = false;
                txbMinChipArea.Enabled = false;
                txbMinChipWidth.Enabled = false;
            }
            // Chip-in compensation uses the default ToString with no format, unlike the yellow
            // chip compensation on the next line, which is shown with two decimals.
            ChipInCompensationTxtBox.Text = SMIPK.fChipInROICompensation.ToString();
            ChipOutCompensationTxtBox.Text = SMIPK.YellowChipCompensation.ToString("0.00");

            // The setting tab and its main page are selected so the panels loaded above are the
            // ones on screen.
            InfoTabControl.SelectedTab = SettingPage;
            tcSetting.SelectedTab = tpSettingMain;
            ChipPanel.SendToBack();
            // Each of these buttons shows "AND" or "OR" to say how the related chip, chip-out,
            // contamination or white contamination limits are combined, taken from the matching
            // SMIPK bIs...And flag.
            if (SMIPK.bIsChipAnd)
            {
                BtnChipOrAnd.Text = "AND";
            }
            else
            {
                BtnChipOrAnd.Text = "OR";
            }
            if (SMIPK.bIsChipOutAnd)
            {
                BtnChipOutOrAnd.Text = "AND";
            }
            else
            {
                BtnChipOutOrAnd.Text = "OR";
            }
            if (SMIPK.bIsContamAnd)
            {
                BtnContamOrAnd.Text = "AND";
            }
            else
            {
                BtnContamOrAnd.Text = "OR";
            }
            if (SMIPK.bIsWhiteContamAnd)
            {
                BtnWhiteContamOrAnd.Text = "AND";
            }
            else
            {
                BtnWhiteContamOrAnd.Text = "OR";
            }

            //////////////////// End of Setting Mode Panel ///////////////////////
            MainSettingPanel.BringToFront();

            // The main setting button is disabled because its panel is the one now shown. The
            // other sub-setting buttons are enabled so the user can move between panels.
            btnMainSetting.Enabled = false;
             
            OrientationSettingBtn.Enabled = true;
            btnContamSetting.Enabled = true;
            btnSwitchSetting.Enabled = true;
            // These lines reset the sub-panels every time setting mode is entered: surface
            // inspection is shown, and the mark, contamination, outer edge and inner length panels
            // are hidden.
            gbMarkInspection.Visible = false;
            ContaminationGB.Visible = false;
            gbSurfaceInspection.Visible = true;
            pnlOuterEdgeSettings.Visible = false;
            panel2.Visible = false;
            gbInnerLength.Visible = false;
            // The inner length group was just hidden, so the toggle button's label is reset to the
            // "Show" wording to match.
            btnInnerLength.Text = "Show Inner Length Setting";
            if (SMIPK.IsEnableInnerLength)
            {
                btnInnerLength.Visible = true;
            }
            else { btnInnerLength.Visible = false; }
            // The inner length depth offset controls appear only for one customer code when
            // SMMain.IsShowILDepthOffset is also set. The text box is filled either way.
            if (SMMain.CustomerCode == "DALTAVIK" && SMMain.IsShowILDepthOffset)
            {
                lblILDepthOffset.Visible = txbILDepthOffset.Visible = true;
            }
            else
            {
                lblILDepthOffset.Visible = txbILDepthOffset.Visible = false;
            }
            txbILDepthOffset.Text = SMIPK.ILDepthOffset.ToString();
            // Without three-layer inner length, the B and C controls are hidden and unchecked.
            // SMIPK.IsCheckChipInnerLength_B and _C are also cleared, so this is one of the few
            // places where the method changes stored settings.
            if (!SMMain.ThreeLayerInnerLength)
            {
                InnerLengthBChkBox.Visible = InnerLengthBCompensation.Visible = btnInnerLengthBUnit.Visible = false;
                lblDepthB.Visible = txbMinChipWidthB.Visible = btnChipDepthBUnit.Visible = false;
                lblLengthB.Visible = txbMinChipLengthB.Visible = btnChipLengthBUnit.Visible = false;
                lblSeperatorB.Visible = false;
                InnerLengthCChkBox.Visible = InnerLengthCCompensation.Visible = btnInnerLengthCUnit.Visible = false;
                lblDepthC.Visible = txbMinChipWidthC.Visible = btnChipDepthCUnit.Visible = false;
                lblLengthC.Visible = txbMinChipLengthC.Visible = btnChipLengthCUnit.Visible = false;
                
                chbInnerAccumB.Visible = chbInnerAccumC.Visible = false;

                chbInnerAccumB.Checked = chbInnerAccumC.Checked = false;
                InnerLengthBChkBox.Checked = false;
                InnerLengthCChkBox.Checked = false;
                SMIPK.IsCheckChipInnerLength_B = false;
                SMIPK.IsCheckChipInnerLength_C = false;
            }
            
            // The pixel chip-in compensation is shown unformatted. The chip setting group is
            // hidden when the method starts.
            txbChipInCompensate_Pixel.Text = SMIPK.ChipInCompensate_Pixel.ToString();
            ChipSettingGB.Visible = false;
            
            // The crack kernel and advance crack filter controls are visible only when
            // SMMain.isUseAdvanceCrack is on, but their values are loaded in every case.
            txbCrackKernel.Visible = lblCrackKernel.Visible = (SMMain.isUseAdvanceCrack);
            txbCrackKernel.Text = SMIPK.CrackKernel.ToString();
            lblAdvanceCrackFilterUnit.Visible = chbAdvanceCrackFilter.Visible = txbAdvanceCrackFilter.Visible = SMMain.isUseAdvanceCrack;
            chbAdvanceCrackFilter.Checked = SMIPK.IsUseAdvanceCrackFilter;
            txbAdvanceCrackFilter.Text = SMIPK.AdvanceCrackFilterDiameter.ToString();

            // For this customer code, the chip width and length check boxes and the chip AND/OR
            // button are locked. This overrides the enabled state set in the unit edge block.
            if(SMMain.CustomerCode == "TELNELIA")
            {
                IsCheckChipWidthChkBox.Enabled = IsCheckChipLengthChkBox.Enabled = BtnChipOrAnd.Enabled = false;
            }

            // With marking pre-processing on, the sub-ROI controls are hidden and
            // SMIPK.IsCheckSubROI is cleared. The check box was loaded from the flag before this
            // point.
            if (SMIPK.isPreProcessMarking)
            {
                chbSubROI.Visible = false;
                SMIPK.IsCheckSubROI = false;
                btnSubROIs.Visible = false;
            }

            // The outer edge button is shown only when outermost die edge checking is on.
            btnOuterEdgeSettings.Visible = SMIPK.IsCheckOutermostDieEdge ? true : false;
            // The outer edge form receives the redraw graphics and current zoom scales before its
            // own SetSettingMode is called, so it enters setting mode with the display context
            // already set.
            m_OuterEdgeSettingsForm.SetGraphics(m_gRedraw,
                                                SMIPK.DisplayZoomScaleX,
                                                SMIPK.DisplayZoomScaleY);
            m_OuterEdgeSettingsForm.SetSettingMode();

            // Set last, after every control has been filled, so that anything acting on IsUpdateUI
            // sees the finished setting panels.
            SMIPK.IsUpdateUI = true;
        }
    }
}
