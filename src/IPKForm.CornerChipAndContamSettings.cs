/*
 * Event handlers of the inspection settings form. They keep paired controls in step, switch which
 * settings group is shown, and push edited values into m_VPIPK, m_Chipping and the shared SMIPK
 * state. Threshold text boxes and trackbars mirror each other: a scroll writes the text, and a
 * text handler parses it, checks the range, moves the trackbar, binarizes a chosen source image
 * into bwCalibration with EasyImage.Threshold and redraws through m_gRedraw at the SMIPK zoom
 * scales. The maximum edge depth handlers turn a depth into 45-degree pixel components, rebuild
 * the four corner point gauges and set SMIPK.IsUpdateUI. The chip criterion checkboxes keep at
 * least one criterion ticked, and the calibration circle gauge handlers copy transition and
 * threshold settings to both gauges before redrawing.
 */
namespace IPK
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using VisionCommon;
    using VisionCommon.Interface;

    public partial class IPKForm : Form, IVisionModule
    {
        /// <summary>
        /// The A-side inner length checkbox gates its compensation box and every minimum-chip-A
        /// input and unit button together. The note label shows when any inner length box in use is
        /// ticked: A on its own, or B or C only when SMMain.ThreeLayerInnerLength is set.
        /// </summary>
        private void InnerLengthChkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.InnerLengthCompensation.Enabled = this.InnerLengthChkBox.Checked;
            this.btnInnerLengthUnit.Enabled = this.InnerLengthChkBox.Checked;
            this.txbMinChipWidthA.Enabled = this.txbMinChipLengthA.Enabled = this.chbInnerAccumA.Enabled = this.btnChipDepthAUnit.Enabled = this.btnChipLengthAUnit.Enabled = this.InnerLengthChkBox.Checked;
            this.lblNote.Visible = (this.InnerLengthChkBox.Checked || (SMMain.ThreeLayerInnerLength && this.InnerLengthBChkBox.Checked)) || (SMMain.ThreeLayerInnerLength && this.InnerLengthCChkBox.Checked);
        }

        /// <summary>
        /// Toggles between the corner chip group and the chip setting group, and IsShowCornerChip
        /// records which one is in front. The button text names the view the next click switches
        /// to, so it reads "Chip" while the corner chip settings are shown.
        /// </summary>
        private void btnCornerChip_Click(object sender, EventArgs e)
        {
            if (!this.IsShowCornerChip)
            {
                this.btnCornerChip.Text = "Chip";
                this.btnFiveInnerLength.Visible = false;
                this.IsShowCornerChip = true;
                this.BackChipSettingBtn.Visible = false;
                // The chip setting group is sent back and also hidden, so it stays out of view
                // whatever the z-order of the other groups.
                this.gbCornerChip.BringToFront();
                this.gbFiveInnerLength.Visible = false;
                this.ChipSettingGB.SendToBack();
                this.ChipSettingGB.Visible = false;
            }
            else
            {
                this.btnCornerChip.Text = "Corner Chip";
                // The five-layer inner length button returns only for one customer code with
                // SMIPK.IsFiveLayerInnerLength set. The five-layer group itself stays hidden on
                // both paths.
                if(SMMain.CustomerCode == "ZENVOTRA" && SMIPK.IsFiveLayerInnerLength)
                {
                    this.btnFiveInnerLength.Visible = true;
                }
                this.IsShowCornerChip = false;
                this.BackChipSettingBtn.Visible = true;
                this.gbCornerChip.SendToBack();
                this.ChipSettingGB.BringToFront();
                this.gbFiveInnerLength.Visible = false;
                this.ChipSettingGB.Visible = true;
                // The button text is the only sign here that the inner length panel was open. When
                // the text offers to hide it, that panel is raised above the chip group just
                // brought forward, and the note label is recomputed with the same rule as
                // InnerLengthChkBox_CheckedChanged.
                if (this.btnInnerLength.Text == "Hide Inner Length Setting")
                {
                    this.gbInnerLength.BringToFront();
                    this.lblNote.Visible = (this.InnerLengthChkBox.Checked || (SMMain.ThreeLayerInnerLength && this.InnerLengthBChkBox.Checked)) || (SMMain.ThreeLayerInnerLength && this.InnerLengthCChkBox.Checked);
                }
            }
        }

        /// <summary>
        /// The corner chip threshold trackbar, its text box and the maximum edge depth box are
        /// enabled only while the first corner chip checkbox is ticked.
        /// </summary>
        private void chbCornerChip1_CheckedChanged(object sender, EventArgs e)
        {
            this.CornerChipThresholdTB.Enabled = this.CornerChipThresholdTxtBox.Enabled = this.txbMaxEdgeDepth.Enabled = this.chbCornerChip1.Checked;
        }

        /// <summary>
        /// Converts the typed maximum edge depth into 45-degree pixel components and rebuilds the
        /// corner point gauges. It then either requests a UI update or rejects a value that reaches
        /// past half of the die.
        /// </summary>
        private void txbMaxEdgeDepth_TextChanged(object sender, EventArgs e)
        {
            // The field is cleared first, and TryParse also writes 0 on failure. Empty text, a
            // non-number, or a value of zero or less therefore skips the recompute. The Focused
            // guard limits the recompute to edits while the box has focus. When the guard skips
            // it, the 45-degree components keep their earlier values and the checks below use
            // them.
            this.m_fSettingMaxEdgeDepth = 0f;
            if (this.txbMaxEdgeDepth.Focused && float.TryParse(this.txbMaxEdgeDepth.Text, out this.m_fSettingMaxEdgeDepth) && (this.m_fSettingMaxEdgeDepth > 0f))
            {
                // Sine and cosine of 45 degrees are equal, so both components equal depth /
                // PixelWidth_um / √2. Example: 100 at 10 per pixel gives 10 px, and each component
                // is about 7.07 px.
                this.m_nCornerChip45Length = ((float)Math.Sin(0.7853981633974483)) * (this.m_fSettingMaxEdgeDepth / this.m_VPIPK.Calibration.PixelWidth_um);
                this.m_nCornerChip45Depth = ((float)Math.Cos(0.7853981633974483)) * (this.m_fSettingMaxEdgeDepth / this.m_VPIPK.Calibration.PixelWidth_um);
                // The gauge ruler is half of the shorter side of the current die size. Example: a
                // 300 by 200 die gives 100.
                if (this.m_VPIPK.CurrentDieInfo.Size.Width <= this.m_VPIPK.CurrentDieInfo.Size.Height)
                {
                    this.m_tempEdgeDepthRuler = this.m_VPIPK.CurrentDieInfo.Size.Width / 2f;
                }
                else
                {
                    this.m_tempEdgeDepthRuler = this.m_VPIPK.CurrentDieInfo.Size.Height / 2f;
                }
                // CalcRotatedPointGauge must run first because it fills the four
                // Rotated_*PtGaugeCenter points. SetPointGuage then receives those points with the
                // ruler, the current template's black-chip flag and the die angle.
                this.m_VPIPK.CalcRotatedPointGauge(this.m_tempEdgeDepthRuler);
                this.m_Chipping.SetPointGuage(this.m_VPIPK.Rotated_TLPtGaugeCenter, this.m_VPIPK.Rotated_TRPtGaugeCenter, this.m_VPIPK.Rotated_BLPtGaugeCenter, this.m_VPIPK.Rotated_BRPtGaugeCenter, this.m_tempEdgeDepthRuler, SMIPK.Template[SMIPK.TemplateNo].IsBlackChip, this.m_VPIPK.CurrentDieInfo.Angle);
            }
            // When the overlay is on and both components are inside the gauge's own 45-degree
            // limits, only the update flag is set and no die-size check is made. Otherwise depth
            // is compared with half the die width in pixels, and length with half the height.
            // Example: a 1000-wide die at 10 per pixel gives a 50 px half. A depth of 800 gives
            // about 56.6 px per component, so the warning fires.
            if (this.IsShowMaxEdgeDepth && (this.m_nCornerChip45Depth < this.m_VPIPK.GaugeCornerChip45Depth) && (this.m_nCornerChip45Length < this.m_VPIPK.GaugeCornerChip45Length))
            {
                SMIPK.IsUpdateUI = true;
            }
            else if ((this.m_nCornerChip45Depth > ((SMMain.fDieWidth / this.m_VPIPK.Calibration.PixelWidth_um) / 2f)) || (this.m_nCornerChip45Length > ((SMMain.fDieHeight / this.m_VPIPK.Calibration.PixelWidth_um) / 2f)))
            {
                MessageBox.Show("Corner Chip region exceed almost half of the die size! Setting will be reset to previous value (" + SMIPK.fSettingMaxEdgeDepth.ToString() + ") !", "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // The stored depth and its 45-degree components are restored and the gauges rebuilt
                // before the text is reset.
                this.m_nCornerChip45Length = ((float)Math.Sin(0.7853981633974483)) * (SMIPK.fSettingMaxEdgeDepth / this.m_VPIPK.Calibration.PixelWidth_um);
                this.m_nCornerChip45Depth = ((float)Math.Cos(0.7853981633974483)) * (SMIPK.fSettingMaxEdgeDepth / this.m_VPIPK.Calibration.PixelWidth_um);
                this.m_VPIPK.CalcRotatedPointGauge(this.m_tempEdgeDepthRuler);
                this.m_Chipping.SetPointGuage(this.m_VPIPK.Rotated_TLPtGaugeCenter, this.m_VPIPK.Rotated_TRPtGaugeCenter, this.m_VPIPK.Rotated_BLPtGaugeCenter, this.m_VPIPK.Rotated_BRPtGaugeCenter, this.m_tempEdgeDepthRuler, SMIPK.Template[SMIPK.TemplateNo].IsBlackChip, this.m_VPIPK.CurrentDieInfo.Angle);
                // Assigning the text raises this handler again. With the box focused, that nested
                // call recomputes from the stored value. The field is assigned afterwards, so it
                // ends equal to SMIPK.fSettingMaxEdgeDepth whatever the nested call left in it.
                this.txbMaxEdgeDepth.Text = SMIPK.fSettingMaxEdgeDepth.ToString("0.00");
                this.m_fSettingMaxEdgeDepth = SMIPK.fSettingMaxEdgeDepth;
            }
        }

        /// <summary>
        /// Records whether the maximum edge depth overlay is shown. When the overlay is turned on
        /// with a positive value in the box, it rebuilds the corner point gauges from the current
        /// die size. It does not recompute the 45-degree components. SMIPK.IsUpdateUI is set
        /// whether the overlay was turned on or off.
        /// </summary>
        private void chbDispMaxEdgeDepth_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chbDispMaxEdgeDepth.Checked)
            {
                this.IsShowMaxEdgeDepth = true;
            }
            else
            {
                this.IsShowMaxEdgeDepth = false;
            }
            // Because of short-circuit evaluation, TryParse runs only while the overlay is on. In
            // that case a failed parse leaves m_fSettingMaxEdgeDepth at 0.
            if (this.IsShowMaxEdgeDepth && (float.TryParse(this.txbMaxEdgeDepth.Text, out this.m_fSettingMaxEdgeDepth) && (this.m_fSettingMaxEdgeDepth > 0f)))
            {
                if (this.m_VPIPK.CurrentDieInfo.Size.Width <= this.m_VPIPK.CurrentDieInfo.Size.Height)
                {
                    this.m_tempEdgeDepthRuler = this.m_VPIPK.CurrentDieInfo.Size.Width / 2f;
                }
                else
                {
                    this.m_tempEdgeDepthRuler = this.m_VPIPK.CurrentDieInfo.Size.Height / 2f;
                }
                this.m_VPIPK.CalcRotatedPointGauge(this.m_tempEdgeDepthRuler);
                this.m_Chipping.SetPointGuage(this.m_VPIPK.Rotated_TLPtGaugeCenter, this.m_VPIPK.Rotated_TRPtGaugeCenter, this.m_VPIPK.Rotated_BLPtGaugeCenter, this.m_VPIPK.Rotated_BRPtGaugeCenter, this.m_tempEdgeDepthRuler, SMIPK.Template[SMIPK.TemplateNo].IsBlackChip, this.m_VPIPK.CurrentDieInfo.Angle);
            }
            SMIPK.IsUpdateUI = true;
        }

        /// <summary>
        /// Applies a corner chip threshold that was typed in the box or copied from the trackbar by
        /// its Scroll handler. There is no Focused guard, so both paths binarize and redraw.
        /// Non-numbers and values outside 0 to 254 (0xfe) are ignored without a message, and the
        /// trackbar does not move.
        /// </summary>
        private void CornerChipThresholdTxtBox_TextChanged(object sender, EventArgs e)
        {
            this.m_nSettingCornerChipThreshold = 0;
            if ((int.TryParse(this.CornerChipThresholdTxtBox.Text, out this.m_nSettingCornerChipThreshold) && (this.m_nSettingCornerChipThreshold <= 0xfe)) && (this.m_nSettingCornerChipThreshold >= 0))
            {
                this.CornerChipThresholdTB.Value = this.m_nSettingCornerChipThreshold;
                // In inspection-setting mode with a snap mode other than Gain_0_0_Stage1, the
                // source is bwMain when the first snap holds the colour chosen in
                // ChipColorComboBox, and bwMain2nd otherwise. Index 0 checks FirstSnap_BlackChip
                // and index 1 checks FirstSnap_WhiteChip. Every other case uses bwMain, and the
                // binary result always goes to bwCalibration.
                if (SMMain.IsUseInspectionSetting)
                {
                    if (SMIPK.m_SnapMode != SnapModeMarking.Gain_0_0_Stage1)
                    {
                        if (this.ChipColorComboBox.SelectedIndex == 0)
                        {
                            if (SMIPK.FirstSnap_BlackChip)
                            {
                                Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwMain, this.m_VPIPK.bwCalibration, this.m_nSettingCornerChipThreshold);
                            }
                            else
                            {
                                Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwMain2nd, this.m_VPIPK.bwCalibration, this.m_nSettingCornerChipThreshold);
                            }
                        }
                        else if (this.ChipColorComboBox.SelectedIndex == 1)
                        {
                            if (SMIPK.FirstSnap_WhiteChip)
                            {
                                Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwMain, this.m_VPIPK.bwCalibration, this.m_nSettingCornerChipThreshold);
                            }
                            else
                            {
                                Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwMain2nd, this.m_VPIPK.bwCalibration, this.m_nSettingCornerChipThreshold);
                            }
                        }
                    }
                    else
                    {
                        Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwMain, this.m_VPIPK.bwCalibration, this.m_nSettingCornerChipThreshold);
                    }
                }
                else
                {
                    Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwMain, this.m_VPIPK.bwCalibration, this.m_nSettingCornerChipThreshold);
                }
                // The redraw follows every accepted value. If a combo index other than 0 or 1
                // skipped the thresholding, it shows the existing bwCalibration.
                this.m_VPIPK.RedrawCornerChipThreshold(this.m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
            }
        }

        /// <summary>
        /// Copies the trackbar value into the text box, which raises
        /// CornerChipThresholdTxtBox_TextChanged to do the thresholding. That handler sets the
        /// trackbar Value, which does not raise Scroll, so the pair does not loop.
        /// </summary>
        private void CornerChipThresholdTB_Scroll(object sender, EventArgs e)
        {
            this.CornerChipThresholdTxtBox.Text = this.CornerChipThresholdTB.Value.ToString();
        }

        /// <summary>
        /// Sends the whole chip panel behind its siblings and hides the chip setting group. Nothing
        /// in this handler brings either back.
        /// </summary>
        private void BackChipSettingBtn_Click(object sender, EventArgs e)
        {
            this.ChipPanel.SendToBack();
            this.ChipSettingGB.Visible = false;
        }

        private void ContamAreaChkBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ContamWidthChkBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ContamLengthChkBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The button text is the only state kept. A click swaps AND and OR, and any text other
        /// than "AND" becomes "AND".
        /// </summary>
        private void BtnContamOrAnd_Click(object sender, EventArgs e)
        {
            if (this.BtnContamOrAnd.Text == "AND")
            {
                this.BtnContamOrAnd.Text = "OR";
            }
            else
            {
                this.BtnContamOrAnd.Text = "AND";
            }
        }

        /// <summary>
        /// All four chip criterion handlers share one rule: a checkbox stays enabled only while at
        /// least one of the other three is ticked, so the user cannot untick the last ticked box.
        /// Enable states are computed from the Checked values before any forced change. Changing a
        /// box's Checked raises its own CheckedChanged event.
        /// </summary>
        private void IsCheckChipWidthChkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.IsCheckChipLengthChkBox.Enabled = (this.IsCheckChipAccumChkBox.Checked || this.IsCheckChipAreaChkBox.Checked) || this.IsCheckChipWidthChkBox.Checked;
            this.IsCheckChipAccumChkBox.Enabled = (this.IsCheckChipAreaChkBox.Checked || this.IsCheckChipLengthChkBox.Checked) || this.IsCheckChipWidthChkBox.Checked;
            this.IsCheckChipAreaChkBox.Enabled = (this.IsCheckChipAccumChkBox.Checked || this.IsCheckChipLengthChkBox.Checked) || this.IsCheckChipWidthChkBox.Checked;
            this.IsCheckChipWidthChkBox.Enabled = (this.IsCheckChipAreaChkBox.Checked || this.IsCheckChipLengthChkBox.Checked) || this.IsCheckChipAccumChkBox.Checked;
            // If width, length and accumulation are all off, area is forced on and locked.
            // Example: with width and area ticked, unticking width leaves none of the three, so
            // area stays ticked and becomes disabled.
            if (!(this.IsCheckChipLengthChkBox.Checked || this.IsCheckChipWidthChkBox.Checked) && !this.IsCheckChipAccumChkBox.Checked)
            {
                this.IsCheckChipAreaChkBox.Checked = true;
                this.IsCheckChipAreaChkBox.Enabled = false;
            }
            // Only the width input and its unit button follow this box. Each of the other handlers
            // toggles its own inputs.
            this.btnChipDepthUnit.Enabled = this.txbMinChipWidth.Enabled = this.IsCheckChipWidthChkBox.Checked;
        }

        /// <summary>
        /// Uses the same enable rule as the width handler. The difference is that when area, width
        /// and accumulation are all off, length is the box forced on and locked, not area.
        /// </summary>
        private void IsCheckChipLengthChkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.IsCheckChipLengthChkBox.Enabled = (this.IsCheckChipAccumChkBox.Checked || this.IsCheckChipAreaChkBox.Checked) || this.IsCheckChipWidthChkBox.Checked;
            this.IsCheckChipAccumChkBox.Enabled = (this.IsCheckChipAreaChkBox.Checked || this.IsCheckChipLengthChkBox.Checked) || this.IsCheckChipWidthChkBox.Checked;
            this.IsCheckChipAreaChkBox.Enabled = (this.IsCheckChipAccumChkBox.Checked || this.IsCheckChipLengthChkBox.Checked) || this.IsCheckChipWidthChkBox.Checked;
            this.IsCheckChipWidthChkBox.Enabled = (this.IsCheckChipAreaChkBox.Checked || this.IsCheckChipLengthChkBox.Checked) || this.IsCheckChipAccumChkBox.Checked;
            if (!(this.IsCheckChipAreaChkBox.Checked || this.IsCheckChipWidthChkBox.Checked) && !this.IsCheckChipAccumChkBox.Checked)
            {
                this.IsCheckChipLengthChkBox.Checked = true;
                this.IsCheckChipLengthChkBox.Enabled = false;
            }
            this.btnChipLengthUnit.Enabled = this.txbMinChipLength.Enabled = this.IsCheckChipLengthChkBox.Checked;
        }

        /// <summary>
        /// If area is unticked while no other criterion is on, area is forced back on. That change
        /// of Checked raises this handler once more, and the second run computes the same states.
        /// </summary>
        private void IsCheckChipAreaChkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.IsCheckChipLengthChkBox.Enabled = (this.IsCheckChipAccumChkBox.Checked || this.IsCheckChipAreaChkBox.Checked) || this.IsCheckChipWidthChkBox.Checked;
            this.IsCheckChipAccumChkBox.Enabled = (this.IsCheckChipAreaChkBox.Checked || this.IsCheckChipLengthChkBox.Checked) || this.IsCheckChipWidthChkBox.Checked;
            this.IsCheckChipAreaChkBox.Enabled = (this.IsCheckChipAccumChkBox.Checked || this.IsCheckChipLengthChkBox.Checked) || this.IsCheckChipWidthChkBox.Checked;
            this.IsCheckChipWidthChkBox.Enabled = (this.IsCheckChipAreaChkBox.Checked || this.IsCheckChipLengthChkBox.Checked) || this.IsCheckChipAccumChkBox.Checked;
            if (!(this.IsCheckChipLengthChkBox.Checked || this.IsCheckChipWidthChkBox.Checked) && !this.IsCheckChipAccumChkBox.Checked)
            {
                this.IsCheckChipAreaChkBox.Checked = true;
                this.IsCheckChipAreaChkBox.Enabled = false;
            }
            this.txbMinChipArea.Enabled = this.IsCheckChipAreaChkBox.Checked;
            this.btnAreaUnit.Enabled = this.IsCheckChipAreaChkBox.Checked;
        }

        /// <summary>
        /// The accumulation box gates three value boxes and both accumulation unit buttons
        /// together.
        /// </summary>
        private void IsCheckChipAccumChkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.IsCheckChipLengthChkBox.Enabled = (this.IsCheckChipAccumChkBox.Checked || this.IsCheckChipAreaChkBox.Checked) || this.IsCheckChipWidthChkBox.Checked;
            this.IsCheckChipAccumChkBox.Enabled = (this.IsCheckChipAreaChkBox.Checked || this.IsCheckChipLengthChkBox.Checked) || this.IsCheckChipWidthChkBox.Checked;
            this.IsCheckChipAreaChkBox.Enabled = (this.IsCheckChipAccumChkBox.Checked || this.IsCheckChipLengthChkBox.Checked) || this.IsCheckChipWidthChkBox.Checked;
            this.IsCheckChipWidthChkBox.Enabled = (this.IsCheckChipAreaChkBox.Checked || this.IsCheckChipLengthChkBox.Checked) || this.IsCheckChipAccumChkBox.Checked;
            if (!(this.IsCheckChipLengthChkBox.Checked || this.IsCheckChipWidthChkBox.Checked) && !this.IsCheckChipAccumChkBox.Checked)
            {
                this.IsCheckChipAreaChkBox.Checked = true;
                this.IsCheckChipAreaChkBox.Enabled = false;
            }
            this.txbMinChipAccumComp.Enabled = this.txbMinChipAccum.Enabled = this.txbMinChipAccumDepth.Enabled = this.IsCheckChipAccumChkBox.Checked;
            this.btnAccLengthUnit.Enabled = this.btnAccDepthUnit.Enabled = this.IsCheckChipAccumChkBox.Checked;
        }

        /// <summary>
        /// Applies the contamination threshold only when the box has focus. When
        /// CWThresholdTB_Scroll writes the text and the box lacks focus, this handler does nothing,
        /// and the Scroll handler does the thresholding itself. Accepted values run from 0 to 254.
        /// </summary>
        private void CWThresholdTxtBox_TextChanged(object sender, EventArgs e)
        {
            int num = 0;
            if ((this.CWThresholdTxtBox.Focused && int.TryParse(this.CWThresholdTxtBox.Text, out num)) && ((num <= 0xfe) && (num >= 0)))
            {
                this.CWThresholdTB.Value = num;
                // The second snap is used only in inspection-setting mode, with a snap mode other
                // than Gain_0_0_Stage1 and FirstSnap_WhiteContam false. Every other case uses the
                // first snap. IsPresettingInspectionDone then picks that snap's rotated image
                // (bwRotated or bwRotated2nd) over the raw one (bwMain or bwMain2nd).
                if (SMMain.IsUseInspectionSetting)
                {
                    if (SMIPK.m_SnapMode != SnapModeMarking.Gain_0_0_Stage1)
                    {
                        if (SMIPK.FirstSnap_WhiteContam)
                        {
                            if (this.IsPresettingInspectionDone)
                            {
                                Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwRotated, this.m_VPIPK.bwCalibration, this.CWThresholdTB.Value);
                            }
                            else
                            {
                                Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwMain, this.m_VPIPK.bwCalibration, this.CWThresholdTB.Value);
                            }
                        }
                        else if (this.IsPresettingInspectionDone)
                        {
                            Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwRotated2nd, this.m_VPIPK.bwCalibration, this.CWThresholdTB.Value);
                        }
                        else
                        {
                            Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwMain2nd, this.m_VPIPK.bwCalibration, this.CWThresholdTB.Value);
                        }
                    }
                    else if (this.IsPresettingInspectionDone)
                    {
                        Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwRotated, this.m_VPIPK.bwCalibration, this.CWThresholdTB.Value);
                    }
                    else
                    {
                        Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwMain, this.m_VPIPK.bwCalibration, this.CWThresholdTB.Value);
                    }
                }
                else if (this.IsPresettingInspectionDone)
                {
                    Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwRotated, this.m_VPIPK.bwCalibration, this.CWThresholdTB.Value);
                }
                else
                {
                    Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwMain, this.m_VPIPK.bwCalibration, this.CWThresholdTB.Value);
                }
                // The redraw is given the same IsPresettingInspectionDone flag that chose the
                // source image above.
                this.m_VPIPK.RedrawChipThreshold(this.m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY, this.IsPresettingInspectionDone);
            }
        }

        /// <summary>
        /// Repeats the source selection of CWThresholdTxtBox_TextChanged with the trackbar value,
        /// then mirrors the value into the text box and redraws. The thresholding is done here
        /// directly because the text handler's Focused guard would usually skip it.
        /// </summary>
        private void CWThresholdTB_Scroll(object sender, EventArgs e)
        {
            if (SMMain.IsUseInspectionSetting)
            {
                if (SMIPK.m_SnapMode != SnapModeMarking.Gain_0_0_Stage1)
                {
                    if (SMIPK.FirstSnap_WhiteContam)
                    {
                        if (this.IsPresettingInspectionDone)
                        {
                            Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwRotated, this.m_VPIPK.bwCalibration, this.CWThresholdTB.Value);
                        }
                        else
                        {
                            Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwMain, this.m_VPIPK.bwCalibration, this.CWThresholdTB.Value);
                        }
                    }
                    else if (this.IsPresettingInspectionDone)
                    {
                        Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwRotated2nd, this.m_VPIPK.bwCalibration, this.CWThresholdTB.Value);
                    }
                    else
                    {
                        Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwMain2nd, this.m_VPIPK.bwCalibration, this.CWThresholdTB.Value);
                    }
                }
                else if (this.IsPresettingInspectionDone)
                {
                    Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwRotated, this.m_VPIPK.bwCalibration, this.CWThresholdTB.Value);
                }
                else
                {
                    Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwMain, this.m_VPIPK.bwCalibration, this.CWThresholdTB.Value);
                }
            }
            else if (this.IsPresettingInspectionDone)
            {
                Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwRotated, this.m_VPIPK.bwCalibration, this.CWThresholdTB.Value);
            }
            else
            {
                Euresys.Open_eVision_1_2.EasyImage.Threshold(this.m_VPIPK.bwMain, this.m_VPIPK.bwCalibration, this.CWThresholdTB.Value);
            }
            this.CWThresholdTxtBox.Text = this.CWThresholdTB.Value.ToString();
            this.m_VPIPK.RedrawChipThreshold(this.m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY, this.IsPresettingInspectionDone);
        }

        /// <summary>
        /// Same text-as-state toggle as BtnContamOrAnd_Click, applied to this button's own text.
        /// </summary>
        private void BtnWhiteContamOrAnd_Click(object sender, EventArgs e)
        {
            if (this.BtnWhiteContamOrAnd.Text == "AND")
            {
                this.BtnWhiteContamOrAnd.Text = "OR";
            }
            else
            {
                this.BtnWhiteContamOrAnd.Text = "AND";
            }
        }

        private void AdhesiveChkBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void CWAreaChkBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void CWWidthChkBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void CWLengthChkBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same AND/OR text toggle, applied to the chip button.
        /// </summary>
        private void BtnChipOrAnd_Click(object sender, EventArgs e)
        {
            if (this.BtnChipOrAnd.Text == "AND")
            {
                this.BtnChipOrAnd.Text = "OR";
            }
            else
            {
                this.BtnChipOrAnd.Text = "AND";
            }
        }

        /// <summary>
        /// While ticked, shows the two calibration circle gauges, enables their settings group and
        /// disables measure and calibrate. Unticking re-enables measure, re-enables calibrate only
        /// when IsDotMeasure is set, and returns to the calibration drawing.
        /// </summary>
        private void ShowCircleGaugeChkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.CircleGaugeGBox.Enabled = this.ShowCircleGaugeChkBox.Checked;
            if (this.ShowCircleGaugeChkBox.Checked)
            {
                this.btnMeasure.Enabled = false;
                this.btnCalibrate.Enabled = false;
                this.m_VPIPK.RedrawCircleGauge(this.m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
                // Takes the distance between the two measured circle centres in pixels, multiplies
                // it by PixelWidth_um, and rounds it with Convert.ToInt32, which sends ties to the
                // even integer. Example: centres 150.2 px apart at 2.5 per pixel give 375.5, shown
                // as 376.
                this.DistanceTxtLbl.Text = Convert.ToInt32((double)(VisionCommon.Geometry.Distance(((Euresys.Open_eVision_1_2.EFrame)this.m_VPIPK.CalibrationCircleGauge1.MeasuredCircle).CenterX, ((Euresys.Open_eVision_1_2.EFrame)this.m_VPIPK.CalibrationCircleGauge1.MeasuredCircle).CenterY, ((Euresys.Open_eVision_1_2.EFrame)this.m_VPIPK.CalibrationCircleGauge2.MeasuredCircle).CenterX, ((Euresys.Open_eVision_1_2.EFrame)this.m_VPIPK.CalibrationCircleGauge2.MeasuredCircle).CenterY) * this.m_VPIPK.Calibration.PixelWidth_um)).ToString();
            }
            else
            {
                this.btnMeasure.Enabled = true;
                if (this.IsDotMeasure)
                {
                    this.btnCalibrate.Enabled = true;
                }
                this.m_VPIPK.RedrawCalib(this.m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
            }
        }

        /// <summary>
        /// The selected index is cast straight to ETransitionType, so the combo's item order must
        /// follow the enum's order. Both gauges get the same value. An item whose text is empty
        /// leaves the gauges unchanged, but the view chosen by the checkbox is still redrawn.
        /// </summary>
        private void TransTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.TransTypeComboBox.SelectedItem.ToString() != "")
            {
                this.m_VPIPK.CalibrationCircleGauge1.TransitionType = (Euresys.Open_eVision_1_2.ETransitionType)this.TransTypeComboBox.SelectedIndex;
                this.m_VPIPK.CalibrationCircleGauge2.TransitionType = (Euresys.Open_eVision_1_2.ETransitionType)this.TransTypeComboBox.SelectedIndex;
            }
            if (this.ShowCircleGaugeChkBox.Checked)
            {
                this.m_VPIPK.RedrawCircleGauge(this.m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
            }
            else
            {
                this.m_VPIPK.RedrawCalib(this.m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
            }
        }

        /// <summary>
        /// Same as the transition type handler, for ETransitionChoice, including the cast from the
        /// index and the redraw of whichever view is active.
        /// </summary>
        private void TransChoiseComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.TransChoiseComboBox.SelectedItem.ToString() != "")
            {
                this.m_VPIPK.CalibrationCircleGauge1.TransitionChoice = (Euresys.Open_eVision_1_2.ETransitionChoice)this.TransChoiseComboBox.SelectedIndex;
                this.m_VPIPK.CalibrationCircleGauge2.TransitionChoice = (Euresys.Open_eVision_1_2.ETransitionChoice)this.TransChoiseComboBox.SelectedIndex;
            }
            if (this.ShowCircleGaugeChkBox.Checked)
            {
                this.m_VPIPK.RedrawCircleGauge(this.m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
            }
            else
            {
                this.m_VPIPK.RedrawCalib(this.m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
            }
        }

        /// <summary>
        /// Empty text is skipped without a message, so the box can be cleared while typing. A
        /// non-integer, or a value outside 0 to 255, shows a warning and leaves both gauge
        /// thresholds unchanged. RecGThres still keeps the parsed number, or 0 after a failed
        /// parse.
        /// </summary>
        private void RecGThresTxtBox_TextChanged(object sender, EventArgs e)
        {
            if (this.RecGThresTxtBox.Text != "")
            {
                this.RecGThres = 0;
                if (!int.TryParse(this.RecGThresTxtBox.Text, out this.RecGThres))
                {
                    MessageBox.Show("Please enter a valid integer for Threshold.", "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if ((this.RecGThres > 0xff) || (this.RecGThres < 0))
                {
                    MessageBox.Show("The value of Threshold must be set between 0 and 255.", "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    this.m_VPIPK.CalibrationCircleGauge1.Threshold = this.RecGThres;
                    this.m_VPIPK.CalibrationCircleGauge2.Threshold = this.RecGThres;
                    if (this.ShowCircleGaugeChkBox.Checked)
                    {
                        this.m_VPIPK.RedrawCircleGauge(this.m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
                    }
                    else
                    {
                        this.m_VPIPK.RedrawCalib(this.m_gRedraw, SMIPK.DisplayZoomScaleX, SMIPK.DisplayZoomScaleY);
                    }
                }
            }
        }

        /// <summary>
        /// The trackbar moves only for integers from -8192 to 8191 (0x1fff). m_nChannelGain keeps
        /// the parsed value even when it is out of range, and 0 when the parse fails.
        /// </summary>
        private void CAGaintxb_TextChanged(object sender, EventArgs e)
        {
            this.m_nChannelGain = 0;
            if ((int.TryParse(this.CAGaintxb.Text, out this.m_nChannelGain) && (this.m_nChannelGain >= -8192)) && (this.m_nChannelGain <= 0x1fff))
            {
                this.CAGainTrackbar.Value = this.m_nChannelGain;
            }
        }

        /// <summary>
        /// Writing the text raises CAGaintxb_TextChanged, which sets the trackbar to the same
        /// value. That assignment does not raise Scroll.
        /// </summary>
        private void CAGainTrackbar_Scroll(object sender, EventArgs e)
        {
            this.CAGaintxb.Text = this.CAGainTrackbar.Value.ToString();
        }

        /// <summary>
        /// The offset is accepted from -255 to 256 (0x100) before the trackbar moves. Text that is
        /// out of range or not a number leaves the trackbar where it was.
        /// </summary>
        private void CAOffsettxb_TextChanged(object sender, EventArgs e)
        {
            this.m_nChannelOffset = 0;
            if ((int.TryParse(this.CAOffsettxb.Text, out this.m_nChannelOffset) && (this.m_nChannelOffset >= -255)) && (this.m_nChannelOffset <= 0x100))
            {
                this.CAOffsetTrackbar.Value = this.m_nChannelOffset;
            }
        }

        /// <summary>
        /// Mirrors the offset trackbar into its text box, the same way as the gain pair, so
        /// CAOffsettxb_TextChanged runs next.
        /// </summary>
        private void CAOffsetTrackbar_Scroll(object sender, EventArgs e)
        {
            this.CAOffsettxb.Text = this.CAOffsetTrackbar.Value.ToString();
        }
    }
}
