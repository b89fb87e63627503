/*
 * Each test drives a running form on the Ui thread: it clicks toolbar items and buttons, sets
 * controls, and raises protected events by reflection. It then checks both the static settings and
 * the XML written under the Default recipe folder. A dialog is handled by registering an action
 * with Ui.OnDialog before the click that opens it; that action runs once for that dialog type, and
 * the dialog is closed afterwards if still visible. Static settings a test changes are reset in
 * finally blocks, and two tests close and start the form again to show a value is read back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using VisionCommon;
using VisionCommon.Learn;
using Euresys.Open_eVision_1_2;
using Xunit;

namespace IPK.Tests
{
    // The setting jobs run from the start: the Setting page, the inspection setting, the template
    // dialog and the fail categories. Recipe files a test writes are removed again, so that the
    // modules that other tests start read the shipped recipe.
    [Collection("UI")]
    public class SettingTests
    {
        /// <summary>
        /// Builds the full path of a recipe file under Host.Root in the Default recipe folder;
        /// every file check and cleanup below goes through it.
        /// </summary>
        internal static string Recipe(string name)
        {
            return Path.Combine(Host.Root, "data", "Recipe", "Default", name);
        }

        static XElement Template(string file, int index)
        {
            // Reads the file from disk each time, so it shows what was saved, not what is in
            // memory; Single throws when no Template element, or more than one, has that Index.
            return XDocument.Load(Recipe(file)).Root.Elements("Template").Single(t => (int)t.Attribute("Index") == index);
        }

        internal static void Button(IPKForm form, string name)
        {
            // The click has to happen on the UI thread, because the form and its controls belong
            // to it.
            Ui.Run(() => Module.Control<Button>(form, name).PerformClick());
        }

        // A user's drag of the slider: the value, then the Scroll event
        internal static void Drag(TrackBar bar, int value)
        {
            Ui.Run(() =>
            {
                bar.Value = value;
                // Setting Value raises ValueChanged but not Scroll, and OnScroll is protected, so
                // reflection calls it to raise Scroll as a real drag would.
                typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bar, new object[] { EventArgs.Empty });
            });
        }

        [Fact]
        public void AThresholdSavedOnTheSettingPageComesBackAfterARestart()
        {
            IPKForm form = Module.Start();
            try
            {
                Module.Click(form, "SettingTSBtn");
                Button(form, "GoChipSettingBtn");
                Assert.Equal("um", Module.Control<Button>(form, "btnChipLengthUnit").Text);
                // Colour index 0 is chosen so the slider and the saved value below refer to the
                // same setting.
                Ui.Run(() => Module.Control<ComboBox>(form, "ChipColorComboBox").SelectedIndex = 0);
                Drag(Module.Control<TrackBar>(form, "ChipThresholdTB"), 77);
                // The text box shows 77 right after the drag, before any save.
                Assert.Equal("77", Module.Control<TextBox>(form, "ChipThresholdTxtBox").Text);
                // A value out of the slider's range, typed: the slider keeps its own
                Ui.Run(() => Module.Control<TextBox>(form, "ChipThresholdTxtBox").Text = "300");
                // The save runs after the typed 300, so the 77 read back shows the slider's value
                // is what gets stored.
                Button(form, "btnSaveSettings");
                Assert.Equal("77", Template("VisionParameterSetting.xml", 0).Element("ChipInThreshold").Value);

                Module.Close(form);
                // The new form has to read the threshold back from the recipe file, since the old
                // one is gone.
                form = Module.Start();
                Module.Click(form, "SettingTSBtn");
                Assert.Equal("77", Module.Control<TextBox>(form, "ChipThresholdTxtBox").Text);
            }
            finally
            {
                Module.Close(form);
                // File.Delete does not throw when the file is already absent.
                File.Delete(Recipe("VisionParameterSetting.xml"));
            }
        }

        [Fact]
        public void APreviewOfAFoundUnitThresholdsTheUnit()
        {
            IPKForm form = InspectionTests.StartAndLearn();
            try
            {
                Module.Click(form, "SettingTSBtn");
                Button(form, "GoChipSettingBtn");
                Ui.Run(() => Module.Control<ComboBox>(form, "ChipColorComboBox").SelectedIndex = 0);
                // The threshold is dragged rather than typed, so the preview is recomputed through
                // the Scroll path.
                Drag(Module.Control<TrackBar>(form, "ChipThresholdTB"), 100);
                // The unit's body dark, its mark bright
                EImageBW8 preview = Module.Get<VisionProcess>(form, "m_VPIPK").bwCalibration;
                // A binarized image holds only 0 and 255, so each point is either fully dark or
                // fully bright.
                Assert.Equal(0, preview.GetPixel(170, 290).Value);
                Assert.Equal(255, preview.GetPixel(205, 240).Value);
            }
            finally { Module.Close(form); }
        }

        [Fact]
        public void TheInspectionSettingButtonOpensTheFlagsAndSaveWritesThem()
        {
            IPKForm form = Module.Start();
            try
            {
                Assert.True(Module.Get<ToolStripItem>(form, "InspectionSettingTSBtn").Available);
                // Starting from true makes the later false prove that the dialog's save changed
                // the flag.
                SMIPK.FirstSnap_BlackCrack = true;
                // Registered before the click, because the click only returns once the modal
                // dialog has closed.
                Ui.OnDialog<ModeSelectionForm>(dialog =>
                {
                    Ui.Find<RadioButton>(dialog, "rdbBlackCrack2nd").Checked = true;
                    Ui.Find<Button>(dialog, "btnSave").PerformClick();
                });
                Module.Click(form, "InspectionSettingTSBtn");
                Assert.False(SMIPK.FirstSnap_BlackCrack);
                // Shows the flag was written to the recipe file, not only held in the static
                // setting.
                Assert.Equal("False", XDocument.Load(Recipe("VisionRecipe.xml")).Root.Element("SMIPK").Element("FirstSnap_BlackCrack").Value);
            }
            finally { Module.Close(form); }
        }

        [Fact]
        public void ClosingTheTemplateDialogAfterAChangeWritesTheTemplateRecipe()
        {
            IPKForm form = Module.Start();
            try
            {
                // Template 1 learned; the others and the empty pocket not
                for (int i = 0; i < 4; i++)
                {
                    // The directory is created first so that Delete and the later save do not fail
                    // on a missing folder.
                    Directory.CreateDirectory(Path.GetDirectoryName(SMPath.IPK.Marking.LearnBMP(i)));
                    File.Delete(SMPath.IPK.Marking.LearnBMP(i));
                    // All four templates start selected, so any one turned off afterwards was
                    // switched off by the dialog.
                    SMIPK.Template[i].IsTemplateSelect = true;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(SMPath.IPK.EmptyPocket.EmptyBMP()));
                File.Delete(SMPath.IPK.EmptyPocket.EmptyBMP());
                Host.SaveUnit(SMPath.IPK.Marking.LearnBMP(0), 100, 80, true);

                // The check runs on the UI thread inside the dialog action, where a failed Assert
                // would not fail the test, so its result is kept here and asserted afterwards.
                bool shown = false;
                Ui.OnDialog<IPKMarkForm>(dialog =>
                {
                    shown = Ui.Find<CheckBox>(dialog, "cbTemplate0").Checked && !Ui.Find<CheckBox>(dialog, "cbTemplate1").Checked;
                    Ui.Find<Button>(dialog, "btnClose").PerformClick();
                });
                // OnDoubleClick is protected; invoking it raises DoubleClick as a user's
                // double-click would.
                Ui.Run(() => typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Module.Control<PictureBox>(form, "TrainDieT1PicBox"), new object[] { EventArgs.Empty }));
                Assert.True(shown);
                // The templates without a picture are turned off, and the recipe says so
                Assert.Equal("True", Template("TemplateRecipe.xml", 0).Element("IsTemplateSelect").Value);
                // Template 1 had no picture, so closing the dialog stored it as not selected.
                Assert.Equal("False", Template("TemplateRecipe.xml", 1).Element("IsTemplateSelect").Value);
            }
            finally
            {
                Module.Close(form);
                File.Delete(Recipe("TemplateRecipe.xml"));
            }
        }

        [Fact]
        public void TheFailCategoryOrderSetInItsDialogIsTheOneTheVerdictFollows()
        {
            // A host with manual fail priority; the recipe has no order saved yet
            SMIPK.IsManualFailPrio = true;
            IPKForm form = Module.Start();
            try
            {
                // In the default order, before the dialog changes anything, AngleDegree comes
                // ahead of Crack.
                Assert.Contains(FailCategories.Crack, SMIPK.FCList);
                Assert.True(SMIPK.FCList.IndexOf(FailCategories.AngleDegree) < SMIPK.FCList.IndexOf(FailCategories.Crack));
                Ui.OnDialog<FailCategoryPriorities>(dialog =>
                {
                    var list = Ui.Find<ListBox>(dialog, "lbCategories");
                    list.SelectedItem = FailCategories.Crack;
                    // The loop ends only if each Up click moves the selected item, and its
                    // selection, one place higher.
                    while (list.SelectedIndex > 0)
                        Ui.Find<Button>(dialog, "btnUp").PerformClick();
                    Ui.Find<Button>(dialog, "btnOK").PerformClick();
                });
                Module.Click(form, "FailCategoriesTSBtn");
                Assert.Equal(FailCategories.Crack, SMIPK.FCList[0]);
                // The new order is also saved to its own recipe file, which the finally block
                // deletes.
                Assert.True(File.Exists(Recipe("FailCategories.xml")));

                // A unit that fails both the angle and the crack check is reported as a crack
                SMIPK.IsCheckAngle = SMIPK.IsCheckCrack = true;
                // An angle of 10 is above the pass angle of 1, and a crack of 1000 is above the
                // crack value of 1. Both checks fail, so only the category order decides which
                // failure is reported.
                SMIPK.m_fPassAngle = 1;
                SMIPK.Template[SMIPK.TemplateNo].CrackValue = 1;
                var info = Module.Get<VisionProcess>(form, "m_VPIPK").CurrentDieInfo;
                info.Score = 1;
                info.Angle = 10;
                info.Crack = 1000;
                string reply = (string)Module.Call(form, "ProcessResultFlexible");
                Assert.StartsWith("05K", reply);
            }
            finally
            {
                Module.Close(form);
                // The flags are static and shared by every test, so they are reset here, even when
                // the test fails.
                SMIPK.IsManualFailPrio = SMIPK.IsCheckAngle = SMIPK.IsCheckCrack = false;
                SMIPK.m_fPassAngle = 0;
                File.Delete(Recipe("FailCategories.xml"));
            }
        }

        // The other dialogs a host enables: the motorised light's manual step and pin orientation
        [Fact]
        public void TheManualLedStepSetInItsDialogIsStoredAndComesBackAfterARestart()
        {
            SMIPK.IsMotorizeLED = true;
            // Both values are set before Start, so the form enables the step item when it starts.
            SMIPK.StepCount = 200;
            IPKForm form = Module.Start();
            try
            {
                Assert.True(Module.Get<ToolStripItem>(form, "StepManualTSBtn").Available);
                Ui.OnDialog<ManualModeSelectionForm>(dialog =>
                {
                    Ui.Find<NumericUpDown>(dialog, "nudStep").Value = 100;
                    Ui.Find<Button>(dialog, "btnOK").PerformClick();
                });
                Module.Click(form, "StepManualTSBtn");
                Assert.Equal(100, SMIPK.StepsMotorizeLED);

                Module.Close(form);
                // Clearing the static before the restart proves the 100 seen afterwards was loaded
                // at start, not left over in memory.
                SMIPK.StepsMotorizeLED = 0;
                form = Module.Start();
                Assert.Equal(100, SMIPK.StepsMotorizeLED);
            }
            finally
            {
                Module.Close(form);
                SMIPK.IsMotorizeLED = false;
                SMIPK.StepCount = SMIPK.StepsMotorizeLED = SMIPK.PreviousStepsMotorizeLED = 0;
                // The step is kept in the current user's registry. DeleteValue with false does not
                // throw when the value is already absent.
                using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\IPK\IPK", true))
                    key.DeleteValue("StepsMotorizeLED", false);
            }
        }

        [Fact]
        public void PinOrientationIsLearnedFromItsButtonAndItsCheckIsSaved()
        {
            SMMain.IsVerifyPinOrientationDuringLearning = true;
            IPKForm form = Module.Start();
            string matcher = SMPath.IPK.Marking.OrientationMCH(SMIPK.TemplateNo);
            // Records whether the matcher file already existed, so cleanup removes it only if this
            // test created it.
            bool had = File.Exists(matcher);
            try
            {
                Assert.True(Module.Get<ToolStripItem>(form, "PinOrientationTSB").Available);
                Ui.OnDialog<LearnOrientationForm>(dialog => Ui.Find<Button>(dialog, "btnLearn").PerformClick());
                Module.Click(form, "PinOrientationTSB");
                Assert.True(File.Exists(matcher));
                Assert.True(SMIPK.Template[SMIPK.TemplateNo].OrientationMatcher.PatternLearnt);

                Module.Click(form, "SettingTSBtn");
                Button(form, "OrientationSettingBtn");
                // The generic Run returns the value read on the UI thread.
                Assert.True(Ui.Run(() => Module.Control<Panel>(form, "panel2").Visible));
                Ui.Run(() => Module.Control<CheckBox>(form, "PinOrientationChkBox").Checked = true);
                Button(form, "btnSaveSettings");
                Assert.True(SMIPK.IsCheckPinOrientation);
                Assert.Equal("True", XDocument.Load(Recipe("VisionParameterSetting.xml")).Descendants("IsCheckPinOrientation").Single().Value);
            }
            finally
            {
                Module.Close(form);
                SMMain.IsVerifyPinOrientationDuringLearning = SMIPK.IsCheckPinOrientation = false;
                File.Delete(Recipe("VisionParameterSetting.xml"));
                if (!had)
                {
                    File.Delete(matcher);
                    // A fresh matcher replaces the learned one, so later tests do not see
                    // PatternLearnt set.
                    SMIPK.Template[SMIPK.TemplateNo].OrientationMatcher = new EMatcher();
                }
            }
        }
    }
}
