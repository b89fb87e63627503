/*
 * Exercises two dialogs on the UI thread through Ui.Run, using the static SMIPK fields as the
 * state that the forms and the test share. The mode selection test sets memory to the opposite of
 * the user's choice before each form opens, so whatever the next form shows must come from what
 * Save wrote. The template tests build four selectable templates with OpenMarkForm and then check
 * how unchecking moves SMIPK.TemplateNo and when closing raises SMIPK.IsUpdateTemplate. Tests in
 * the "UI" collection are not run in parallel with each other by xUnit.
 */
using System.IO;
using System.Windows.Forms;
using VisionCommon;
using Xunit;

namespace IPK.Tests
{
    [Collection("UI")]
    public class DialogTests
    {
        /// <summary>
        /// Init is empty, but calling it makes Host's static constructor run first, so the scratch
        /// data folder and environment variables exist before any form reads them.
        /// </summary>
        public DialogTests() { Host.Init(); }

        [Fact]
        public void ModeSelectionSaveWritesTheFlagsThatANewFormShows()
        {
            Ui.Run(() =>
            {
                // These values are the opposite of what the clicks below choose, so a later match
                // can only come from the saved file.
                SMIPK.FirstSnap_BlackCrack = true;
                SMIPK.DontCare_WhiteContam = false;
                var form = new ModeSelectionForm();
                form.Show();
                Ui.Find<RadioButton>(form, "rdbBlackCrack2nd").Checked = true;
                Ui.Find<CheckBox>(form, "chbWhiteContamDontCare").Checked = true;
                Ui.Find<Button>(form, "btnSave").PerformClick();
                // Save is expected to hide the form as well as write the flags.
                Assert.False(form.Visible);

                // What is in memory goes; the next form shows what the file holds
                SMIPK.FirstSnap_BlackCrack = true;
                SMIPK.DontCare_WhiteContam = false;
                form = new ModeSelectionForm();
                form.Show();
                // FirstSnap_BlackCrack was set true just before, so a checked 2nd-snap button
                // shows that the form took the saved choice rather than memory.
                Assert.True(Ui.Find<RadioButton>(form, "rdbBlackCrack2nd").Checked);
                Assert.True(Ui.Find<CheckBox>(form, "chbWhiteContamDontCare").Checked);

                // Close discards
                Ui.Find<RadioButton>(form, "rdbBlackCrack1st").Checked = true;
                Ui.Find<Button>(form, "btnClose").PerformClick();
                // The flag was true before this form opened and the 1st-snap pick was never saved,
                // so false here means the form's loaded value stayed in place after Close.
                Assert.False(SMIPK.FirstSnap_BlackCrack);
            });
        }

        /// <summary>
        /// Gives each of the four slots a learned image with a mark and an enabled template, and
        /// gives the empty pocket an image without a mark. Template 0 is made current and the
        /// update flag is cleared, so every test starts from the same state.
        /// </summary>
        static IPKMarkForm OpenMarkForm()
        {
            Program.SetHostValues();
            for (int i = 0; i < 4; i++)
            {
                SMIPK.Template[i] = new TemplateInfo();
                // Bitmap.Save inside SaveUnit needs the folder to exist already.
                Directory.CreateDirectory(Path.GetDirectoryName(SMPath.IPK.Marking.LearnBMP(i)));
                Host.SaveUnit(SMPath.IPK.Marking.LearnBMP(i), 100, 80, true);
                SMIPK.Template[i].IsTemplateSelect = true;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(SMPath.IPK.EmptyPocket.EmptyBMP()));
            Host.SaveUnit(SMPath.IPK.EmptyPocket.EmptyBMP(), 100, 80, false);
            SMIPK.TemplateNo = 0;
            SMIPK.IsUpdateTemplate = false;
            var form = new IPKMarkForm();
            form.Show();
            return form;
        }

        [Fact]
        public void TemplateDialogKeepsOneTemplateAndMovesTheCurrentOffADisabledOne()
        {
            Ui.Run(() =>
            {
                var form = OpenMarkForm();
                // Unchecking the current template moves the current one to the next enabled one,
                // here from 0 to 1.
                Ui.Find<CheckBox>(form, "cbTemplate0").Checked = false;
                Assert.Equal(1, SMIPK.TemplateNo);
                Ui.Find<CheckBox>(form, "cbTemplate1").Checked = false;
                Ui.Find<CheckBox>(form, "cbTemplate2").Checked = false;
                // With 0, 1 and 2 off, the only enabled one, 3, becomes current.
                Assert.Equal(3, SMIPK.TemplateNo);
                // The last enabled one stays
                Ui.Find<CheckBox>(form, "cbTemplate3").Checked = false;
                // Unchecking the last enabled template is undone, so at least one template always
                // stays selected.
                Assert.True(Ui.Find<CheckBox>(form, "cbTemplate3").Checked);
                Assert.True(SMIPK.Template[3].IsTemplateSelect);
                Ui.Find<Button>(form, "btnClose").PerformClick();
                Assert.True(SMIPK.IsUpdateTemplate);
            });
        }

        [Fact]
        public void TemplateDialogClosedWithoutAChangeRaisesNoUpdate()
        {
            Ui.Run(() =>
            {
                var form = OpenMarkForm();
                // Off and then on again ends with the same selection it started from, so Close is
                // expected to see no change.
                Ui.Find<CheckBox>(form, "cbTemplate2").Checked = false;
                Ui.Find<CheckBox>(form, "cbTemplate2").Checked = true;
                Ui.Find<Button>(form, "btnClose").PerformClick();
                Assert.False(SMIPK.IsUpdateTemplate);
            });
        }
    }
}
