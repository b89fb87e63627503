// Stand-in for the VisionCommon library's helpers: the on-screen measure's shared values, the
// geometry used by the measurements, a folder search in the style of FindFirstFile/FindNextFile/FindClose
// over System.IO, and the conversion of a colour JPG into a grey BMP that an 8-bit image loads.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Euresys.Open_eVision_1_2;

namespace VisionCommon
{
    // Values the form and the on-screen measure window share.
    public static partial class OSM_SMemory
    {
        public static PointF[] TwoPoints = new PointF[2];
        public static int PointsGetted;
        public static bool IsGettingPoints;
        public static bool IsFinishGetPoints;
        public static List<PointF> pfconstruct = new List<PointF>();
        public static List<PointF[]> pfpolygon = new List<PointF[]>();
        public static bool IsGettingPoints_polygon;
        public static bool IsFinishGetPoints_polygon;
        public static bool IsMeasure_polygon;
        public static PointF CrosshairPoint;
        public static SizeF PixelSize;
        public static int CameraResolution;
        public static EImageBW8 bwMainPolygon;
    }

    public static partial class MathHelper
    {
        public static double Angle_deg(double angle_rad)
        {
            return angle_rad * 180.0 / Math.PI;
        }
    }

    public static partial class Geometry
    {
        public static double Distance(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
        }
    }

    // The file found last by a search: its name, without the folder.
    public partial class FindData
    {
        public string fileName;
    }

    // A search over the files of one folder that match a pattern such as "<folder>*.bmp", in the
    // order of their names (the pattern's case is ignored). A handle names a search; -1 means
    // that nothing matched.
    public static partial class DPEUtility
    {
        static readonly Dictionary<IntPtr, Queue<string>> Searches = new Dictionary<IntPtr, Queue<string>>();
        static int lastHandle;

        public static IntPtr FindFirstFile(string pattern, FindData data)
        {
            string local = RecipeFile.LocalPath(pattern);
            string folder = Path.GetDirectoryName(local);
            Regex match = new Regex("^" + Regex.Escape(Path.GetFileName(local)).Replace(@"\*", ".*").Replace(@"\?", ".") + "$",
                                    RegexOptions.IgnoreCase);
            string[] names = Directory.Exists(folder == "" ? "." : folder)
                ? Directory.GetFiles(folder == "" ? "." : folder).Select(Path.GetFileName).Where(n => match.IsMatch(n))
                           .OrderBy(n => n, StringComparer.Ordinal).ToArray()
                : new string[0];
            if (names.Length == 0)
            {
                return new IntPtr(-1);
            }
            lock (Searches)
            {
                IntPtr handle = new IntPtr(++lastHandle);
                Searches[handle] = new Queue<string>(names);
                FindNextFile(handle, data);
                return handle;
            }
        }

        public static bool FindNextFile(IntPtr handle, FindData data)
        {
            lock (Searches)
            {
                Queue<string> names;
                if (!Searches.TryGetValue(handle, out names) || names.Count == 0)
                {
                    Searches.Remove(handle);
                    return false;
                }
                data.fileName = names.Dequeue();
                return true;
            }
        }

        public static bool FindClose(IntPtr handle)
        {
            lock (Searches) return Searches.Remove(handle);
        }
    }

    // Turns a colour JPG into an 8-bit grey BMP in the temporary folder, for an 8-bit image to load.
    public partial class LoadJPG
    {
        string bmpPath;

        public string ConvertJPGtoBitmap(string jpgPath)
        {
            bmpPath = Path.Combine(Path.GetTempPath(), "LoadJPG_" + Guid.NewGuid().ToString("N") + ".bmp");
            using (Bitmap colour = new Bitmap(jpgPath))
            {
                int width = colour.Width, height = colour.Height;
                int stride = (width + 3) & ~3;
                byte[] grey = new byte[stride * height];
                BitmapData data = colour.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                byte[] row = new byte[Math.Abs(data.Stride)];
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                    for (int x = 0; x < width; x++)
                    {
                        // Stored as blue, green, red; luminance weights of ITU-R BT.601.
                        grey[(height - 1 - y) * stride + x] = (byte)((row[3 * x] * 114 + row[3 * x + 1] * 587 + row[3 * x + 2] * 299 + 500) / 1000);
                    }
                }
                colour.UnlockBits(data);
                WriteGreyBmp(bmpPath, width, height, grey);
            }
            return bmpPath;
        }

        public void DeleteBMPImage()
        {
            if (bmpPath != null && File.Exists(bmpPath))
            {
                File.Delete(bmpPath);
            }
        }

        // A BMP of 8 bits per pixel with a grey palette; rows bottom-up, each padded to 4 bytes.
        static void WriteGreyBmp(string path, int width, int height, byte[] pixels)
        {
            const int headerSize = 14 + 40 + 256 * 4;
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write((byte)'B'); w.Write((byte)'M');
                w.Write(headerSize + pixels.Length); w.Write(0); w.Write(headerSize);
                w.Write(40); w.Write(width); w.Write(height); w.Write((short)1); w.Write((short)8);
                w.Write(0); w.Write(pixels.Length); w.Write(2835); w.Write(2835); w.Write(256); w.Write(256);
                for (int i = 0; i < 256; i++)
                {
                    w.Write((byte)i); w.Write((byte)i); w.Write((byte)i); w.Write((byte)0);
                }
                w.Write(pixels);
            }
        }
    }
}
