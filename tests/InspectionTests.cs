using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Euresys.Open_eVision_1_2;
using VisionCommon;
using VisionCommon.Learn;
using Xunit;

namespace IPK.Tests
{
    // Learn, inspect, Manual/Autorun and IO production on images of a unit with a mark (learned),
    // the same unit without the mark, all 480 x 480 (the camera's square field of view).
    [Collection("UI")]
    public class InspectionTests
    {
        static readonly string Unit = Path.Combine(Host.Root, "unit.bmp");
        static readonly string NoMark = Path.Combine(Host.Root, "nomark.bmp");

        static InspectionTests()
        {
            Host.SaveUnit(Unit, 480, 480, true);
            Host.SaveUnit(NoMark, 480, 480, false);
        }

        // Starts the module with the recipe's inspection values: score checked at 90 % in a search ROI
        // around the unit, and learns template 1 from the unit image through Learn Unit.
        internal static IPKForm StartAndLearn()
        {
            IPKForm form = Module.Start();
            SMIPK.SearchROIOriX = SMIPK.SearchROIOriY = 40;
            SMIPK.SearchROIWidth = SMIPK.SearchROIHeight = 400;
            SMIPK.IsCheckScore = true;
            SMIPK.m_fPassScore = 0.9f;
            SMIPK.IsManualFailPrio = false;
            SMIPK.TemplateNo = 0;
            Module.Call(form, "LoadImage", Unit);
            Ui.OnDialog<LearnPackageForm>(f => f.Learn());
            Module.Click(form, "LearnTSBtn");
            return form;
        }

        // Inspection menu on the image given (or the current one); the verdict once the result panel shows it
        static string Inspect(IPKForm form, string image)
        {
            if (image != null) Module.Call(form, "LoadImage", image);
            Ui.Run(() => Module.Get<ToolStripSplitButton>(form, "FunctionTSDDB").PerformButtonClick());
            return Shown(form);
        }

        static string Shown(IPKForm form)
        {
            Assert.True(Ui.WaitFor(() => !Module.Get<bool>(form, "m_IsUpdateProcess")));
            return Ui.Run(() => Module.Control<Label>(form, "OffsetStatusLbl").Text);
        }

        [Fact]
        public void LearningWritesTheTemplateAndLoadTemplateFindsIt()
        {
            IPKForm form = StartAndLearn();
            try
            {
                // Learning reloads the template; the picture that its box shows till the next tick stays whole
                Ui.OnDialog<LearnMarkingForm>(f => f.Learn());
                Image shown = Ui.Run(() =>
                {
                    Module.Get<ToolStripItem>(form, "LearnMarkingTSBtn").PerformClick();
                    PictureBox box = Module.Control<PictureBox>(form, "TrainDieT1PicBox");
                    Image image = box.Image;
                    box.Image = null;
                    return image;
                });
                Assert.Equal(240, shown.Width);
                Assert.True(File.Exists(SMPath.IPK.Test.LearnMCH(0)));
                Assert.True(File.Exists(SMPath.IPK.Marking.ModelOCV(0)));
                Assert.Equal(new[] { 0 }, SMIPK.InspectionTemplate.ToArray());
                Bitmap indicator = (Bitmap)Module.Control<PictureBox>(form, "pbTemplate1Indicator").Image;
                Color c = indicator.GetPixel(indicator.Width / 2, indicator.Height / 2);
                Assert.True(c.G > 150 && c.R < 100, "indicator " + c);

                // What LoadTemplate reads back is the learned pattern
                SMIPK.Template[0].PatternMatcher = new EMatcher();
                Module.Call(form, "LoadTemplate");
                Assert.Equal(240, SMIPK.Template[0].PatternMatcher.PatternWidth);
            }
            finally { Module.Close(form); }
        }

        [Fact]
        public void TheLearnedUnitPassesAndOneWithoutTheMarkFails()
        {
            IPKForm form = StartAndLearn();
            try
            {
                SMMain.SaveDefectLog = true;
                Assert.Equal("Pass", Inspect(form, null));
                Assert.Equal("05PY", Module.Get<string>(form, "m_strProductionMessage"));

                Assert.Equal("Fail", Inspect(form, NoMark));
                Assert.Equal("05FY", Module.Get<string>(form, "m_strProductionMessage"));
                string score = Ui.Run(() => Module.Control<Label>(form, "OffsetScoreLbl").Text);
                Assert.StartsWith("8", score);
                Assert.StartsWith(score + ",", SMIPK.DefectSummaryLog[SMIPK.DefectCounter - 1]);
            }
            finally { SMMain.SaveDefectLog = false; Module.Close(form); }
        }

        // The die size check against a nominal of the learned unit's size: a unit 20 px wider fails it
        [Fact]
        public void AUnitWiderThanTheNominalFailsTheDieSizeCheck()
        {
            string wide = Path.Combine(Host.Root, "wide.bmp");
            Host.SaveUnit(wide, 480, 480, true, null, 180);
            IPKForm form = StartAndLearn();
            try
            {
                CalibrationInfo calibration = Module.Get<VisionProcess>(form, "m_VPIPK").Calibration;
                SMMain.fDieWidth = 160 * calibration.PixelWidth_um;
                SMMain.fDieHeight = 120 * calibration.PixelHeight_um;
                SMIPK.IsCheckDieSize = true;
                SMIPK.m_fMinDieSizeTolerance = SMIPK.m_fMaxDieSizeTolerance = 100;
                Assert.Equal("Pass", Inspect(form, Unit));
                Assert.Equal("Die Size", Inspect(form, wide));
            }
            finally { SMIPK.IsCheckDieSize = false; Module.Close(form); }
        }

        // Units with a defect drawn on the die (x 160..319, y 180..299 of the image): a notch at the
        // top left corner, a 71-pixel line, a white blob; and one without the mark; then a unit that fills
        // the train ROI (x, y 120..359) with the white blob on it
        [Fact]
        public void TheDieChecksFindAChipACrackAContaminationAndAMissingMark()
        {
            string notch = Path.Combine(Host.Root, "notch.bmp"), alone = Path.Combine(Host.Root, "alone.bmp"), line = Path.Combine(Host.Root, "line.bmp"), blob = Path.Combine(Host.Root, "blob.bmp");
            Host.SaveUnit(notch, 480, 480, true, g => g.FillRectangle(new SolidBrush(Color.FromArgb(200, 200, 200)), 160, 180, 20, 20));
            Host.SaveUnit(line, 480, 480, true, g => g.FillRectangle(new SolidBrush(Color.FromArgb(150, 150, 150)), 170, 288, 71, 2));
            Host.SaveUnit(blob, 480, 480, true, g => g.FillRectangle(Brushes.White, 290, 190, 12, 12));
            SMIPK.IsMarkInspection = true;
            IPKForm form = StartAndLearn();
            TemplateInfo template = SMIPK.Template[0];
            try
            {
                Ui.OnDialog<LearnMarkingForm>(f => f.Learn());
                Module.Click(form, "LearnMarkingTSBtn");
                template.IsBlackChip = SMIPK.IsWhiteFont = true;
                template.ChipInThreshold = template.CrackThreshold = template.ContamThreshold = 120;
                template.MarkingThreshold = 230;
                SMIPK.IsCheckRedZoneChip = SMIPK.IsCheckChipWidth = SMIPK.IsCheckCrack = SMIPK.IsCheckContam = SMIPK.IsCheckContamArea = SMIPK.IsCheckNoMark = true;
                // A unit without its mark still matches the learned one at half the score
                SMIPK.m_fPassScore = 0.5f;
                Module.Call(form, "LoadEnvironment");
                CalibrationInfo calibration = Module.Get<VisionProcess>(form, "m_VPIPK").Calibration;
                float pw = calibration.PixelWidth_um, ph = calibration.PixelHeight_um;
                Func<string, string> label = name => Ui.Run(() => Module.Control<Label>(form, name).Text);

                Assert.Equal("Pass", Inspect(form, Unit));
                Assert.Equal("Chip In", Inspect(form, notch));
                Assert.Equal((20 * pw).ToString("0.00 um"), label("lblChipInWidth"));
                // With the TNR bypass on, the chip does not fail the unit
                SMIPK.IsByPassTNR = true;
                Assert.Equal("Pass", Inspect(form, notch));
                SMIPK.IsByPassTNR = false;
                Assert.Equal("Crack", Inspect(form, line));
                Assert.Equal(((float)Math.Sqrt(71 * 71 + 2 * 2) * pw).ToString("0.00 um"), label("lblCrackResult"));
                // The crack view draws the line's box over the image
                Ui.Run(() => Module.Control<RadioButton>(form, "DisplayCrackRdButton").Checked = true);
                Bitmap drawn = Module.Drawn(form);
                int x = (int)(170 * SMIPK.DisplayZoomScaleX), y = (int)(288 * SMIPK.DisplayZoomScaleY);
                Assert.Contains(Color.Red.ToArgb(), from dx in new[] { -1, 0, 1 } from dy in new[] { -1, 0, 1 } select drawn.GetPixel(x + dx, y + dy).ToArgb());
                Assert.Equal("Contam", Inspect(form, blob));
                Assert.Equal((144 * pw * ph).ToString("0.00 um²"), label("lblContamResult"));
                Assert.Equal("No Mark", Inspect(form, NoMark));

                // Learned from a unit that fills the train ROI, the pattern is the die alone with its mark: the blob away from the mark is still measured
                Host.SaveUnit(alone, 480, 480, true, null, 240, 240);
                Host.SaveUnit(blob, 480, 480, true, g => g.FillRectangle(Brushes.White, 290, 190, 12, 12), 240, 240);
                Module.Call(form, "LoadImage", alone);
                Ui.OnDialog<LearnPackageForm>(f => f.Learn());
                Module.Click(form, "LearnTSBtn");
                Assert.Equal("Contam", Inspect(form, blob));
                Assert.Equal((144 * pw * ph).ToString("0.00 um²"), label("lblContamResult"));

                // White contamination saved on the Setting page: the white blob fails with its area on the Die Back row
                Module.Click(form, "SettingTSBtn");
                Ui.Run(() =>
                {
                    Module.Control<CheckBox>(form, "ContamChkBox").Checked = false;
                    Module.Control<CheckBox>(form, "AdhesiveChkBox").Checked = Module.Control<CheckBox>(form, "CWAreaChkBox").Checked = true;
                    Module.Control<TextBox>(form, "SetCWAreaTxtBox").Text = "100";
                });
                SettingTests.Drag(Module.Control<TrackBar>(form, "CWThresholdTB"), 230);
                SettingTests.Button(form, "btnSaveSettings");
                Module.Click(form, "SettingTSBtn");
                Assert.Equal("Adhesive", Inspect(form, blob));
                Assert.Equal("05NY", Module.Get<string>(form, "m_strProductionMessage"));
                Assert.Equal((144 * pw * ph).ToString("0.00 μm²"), label("lblDieBackResult"));
            }
            finally
            {
                SMIPK.IsMarkInspection = SMIPK.IsWhiteFont = SMIPK.IsCheckRedZoneChip = SMIPK.IsCheckChipWidth = SMIPK.IsCheckCrack = false;
                SMIPK.IsCheckContam = SMIPK.IsCheckContamArea = SMIPK.IsCheckNoMark = template.IsBlackChip = SMIPK.IsCheckAdhesive = SMIPK.IsCheckCWArea = SMIPK.IsByPassTNR = false;
                template.ChipInThreshold = template.CrackThreshold = template.ContamThreshold = template.MarkingThreshold = template.CWThresholdValue = 0;
                Module.Close(form);
                File.Delete(SettingTests.Recipe("VisionParameterSetting.xml"));
            }
        }

        [Fact]
        public void ManualStepsAndAutorunRunsThroughTheImageFolder()
        {
            foreach (string file in Directory.GetFiles(Host.ImageDir)) File.Delete(file);
            File.Copy(Unit, Path.Combine(Host.ImageDir, "a.bmp"));
            File.Copy(NoMark, Path.Combine(Host.ImageDir, "b.bmp"));
            IPKForm form = StartAndLearn();
            try
            {
                Module.Click(form, "ManualTSBtn");
                Assert.Equal("Pass", Shown(form));
                Module.Click(form, "ManualTSBtn");
                Assert.Equal("Fail", Shown(form));

                Module.Call(form, "LoadImage", Unit);
                Module.Click(form, "AutorunTSBtn");
                Assert.True(Ui.WaitFor(() => Module.Get<ToolStripItem>(form, "AutorunTSBtn").Enabled));
                Assert.True(Ui.Run(() => Module.Get<ToolStripItem>(form, "ManualTSBtn").Enabled));
                Assert.Equal("Fail", Shown(form));

                // A folder without images: Manual and Autorun find nothing and load nothing
                foreach (string file in Directory.GetFiles(Host.ImageDir)) File.Delete(file);
                Module.Click(form, "ManualTSBtn");
                Module.Click(form, "AutorunTSBtn");
                Assert.Equal("Fail", Shown(form));
            }
            finally { Module.Close(form); }
        }

        [Fact]
        public void EntryMethodRepliesToTheHandlerAndSavesTheImage()
        {
            IPKForm form = StartAndLearn();
            int passes = SMIPK.PassCounter;
            string passFolder = SMPath.IPK.Image.Pass1stFolder();
            try
            {
                SMMain.IsProductionMode = SMMain.IsHandlerProduction = true;
                SMIPK.r_IsSavePassImage = SMIPK.IsSOVOFF = true;
                using (var handler = new TcpClient(Host.HandlerAddress, 9005))
                {
                    handler.ReceiveTimeout = 20000;
                    Assert.True(Ui.WaitFor(() => Module.Get<SynServerComm>(form, "m_WinsockServer").SocketVision5 != null));
                    // Three units from the camera: each is answered; each is saved, under its own
                    // number, and counted when the next arrives
                    foreach (int unit in new[] { 1, 2, 3 })
                    {
                        SMIPK.m_bIOProduction = SMIPK.m_bEntryMethod = true;
                        var reply = new byte[16];
                        Assert.Equal("05PY", Encoding.ASCII.GetString(reply, 0, handler.GetStream().Read(reply, 0, 16)));
                        Assert.True(Ui.WaitFor(() => !SMIPK.m_bEntryMethod));
                    }
                    Assert.Equal(1, DigitalInputOutput.GetOutput(VisionCommon.VisionIO.IPK.Ready.IO));
                    Assert.Equal(2, Directory.GetFiles(passFolder).Length);
                    Assert.Equal(passes + 2, SMIPK.PassCounter);
                    // A manual pass under this customer's new image naming is named as a reinspection
                    SMMain.CustomerCode = "GARRITOR";
                    SMMain.IsNewImageNaming = SMIPK.IsManualPass = SMIPK.m_bIOProduction = SMIPK.m_bEntryMethod = true;
                    handler.GetStream().Read(new byte[16], 0, 16);
                    Assert.True(Ui.WaitFor(() => !SMIPK.m_bEntryMethod));
                    Assert.EndsWith("_Reinspection", Module.Get<string>(form, "m_strStatus"));
                }
            }
            finally
            {
                SMMain.CustomerCode = null;
                SMMain.IsNewImageNaming = SMIPK.IsManualPass = false;
                SMMain.IsProductionMode = SMMain.IsHandlerProduction = SMIPK.r_IsSavePassImage = false;
                Module.Close(form);
            }
        }

        [Fact]
        public void FlexibleVerdictOfAnEdgeFailureAloneIsAnEdgeFail()
        {
            IPKForm form = StartAndLearn();
            try
            {
                // A search ROI no larger than the pattern: the unit's box touches its border
                SMIPK.IsManualFailPrio = true;
                SMIPK.SearchROIOriX = SMIPK.SearchROIOriY = 120;
                SMIPK.SearchROIWidth = SMIPK.SearchROIHeight = 240;
                Assert.Equal("Edge Fail", Inspect(form, null));
                Assert.Equal("05FY", Module.Get<string>(form, "m_strProductionMessage"));
            }
            finally { SMIPK.IsManualFailPrio = false; Module.Close(form); }
        }
    }
}
