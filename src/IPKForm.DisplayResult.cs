/*
 * Refreshes the form's result panel after each die. It sets the status label text and colour, the
 * marking-diagnostic checkboxes and the step counters, and for one customer code it highlights
 * individual fields in the label grid. Along the way it appends comma-separated rows to two
 * fixed-size ring arrays in SMIPK, one for passing die sizes and one for chip-in measurements, and
 * each array has its own wrapping counter. The category comes from SMIPK.CurrentDieResult and the
 * measurements from m_VPIPK. UpdateParameter is called before the die-size row is built, and
 * SaveDefectLog is called last. The fonts created for highlighting are kept in two fields so that
 * the previous pair can be released once no label uses it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;
using VisionCommon;
using VisionCommon.Interface;

namespace IPK
{
    public partial class IPKForm : Form, IVisionModule
    {
        // Fonts currently assigned to the result labels by DisplayResult.
        private Font m_LabelDefFont;
        /// <summary>
        /// Both fields stay null until the customer-code branch first runs. After that they hold
        /// the pair given to the labels on the most recent call that switched fonts, which lets the
        /// next such call release that pair. The fonts the labels had before that first call are
        /// not stored here, and this method never releases them.
        /// </summary>
        private Font m_LabelHighlightFont;
        /// <summary>
        /// Refreshes the result panel for the die in SMIPK.CurrentDieResult. Everything that reacts
        /// to a category, including the defect log, is skipped while the result is INITIAL. The
        /// tape count, parameters, chip counts and step counters still refresh on every call.
        /// </summary>
        public void DisplayResult()
        {
            // String concatenation turns a null strTapeCountB into an empty string, so in that
            // case the label shows only the caption and no exception is raised.
            TapeCountLbl.Text = "Tape Count : " + SMMain.strTapeCountB;

            // While the result is INITIAL, the status label, checkboxes and highlight styling keep
            // whatever the previous die left on them.
            if (SMIPK.CurrentDieResult != VisionCategory.INITIAL)
            {
                // This first pass sets the label text for the marking categories. The second
                // switch below has no cases for MARK_CHAR_MISMATCH, MARK_NOT_FOUND,
                // MARK_ORIENTATION or MARK_EXTRA, so its default leaves this text in place. PASS,
                // FAIL, EMPTY and ORIENTATION are set here and again below with the same text and
                // colour.
                switch (SMIPK.CurrentDieResult)
                {
                    case VisionCategory.PASS:
                        OffsetStatusLbl.Text = "Pass";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.LightGreen;                       
                        break;
                    case VisionCategory.FAIL:
                        OffsetStatusLbl.Text = "Fail";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.Orange;
                        break;
                    case VisionCategory.EMPTY:
                        OffsetStatusLbl.Text = "Empty";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.Chocolate;
                        break;
                    // Three of the four marking categories share the Plum background, so only the
                    // text tells them apart. MARK_EXTRA is the one shown in Purple.
                    case VisionCategory.MARK_CHAR_MISMATCH:
                        OffsetStatusLbl.Text = "Marking";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.Plum;
                        break;
                    case VisionCategory.MARK_NOT_FOUND:
                        OffsetStatusLbl.Text = "No Mark";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.Plum;
                        break;
                    case VisionCategory.MARK_ORIENTATION:
                        OffsetStatusLbl.Text = "Orientation";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.Plum;
                        break;
                    case VisionCategory.MARK_EXTRA:
                        OffsetStatusLbl.Text = "Extra Mark";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.Purple;
                        break;
                    case VisionCategory.ORIENTATION:
                        OffsetStatusLbl.Text = "Angle";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.Yellow;
                        break;
                    // Die-level categories such as DIE_SIZE, CHIP_IN or CRACK pass through here
                    // unchanged. Their status text is written only by the second switch, after
                    // UpdateParameter and the log rows have run.
                    default:
                        break;
                }

                // A value of 0x7fffffff means there are no diagnostics to show. The checkboxes are
                // then left as they were rather than cleared.
                if (m_VPIPK.MarkingDiagnostics != 0x7fffffff)
                {
                    // Each text-level box reads one bit: 0x02 not found, 0x80 mismatch, 0x20
                    // overprinted, 0x40 underprinted. Every box is written on each pass, so a
                    // cleared bit unchecks a box that the previous die left ticked. For a value of
                    // 0x12, bit 0x02 ticks the text-not-found box and the other three text boxes
                    // are cleared. The sentinel 0x7fffffff has all eight bits set, so without the
                    // guard above every box would be ticked.
                    chbTextNotFound.Checked = (m_VPIPK.MarkingDiagnostics & 0x02) > 0;
                    chbTextMismatch.Checked = (m_VPIPK.MarkingDiagnostics & 0x80) > 0;
                    chbTextOverprinted.Checked = (m_VPIPK.MarkingDiagnostics & 0x20) > 0;
                    chbTextUnderprinted.Checked = (m_VPIPK.MarkingDiagnostics & 0x40) > 0;

                    // The character-level boxes use the remaining low bits: 0x01 not found, 0x10
                    // mismatch, 0x04 overprinted, 0x08 underprinted. Together the two groups use
                    // bits 0x01 through 0x80 once each, so no bit drives two boxes. Continuing the
                    // 0x12 example, bit 0x10 ticks the character mismatch box and the other three
                    // character boxes are cleared.
                    chbCharNotFound.Checked = (m_VPIPK.MarkingDiagnostics & 0x01) > 0;
                    chbCharMismatch.Checked = (m_VPIPK.MarkingDiagnostics & 0x10) > 0;
                    chbCharOverprinted.Checked = (m_VPIPK.MarkingDiagnostics & 0x04) > 0;
                    chbCharUnderprinted.Checked = (m_VPIPK.MarkingDiagnostics & 0x08) > 0;
                }
            }
            // Runs before the die-size record is built, so m_sfCurrSize is read after this
            // refresh.
            UpdateParameter();

            // Die-size rows are stored only for a PASS, only when saving is on, and only for user
            // groups 3 and below.
            if (SMMain.bIsSaveData && SMIPK.CurrentDieResult == VisionCategory.PASS && (SMMain.UserGroup <= 3))
            {
                // The row has six comma-separated fields in a fixed order: time, lot ID, score,
                // width, height, angle. The time is the moment DisplayResult runs. The "0.00 %"
                // pattern multiplies by 100, so a score of 0.9876 prints as 98.76 %, and a width
                // of 12.3 prints as 12.30. The write uses DSCounter before it is advanced, so the
                // counter must already be inside the array when this line runs.
                SMIPK.DieSizeArray[SMIPK.DSCounter] = System.DateTime.Now.ToLongTimeString().ToString() + ","
                                                        + SMMain.r_LotID.ToString() + ","
                                                        + m_VPIPK.CurrentDieInfo.Score.ToString("0.00 %") + ","
                                                        + m_sfCurrSize.Width.ToString("0.00") + ","
                                                        + m_sfCurrSize.Height.ToString("0.00") + ","
                                                        + m_VPIPK.CurrentDieInfo.Angle.ToString("0.00");
                // DieSizeArray is used as a ring. Once the counter reaches the array length it
                // wraps to 0, and the oldest rows are overwritten. With a length of 500, row 501
                // lands in slot 0. Nothing here marks which slot is oldest.
                SMIPK.DSCounter++;
                // After this check the counter is back in 0..Length-1 and names the slot the next
                // PASS row will fill. The write above relies on this at the next call.
                if (SMIPK.DSCounter >= SMIPK.DieSizeArray.Length)
                {
                    SMIPK.DSCounter = 0;
                }
            }

            // The chip counts are copied on every call, not only when a CHIP_IN row is saved, so
            // SMIPK always holds the latest values.
            SMIPK.nChipDepthCount = m_VPIPK.ChipDepthCount;
            // These counts are copied before the chip-in row is built, so that row prints the
            // values m_VPIPK holds for this call and not ones left from an earlier die.
            SMIPK.nChipLengthCount = m_VPIPK.ChipLengthCount;

            // Chipping rows follow the same gating as die-size rows, but only for a CHIP_IN
            // result.
            if (SMMain.bIsSaveData && SMIPK.CurrentDieResult == VisionCategory.CHIP_IN && (SMMain.UserGroup <= 3))
            {
                // This row also has six fields: time, lot ID, chip-in depth, ChipPerc, and the two
                // counts copied just above. The depth is fixed at two decimals, while ChipPerc and
                // the counts are written with plain ToString() and no fixed pattern.
                SMIPK.DieCosArray[SMIPK.DieCosCounter] = System.DateTime.Now.ToLongTimeString().ToString() + ","
                                                        + SMMain.r_LotID.ToString() + ","
                                                        + m_VPIPK.CurrentDieInfo.ChipInDepth.ToString("0.00") + ","
                                                        + m_VPIPK.ChipPerc.ToString() + ","
                                                        + SMIPK.nChipDepthCount.ToString() + ","
                                                        + SMIPK.nChipLengthCount.ToString();
                // This ring has its own counter and wraps at DieCosArray.Length, independent of
                // the die-size ring.
                SMIPK.DieCosCounter++;
                // The rule matches the die-size ring: DieCosCounter names the next slot to fill,
                // and this check keeps it in 0..Length-1 so the next CHIP_IN write stays inside
                // the array.
                if (SMIPK.DieCosCounter >= SMIPK.DieCosArray.Length)
                {
                    SMIPK.DieCosCounter = 0;
                }
            }

            // The previous and current step values are read straight from SMIPK and shown side by
            // side. Nothing in this method changes either of them.
            PreStepLbl.Text = "Pre : " + SMIPK.PreviousStepsMotorizeLED.ToString();
            CurStepLbl.Text = "Cur : " + SMIPK.StepsMotorizeLED.ToString();

            // The second category switch covers the die-level defects. For a category found in
            // both switches, the text and colour written last here are what the operator sees.
            if (SMIPK.CurrentDieResult != VisionCategory.INITIAL)
            {
                // Categories without a case, including the marking ones, fall to default and keep
                // the label from the first switch.
                switch (SMIPK.CurrentDieResult)
                {
                    case VisionCategory.EMPTY:
                        OffsetStatusLbl.Text = "Empty";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.Chocolate;  
                        break;
                    case VisionCategory.FAIL:
                        OffsetStatusLbl.Text = "Fail";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.Orange;  
                        break;
                    // DIE_SIZE, SUB_ROI, CONTAMINATION and CORNER_FAIL share Orange with FAIL, so
                    // for these the text alone names the cause. CHIP_IN and CORNER_CHIP share Red.
                    case VisionCategory.DIE_SIZE:
                        OffsetStatusLbl.Text = "Die Size";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.Orange;
                        break;
                    case VisionCategory.SUB_ROI:
                        OffsetStatusLbl.Text = "SubROI";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.Orange;
                        break;
                    case VisionCategory.CHIP_IN:
                        OffsetStatusLbl.Text = "Chip In";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.Red; 
                        break;
                    case VisionCategory.CORNER_CHIP:
                        OffsetStatusLbl.Text = "Corner Chip";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.Red;  
                        break;
                    // FOREIGN_MAT shares Yellow with ORIENTATION. Crack is the only category shown
                    // in Green and adhesive the only one shown in Pink.
                    case VisionCategory.FOREIGN_MAT:
                        OffsetStatusLbl.Text = "Foreign Mat.";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.Yellow;   
                        break;
                    case VisionCategory.CONTAMINATION:
                        OffsetStatusLbl.Text = "Contam";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.Orange; 
                        break;
                    case VisionCategory.CRACK:
                        OffsetStatusLbl.Text = "Crack";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.Green;   
                        break;
                    case VisionCategory.ADHESIVE:
                        OffsetStatusLbl.Text = "Adhesive";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.Pink; 
                        break;
                    case VisionCategory.PASS:
                        OffsetStatusLbl.Text = "Pass";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.LightGreen;
                        break;
                    // The status text for CORNER_FAIL is "Edge Fail", and ORIENTATION shows
                    // "Angle", so searching for the on-screen wording will not find these enum
                    // names.
                    case VisionCategory.CORNER_FAIL:
                        OffsetStatusLbl.Text = "Edge Fail";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.Orange; 
                        break;
                    case VisionCategory.ORIENTATION:
                        OffsetStatusLbl.Text = "Angle";
                        OffsetStatusLbl.BackColor = System.Drawing.Color.Yellow; 
                        break;
                    default:
                        break;
                }

                
                // Field highlighting runs only for this one customer code, and the comparison is
                // exact and case-sensitive. Other codes keep whatever styling the labels already
                // have.
                if (SMMain.CustomerCode == "LANLETOR")
                {
                    // Both fonts are built from labelScore's current font, so the size and family
                    // follow that label. Only the style differs: regular or underlined.
                    Font defFont = new Font(labelScore.Font, FontStyle.Regular);
                    // Both fonts are created on every call that reaches this branch, even when the
                    // switch below changes nothing. They must be built before the old pair is
                    // released further down, because at this point labelScore.Font may itself be
                    // one of those old fonts.
                    Font highlightFont = new Font(labelScore.Font, FontStyle.Underline);

                    // Label styling persists from die to die, so each case must set every label in
                    // the panel, not only the ones it highlights. Otherwise a highlight from the
                    // previous die would stay on screen. The base layout is alternating rows:
                    // white rows (score, height, chip depth, chip-in width, contamination, die
                    // back, inner chip length) and light-steel-blue rows (width, chip length,
                    // chip-in length, crack, inner chip depth). A highlighted field gets a yellow
                    // background, red text and an underline. When adding a label, add it to every
                    // case.
                    switch (SMIPK.CurrentDieResult)
                    {
                        // Nothing is highlighted for an empty pocket. All labels return to the
                        // base layout.
                        case VisionCategory.EMPTY:
                            // The chained assignment evaluates right to left and gives the one
                            // defFont object to all twenty labels, so the labels share a single
                            // instance. Because of that sharing, the disposal step after the
                            // switch only has to release one font per style.
                            labelScore.Font = OffsetScoreLbl.Font = lblWidth.Font = lblWidthResult.Font = lblHeight.Font = lblHeightResult.Font = labelChipDepth.Font = labelChipLength.Font = lblChipInWidth.Font = lblChipInLength.Font = lblContam.Font = lblContamResult.Font = lblCrack.Font = lblCrackResult.Font 
                                = lblDieBack.Font = lblDieBackResult.Font = lblInnerChipDepth.Font = lblInnerChipDepthResult.Font = lblInnerChipLength.Font = lblInnerChipLengthResult.Font = defFont;
                            // Twelve labels get the white rows here, and the next statement gives
                            // the other eight light steel blue. The four chip labels
                            // (labelChipDepth, labelChipLength, lblChipInWidth, lblChipInLength)
                            // have no Result partner in these lists, unlike the caption and result
                            // pairs.
                            labelScore.BackColor = OffsetScoreLbl.BackColor = lblHeight.BackColor = lblHeightResult.BackColor = labelChipDepth.BackColor = lblChipInWidth.BackColor = lblContam.BackColor = lblContamResult.BackColor
                                = lblDieBack.BackColor = lblDieBackResult.BackColor = lblInnerChipLength.BackColor = lblInnerChipLengthResult.BackColor = Color.White;
                            lblWidth.BackColor = lblWidthResult.BackColor = labelChipLength.BackColor = lblChipInLength.BackColor = lblCrack.BackColor = lblCrackResult.BackColor
                                = lblInnerChipDepth.BackColor = lblInnerChipDepthResult.BackColor = Color.LightSteelBlue;
                            // All twenty labels go back to black text, which undoes the red used
                            // for any highlight on the previous die.
                            labelScore.ForeColor = OffsetScoreLbl.ForeColor = lblWidth.ForeColor = lblWidthResult.ForeColor = lblHeight.ForeColor = lblHeightResult.ForeColor = labelChipDepth.ForeColor = labelChipLength.ForeColor
                                = lblChipInWidth.ForeColor = lblChipInLength.ForeColor = lblContam.ForeColor = lblContamResult.ForeColor = lblCrack.ForeColor = lblCrackResult.ForeColor
                                = lblDieBack.ForeColor = lblDieBackResult.ForeColor = lblInnerChipDepth.ForeColor = lblInnerChipDepthResult.ForeColor = lblInnerChipLength.ForeColor = lblInnerChipLengthResult.ForeColor = Color.Black;
                            break;

                        // A general fail highlights only the score pair. The rest go back to the
                        // base layout.
                        case VisionCategory.FAIL:
                            // The score highlight uses the same three changes as every other
                            // highlight here: Yellow background, Red text and the underlined font.
                            // The other eighteen labels are then reset property by property, and
                            // each list leaves out the score pair so the highlight is not
                            // overwritten.
                            labelScore.BackColor = OffsetScoreLbl.BackColor = Color.Yellow;
                            labelScore.ForeColor = OffsetScoreLbl.ForeColor = Color.Red;
                            labelScore.Font = highlightFont; OffsetScoreLbl.Font = highlightFont;
                            lblWidth.Font = lblWidthResult.Font = lblHeight.Font = lblHeightResult.Font = labelChipDepth.Font = labelChipLength.Font = lblChipInWidth.Font = lblChipInLength.Font = lblContam.Font = lblContamResult.Font = lblCrack.Font = lblCrackResult.Font 
                                = lblDieBack.Font = lblDieBackResult.Font = lblInnerChipDepth.Font = lblInnerChipDepthResult.Font = lblInnerChipLength.Font = lblInnerChipLengthResult.Font = defFont;
                            // The ten white and eight steel-blue labels set here, plus the two
                            // highlighted score labels, account for all twenty.
                            lblHeight.BackColor = lblHeightResult.BackColor = labelChipDepth.BackColor = lblChipInWidth.BackColor = lblContam.BackColor = lblContamResult.BackColor
                                = lblDieBack.BackColor = lblDieBackResult.BackColor = lblInnerChipLength.BackColor = lblInnerChipLengthResult.BackColor = Color.White;
                            lblWidth.BackColor = lblWidthResult.BackColor = labelChipLength.BackColor = lblChipInLength.BackColor = lblCrack.BackColor = lblCrackResult.BackColor
                                = lblInnerChipDepth.BackColor = lblInnerChipDepthResult.BackColor = Color.LightSteelBlue;
                            lblWidth.ForeColor = lblWidthResult.ForeColor = lblHeight.ForeColor = lblHeightResult.ForeColor = labelChipDepth.ForeColor = labelChipLength.ForeColor = lblChipInWidth.ForeColor = lblChipInLength.ForeColor
                                = lblContam.ForeColor = lblContamResult.ForeColor = lblCrack.ForeColor = lblCrackResult.ForeColor = lblDieBack.ForeColor = lblDieBackResult.ForeColor
                                = lblInnerChipDepth.ForeColor = lblInnerChipDepthResult.ForeColor = lblInnerChipLength.ForeColor = lblInnerChipLengthResult.ForeColor = Color.Black;
                            break;

                        // A die-size fail highlights width and height together, with both the
                        // caption and the result of each.
                        case VisionCategory.DIE_SIZE:
                            // Width is normally a steel-blue row and height a white one. The
                            // highlight replaces both with Yellow, and the base-colour lists that
                            // follow leave out all four of these labels so the Yellow stays.
                            lblWidth.BackColor = lblWidthResult.BackColor = lblHeight.BackColor = lblHeightResult.BackColor = Color.Yellow;
                            lblWidth.ForeColor = lblWidthResult.ForeColor = lblHeight.ForeColor = lblHeightResult.ForeColor = Color.Red;
                            lblWidth.Font = highlightFont;lblWidthResult.Font = highlightFont;lblHeight.Font = highlightFont;lblHeightResult.Font = highlightFont;
                            labelScore.Font = OffsetScoreLbl.Font = labelChipDepth.Font = labelChipLength.Font = lblChipInWidth.Font = lblChipInLength.Font = lblContam.Font = lblContamResult.Font = lblCrack.Font = lblCrackResult.Font 
                                = lblDieBack.Font = lblDieBackResult.Font = lblInnerChipDepth.Font = lblInnerChipDepthResult.Font = lblInnerChipLength.Font = lblInnerChipLengthResult.Font = defFont;
                            labelScore.BackColor = OffsetScoreLbl.BackColor =labelChipDepth.BackColor = lblChipInWidth.BackColor = lblContam.BackColor = lblContamResult.BackColor
                                = lblDieBack.BackColor = lblDieBackResult.BackColor = lblInnerChipLength.BackColor = lblInnerChipLengthResult.BackColor = Color.White;
                            labelChipLength.BackColor = lblChipInLength.BackColor = lblCrack.BackColor = lblCrackResult.BackColor = lblInnerChipDepth.BackColor = lblInnerChipDepthResult.BackColor = Color.LightSteelBlue;
                            labelScore.ForeColor = OffsetScoreLbl.ForeColor = labelChipDepth.ForeColor = labelChipLength.ForeColor
                                = lblChipInWidth.ForeColor = lblChipInLength.ForeColor = lblContam.ForeColor = lblContamResult.ForeColor = lblCrack.ForeColor = lblCrackResult.ForeColor
                                = lblDieBack.ForeColor = lblDieBackResult.ForeColor = lblInnerChipDepth.ForeColor = lblInnerChipDepthResult.ForeColor = lblInnerChipLength.ForeColor = lblInnerChipLengthResult.ForeColor = Color.Black;
                            break;

                        // SubROI has no field of its own to highlight, so the panel is reset to
                        // the base layout.
                        case VisionCategory.SUB_ROI:
                            // EMPTY, SUB_ROI, FOREIGN_MAT, PASS, CORNER_FAIL and ORIENTATION all
                            // end with the same base layout; only the order of the font,
                            // back-colour and fore-colour statements differs. A change to the base
                            // layout must be made in each of them and also in the non-highlighted
                            // lists of every other case.
                            labelScore.Font = OffsetScoreLbl.Font = lblWidth.Font = lblWidthResult.Font = lblHeight.Font = lblHeightResult.Font = labelChipDepth.Font = labelChipLength.Font = lblChipInWidth.Font = lblChipInLength.Font = lblContam.Font = lblContamResult.Font = lblCrack.Font = lblCrackResult.Font 
                                = lblDieBack.Font = lblDieBackResult.Font = lblInnerChipDepth.Font = lblInnerChipDepthResult.Font = lblInnerChipLength.Font = lblInnerChipLengthResult.Font = defFont;
                            labelScore.BackColor = OffsetScoreLbl.BackColor = lblHeight.BackColor = lblHeightResult.BackColor = labelChipDepth.BackColor = lblChipInWidth.BackColor
                                = lblContam.BackColor = lblContamResult.BackColor = lblDieBack.BackColor = lblDieBackResult.BackColor = lblInnerChipLength.BackColor = lblInnerChipLengthResult.BackColor = Color.White;
                            lblWidth.BackColor = lblWidthResult.BackColor = labelChipLength.BackColor = lblChipInLength.BackColor = lblCrack.BackColor = lblCrackResult.BackColor
                                = lblInnerChipDepth.BackColor = lblInnerChipDepthResult.BackColor = Color.LightSteelBlue;

                            labelScore.ForeColor = OffsetScoreLbl.ForeColor = lblWidth.ForeColor = lblWidthResult.ForeColor = lblHeight.ForeColor = lblHeightResult.ForeColor = labelChipDepth.ForeColor = labelChipLength.ForeColor
                                = lblChipInWidth.ForeColor = lblChipInLength.ForeColor = lblContam.ForeColor = lblContamResult.ForeColor = lblCrack.ForeColor = lblCrackResult.ForeColor
                                = lblDieBack.ForeColor = lblDieBackResult.ForeColor = lblInnerChipDepth.ForeColor = lblInnerChipDepthResult.ForeColor = lblInnerChipLength.ForeColor = lblInnerChipLengthResult.ForeColor = Color.Black;
                            break;


                        // For chip-in, the chip-in group and the inner-chip group are decided
                        // separately. The remaining labels are reset after the if/else below, so
                        // both branches end with every label set.
                        case VisionCategory.CHIP_IN:
                            {
                                // Any one of the three inner-length checks being enabled makes the
                                // two groups conditional on the die's own data.
                                if (SMIPK.IsCheckChipInnerLength ||
                                    SMIPK.IsCheckChipInnerLength_B ||
                                    SMIPK.IsCheckChipInnerLength_C)
                                {
                                    // The inner-chip group is highlighted only when this die
                                    // failed on inner length. Otherwise it goes back to its base
                                    // rows: depth light steel blue, length white.
                                    if (m_VPIPK.CurrentDieInfo.IsInnerLengthFail)
                                    {
                                        // The whole inner-chip group is highlighted, depth and
                                        // length with both caption and result, whichever of the
                                        // three inner-length checks is enabled.
                                        lblInnerChipDepth.BackColor = lblInnerChipDepthResult.BackColor = lblInnerChipLength.BackColor = lblInnerChipLengthResult.BackColor = Color.Yellow;
                                        lblInnerChipDepth.ForeColor = lblInnerChipDepthResult.ForeColor = lblInnerChipLength.ForeColor = lblInnerChipLengthResult.ForeColor = Color.Red;
                                        lblInnerChipDepth.Font = lblInnerChipDepthResult.Font = lblInnerChipLength.Font = lblInnerChipLengthResult.Font = highlightFont;
                                    }
                                    else
                                    {
                                        lblInnerChipDepth.BackColor = lblInnerChipDepthResult.BackColor = Color.LightSteelBlue;
                                        lblInnerChipLength.BackColor = lblInnerChipLengthResult.BackColor = Color.White;
                                        lblInnerChipDepth.ForeColor = lblInnerChipDepthResult.ForeColor = lblInnerChipLength.ForeColor = lblInnerChipLengthResult.ForeColor = Color.Black;
                                        lblInnerChipDepth.Font = lblInnerChipDepthResult.Font = lblInnerChipLength.Font = lblInnerChipLengthResult.Font = defFont;
                                    }

                                    // The outer chip group counts as the cause when a largest-chip
                                    // side name was reported or the chip-in area is non-zero. If
                                    // neither holds, only the inner-length failure is shown.
                                    if (m_VPIPK.LargestChipROISide != "" || m_VPIPK.CurrentDieInfo.ChipInArea != 0)
                                    {
                                        // Example: with an inner check enabled, IsInnerLengthFail
                                        // true, ChipInArea 0 and an empty side name, the inner
                                        // group turns yellow and this outer group takes the else
                                        // branch back to its base rows. With ChipInArea 5 instead,
                                        // both groups are highlighted. A null LargestChipROISide
                                        // also passes the test above, because null is not equal to
                                        // the empty string.
                                        labelChipDepth.BackColor = labelChipLength.BackColor = lblChipInWidth.BackColor = lblChipInLength.BackColor = Color.Yellow;
                                        labelChipDepth.ForeColor = labelChipLength.ForeColor = lblChipInWidth.ForeColor = lblChipInLength.ForeColor = Color.Red;
                                        labelChipDepth.Font = labelChipLength.Font = lblChipInWidth.Font = lblChipInLength.Font = highlightFont;
                                    }
                                    else
                                    {
                                        labelChipDepth.BackColor = lblChipInWidth.BackColor = Color.White;
                                        labelChipLength.BackColor = lblChipInLength.BackColor = Color.LightSteelBlue;
                                        labelChipDepth.ForeColor = labelChipLength.ForeColor = lblChipInWidth.ForeColor = lblChipInLength.ForeColor = Color.Black;
                                        labelChipDepth.Font = labelChipLength.Font = lblChipInWidth.Font = lblChipInLength.Font = defFont;
                                    }
                                }
                                else
                                {
                                    // When none of the inner-length checks is enabled,
                                    // IsInnerLengthFail and the chip area are not consulted. The
                                    // outer chip group is always highlighted here, and the inner
                                    // group always gets its base rows.
                                    labelChipDepth.BackColor = labelChipLength.BackColor = lblChipInWidth.BackColor = lblChipInLength.BackColor = Color.Yellow;
                                    labelChipDepth.ForeColor = labelChipLength.ForeColor = lblChipInWidth.ForeColor = lblChipInLength.ForeColor = Color.Red;
                                    labelChipDepth.Font = labelChipLength.Font = lblChipInWidth.Font = lblChipInLength.Font = highlightFont;
                                    lblInnerChipDepth.BackColor = lblInnerChipDepthResult.BackColor = Color.LightSteelBlue;
                                    lblInnerChipLength.BackColor = lblInnerChipLengthResult.BackColor = Color.White;
                                    lblInnerChipDepth.ForeColor = lblInnerChipDepthResult.ForeColor = lblInnerChipLength.ForeColor = lblInnerChipLengthResult.ForeColor = Color.Black;
                                    lblInnerChipDepth.Font = lblInnerChipDepthResult.Font = lblInnerChipLength.Font = lblInnerChipLengthResult.Font = defFont;
                                }
                                // These labels are not touched by either branch above, so they are
                                // reset here for every chip-in die.
                                labelScore.Font = OffsetScoreLbl.Font = lblWidth.Font = lblWidthResult.Font = lblHeight.Font = lblHeightResult.Font = lblContam.Font = lblContamResult.Font = lblCrack.Font = lblCrackResult.Font 
                                    = lblDieBack.Font = lblDieBackResult.Font = defFont;
                                // The eight white and four steel-blue labels set here, plus the
                                // eight set in whichever branches ran above, cover all twenty
                                // labels.
                                lblContam.BackColor = lblContamResult.BackColor = labelScore.BackColor = OffsetScoreLbl.BackColor = lblHeight.BackColor = lblHeightResult.BackColor = lblDieBack.BackColor = lblDieBackResult.BackColor = Color.White;
                                lblWidth.BackColor = lblWidthResult.BackColor = lblCrack.BackColor = lblCrackResult.BackColor = Color.LightSteelBlue;
                                labelScore.ForeColor = OffsetScoreLbl.ForeColor = lblWidth.ForeColor = lblWidthResult.ForeColor = lblHeight.ForeColor = lblHeightResult.ForeColor = lblContam.ForeColor = lblContamResult.ForeColor
                                    = lblCrack.ForeColor = lblCrackResult.ForeColor = lblDieBack.ForeColor = lblDieBackResult.ForeColor = Color.Black;
                            }
                            break;

                        // A corner chip uses the same four chip-in labels as a chip-in highlight.
                        // The inner-chip group is never highlighted for this category.
                        case VisionCategory.CORNER_CHIP:
                            // Unlike CHIP_IN, this case does not read the inner-length checks,
                            // IsInnerLengthFail or the chip area. The four chip labels are
                            // highlighted unconditionally.
                            labelChipDepth.BackColor = labelChipLength.BackColor = lblChipInWidth.BackColor = lblChipInLength.BackColor = Color.Yellow;
                            labelChipDepth.ForeColor = labelChipLength.ForeColor = lblChipInWidth.ForeColor = lblChipInLength.ForeColor = Color.Red;
                            labelChipDepth.Font = highlightFont;labelChipLength.Font = highlightFont;lblChipInWidth.Font = highlightFont;lblChipInLength.Font = highlightFont;
                            labelScore.Font = OffsetScoreLbl.Font = lblWidth.Font = lblWidthResult.Font = lblHeight.Font = lblHeightResult.Font = lblContam.Font = lblContamResult.Font = lblCrack.Font = lblCrackResult.Font 
                                = lblDieBack.Font = lblDieBackResult.Font = lblInnerChipDepth.Font = lblInnerChipDepthResult.Font = lblInnerChipLength.Font = lblInnerChipLengthResult.Font = defFont;
                            lblDieBack.BackColor = lblDieBackResult.BackColor = lblContam.BackColor = lblContamResult.BackColor = lblHeight.BackColor = lblHeightResult.BackColor = labelScore.BackColor = OffsetScoreLbl.BackColor 
                                = lblInnerChipLength.BackColor = lblInnerChipLengthResult.BackColor = Color.White;
                            lblWidth.BackColor = lblWidthResult.BackColor = lblCrack.BackColor = lblCrackResult.BackColor = lblInnerChipDepth.BackColor = lblInnerChipDepthResult.BackColor = Color.LightSteelBlue;
                            labelScore.ForeColor = OffsetScoreLbl.ForeColor = lblWidth.ForeColor = lblWidthResult.ForeColor = lblHeight.ForeColor = lblHeightResult.ForeColor
                                = lblContam.ForeColor = lblContamResult.ForeColor = lblCrack.ForeColor = lblCrackResult.ForeColor
                                = lblDieBack.ForeColor = lblDieBackResult.ForeColor = lblInnerChipDepth.ForeColor = lblInnerChipDepthResult.ForeColor = lblInnerChipLength.ForeColor = lblInnerChipLengthResult.ForeColor = Color.Black;
                            break;

                        // Foreign material has no dedicated field, so every label gets the base
                        // layout.
                        case VisionCategory.FOREIGN_MAT:
                            // The status label shows Foreign Mat. in Yellow, but nothing in this
                            // panel is highlighted for it.
                            labelScore.BackColor = OffsetScoreLbl.BackColor = lblHeight.BackColor = lblHeightResult.BackColor = labelChipDepth.BackColor = lblChipInWidth.BackColor = lblContam.BackColor = lblContamResult.BackColor
                                = lblDieBack.BackColor = lblDieBackResult.BackColor = lblInnerChipLength.BackColor = lblInnerChipLengthResult.BackColor = Color.White;
                            lblWidth.BackColor = lblWidthResult.BackColor = lblChipInLength.BackColor = labelChipLength.BackColor = lblCrack.BackColor = lblCrackResult.BackColor = lblInnerChipDepth.BackColor = lblInnerChipDepthResult.BackColor = Color.LightSteelBlue;
                            labelScore.ForeColor = OffsetScoreLbl.ForeColor = lblWidth.ForeColor = lblWidthResult.ForeColor = lblHeight.ForeColor = lblHeightResult.ForeColor = labelChipDepth.ForeColor = labelChipLength.ForeColor
                                = lblChipInWidth.ForeColor = lblChipInLength.ForeColor = lblContam.ForeColor = lblContamResult.ForeColor = lblCrack.ForeColor = lblCrackResult.ForeColor
                                = lblDieBack.ForeColor = lblDieBackResult.ForeColor = lblInnerChipDepth.ForeColor = lblInnerChipDepthResult.ForeColor = lblInnerChipLength.ForeColor = lblInnerChipLengthResult.ForeColor = Color.Black;
                            labelScore.Font = OffsetScoreLbl.Font = lblWidth.Font = lblWidthResult.Font = lblHeight.Font = lblHeightResult.Font = labelChipDepth.Font = labelChipLength.Font = lblChipInWidth.Font = lblChipInLength.Font = lblContam.Font = lblContamResult.Font = lblCrack.Font = lblCrackResult.Font 
                                = lblDieBack.Font = lblDieBackResult.Font = lblInnerChipDepth.Font = lblInnerChipDepthResult.Font = lblInnerChipLength.Font = lblInnerChipLengthResult.Font = defFont;
                            break;

                        // Contamination highlights only its caption and result. Everything else
                        // returns to the base layout.
                        case VisionCategory.CONTAMINATION:
                            // The remaining eighteen labels are reset from lists that leave out
                            // the contamination pair, so the highlight set here is not undone by
                            // the statements that follow.
                            lblContam.BackColor = lblContamResult.BackColor = Color.Yellow;
                            lblContam.ForeColor = lblContamResult.ForeColor = Color.Red;
                            lblContam.Font = highlightFont;lblContamResult.Font = highlightFont;

                            labelScore.Font = OffsetScoreLbl.Font = lblWidth.Font = lblWidthResult.Font = lblHeight.Font = lblHeightResult.Font = labelChipDepth.Font = labelChipLength.Font = lblChipInWidth.Font = lblChipInLength.Font = lblCrack.Font = lblCrackResult.Font 
                                = lblDieBack.Font = lblDieBackResult.Font = lblInnerChipDepth.Font = lblInnerChipDepthResult.Font = lblInnerChipLength.Font = lblInnerChipLengthResult.Font = defFont;
                            lblDieBack.BackColor = lblDieBackResult.BackColor = labelChipDepth.BackColor = lblChipInWidth.BackColor = labelScore.BackColor = OffsetScoreLbl.BackColor 
                                = lblHeight.BackColor = lblHeightResult.BackColor = lblInnerChipLength.BackColor = lblInnerChipLengthResult.BackColor = Color.White;
                            lblWidth.BackColor = lblWidthResult.BackColor = lblChipInLength.BackColor = labelChipLength.BackColor = lblCrack.BackColor = lblCrackResult.BackColor
                                = lblInnerChipDepth.BackColor = lblInnerChipDepthResult.BackColor = Color.LightSteelBlue;
                            labelScore.ForeColor = OffsetScoreLbl.ForeColor = lblWidth.ForeColor = lblWidthResult.ForeColor = lblHeight.ForeColor = lblHeightResult.ForeColor = labelChipDepth.ForeColor = labelChipLength.ForeColor
                                = lblChipInWidth.ForeColor = lblChipInLength.ForeColor = lblCrack.ForeColor = lblCrackResult.ForeColor
                                = lblDieBack.ForeColor = lblDieBackResult.ForeColor = lblInnerChipDepth.ForeColor = lblInnerChipDepthResult.ForeColor = lblInnerChipLength.ForeColor = lblInnerChipLengthResult.ForeColor = Color.Black;
                            break;

                        // Crack highlights only its caption and result pair.
                        case VisionCategory.CRACK:
                            // The crack pair's base row is steel blue. The steel-blue list in this
                            // case leaves the pair out, so the Yellow just set is not overwritten.
                            lblCrack.BackColor = lblCrackResult.BackColor = Color.Yellow;
                            lblCrack.ForeColor = lblCrackResult.ForeColor = Color.Red;
                            lblCrack.Font = highlightFont;lblCrackResult.Font = highlightFont;

                            labelScore.Font = OffsetScoreLbl.Font = lblWidth.Font = lblWidthResult.Font = lblHeight.Font = lblHeightResult.Font = labelChipDepth.Font = labelChipLength.Font = lblChipInWidth.Font = lblChipInLength.Font = lblContam.Font = lblContamResult.Font 
                                = lblDieBack.Font = lblDieBackResult.Font = lblInnerChipDepth.Font = lblInnerChipDepthResult.Font = lblInnerChipLength.Font = lblInnerChipLengthResult.Font = defFont;
                            lblDieBack.BackColor = lblDieBackResult.BackColor = lblContam.BackColor = lblContamResult.BackColor = labelScore.BackColor = OffsetScoreLbl.BackColor 
                                = lblHeight.BackColor = lblHeightResult.BackColor = labelChipDepth.BackColor = lblChipInWidth.BackColor = lblInnerChipLength.BackColor = lblInnerChipLengthResult.BackColor = Color.White;
                            lblChipInLength.BackColor = labelChipLength.BackColor = lblWidth.BackColor = lblWidthResult.BackColor = lblInnerChipDepth.BackColor = lblInnerChipDepthResult.BackColor = Color.LightSteelBlue;
                            labelScore.ForeColor = OffsetScoreLbl.ForeColor = lblWidth.ForeColor = lblWidthResult.ForeColor = lblHeight.ForeColor = lblHeightResult.ForeColor = labelChipDepth.ForeColor = labelChipLength.ForeColor
                                = lblChipInWidth.ForeColor = lblChipInLength.ForeColor = lblContam.ForeColor = lblContamResult.ForeColor = lblDieBack.ForeColor = lblDieBackResult.ForeColor
                                = lblInnerChipDepth.ForeColor = lblInnerChipDepthResult.ForeColor = lblInnerChipLength.ForeColor = lblInnerChipLengthResult.ForeColor = Color.Black;
                            break;

                        // Adhesive is shown on the die-back fields.
                        case VisionCategory.ADHESIVE:
                            // The die-back pair is a white row in the base layout and is left out
                            // of the white list below, so the Yellow set here is what stays on
                            // screen.
                            lblDieBack.BackColor = lblDieBackResult.BackColor= Color.Yellow;
                            lblDieBack.ForeColor = lblDieBackResult.ForeColor = Color.Red;
                            lblDieBack.Font = highlightFont;lblDieBackResult.Font = highlightFont;

                            labelScore.Font = OffsetScoreLbl.Font = lblWidth.Font = lblWidthResult.Font = lblHeight.Font = lblHeightResult.Font = labelChipDepth.Font = labelChipLength.Font = lblChipInWidth.Font = lblChipInLength.Font = lblContam.Font = lblContamResult.Font 
                                = lblCrack.Font = lblCrackResult.Font = lblInnerChipDepth.Font = lblInnerChipDepthResult.Font = lblInnerChipLength.Font = lblInnerChipLengthResult.Font = defFont;
                            lblContam.BackColor = lblContamResult.BackColor = lblHeight.BackColor = lblHeightResult.BackColor = labelChipDepth.BackColor = labelChipDepth.BackColor = lblChipInWidth.BackColor = lblChipInWidth.BackColor = labelScore.BackColor = OffsetScoreLbl.BackColor 
                                = lblInnerChipLength.BackColor = lblInnerChipLengthResult.BackColor = Color.White;
                            lblWidth.BackColor = lblWidthResult.BackColor = lblChipInLength.BackColor = labelChipLength.BackColor = lblCrack.BackColor = lblCrackResult.BackColor
                                = lblInnerChipDepth.BackColor = lblInnerChipDepthResult.BackColor = Color.LightSteelBlue;
                            labelScore.ForeColor = OffsetScoreLbl.ForeColor = lblWidth.ForeColor = lblWidthResult.ForeColor = lblHeight.ForeColor = lblHeightResult.ForeColor = labelChipDepth.ForeColor = labelChipLength.ForeColor
                                = lblChipInWidth.ForeColor = lblChipInLength.ForeColor = lblContam.ForeColor = lblContamResult.ForeColor = lblCrack.ForeColor = lblCrackResult.ForeColor
                                = lblInnerChipDepth.ForeColor = lblInnerChipDepthResult.ForeColor = lblInnerChipLength.ForeColor = lblInnerChipLengthResult.ForeColor = Color.Black;
                            break;

                        // A pass clears every highlight so no field from the previous die stays
                        // marked.
                        case VisionCategory.PASS:
                            // Example: a PASS die shown right after a crack gets its crack pair
                            // set back to steel blue with black, regular text, because every one
                            // of the twenty labels is written here.
                            lblContam.BackColor = lblContamResult.BackColor = labelScore.BackColor = OffsetScoreLbl.BackColor = lblHeight.BackColor = lblHeightResult.BackColor = labelChipDepth.BackColor = lblChipInWidth.BackColor = lblDieBack.BackColor = lblDieBackResult.BackColor
                                = lblInnerChipLength.BackColor = lblInnerChipLengthResult.BackColor = Color.White;
                            lblWidth.BackColor = lblWidthResult.BackColor = lblChipInLength.BackColor = labelChipLength.BackColor = lblCrack.BackColor = lblCrackResult.BackColor
                                = lblInnerChipDepth.BackColor = lblInnerChipDepthResult.BackColor = Color.LightSteelBlue;
                            labelScore.ForeColor = OffsetScoreLbl.ForeColor = lblWidth.ForeColor = lblWidthResult.ForeColor = lblHeight.ForeColor = lblHeightResult.ForeColor = labelChipDepth.ForeColor = labelChipLength.ForeColor
                                = lblChipInWidth.ForeColor = lblChipInLength.ForeColor = lblContam.ForeColor = lblContamResult.ForeColor = lblCrack.ForeColor = lblCrackResult.ForeColor
                                = lblDieBack.ForeColor = lblDieBackResult.ForeColor = lblInnerChipDepth.ForeColor = lblInnerChipDepthResult.ForeColor = lblInnerChipLength.ForeColor = lblInnerChipLengthResult.ForeColor = Color.Black;
                            labelScore.Font = OffsetScoreLbl.Font = lblWidth.Font = lblWidthResult.Font = lblHeight.Font = lblHeightResult.Font = labelChipDepth.Font = labelChipLength.Font = lblChipInWidth.Font = lblChipInLength.Font = lblContam.Font = lblContamResult.Font = lblCrack.Font = lblCrackResult.Font 
                                = lblDieBack.Font = lblDieBackResult.Font = lblInnerChipDepth.Font = lblInnerChipDepthResult.Font = lblInnerChipLength.Font = lblInnerChipLengthResult.Font = defFont;
                            break;

                        // Edge fail has no dedicated field and resets the panel to the base
                        // layout.
                        case VisionCategory.CORNER_FAIL:
                            labelScore.BackColor = OffsetScoreLbl.BackColor = lblHeight.BackColor = lblHeightResult.BackColor = labelChipDepth.BackColor = lblChipInWidth.BackColor = lblContam.BackColor = lblContamResult.BackColor
                                = lblDieBack.BackColor = lblDieBackResult.BackColor = lblInnerChipLength.BackColor = lblInnerChipLengthResult.BackColor = Color.White;
                            lblWidth.BackColor = lblWidthResult.BackColor = lblChipInLength.BackColor = labelChipLength.BackColor = lblCrack.BackColor = lblCrackResult.BackColor
                                = lblInnerChipDepth.BackColor = lblInnerChipDepthResult.BackColor = Color.LightSteelBlue;
                            labelScore.ForeColor = OffsetScoreLbl.ForeColor = lblWidth.ForeColor = lblWidthResult.ForeColor = lblHeight.ForeColor = lblHeightResult.ForeColor = labelChipDepth.ForeColor = labelChipLength.ForeColor
                                = lblChipInWidth.ForeColor = lblChipInLength.ForeColor = lblContam.ForeColor = lblContamResult.ForeColor = lblCrack.ForeColor = lblCrackResult.ForeColor
                                = lblDieBack.ForeColor = lblDieBackResult.ForeColor = lblInnerChipDepth.ForeColor = lblInnerChipDepthResult.ForeColor = lblInnerChipLength.ForeColor = lblInnerChipLengthResult.ForeColor = Color.Black;
                            labelScore.Font = OffsetScoreLbl.Font = lblWidth.Font = lblWidthResult.Font = lblHeight.Font = lblHeightResult.Font = labelChipDepth.Font = labelChipLength.Font = lblChipInWidth.Font = lblChipInLength.Font = lblContam.Font = lblContamResult.Font = lblCrack.Font = lblCrackResult.Font 
                                = lblDieBack.Font = lblDieBackResult.Font = lblInnerChipDepth.Font = lblInnerChipDepthResult.Font = lblInnerChipLength.Font = lblInnerChipLengthResult.Font = defFont;
                            break;

                        // An angle fail resets the panel, because no measurement field on it
                        // stands for the angle.
                        case VisionCategory.ORIENTATION:
                            labelScore.Font = OffsetScoreLbl.Font = lblWidth.Font = lblWidthResult.Font = lblHeight.Font = lblHeightResult.Font = labelChipDepth.Font = labelChipLength.Font = lblChipInWidth.Font = lblChipInLength.Font = lblContam.Font = lblContamResult.Font = lblCrack.Font = lblCrackResult.Font 
                                = lblDieBack.Font = lblDieBackResult.Font = lblInnerChipDepth.Font = lblInnerChipDepthResult.Font = lblInnerChipLength.Font = lblInnerChipLengthResult.Font = defFont;
                            labelChipDepth.BackColor = lblChipInWidth.BackColor = lblContam.BackColor = lblContamResult.BackColor = lblDieBack.BackColor = lblDieBackResult.BackColor = lblInnerChipLength.BackColor = lblInnerChipLengthResult.BackColor
                                = labelScore.BackColor = OffsetScoreLbl.BackColor = lblHeight.BackColor = lblHeightResult.BackColor = Color.White;
                            lblWidth.BackColor = lblWidthResult.BackColor = labelChipLength.BackColor = lblChipInLength.BackColor = lblCrack.BackColor = lblCrackResult.BackColor
                                = lblInnerChipDepth.BackColor = lblInnerChipDepthResult.BackColor = Color.LightSteelBlue;
                            labelScore.ForeColor = OffsetScoreLbl.ForeColor = lblWidth.ForeColor = lblWidthResult.ForeColor = lblHeight.ForeColor = lblHeightResult.ForeColor = labelChipDepth.ForeColor = labelChipLength.ForeColor
                                = lblChipInWidth.ForeColor = lblChipInLength.ForeColor = lblContam.ForeColor = lblContamResult.ForeColor = lblCrack.ForeColor = lblCrackResult.ForeColor
                                = lblDieBack.ForeColor = lblDieBackResult.ForeColor = lblInnerChipDepth.ForeColor = lblInnerChipDepthResult.ForeColor = lblInnerChipLength.ForeColor = lblInnerChipLengthResult.ForeColor = Color.Black;
                            break;
                            
                        // Categories not listed here, such as the marking ones, leave the previous
                        // die's highlighting in place.
                        default:
                            // Example: for MARK_NOT_FOUND no label is touched, so labelScore still
                            // holds the font from the last styled die. The check below then fails,
                            // and the two fonts created on this call are released unused.
                            break;
                    }

                    // When the labels took the new fonts, the fonts they held before are
                    // released instead; otherwise the unused new fonts are released.
                    if (labelScore.Font == defFont || labelScore.Font == highlightFont)
                    {
                        // The old pair is released only here, after every label has been moved to
                        // the new pair. Releasing it earlier would leave labels pointing at
                        // disposed fonts. The comparison above is by reference, and labelScore can
                        // stand in for all twenty labels because every case that sets any font
                        // sets all twenty. On the first such call both fields are null and nothing
                        // is released.
                        if (m_LabelHighlightFont != null) m_LabelHighlightFont.Dispose();
                        if (m_LabelDefFont != null) m_LabelDefFont.Dispose();
                        m_LabelHighlightFont = highlightFont;
                        m_LabelDefFont = defFont;
                    }
                    else
                    {
                        // This is reached for the categories the switch leaves alone. The labels
                        // keep the stored pair, so the fields stay as they are and only this
                        // call's unused fonts are released.
                        highlightFont.Dispose();
                        defFont.Dispose();
                    }
                }

                // The defect log is written only when the result is not INITIAL and SaveDefectLog
                // is on. This happens after the label and highlight updates, and it runs for every
                // category, PASS included.
                if (SMMain.SaveDefectLog)
                {
                    // Because this runs last, the ring-buffer rows and counters for this die have
                    // already been written when the log is saved.
                    SaveDefectLog();
                }

            }
        }
    }
}
