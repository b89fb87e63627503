/*
 * Lets the operator choose, for nine defect types, which snap inspects each one and whether it is
 * ignored, using the static SMIPK flags as the only state shared with the rest of the program. The
 * constructor reads the recipe first and then copies each FirstSnap_ flag into a pair of radio
 * buttons and each DontCare_ flag into a checkbox. Save copies the controls back into the same
 * flags, writes the recipe, asks for a relearn and closes. Close discards whatever was changed in
 * the controls.
 */
using System;
using System.Windows.Forms;
using VisionCommon;

namespace IPK
{
    public partial class ModeSelectionForm : Form
    {
        public ModeSelectionForm()
        {
            InitializeComponent();

            // The recipe must be read before the flags below are copied into the controls, so that
            // the form shows what the file holds rather than whatever the flags held before.
            RecipeFile.ReadVisionRecipeXML();

            // Each of the nine pairs follows the same pattern. A true flag selects the 1st button
            // and a false flag selects the 2nd. Each pair sits in its own panel, so the two
            // buttons form one group and only one of them can end up checked.
            if (SMIPK.FirstSnap_BlackChip)
            {
                rdbBlackChip1st.Checked = true;
                rdbBlackChip2nd.Checked = false;
            }
            else
            {
                rdbBlackChip1st.Checked = false;
                rdbBlackChip2nd.Checked = true;
            }

            if (SMIPK.FirstSnap_WhiteChip)
            {
                rdbWhiteChip1st.Checked = true;
                rdbWhiteChip2nd.Checked = false;
            }
            else
            {
                rdbWhiteChip1st.Checked = false;
                rdbWhiteChip2nd.Checked = true;
            }

            if (SMIPK.FirstSnap_BlackChipOut)
            {
                rdbBlackChipOut1st.Checked = true;
                rdbBlackChipOut2nd.Checked = false;
            }
            else
            {
                rdbBlackChipOut1st.Checked = false;
                rdbBlackChipOut2nd.Checked = true;
            }

            if (SMIPK.FirstSnap_WhiteChipOut)
            {
                rdbWhiteChipOut1st.Checked = true;
                rdbWhiteChipOut2nd.Checked = false;
            }
            else
            {
                rdbWhiteChipOut1st.Checked = false;
                rdbWhiteChipOut2nd.Checked = true;
            }

            if (SMIPK.FirstSnap_BlackCrack)
            {
                rdbBlackCrack1st.Checked = true;
                rdbBlackCrack2nd.Checked = false;
            }
            else
            {
                rdbBlackCrack1st.Checked = false;
                rdbBlackCrack2nd.Checked = true;
            }

            if (SMIPK.FirstSnap_WhiteCrack)
            {
                rdbWhiteCrack1st.Checked = true;
                rdbWhiteCrack2nd.Checked = false;
            }
            else
            {
                rdbWhiteCrack1st.Checked = false;
                rdbWhiteCrack2nd.Checked = true;
            }

            if (SMIPK.FirstSnap_BlackContam)
            {
                rdbBlackContam1st.Checked = true;
                rdbBlackContam2nd.Checked = false;
            }
            else
            {
                rdbBlackContam1st.Checked = false;
                rdbBlackContam2nd.Checked = true;
            }

            if (SMIPK.FirstSnap_WhiteContam)
            {
                rdbWhiteContam1st.Checked = true;
                rdbWhiteContam2nd.Checked = false;
            }
            else
            {
                rdbWhiteContam1st.Checked = false;
                rdbWhiteContam2nd.Checked = true;
            }

            if (SMIPK.FirstSnap_Marking)
            {
                rdbMarking1st.Checked = true;
                rdbMarking2nd.Checked = false;
            }
            else
            {
                rdbMarking1st.Checked = false;
                rdbMarking2nd.Checked = true;
            }

            // Some of these checkboxes are disabled in the designer, and the marking one is also
            // hidden. For those rows the recipe value is only shown here and is written back
            // unchanged on Save.
            chbBlackChipDontCare.Checked = SMIPK.DontCare_BlackChip;
            chbWhiteChipDontCare.Checked = SMIPK.DontCare_WhiteChip;
            chbBlackChipOutDontCare.Checked = SMIPK.DontCare_BlackChipOut;
            chbWhiteChipOutDontCare.Checked = SMIPK.DontCare_WhiteChipOut;
            chbBlackCrackDontCare.Checked = SMIPK.DontCare_BlackCrack;
            chbWhiteCrackDontCare.Checked = SMIPK.DontCare_WhiteCrack;
            chbBlackContamDontCare.Checked = SMIPK.DontCare_BlackContam;
            chbWhiteContamDontCare.Checked = SMIPK.DontCare_WhiteContam;
            chbMarkingDontCare.Checked = SMIPK.DontCare_Marking;
        }

        /// <summary>
        /// Every flag is overwritten from the controls before anything is written, so the recipe
        /// always receives a complete set of values that matches the form.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the 1st button is read. Because a pair is exclusive, an unchecked 1st means
                // the 2nd was chosen, so Crack (Black) set to Second Snap saves
                // FirstSnap_BlackCrack as false.
                if (rdbBlackChip1st.Checked)
                    SMIPK.FirstSnap_BlackChip = true;
                else
                    SMIPK.FirstSnap_BlackChip = false;
                
                if (rdbWhiteChip1st.Checked)
                    SMIPK.FirstSnap_WhiteChip = true;
                else
                    SMIPK.FirstSnap_WhiteChip = false;

                if (rdbBlackChipOut1st.Checked)
                    SMIPK.FirstSnap_BlackChipOut = true;
                else
                    SMIPK.FirstSnap_BlackChipOut = false;

                if (rdbWhiteChipOut1st.Checked)
                    SMIPK.FirstSnap_WhiteChipOut = true;
                else
                    SMIPK.FirstSnap_WhiteChipOut = false;

                if (rdbBlackCrack1st.Checked)
                    SMIPK.FirstSnap_BlackCrack = true;
                else
                    SMIPK.FirstSnap_BlackCrack = false;

                if (rdbWhiteCrack1st.Checked)
                    SMIPK.FirstSnap_WhiteCrack = true;
                else
                    SMIPK.FirstSnap_WhiteCrack = false;

                if (rdbBlackContam1st.Checked)
                    SMIPK.FirstSnap_BlackContam = true;
                else
                    SMIPK.FirstSnap_BlackContam = false;

                if (rdbWhiteContam1st.Checked)
                    SMIPK.FirstSnap_WhiteContam = true;
                else
                    SMIPK.FirstSnap_WhiteContam = false;

                if (rdbMarking1st.Checked)
                    SMIPK.FirstSnap_Marking = true;
                else
                    SMIPK.FirstSnap_Marking = false;

                SMIPK.DontCare_BlackChip = chbBlackChipDontCare.Checked;
                SMIPK.DontCare_WhiteChip = chbWhiteChipDontCare.Checked;
                SMIPK.DontCare_BlackChipOut = chbBlackChipOutDontCare.Checked;
                SMIPK.DontCare_WhiteChipOut = chbWhiteChipOutDontCare.Checked;
                SMIPK.DontCare_BlackCrack = chbBlackCrackDontCare.Checked;
                SMIPK.DontCare_WhiteCrack = chbWhiteCrackDontCare.Checked;
                SMIPK.DontCare_BlackContam = chbBlackContamDontCare.Checked;
                SMIPK.DontCare_WhiteContam = chbWhiteContamDontCare.Checked;
                SMIPK.DontCare_Marking = chbMarkingDontCare.Checked;

                // This must run after all eighteen flags are assigned, otherwise the file would
                // store a mix of old and new choices.
                RecipeFile.WriteVisionRecipeXML();
                MessageBox.Show("Please relearn In-Pocket2 vision after change inspection snap mode selection.");
            }

            catch (Exception Err)
            {
                // An exception from any assignment or from the write is sent to the debug log and
                // shown to the operator. The form stays open so that saving can be tried again.
                SMMain.SendDebugMsg(Err.ToString());
                MessageBox.Show("Saving the inspection snap mode selection failed: " + Err.Message);
                return;
            }
            
            // The form closes once saving succeeded.
            this.Close();
        }


        /// <summary>
        /// Closes the form without touching SMIPK or the recipe, so selections that were not saved
        /// are lost.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
