// Stand-in for the VisionCommon library's SDK camera (MIECameraWrapper, MIECameraFactorySingleton)
// and its reconnect dialog. The camera's sensor is the image file that the environment variable
// IPK_CAMERA_IMAGE names: each grab reads that file's pixels (as 8-bit grey) inside the area of
// interest into the camera's frame buffer. Gain, exposure, flips and area of interest are kept as set.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VisionCommon
{
    public partial class MIECameraWrapper
    {
        public int Gain { get; private set; }
        public float ExposureTime { get; private set; }

        private Size sensorSize;
        private uint offsetX, offsetY, width, height;
        private bool flipVertical, flipHorizontal;
        private IntPtr frame = IntPtr.Zero;
        private int frameSize;

        internal MIECameraWrapper()
        {
            using (Bitmap image = new Bitmap(ImagePath))
            {
                sensorSize = image.Size;
            }
            width = (uint)sensorSize.Width;
            height = (uint)sensorSize.Height;
        }

        internal static string ImagePath { get { return Environment.GetEnvironmentVariable("IPK_CAMERA_IMAGE"); } }

        public Size GetSensorSize() { return sensorSize; }

        public bool SetGain(int gain) { Gain = gain; return true; }

        public bool SetExposureTime(float exposure) { ExposureTime = exposure; return true; }

        public void SetFlipVertical(bool flip) { flipVertical = flip; }

        public void SetFlipHorizontal(bool flip) { flipHorizontal = flip; }

        public void GetMinMaxGain(out double min, out double max) { min = 0; max = 1000; }

        public void GetMinMaxExposure(out double min, out double max) { min = 10; max = 1000000; }

        public bool SetAOI(uint x, uint y, uint w, uint h)
        {
            offsetX = x; offsetY = y; width = w; height = h;
            return true;
        }

        public void GetAOI(ref uint x, ref uint y, ref uint w, ref uint h)
        {
            x = offsetX; y = offsetY; w = width; h = height;
        }

        // Fills the frame buffer (width x height bytes, one row after another) from the image file and
        // hands its address to the caller; sensor pixels outside the file read 0.
        public bool GrabImage(ref IntPtr image)
        {
            int w = (int)width, h = (int)height;
            byte[] pixels = new byte[w * h];
            using (Bitmap file = new Bitmap(ImagePath))
            {
                BitmapData data = file.LockBits(new Rectangle(0, 0, file.Width, file.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] argb = new byte[data.Stride * file.Height];
                Marshal.Copy(data.Scan0, argb, 0, argb.Length);
                file.UnlockBits(data);
                for (int y = 0; y < h; y++)
                {
                    int sy = (int)offsetY + y;
                    if (flipVertical) sy = sensorSize.Height - 1 - sy;
                    for (int x = 0; x < w; x++)
                    {
                        int sx = (int)offsetX + x;
                        if (flipHorizontal) sx = sensorSize.Width - 1 - sx;
                        if (sx < 0 || sy < 0 || sx >= file.Width || sy >= file.Height) continue;
                        int i = sy * data.Stride + sx * 4;
                        pixels[y * w + x] = (byte)((argb[i + 2] * 299 + argb[i + 1] * 587 + argb[i] * 114) / 1000);
                    }
                }
            }
            if (frameSize != pixels.Length)
            {
                Marshal.FreeHGlobal(frame);
                frame = Marshal.AllocHGlobal(pixels.Length);
                frameSize = pixels.Length;
            }
            Marshal.Copy(pixels, 0, frame, pixels.Length);
            image = frame;
            return true;
        }

        internal void Close()
        {
            Marshal.FreeHGlobal(frame);
            frame = IntPtr.Zero;
            frameSize = 0;
        }
    }

    // The cameras found on the machine: SMMain.MIECameraCount says how many the host has; camera i
    // has the serial number i ("0", "1", ...), which SMIPK.r_CameraID names to pick it.
    public partial class MIECameraFactorySingleton
    {
        private static readonly MIECameraFactorySingleton instance = new MIECameraFactorySingleton();

        public static MIECameraFactorySingleton GetInstance() { return instance; }

        public string GetCameraSerialNumber(int index) { return index.ToString(); }

        // A camera whose image file is not there cannot be opened
        public MIECameraWrapper OpenCamera(int index) { return File.Exists(MIECameraWrapper.ImagePath) ? new MIECameraWrapper() : null; }

        public void CloseCamera(MIECameraWrapper camera) { camera.Close(); }
    }

    // Asks the user whether to reconnect a camera that stopped answering.
    public partial class CameraReconnectForm : Form
    {
        public bool isReconnect;

        public CameraReconnectForm(string visionName)
        {
            Text = visionName;
            Label message = new Label { Text = visionName + " : camera disconnected. Reconnect?", Dock = DockStyle.Top, Height = 40 };
            Button yes = new Button { Text = "Reconnect", DialogResult = DialogResult.Yes, Left = 10, Top = 50 };
            Button no = new Button { Text = "Cancel", DialogResult = DialogResult.No, Left = 100, Top = 50 };
            yes.Click += (s, e) => isReconnect = true;
            Controls.AddRange(new Control[] { message, yes, no });
            AcceptButton = yes;
            CancelButton = no;
            Width = 300;
            Height = 130;
        }
    }
}
