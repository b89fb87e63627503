/*
 * Drives the module's calibration, camera gain and lens zoom, crosshair setup, motorised LED runs,
 * image saving and production mode through its form, and checks the results in the shared SMIPK
 * and SMMain settings, the recipe files and the form's private fields. Each test starts a fresh
 * form with Module.Start and closes it in finally. Any static setting a test changes is reset
 * there too, because those statics outlive the form and the next test in the "UI" collection reads
 * them. Test images are drawn with System.Drawing and loaded through the form. Toolbar items are
 * clicked with Module.Click, buttons with Ui.Click, and mouse handlers are invoked directly by
 * Press.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Euresys.Open_eVision_1_2;
using VisionCommon;
using Xunit;

namespace IPK.Tests
{
    // Calibration, camera, setup, Repeatability and the host calls, on the module as the start creates it
    [Collection("UI")]
    public class MachineTests
    {
        // A light image of the camera's size with a grid of dark round dots, 40 pixels apart
        static string SaveDotGrid()
        {
            // Each call rewrites grid.bmp, so both tests that use it load the same grid.
            string path = Path.Combine(Host.Root, "grid.bmp");
            // The bitmap takes the camera resolution from SMIPK, so the loaded image matches the
            // frame size the module grabs.
            using (var bmp = new Bitmap(SMIPK.CameraResolutionWidth, SMIPK.CameraResolutionHeight, PixelFormat.Format24bppRgb))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.FromArgb(220, 220, 220));
                // Six rows and six columns of 16-pixel dots whose top-left corners sit at 212 + c
                // * 40 and 112 + r * 40. Their centres run from x 220 to 420 and y 120 to 320,
                // always 40 pixels apart, which is the pitch the calibration test expects.
                for (int r = 0; r < 6; r++)
                    for (int c = 0; c < 6; c++)
                        g.FillEllipse(Brushes.Black, 212 + c * 40, 112 + r * 40, 16, 16);
                bmp.Save(path, ImageFormat.Bmp);
            }
            return path;
        }

        static void Press(IPKForm form, string handler, float x = 0, float y = 0)
        {
            // Invokes a private mouse handler by name with a null sender and a single left-button
            // press at the rounded position. Handlers that need no position get 0, 0.
            Module.Call(form, handler, null, new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(x), (int)Math.Round(y), 0));
        }

        [Fact]
        public void CalibrationOnADotGridSetsThePixelSizeAndListsItsPitches()
        {
            IPKForm form = Module.Start();
            CalibrationInfo calibration = Module.Get<VisionProcess>(form, "m_VPIPK").Calibration;
            try
            {
                Ui.Run(() => form.LoadImage(SaveDotGrid()));
                Module.Click(form, "CalibrationTSBtn");
                Ui.Click(form, "btnMeasure");
                // The pixel width after Measure, before either answer to Calibrate, is the value
                // the declined calibration must leave in place.
                float saved = calibration.PixelWidth_um;

                // Declining the result reloads the recipe's file
                Ui.Answer = DialogResult.No;
                Ui.Click(form, "btnCalibrate");
                Assert.Equal(saved, calibration.PixelWidth_um);

                // 0.5 mm over 40 pixels; the recipe files and the pitch list record it
                Ui.Answer = DialogResult.Yes;
                Ui.Click(form, "btnCalibrate");
                // 0.5 mm over a 40-pixel pitch is 500 / 40 = 12.5 um per pixel, compared to three
                // decimal places.
                Assert.Equal(12.5f, calibration.PixelWidth_um, 3);
                Assert.Contains("12.5000", Module.Control<Label>(form, "CalibrationLbl").Text);
                Assert.Contains("PixelWidth_um=12.5", File.ReadAllText(SMPath.Main.RecipePath + @"Default/Calibration/In Pocket.clb"));
                string[] log = File.ReadAllLines(SMPath.Main.CalibrationPath + "CalibrationInfo.csv");
                // The newest row of the log ends with two pitches of 500.00, which is 40 pixels
                // times 12.5 um.
                Assert.EndsWith(",500.00,500.00", log[log.Length - 1]);
            }
            finally { Ui.Answer = DialogResult.OK; Module.Close(form); }
        }

        [Fact]
        public void ACircleGaugeDraggedOntoADiscMeasuresItsDistanceToTheOther()
        {
            IPKForm form = Module.Start();
            VisionProcess vp = Module.Get<VisionProcess>(form, "m_VPIPK");
            try
            {
                // Two dark discs 100 pixels apart, the first under gauge 1
                int w = SMIPK.CameraResolutionWidth, h = SMIPK.CameraResolutionHeight;
                string path = Path.Combine(Host.Root, "discs.bmp");
                using (var bmp = new Bitmap(w, h, PixelFormat.Format24bppRgb))
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.FromArgb(220, 220, 220));
                    // The first disc is centred on the image centre (w / 2, h / 2), and the second
                    // is 100 pixels to its left, both 40 pixels across.
                    g.FillEllipse(Brushes.Black, w / 2 - 20, h / 2 - 20, 40, 40);
                    g.FillEllipse(Brushes.Black, w / 2 - 120, h / 2 - 20, 40, 40);
                    bmp.Save(path, ImageFormat.Bmp);
                }
                Ui.Run(() => form.LoadImage(path));
                Module.Click(form, "CalibrationTSBtn");
                Ui.Click(form, "btnZoomIn");
                Ui.Run(() => Module.Control<CheckBox>(form, "ShowCircleGaugeChkBox").Checked = true);
                string before = Ui.Run(() => Module.Control<Label>(form, "DistanceTxtLbl").Text);

                // Zoomed in, pressed on gauge 2's centre as drawn, then dragged onto the second disc
                float zoom = SMIPK.DisplayZoomScaleX;
                // The handlers take picture-box coordinates, so image positions are multiplied by
                // the display zoom. Gauge 2 is pressed at its own centre as drawn, then moved and
                // released on the second disc's centre.
                Press(form, "RedrawPicBox_MouseDown", vp.CalibrationCircleGauge2.CenterX * zoom, vp.CalibrationCircleGauge2.CenterY * zoom);
                Press(form, "RedrawPicBox_MouseMove", (w / 2 - 100) * zoom, h / 2 * zoom);
                Press(form, "RedrawPicBox_MouseUp", (w / 2 - 100) * zoom, h / 2 * zoom);
                // Gauge 1 must stay on the first disc. Gauge 2 must land within one pixel of (w /
                // 2 - 100, h / 2), which allows for rounding the zoomed coordinates.
                Assert.Equal(w / 2, vp.CalibrationCircleGauge1.CenterX);
                Assert.InRange(vp.CalibrationCircleGauge2.CenterX, w / 2 - 101, w / 2 - 99);
                Assert.InRange(vp.CalibrationCircleGauge2.CenterY, h / 2 - 1, h / 2 + 1);
                string distance = Ui.Run(() => Module.Control<Label>(form, "DistanceTxtLbl").Text);
                Assert.NotEqual(before, distance);
                // The label holds an integer distance in um, and it must come to 100 pixels, give
                // or take one, times the calibrated pixel width.
                Assert.InRange(int.Parse(distance), 99 * vp.Calibration.PixelWidth_um, 101 * vp.Calibration.PixelWidth_um);
            }
            finally { Module.Close(form); }
        }

        [Fact]
        public void GainChangeAndSaveCameraReachTheRecipe()
        {
            IPKForm form = Module.Start();
            try
            {
                MIECameraWrapper camera = Module.Get<MIECameraWrapper>(form, "m_CurrentCamera");
                Module.Click(form, "CameraTSBtn");
                Ui.Run(() => Module.Control<TextBox>(form, "GainTxtBox").Text = "20");
                Press(form, "GainPlusBtn_MouseDown");
                Press(form, "GainPlusBtn_MouseUp");
                // Held, the button steps again on each timer tick
                int gain = camera.Gain;
                // A gain above the 20 typed in shows that at least one step happened between the
                // press and the release.
                Assert.True(gain > 20);
                Ui.Click(form, "btnSaveCamera");
                Assert.False(SMIPK.IsCameraMode);
                // The gain is zeroed before the recipe is read back, so the asserted value can
                // only come from the saved file.
                SMIPK.CameraGain = 0;
                RecipeFile.ReadVisionRecipeXML();
                Assert.Equal(gain, SMIPK.CameraGain);

                // A gain beyond the camera's range is refused: a message, and the recipe keeps its value
                Module.Click(form, "CameraTSBtn");
                Ui.Run(() => Module.Control<TextBox>(form, "GainTxtBox").Text = (SMIPK.MaxCameraGain + 1).ToString());
                Ui.Messages.Clear();
                Ui.Click(form, "btnSaveCamera");
                Assert.True(Ui.WaitFor(() => Ui.Messages.Count > 0));
                // The refused save leaves the camera page in camera mode.
                Assert.True(SMIPK.IsCameraMode);
                RecipeFile.ReadVisionRecipeXML();
                Assert.Equal(gain, SMIPK.CameraGain);
            }
            finally { Module.Close(form); }
        }

        [Fact]
        public void AZoomStepIsReadBackFromTheLensAndSaved()
        {
            // The host's lens values: the newer board by its serial number, homed once the module is up
            SMMain.NewMotorizedBoard = true;
            SMMain.MotorizedHomingCounter = 1;
            SMIPK.MotorBSerialNum = "B";
            IPKForm form = Module.Start();
            try
            {
                // Clearing IsHomingDone and setting IsStartHoming starts a homing run. The wait
                // ends once the module reports it done, and the motor must then be connected.
                SMIPK.IsHomingDone = false;
                SMIPK.IsStartHoming = true;
                Assert.True(Ui.WaitFor(() => SMIPK.IsHomingDone) && SMIPK.IsConnectMotor);
                Navitar.Controller lens = Module.Get<Navitar.Controller>(form, "m_NavitarSDKController");
                Module.Click(form, "CameraTSBtn");
                Press(form, "ZoomPlusBtn_MouseDown");
                Press(form, "ZoomPlusBtn_MouseUp");
                // The value read back from the lens after one zoom step must differ from the
                // stored zoom location, and the reading label must come to show it.
                int zoom = lens.Read(0x12);
                Assert.NotEqual(SMIPK.ZoomLocation, zoom);
                Assert.True(Ui.WaitFor(() => Ui.Run(() => Module.Control<Label>(form, "ZoomReadingLbl").Text) == zoom.ToString()));
                Ui.Click(form, "btnSaveCamera");
                Assert.Equal(zoom, SMIPK.ZoomLocation);
                // The location is zeroed before reloading the recipe, so the next assertion proves
                // the saved file holds the new zoom.
                SMIPK.ZoomLocation = 0;
                RecipeFile.ReadVisionRecipeXML();
                Assert.Equal(zoom, SMIPK.ZoomLocation);
                // The lens itself still reports the saved zoom after the recipe is reloaded.
                Assert.Equal(zoom, lens.Read(0x12));
                // Homing a lens whose reads fail ends
                lens.Connected = false;
                SMIPK.IsHomingDone = false;
                SMIPK.IsStartHoming = true;
                Assert.True(Ui.WaitFor(() => SMIPK.IsHomingDone));
                lens.Connected = true;
            }
            finally
            {
                SMMain.NewMotorizedBoard = SMIPK.IsConnectMotor = false;
                SMMain.MotorizedHomingCounter = 0;
                Module.Close(form);
            }
        }

        [Fact]
        public void CrosshairNudgeSurvivesARestart()
        {
            // The flag is set before Start so the form is created with the crosshair shown.
            SMMain.IsShowCrosshair = true;
            IPKForm form = Module.Start();
            // The crosshair position from the first start is the baseline for the one read after
            // the restart.
            PointF before = Module.Get<VisionProcess>(form, "m_VPIPK").CrosshairPoint;
            try
            {
                Module.Click(form, "SetupTSBtn");
                Ui.Run(() =>
                {
                    RadioButton crosshair = Module.Control<RadioButton>(form, "rdbCrosshair");
                    crosshair.Focus();
                    crosshair.Checked = true;
                });
                // Two clicks on Right and one on Down must move the crosshair by (+2, +1), one
                // pixel per click with y growing downward.
                Ui.Click(form, "btnRight");
                Ui.Click(form, "btnRight");
                Ui.Click(form, "btnDown");
                // Clicking Setup a second time leaves the Setup page before the form is closed.
                Module.Click(form, "SetupTSBtn");
            }
            finally { Module.Close(form); }

            // The second start has to read the nudged crosshair back from what the first run
            // stored.
            form = Module.Start();
            try
            {
                Assert.Equal(new PointF(before.X + 2, before.Y + 1), Module.Get<VisionProcess>(form, "m_VPIPK").CrosshairPoint);
            }
            finally { SMMain.IsShowCrosshair = false; Module.Close(form); }
        }

        // With the unit learned but no mark learned, the mark check fails on every pass, so the
        // worker steps the motorised LED, grabs and inspects again before it reports
        [Theory]
        [InlineData("RepeatabilityTSBtn", "RepeatabilityThread")]
        [InlineData("AutoSearchTSBtn", "AutoSearchThread")]
        public void MotorisedLedRunStepsTheLedAndShowsItsResult(string button, string thread)
        {
            // These flags are set before StartAndLearn so the form is created with the motorised
            // LED and the new IO thread enabled.
            SMIPK.IsMotorizeLED = SMMain.IsUseNewIOThread = true;
            SMIPK.StepCount = 36;
            IPKForm form = InspectionTests.StartAndLearn();
            try
            {
                SMIPK.IsMarkInspection = SMIPK.IsCheckMarkScore = true;
                // The LED step count and the IO step for this vision are both set to 10. After the
                // run, the IO step must again equal StepsMotorizeLED.
                SMIPK.StepsMotorizeLED = 10;
                IO.MotorizeLedStep[VisionCode.IPK] = 10;
                Label verdict = Module.Control<Label>(form, "OffsetStatusLbl");
                // The verdict is cleared so the wait below can only succeed on text written by
                // this run.
                Ui.Run(() => verdict.Text = "");
                Module.Click(form, button);
                // Joins the worker thread held in the field that the theory data names, waiting up
                // to 30 seconds.
                Assert.True(Module.Get<Thread>(form, thread).Join(30000));
                Assert.Equal(SMIPK.StepsMotorizeLED, IO.MotorizeLedStep[VisionCode.IPK]);
                Assert.Equal("05MY", Module.Get<string>(form, "m_strProductionMessage"));
                Assert.True(Ui.WaitFor(() => Ui.Run(() => verdict.Text) == "Marking"));
            }
            finally
            {
                SMIPK.IsMotorizeLED = SMMain.IsUseNewIOThread = SMIPK.IsMarkInspection = SMIPK.IsCheckMarkScore = false;
                SMIPK.StepCount = SMIPK.StepsMotorizeLED = 0;
                Module.Close(form);
            }
        }

        [Fact]
        public void SaveImageWritesABmpThatLoadsBackTheSame()
        {
            IPKForm form = Module.Start();
            try
            {
                // The Open eVision BW8 image held by the vision process is the reference that the
                // reloaded file is compared against.
                EImageBW8 main = Module.Get<VisionProcess>(form, "m_VPIPK").bwMain;
                Ui.Run(() => form.LoadImage(SaveDotGrid()));
                string path = Path.Combine(Host.Root, "saved.bmp");
                Ui.Run(() => form.SaveImage(path));
                var back = new EImageBW8();
                back.Load(path);
                Assert.Equal(main.Width, back.Width);
                // Every seventh pixel in both directions is compared, which samples the whole
                // image without reading all of it.
                for (int y = 0; y < main.Height; y += 7)
                    for (int x = 0; x < main.Width; x += 7)
                        Assert.Equal(main.GetPixel(x, y).Value, back.GetPixel(x, y).Value);
                // A second file with the _2nd suffix must exist exactly when the snap mode is not
                // Disable.
                Assert.Equal(SMIPK.m_SnapMode != SnapModeMarking.Disable, File.Exists(Path.Combine(Host.Root, "saved_2nd.bmp")));
            }
            finally { Module.Close(form); }
        }

        [Fact]
        public void ProductionModeLeavesLiveAndLocksTheToolbarUntilReset()
        {
            IPKForm form = Module.Start();
            try
            {
                // Live is switched on first, so the test can show that SetProductionMode turns it
                // off.
                Ui.Run(() => form.ToggleLive());
                Assert.True(Module.Get<bool>(form, "m_IsLive"));
                Ui.Run(() => form.SetProductionMode());
                Assert.False(Module.Get<bool>(form, "m_IsLive"));
                Assert.False(Module.Get<ToolStripItem>(form, "LiveTSbtn").Enabled);
                Assert.False(Module.Get<ToolStripItem>(form, "CameraTSBtn").Enabled);
                // ResetProductionMode re-enables the Live and Camera items that production mode
                // disabled.
                Ui.Run(() => form.ResetProductionMode());
                Assert.True(Module.Get<ToolStripItem>(form, "LiveTSbtn").Enabled);
                Assert.True(Module.Get<ToolStripItem>(form, "CameraTSBtn").Enabled);
            }
            finally { Module.Close(form); }
        }
    }
}
