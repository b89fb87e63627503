/*
 * Starts the main window with Module.Start and drives it the way a user would: dropping files,
 * clicking Grab, switching live on and off, choosing a view and moving the mouse. Each result is
 * checked against bwMain of the form's VisionProcess or against the drawn picture. Expected grey
 * levels come from the image files themselves, read with Grey. Every test closes the form in
 * finally, so a failure does not leave a window open for the next test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Euresys.Open_eVision_1_2;
using VisionCommon;
using Xunit;

namespace IPK.Tests
{
    // J2 load an image, J3 Grab and Live, J4 display, run on the window as the start creates it
    [Collection("UI")]
    public class ImageTests
    {
        static EImageBW8 Main(IPKForm form)
        {
            // bwMain is the 8-bit image that loading and grabbing fill, so every pixel check reads
            // it.
            return Module.Get<VisionProcess>(form, "m_VPIPK").bwMain;
        }

        // The grey level of the file's pixel, as the image stand-ins read it
        static int Grey(string path, int x, int y)
        {
            using (var bmp = new Bitmap(path))
            {
                Color c = bmp.GetPixel(x, y);
                // Weights 0.299, 0.587 and 0.114 are written in thousandths, and adding 500 rounds
                // to the nearest level; for example (40,40,40) gives (40000+500)/1000 = 40.
                return (c.R * 299 + c.G * 587 + c.B * 114 + 500) / 1000;
            }
        }

        static void Drop(IPKForm form, string path)
        {
            // Carries a single path, as a one-file drop from the shell would.
            var data = new DataObject(DataFormats.FileDrop, new[] { path });
            var e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            Module.Call(form, "Vision4BForm_DragEnter", form, e);
            // DragEnter must accept the drop with Copy, or DragDrop would not be reached in real
            // use.
            Assert.Equal(DragDropEffects.Copy, e.Effect);
            Module.Call(form, "Vision4BForm_DragDrop", form, e);
        }

        [Fact]
        public void DroppedImageIsInBwMainAndTheWrongSizeIsRefused()
        {
            IPKForm form = Module.Start();
            TextWriter stdout = Console.Out;
            try
            {
                // Only files of exactly this resolution are accepted.
                int w = SMIPK.CameraResolutionWidth, h = SMIPK.CameraResolutionHeight;
                // The path is given to the file system as it is named
                string bmp = Path.Combine(Host.Root, "Dropped", "Drop.bmp"), jpg = Path.Combine(Host.Root, "drop.jpg");
                Directory.CreateDirectory(Path.GetDirectoryName(bmp));
                Host.SaveUnit(bmp, w, h, true);
                Drop(form, bmp);
                Assert.Equal(w, Main(form).Width);
                // The mark's rectangle spans w/2-50 to w/2-20, so w/2-40 falls on bright mark,
                // while (5,5) is the grey background.
                Assert.Equal(Grey(bmp, w / 2 - 40, h / 2), (int)Main(form).GetPixel(w / 2 - 40, h / 2).Value);
                Assert.Equal(Grey(bmp, 5, 5), (int)Main(form).GetPixel(5, 5).Value);

                // A 24-bit JPEG is converted to grey
                Host.SaveUnit(jpg, w, h, false);
                Drop(form, jpg);
                // Without a mark the centre is the dark unit at 40; JPEG compression shifts it
                // slightly, hence the range.
                Assert.InRange(Main(form).GetPixel(w / 2, h / 2).Value, 35, 45);

                // Another size leaves the image as it was and says why
                string small = Path.Combine(Host.Root, "small.bmp");
                Host.SaveUnit(small, w / 2, h / 2, true);
                var captured = new StringWriter();
                // The refusal is reported only on the console, so the console is captured to read
                // it.
                Console.SetOut(captured);
                Drop(form, small);
                Console.SetOut(stdout);
                Assert.Contains("Fail to Open Image. Image Resolution is not  " + w + " X " + h, captured.ToString());
                // Still the JPEG's size and dark centre, so the refused file changed nothing.
                Assert.Equal(w, Main(form).Width);
                Assert.InRange(Main(form).GetPixel(w / 2, h / 2).Value, 35, 45);
            }
            finally { Console.SetOut(stdout); Module.Close(form); }
        }

        // The camera stand-in's image file, striped so that every column tells its place
        static void SaveStripes(int period)
        {
            string part = Host.CameraImage + ".part";
            using (var bmp = new Bitmap(640, 480))
            {
                for (int y = 0; y < 480; y++)
                    for (int x = 0; x < 640; x++)
                    {
                        // Each period ramps from 0 up towards 255; with period 50, column 60 gives
                        // 10*255/50 = 51.
                        int v = (x % period) * 255 / period;
                        bmp.SetPixel(x, y, Color.FromArgb(v, v, v));
                    }
                // Written beside the target first and then swapped in.
                bmp.Save(part, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            // In one step, so that live never reads half a file
            File.Replace(part, Host.CameraImage, null);
        }

        [Fact]
        public void GrabBringsTheCameraImageAndLiveKeepsGrabbing()
        {
            IPKForm form = Module.Start();
            try
            {
                // Samples every 7th column over 100; since 7 shares no factor with 50, the samples
                // land at different points of the ramp and a wrong offset would show.
                SaveStripes(50);
                Module.Click(form, "GrabTSbtn");
                // The grabbed image starts at this offset in the camera file, so file column ox+x
                // should match image column x.
                uint ox = Module.Get<uint>(form, "m_OffsetX"), oy = Module.Get<uint>(form, "m_OffsetY");
                Assert.Equal(SMIPK.CameraResolutionWidth, Main(form).Width);
                for (int x = 0; x < 100; x += 7)
                    Assert.Equal(Grey(Host.CameraImage, (int)ox + x, (int)oy + 10), (int)Main(form).GetPixel(x, 10).Value);

                // The host turns live on: new frames come in and Grab is disabled until live stops
                SMIPK.IsSetLive = true;
                // While live runs, Grab is expected to be disabled.
                var grab = Module.Get<ToolStripButton>(form, "GrabTSbtn");
                Assert.True(Ui.WaitFor(() => !grab.Enabled), "grab stays enabled");
                // The new period changes the pattern, so a matching pixel means a fresh frame was
                // taken from the file.
                SaveStripes(30);
                int expected = Grey(Host.CameraImage, (int)ox + 40, (int)oy + 10);
                Assert.True(Ui.WaitFor(() => Main(form).GetPixel(40, 10).Value == expected), "no new frame");
                // This asks live to stop; Grab must come back and m_IsLive must be false.
                SMIPK.IsResetLive = true;
                Assert.True(Ui.WaitFor(() => grab.Enabled), "grab stays disabled");
                Assert.False(Module.Get<bool>(form, "m_IsLive"));
            }
            finally { Host.SaveUnit(Host.CameraImage, 640, 480, true); Module.Close(form); }
        }

        [Fact]
        public void TheSecondSnapViewDrawsTheSecondSnap()
        {
            IPKForm form = Module.Start();
            try
            {
                int w = SMIPK.CameraResolutionWidth, h = SMIPK.CameraResolutionHeight;
                string first = Path.Combine(Host.Root, "first.bmp"), second = Path.Combine(Host.Root, "second.bmp");
                Host.SaveUnit(first, w, h, true);
                Host.SaveUnit(second, w, h, false);
                // The first snap has a mark and the second has none, so the two differ under the
                // mark.
                Module.Call(form, "LoadImage", first);
                Module.Call(form, "LoadImage2nd", second);
                // Set on the UI thread, where the control's change handler redraws.
                Ui.Run(() => Module.Control<RadioButton>(form, "DisplayMarkingRdButton").Checked = true);
                // The first snap's mark is bright; the second snap has none
                Color shown = Module.Drawn(form).GetPixel((int)((w / 2 - 35) * SMIPK.DisplayZoomScaleX), (int)(h / 2 * SMIPK.DisplayZoomScaleY));
                // Image column w/2-35 lies inside the mark, so the first snap would be about 255
                // there; a level near 40 shows that the second snap was drawn.
                Assert.InRange(shown.R, 35, 45);
            }
            finally { Module.Close(form); }
        }

        [Fact]
        public void MouseOverThePictureReportsThePixelAndItsGreyLevel()
        {
            IPKForm form = Module.Start();
            try
            {
                Module.Click(form, "GrabTSbtn");
                // Column w/2-30 lies inside the mark, so the expected grey level is bright.
                int x = SMIPK.CameraResolutionWidth / 2 - 30, y = SMIPK.CameraResolutionHeight / 2;
                // Read at once: the X pointer over the box moves the readout too
                int[] readout = Ui.Run(() =>
                {
                    // Image coordinates are scaled into display coordinates, and the test expects
                    // the handler to map them back to exactly x and y.
                    var move = new MouseEventArgs(MouseButtons.None, 0, (int)Math.Round(x * SMIPK.DisplayZoomScaleX), (int)Math.Round(y * SMIPK.DisplayZoomScaleY), 0);
                    Module.Call(form, "RedrawPicBox_MouseMove", form, move);
                    // Read inside the same UI call, before any real pointer movement can overwrite
                    // the values.
                    return new[] { SMMain.PixelX, SMMain.PixelY, SMMain.GreyLevel };
                });
                Assert.Equal(new[] { x, y, (int)Main(form).GetPixel(x, y).Value }, readout);
            }
            finally { Module.Close(form); }
        }
    }
}
