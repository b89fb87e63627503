/*
 * Builds the defect summary line for each inspected die and drives the settings pages of the
 * inspection form. SaveDefectLog reads the result labels on the form and the die position, bin
 * code and wafer ID held in SMIPK and SMMain, then writes one comma-separated line into the shared
 * SMIPK.DefectSummaryLog ring, advancing and wrapping SMIPK.DefectCounter. The click and check
 * handlers only change control text, visibility and enabled state, so the unit shown beside each
 * setting and the rows that can be edited follow what the operator selects. Orientation teaching
 * runs in a modal dialog that is disposed as soon as it closes. RedrawOSM_Polygon paints the
 * polygon points collected in OSM_SMemory onto m_gRedraw, closing the outline only in the states
 * where it is complete.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using VisionCommon;
using VisionCommon.Interface;
using VisionCommon.Learn;
using ChippingCommon;
using Common;

namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {
        #region DefectLog
        /// <summary>
        /// Writes one record at SMIPK.DefectCounter in the order: offset score, category name,
        /// wafer X, wafer Y, bin code, main detail, other details, wafer ID, timestamp.
        /// SMIPK.DefectCounter must already be inside the bounds of DefectSummaryLog when this is
        /// called.
        /// </summary>
        public void SaveDefectLog()
        {
            // Detail texts indexed 0 to 5: two filler entries, then contamination, crack, chip-in
            // and angle. The contamination and angle labels are cut to at most their first four
            // characters; shorter texts are used whole.
            string[] Err = { "-"," ", "Contam: " + lblContamResult.Text.Substring(0, Math.Min(4, lblContamResult.Text.Length)) + " um" + (char)94 + "2", "Crack: " + lblCrackResult.Text, "Chip In Length: " + lblChipInLength.Text + ";  Chip In Width: " + lblChipInWidth.Text,"Angle: " + AngleLbl.Text.Substring(0, Math.Min(4, AngleLbl.Text.Length)) + " degree" };
            string FinalErr = null;
            // Chooses which Err entry becomes the main-detail field. That entry is then left out
            // of the joined "other details" field, so no text appears in both fields.
            int indexToRemove;
            // Each case changes only the category word and indexToRemove. The rest of the record
            // layout is the same in every case, so a change to the layout must be made in all six
            // places.
            switch (VisionCommon.SMIPK.CurrentDieResult)
            {
                    
                // Example: the index is 2, so the main detail is the contamination text. The
                // other-details field becomes "-", " ", crack, chip-in and angle, joined by ";  ".
                case VisionCategory.Contamination:
                    indexToRemove = 2;         
                    // The category text is wrapped in commas, so that word becomes a field of its
                    // own. A label text containing a comma would shift every later field to the
                    // right.
                    SMIPK.DefectSummaryLog[SMIPK.DefectCounter] =
                        OffsetScoreLbl.Text + ",Contam," +
                        SMIPK.m_strWaferCoordinateX + ","
                        + SMIPK.m_strWaferCoordinateY + "," +
                        SMMain.r_BinCode + "," +
                        Err[indexToRemove] + "," +
                        string.Join(";  ", Err.Where((source, index) => index != indexToRemove).ToArray()) + "," +
                        SMMain.r_WaferID + "," +
                        DateTime.Now.ToString("dd MMMM yyyy hh:mm tt");
                        break;
                    
                // An InnerLength result is logged under the word "Crack", with the crack label as
                // its main detail.
                case VisionCategory.InnerLength:
                    indexToRemove = 3;
                    SMIPK.DefectSummaryLog[SMIPK.DefectCounter] =
                        OffsetScoreLbl.Text + ",Crack," +
                        SMIPK.m_strWaferCoordinateX + ","
                        + SMIPK.m_strWaferCoordinateY + "," +
                        SMMain.r_BinCode + "," +
                        Err[indexToRemove] + "," +
                        string.Join(";  ", Err.Where((source, index) => index != indexToRemove).ToArray()) + "," +
                        SMMain.r_WaferID + "," +
                        DateTime.Now.ToString("dd MMMM yyyy hh:mm tt");                                       
                        break;

                // A Size result is logged as "Chip In". Its main detail is the combined chip-in
                // length and width text, which already holds its own ";  " separator.
                case VisionCategory.Size:
                        indexToRemove = 4;
                        SMIPK.DefectSummaryLog[SMIPK.DefectCounter] =
                        OffsetScoreLbl.Text + ",Chip In," +
                        SMIPK.m_strWaferCoordinateX + ","
                        + SMIPK.m_strWaferCoordinateY + "," +
                        SMMain.r_BinCode + "," +
                        Err[indexToRemove] + "," +
                        string.Join(";  ", Err.Where((source, index) => index != indexToRemove).ToArray()) + "," +
                        SMMain.r_WaferID + "," +
                        DateTime.Now.ToString("dd MMMM yyyy hh:mm tt");
                        break;
                // A Package result is logged as "Angle". Its main detail is the first four
                // characters of the angle label followed by " degree".
                case VisionCategory.Package:
                        indexToRemove = 5;
                        SMIPK.DefectSummaryLog[SMIPK.DefectCounter] =
                        OffsetScoreLbl.Text + ",Angle," +
                        SMIPK.m_strWaferCoordinateX + ","
                        + SMIPK.m_strWaferCoordinateY + "," +
                        SMMain.r_BinCode + "," +
                        Err[indexToRemove] + "," +
                        string.Join(";  ", Err.Where((source, index) => index != indexToRemove).ToArray()) + "," +
                        SMMain.r_WaferID + "," +
                        DateTime.Now.ToString("dd MMMM yyyy hh:mm tt");                
                        break;
                // Any category without its own case gets a blank category field. Its main detail
                // is the single-space entry, and all five other entries, including contamination,
                // go into the joined field.
                default:
                        indexToRemove = 1;
                        SMIPK.DefectSummaryLog[SMIPK.DefectCounter] =
                        OffsetScoreLbl.Text + ", ," +
                        SMIPK.m_strWaferCoordinateX + ","
                        + SMIPK.m_strWaferCoordinateY + "," +
                        SMMain.r_BinCode + "," +
                        Err[indexToRemove] + "," +
                        string.Join(";  ", Err.Where((source, index) => index != indexToRemove).ToArray()) + "," +                        
                        SMMain.r_WaferID + "," +
                        DateTime.Now.ToString("dd MMMM yyyy hh:mm tt");
                    break;
                    // Pass moves the "-" entry into the main-detail field, so a passing die still
                    // records every measured value in the joined field.
                    case VisionCategory.Pass:
                        indexToRemove = 0;
                        SMIPK.DefectSummaryLog[SMIPK.DefectCounter] =
                        OffsetScoreLbl.Text + ",Pass," +
                        SMIPK.m_strWaferCoordinateX + ","
                        + SMIPK.m_strWaferCoordinateY + "," +
                        SMMain.r_BinCode + "," +
                        Err[indexToRemove] + "," +
                        string.Join(";  ", Err.Where((source, index) => index != indexToRemove).ToArray()) + "," +
                        SMMain.r_WaferID + "," +
                        DateTime.Now.ToString("dd MMMM yyyy hh:mm tt");
                        break;
                    // Corner chipping shares index 4 with Size, so both record the chip-in text.
                    // The category word is the only thing that tells them apart.
                    case VisionCategory.CornerChipping:
                        indexToRemove = 4;
                        SMIPK.DefectSummaryLog[SMIPK.DefectCounter] =
                        OffsetScoreLbl.Text + ",Corner Chip," +
                        SMIPK.m_strWaferCoordinateX + ","
                        + SMIPK.m_strWaferCoordinateY + "," +
                        SMMain.r_BinCode + "," +
                        Err[indexToRemove] + "," +
                        string.Join(";  ", Err.Where((source, index) => index != indexToRemove).ToArray()) + "," +
                        SMMain.r_WaferID + "," +
                        DateTime.Now.ToString("dd MMMM yyyy hh:mm tt");
                        break;
            }

            // The counter advances after every call, including the default case, so each
            // inspection takes exactly one slot.
            SMIPK.DefectCounter++;
            Err= null;
            // DefectSummaryLog is used as a ring buffer. With a length of 100, writing slot 99
            // raises the counter to 100, which resets it to 0, and the next record overwrites the
            // oldest one.
            if (SMIPK.DefectCounter >= SMIPK.DefectSummaryLog.Length)
                SMIPK.DefectCounter = 0;
        }
        #endregion

        #region Radioactive unit button for the frame inspection  
        /// <summary>
        /// Switches this setting's unit label between "um" and "%". Any text other than exactly
        /// "um" becomes "um", so a blank label shows "um" on the first click.
        /// </summary>
        private void btn5ILAccLengthAUnit_Click(object sender, EventArgs e)
        {
            if (btn5ILAccLengthAUnit.Text == "um")
            {
                btn5ILAccLengthAUnit.Text = "%";
            }
            else
            {
                btn5ILAccLengthAUnit.Text = "um";
            }
        }

        /// <summary>
        /// Same two-state switch as the A button, for setting B. Each button changes only its own
        /// text.
        /// </summary>
        private void btn5ILAccLengthBUnit_Click(object sender, EventArgs e)
        {
            if (btn5ILAccLengthBUnit.Text == "um")
            {
                btn5ILAccLengthBUnit.Text = "%";
            }
            else
            {
                btn5ILAccLengthBUnit.Text = "um";
            }
        }

        /// <summary>
        /// Same switch for setting C. Code that reads the setting must check this text to know
        /// which unit the value is in.
        /// </summary>
        private void btn5ILAccLengthCUnit_Click(object sender, EventArgs e)
        {
            if (btn5ILAccLengthCUnit.Text == "um")
            {
                btn5ILAccLengthCUnit.Text = "%";
            }
            else
            {
                btn5ILAccLengthCUnit.Text = "um";
            }
        }

        /// <summary>
        /// Same switch for setting D.
        /// </summary>
        private void btn5ILAccLengthDUnit_Click(object sender, EventArgs e)
        {
            if (btn5ILAccLengthDUnit.Text == "um")
            {
                btn5ILAccLengthDUnit.Text = "%";
            }
            else
            {
                btn5ILAccLengthDUnit.Text = "um";
            }
        }

        /// <summary>
        /// Same switch for setting E.
        /// </summary>
        private void btn5ILAccLengthEUnit_Click(object sender, EventArgs e)
        {
            if (btn5ILAccLengthEUnit.Text == "um")
            {
                btn5ILAccLengthEUnit.Text = "%";
            }
            else
            {
                btn5ILAccLengthEUnit.Text = "um";
            }
        }

        /// <summary>
        /// Chip-depth unit switch for row A. It compares against the plain "um" string, the same as
        /// the accumulated-length buttons.
        /// </summary>
        private void btn5ILChipDepthAUnit_Click(object sender, EventArgs e)
        {
            if (btn5ILChipDepthAUnit.Text == "um")
            {
                btn5ILChipDepthAUnit.Text = "%";
            }
            else
            {
                btn5ILChipDepthAUnit.Text = "um";
            }
        }

        /// <summary>
        /// Chip-depth unit switch for row B.
        /// </summary>
        private void btn5ILChipDepthBUnit_Click(object sender, EventArgs e)
        {
            if (btn5ILChipDepthBUnit.Text == "um")
            {
                btn5ILChipDepthBUnit.Text = "%";
            }
            else
            {
                btn5ILChipDepthBUnit.Text = "um";
            }
        }

        /// <summary>
        /// Chip-depth unit switch for row C.
        /// </summary>
        private void btn5ILChipDepthCUnit_Click(object sender, EventArgs e)
        {
            if (btn5ILChipDepthCUnit.Text == "um")
            {
                btn5ILChipDepthCUnit.Text = "%";
            }
            else
            {
                btn5ILChipDepthCUnit.Text = "um";
            }
        }

        /// <summary>
        /// Chip-depth unit switch for row D.
        /// </summary>
        private void btn5ILChipDepthDUnit_Click(object sender, EventArgs e)
        {
            if (btn5ILChipDepthDUnit.Text == "um")
            {
                btn5ILChipDepthDUnit.Text = "%";
            }
            else
            {
                btn5ILChipDepthDUnit.Text = "um";
            }
        }

        /// <summary>
        /// Chip-depth unit switch for row E.
        /// </summary>
        private void btn5ILChipDepthEUnit_Click(object sender, EventArgs e)
        {
            if (btn5ILChipDepthEUnit.Text == "um")
            {
                btn5ILChipDepthEUnit.Text = "%";
            }
            else
            {
                btn5ILChipDepthEUnit.Text = "um";
            }
        }

        /// <summary>
        /// Depth unit switch for row A, using "um" and "%".
        /// </summary>
        private void btn5ILDepthAUnit_Click(object sender, EventArgs e)
        {
            if (btn5ILDepthAUnit.Text == "um")
            {
                btn5ILDepthAUnit.Text = "%";
            }
            else
            {
                btn5ILDepthAUnit.Text = "um";
            }
        }

        /// <summary>
        /// Depth unit switch for row B.
        /// </summary>
        private void btn5ILDepthBUnit_Click(object sender, EventArgs e)
        {
            if (btn5ILDepthBUnit.Text == "um")
            {
                btn5ILDepthBUnit.Text = "%";
            }
            else
            {
                btn5ILDepthBUnit.Text = "um";
            }
        }

        /// <summary>
        /// Depth unit switch for row C.
        /// </summary>
        private void btn5ILDepthCUnit_Click(object sender, EventArgs e)
        {
            if (btn5ILDepthCUnit.Text == "um")
            {
                btn5ILDepthCUnit.Text = "%";
            }
            else
            {
                btn5ILDepthCUnit.Text = "um";
            }
        }

        /// <summary>
        /// Depth unit switch for row D.
        /// </summary>
        private void btn5ILDepthDUnit_Click(object sender, EventArgs e)
        {
            if (btn5ILDepthDUnit.Text == "um")
            {
                btn5ILDepthDUnit.Text = "%";
            }
            else
            {
                btn5ILDepthDUnit.Text = "um";
            }
        }

        /// <summary>
        /// Depth unit switch for row E.
        /// </summary>
        private void btn5ILDepthEUnit_Click(object sender, EventArgs e)
        {
            if (btn5ILDepthEUnit.Text == "um")
            {
                btn5ILDepthEUnit.Text = "%";
            }
            else
            {
                btn5ILDepthEUnit.Text = "um";
            }
        }

        /// <summary>
        /// Unlike the buttons above, this group compares against "μm" written with the Greek mu. A
        /// button showing the plain "um" would therefore switch to "μm" first, not to "%".
        /// </summary>
        private void btn5InnerLengthAUnit_Click(object sender, EventArgs e)
        {
            if (btn5InnerLengthAUnit.Text == "μm")
            {
                btn5InnerLengthAUnit.Text = "%";
            }
            else
            {
                btn5InnerLengthAUnit.Text = "μm";
            }
        }

        /// <summary>
        /// Inner-length unit switch for row B, using "μm".
        /// </summary>
        private void btn5InnerLengthBUnit_Click(object sender, EventArgs e)
        {
            if (btn5InnerLengthBUnit.Text == "μm")
            {
                btn5InnerLengthBUnit.Text = "%";
            }
            else
            {
                btn5InnerLengthBUnit.Text = "μm";
            }
        }

        /// <summary>
        /// Inner-length unit switch for row C, using "μm".
        /// </summary>
        private void btn5InnerLengthCUnit_Click(object sender, EventArgs e)
        {
            if (btn5InnerLengthCUnit.Text == "μm")
            {
                btn5InnerLengthCUnit.Text = "%";
            }
            else
            {
                btn5InnerLengthCUnit.Text = "μm";
            }
        }

        /// <summary>
        /// Inner-length unit switch for row D, using "μm".
        /// </summary>
        private void btn5InnerLengthDUnit_Click(object sender, EventArgs e)
        {
            if (btn5InnerLengthDUnit.Text == "μm")
            {
                btn5InnerLengthDUnit.Text = "%";
            }
            else
            {
                btn5InnerLengthDUnit.Text = "μm";
            }
        }

        /// <summary>
        /// Inner-length unit switch for row E, using "μm".
        /// </summary>
        private void btn5InnerLengthEUnit_Click(object sender, EventArgs e)
        {
            if (btn5InnerLengthEUnit.Text == "μm")
            {
                btn5InnerLengthEUnit.Text = "%";
            }
            else
            {
                btn5InnerLengthEUnit.Text = "μm";
            }
        }
        #endregion

        #region Click, Check, changed event function
        /// <summary>
        /// Switches between the five-inner-length group and the chip settings.
        /// isShowFiveInnerLength records which view is showing, and the button text names the view
        /// the next click will open.
        /// </summary>
        private void btnFiveInnerLength_Click(object sender, EventArgs e)
        {
            if (isShowFiveInnerLength == false)
            {
                btnFiveInnerLength.Text = "Chip";
                gbFiveInnerLength.Visible = true;
                isShowFiveInnerLength = true;
                BackChipSettingBtn.Visible = false;
                btnCornerChip.Visible = false;
                // Brings the group to the front so it draws over the chip settings area, which is
                // hidden just below.
                gbFiveInnerLength.BringToFront();
                ChipSettingGB.Visible = false;
            }
            else
            {
                // On the way back the five-inner-length group is not hidden. It is sent behind the
                // chip settings, which become visible again and cover it.
                btnFiveInnerLength.Text = "Five Inner Length";
                isShowFiveInnerLength = false;
                BackChipSettingBtn.Visible = true;
                // The save button is made visible only on this branch. The opening branch does not
                // change its visibility.
                btnSaveSettings.Visible = true;
                btnCornerChip.Visible = true;
                gbFiveInnerLength.SendToBack();
                ChipSettingGB.Visible = true;
            }
        }

        /// <summary>
        /// The row A checkbox controls every input in its row: the four value boxes, the four unit
        /// buttons and the accumulated-length checkbox. A cleared row cannot be edited.
        /// </summary>
        private void chbChipDepthA_CheckedChanged(object sender, EventArgs e)
        {
            txbChipDepthA.Enabled = txb5InnerLengthA.Enabled = txb5InnerLengthDepthA.Enabled = txb5ILAccLengthA.Enabled = chbChipDepthA.Checked;
            btn5InnerLengthAUnit.Enabled = btn5ILDepthAUnit.Enabled = btn5ILAccLengthAUnit.Enabled = btn5ILChipDepthAUnit.Enabled = chbChipDepthA.Checked;
            chbILAccLengthA.Enabled = chbChipDepthA.Checked;
            // The note is worked out again from all five row checkboxes, not just this one. It
            // stays visible as long as at least one row is checked, whichever order the rows are
            // toggled in.
            lblNote.Visible = chbChipDepthA.Checked || chbChipDepthB.Checked || chbChipDepthC.Checked || chbChipDepthD.Checked || chbChipDepthE.Checked;

        }

        /// <summary>
        /// Row B version of the row-enable handler. It sets the same controls for row B.
        /// </summary>
        private void chbChipDepthB_CheckedChanged(object sender, EventArgs e)
        {
            txbChipDepthB.Enabled = txb5InnerLengthB.Enabled = txb5InnerLengthDepthB.Enabled = txb5ILAccLengthB.Enabled = chbChipDepthB.Checked;
            btn5InnerLengthBUnit.Enabled = btn5ILDepthBUnit.Enabled = btn5ILAccLengthBUnit.Enabled = btn5ILChipDepthBUnit.Enabled = chbChipDepthB.Checked;
            chbILAccLengthB.Enabled = chbChipDepthB.Checked;
            lblNote.Visible = chbChipDepthA.Checked || chbChipDepthB.Checked || chbChipDepthC.Checked || chbChipDepthD.Checked || chbChipDepthE.Checked;


        }

        /// <summary>
        /// Row C version of the row-enable handler.
        /// </summary>
        private void chbChipDepthC_CheckedChanged(object sender, EventArgs e)
        {
            txbChipDepthC.Enabled = txb5InnerLengthC.Enabled = txb5InnerLengthDepthC.Enabled = txb5ILAccLengthC.Enabled = chbChipDepthC.Checked;
            btn5InnerLengthCUnit.Enabled = btn5ILDepthCUnit.Enabled = btn5ILAccLengthCUnit.Enabled = btn5ILChipDepthCUnit.Enabled = chbChipDepthC.Checked;
            chbILAccLengthC.Enabled = chbChipDepthC.Checked;
            lblNote.Visible = chbChipDepthA.Checked || chbChipDepthB.Checked || chbChipDepthC.Checked || chbChipDepthD.Checked || chbChipDepthE.Checked;

        }

        /// <summary>
        /// Row D version of the row-enable handler.
        /// </summary>
        private void chbChipDepthD_CheckedChanged(object sender, EventArgs e)
        {
            txbChipDepthD.Enabled = txb5InnerLengthD.Enabled = txb5InnerLengthDepthD.Enabled = txb5ILAccLengthD.Enabled = chbChipDepthD.Checked;
            btn5InnerLengthDUnit.Enabled = btn5ILDepthDUnit.Enabled = btn5ILAccLengthDUnit.Enabled = btn5ILChipDepthDUnit.Enabled = chbChipDepthD.Checked;
            chbILAccLengthD.Enabled = chbChipDepthD.Checked;
            lblNote.Visible = chbChipDepthA.Checked || chbChipDepthB.Checked || chbChipDepthC.Checked || chbChipDepthD.Checked || chbChipDepthE.Checked;

        }

        /// <summary>
        /// Row E handler. It enables row E's text boxes and unit buttons and updates the shared
        /// note.
        /// </summary>
        private void chbChipDepthE_CheckedChanged(object sender, EventArgs e)
        {
            txbChipDepthE.Enabled = txb5InnerLengthE.Enabled = txb5InnerLengthDepthE.Enabled = txb5ILAccLengthE.Enabled = chbChipDepthE.Checked;
            btn5InnerLengthEUnit.Enabled = btn5ILDepthEUnit.Enabled = btn5ILAccLengthEUnit.Enabled = btn5ILChipDepthEUnit.Enabled = chbChipDepthE.Checked;
            chbILAccLengthE.Enabled = chbChipDepthE.Checked;
            lblNote.Visible = chbChipDepthA.Checked || chbChipDepthB.Checked || chbChipDepthC.Checked || chbChipDepthD.Checked || chbChipDepthE.Checked;
        }

        /// <summary>
        /// Allows the minimum and maximum pin diameter boxes to be edited only while pin diameter
        /// checking is on.
        /// </summary>
        private void PinDiameterChkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (PinDiameterChkBox.Checked)
                SetMinPinDiameterTxtBox.Enabled = SetMaxPinDiameterTxtBox.Enabled = true;
            else
                SetMinPinDiameterTxtBox.Enabled = SetMaxPinDiameterTxtBox.Enabled = false;
        }

        /// <summary>
        /// Enables all four corner choices for the pin location together, and disables them
        /// together. The choice already selected is kept while the buttons are disabled.
        /// </summary>
        private void PinLocationChkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (PinLocationChkBox.Checked)
                rdbPinLocationTL.Enabled = rdbPinLocationTR.Enabled = rdbPinLocationBL.Enabled = rdbPinLocationBR.Enabled = true;
            else
                rdbPinLocationTL.Enabled = rdbPinLocationTR.Enabled = rdbPinLocationBL.Enabled = rdbPinLocationBR.Enabled = false;
        }

        private void rdbPinLocationTL_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rdbPinLocationTR_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rdbPinLocationBL_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rdbPinLocationBR_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion

        int offset = 0;

        /// <summary>
        /// Opens the orientation teaching dialog for the pin-orientation code. It passes
        /// m_VPIPK.bwMain and the camera width and height held in SMIPK.
        /// </summary>
        private void PinOrientationTSB_Click(object sender, EventArgs e)
        {         
           
             
            m_LearnOrientationForm = new LearnOrientationForm(m_VPIPK.bwMain, VisionCode.PinOrientation, VisionCommon.SMIPK.CameraResolutionWidth, VisionCommon.SMIPK.CameraResolutionHeight);
            // ShowDialog blocks this handler until the operator closes the teaching form.
            m_LearnOrientationForm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            // A new instance is created on every click.
            m_LearnOrientationForm.Dispose();
            GC.Collect();

        }

        #region New Old setting page
        /// <summary>
        /// Shows the orientation page in panel2. Its own button is disabled and every other
        /// settings-page button is enabled, so only the page currently shown cannot be chosen
        /// again.
        /// </summary>
        private void OrientationSettingBtn_Click(object sender, EventArgs e)
        {
            panel2.BringToFront();
            panel2.Visible = true;
            OrientationSettingBtn.Enabled = false;
            btnMainSetting.Enabled =            
            GoChipSettingBtn.Enabled =            
            btnSwitchSetting.Enabled =            
            btnSettingSubROIs.Enabled =
            btnContamSetting.Enabled = true;

            // Hides the groups of the other pages so they cannot show through the orientation
            // panel.
            gbMarkInspection.Visible = gbSurfaceInspection.Visible =
            ContaminationGB.Visible = pnlOuterEdgeSettings.Visible = false;
         }
        #endregion

        #region RedrawOSM_Polygon
        /// <summary>
        /// Draws each collected point as a small X, then draws the outline according to the
        /// collection state flags in OSM_SMemory.
        /// </summary>
        private void RedrawOSM_Polygon()
        {
            for (int i = 0; i < OSM_SMemory.pfconstruct.Count; i++)
            {
                // The two crossing lines reach 3 pixels either way. A point at (10,20) draws from
                // (7,17) to (13,23) and from (13,17) to (7,23).
                m_gRedraw.DrawLine(m_PenOSMP, OSM_SMemory.pfconstruct[i].X - 3, OSM_SMemory.pfconstruct[i].Y - 3, OSM_SMemory.pfconstruct[i].X + 3, OSM_SMemory.pfconstruct[i].Y + 3);
                m_gRedraw.DrawLine(m_PenOSMP, OSM_SMemory.pfconstruct[i].X + 3, OSM_SMemory.pfconstruct[i].Y - 3, OSM_SMemory.pfconstruct[i].X - 3, OSM_SMemory.pfconstruct[i].Y + 3);
            }
            // With at least one point, the outline is drawn as well as the markers. With no
            // points, the full Redraw is called instead.
            if (OSM_SMemory.pfconstruct.Count > 0)
            {
                // When the points are neither being collected nor finished, the stored points are
                // drawn as a closed polygon.
                if (!OSM_SMemory.IsGettingPoints_polygon && !OSM_SMemory.IsFinishGetPoints_polygon)
                {
                    m_gRedraw.DrawPolygon(m_PenOSMP, OSM_SMemory.pfconstruct.ToArray());
                }
                else if(OSM_SMemory.pfconstruct.Count >= 3 && OSM_SMemory.IsFinishGetPoints_polygon && OSM_SMemory.IsFinishGetPoints_polygon)
                {
                    // Once collection is finished, the closed polygon is drawn only if there are
                    // at least three points. While points are still being collected, only the X
                    // markers appear.
                    m_gRedraw.DrawPolygon(m_PenOSMP, OSM_SMemory.pfconstruct.ToArray());
                }
                

            }
            else
            {
                Redraw();
            }




        }
        #endregion

        /// <summary>
        /// Disposes the components container, which owns the designer-created components, then lets
        /// the base Form release the window and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
