using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using VisionCommon;

namespace IPK.Tests
{
    // The settings of a test run: a scratch data folder, registry and image folder, set once
    // before the stand-ins read them. Images are made here.
    public static class Host
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "ipk-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string ImageDir = Path.Combine(Root, "images");
        public static readonly string CameraImage = Path.Combine(Root, "camera.bmp");
        public static readonly string HandlerAddress = Environment.GetEnvironmentVariable("IPK_HANDLER_ADDRESS") ?? "127.0.0.1";

        static Host()
        {
            Directory.CreateDirectory(ImageDir);
            // The data folder as the program ships it
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IPKData");
            foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(Root, "data", file.Substring(shipped.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            Environment.SetEnvironmentVariable("IPK_DATA", Path.Combine(Root, "data"));
            Environment.SetEnvironmentVariable("HOME", Root);
            Environment.SetEnvironmentVariable("IPK_IMAGE_DIR", ImageDir);
            Environment.SetEnvironmentVariable("IPK_CAMERA_IMAGE", CameraImage);
            Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
            SaveUnit(CameraImage, 640, 480, true);
        }

        public static void Init() { }

        // A grey 8-bit image of the given size with a dark unit (160 x 120 unless given) carrying a bright mark, and a defect drawn on it
        public static void SaveUnit(string path, int width, int height, bool withMark, Action<Graphics> defect = null, int unitWidth = 160, int unitHeight = 120)
        {
            using (var bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.FromArgb(200, 200, 200));
                g.FillRectangle(new SolidBrush(Color.FromArgb(40, 40, 40)), (width - unitWidth) / 2, (height - unitHeight) / 2, unitWidth, unitHeight);
                if (withMark)
                {
                    g.FillRectangle(Brushes.White, width / 2 - 50, height / 2 - 20, 30, 40);
                    g.FillEllipse(Brushes.White, width / 2 + 10, height / 2 - 20, 40, 40);
                }
                defect?.Invoke(g);
                bmp.Save(path, path.EndsWith(".jpg") ? ImageFormat.Jpeg : ImageFormat.Bmp);
            }
        }
    }
}
