// Stand-in for the vision library's images, ROIs and image operations: an image holds real 8-bit
// grey pixels (loaded from and saved to BMP/JPG through System.Drawing), an ROI keeps its placement
// and parent and reads/writes the parent's pixels through its offset, and EasyImage does the pixel
// work in plain loops.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Euresys.Open_eVision_1_2
{
    /// <summary>A rectangle of pixels: an image (holding its pixels) or an ROI placed in a parent.</summary>
    public partial class EBaseROI
    {
        internal EBaseROI parent;
        internal int orgX, orgY, width, height;
        EDragHandle hitHandle;
        int lastX, lastY;

        public int OrgX { get { return orgX; } set { orgX = value; } }
        public int OrgY { get { return orgY; } set { orgY = value; } }
        public int Width { get { return width; } set { SetSize(value, height); } }
        public int Height { get { return height; } set { SetSize(width, value); } }
        public EBaseROI Parent { get { return parent; } }

        public void SetPlacement(int orgX, int orgY, int width, int height)
        {
            this.orgX = orgX;
            this.orgY = orgY;
            this.width = width;
            this.height = height;
        }

        public virtual void SetSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public void Attach(EBaseROI parent)
        {
            this.parent = parent;
        }

        public void Detach()
        {
            parent = null;
        }

        /// <summary>The image that holds the pixels, and this ROI's offset in it.</summary>
        internal EImageBW8 Root(out int x, out int y)
        {
            x = 0;
            y = 0;
            EBaseROI r = this;
            while (!(r is EImageBW8))
            {
                x += r.orgX;
                y += r.orgY;
                r = r.parent;
            }
            return (EImageBW8)r;
        }

        public EBW8 GetPixel(int x, int y)
        {
            int ox, oy;
            EImageBW8 img = Root(out ox, out oy);
            return new EBW8(img.buffer[(y + oy) * img.width + x + ox]);
        }

        public void SetPixel(EBW8 value, int x, int y)
        {
            int ox, oy;
            EImageBW8 img = Root(out ox, out oy);
            img.buffer[(y + oy) * img.width + x + ox] = value.Value;
        }

        /// <summary>A copy of this rectangle's pixels, row after row (Width*Height bytes).</summary>
        internal byte[] ToArray()
        {
            int ox, oy;
            EImageBW8 img = Root(out ox, out oy);
            byte[] a = new byte[width * height];
            for (int y = 0; y < height; y++)
                Buffer.BlockCopy(img.buffer, (y + oy) * img.width + ox, a, y * width, width);
            return a;
        }

        /// <summary>Writes Width*Height bytes, row after row, into this rectangle's pixels.</summary>
        internal void FromArray(byte[] a)
        {
            int ox, oy;
            EImageBW8 img = Root(out ox, out oy);
            for (int y = 0; y < height; y++)
                Buffer.BlockCopy(a, y * width, img.buffer, (y + oy) * img.width + ox, width);
        }

        /// <summary>Saves the pixels as a BMP (8-bit grey) or, for a .jpg name, a JPEG.</summary>
        public void Save(string path)
        {
            byte[] a = ToArray();
            bool jpg = path.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || path.EndsWith(".jpeg", StringComparison.OrdinalIgnoreCase);
            using (Bitmap bmp = jpg ? ToRgbBitmap(a, width, height) : ToGreyBitmap(a, width, height))
            {
                bmp.Save(path, jpg ? ImageFormat.Jpeg : ImageFormat.Bmp);
            }
        }

        static Bitmap ToGreyBitmap(byte[] a, int w, int h)
        {
            Bitmap bmp = new Bitmap(w, h, PixelFormat.Format8bppIndexed);
            ColorPalette pal = bmp.Palette;
            for (int i = 0; i < 256; i++)
                pal.Entries[i] = Color.FromArgb(i, i, i);
            bmp.Palette = pal;
            BitmapData d = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            for (int y = 0; y < h; y++)
                Marshal.Copy(a, y * w, d.Scan0 + y * d.Stride, w);
            bmp.UnlockBits(d);
            return bmp;
        }

        internal static Bitmap ToRgbBitmap(byte[] a, int w, int h)
        {
            Bitmap bmp = new Bitmap(w, h, PixelFormat.Format32bppRgb);
            BitmapData d = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            int[] row = new int[w];
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int v = a[y * w + x];
                    row[x] = unchecked((int)0xFF000000) | (v << 16) | (v << 8) | v;
                }
                Marshal.Copy(row, 0, d.Scan0 + y * d.Stride, w);
            }
            bmp.UnlockBits(d);
            return bmp;
        }

        /// <summary>
        /// Runs a drawing in the Graphics' device pixels: the library draws through the device
        /// context, which the Graphics' own transform does not reach, so the zoom it is handed is
        /// the whole scaling.
        /// </summary>
        internal static void OnDevice(Graphics g, Action draw)
        {
            GraphicsState state = g.Save();
            g.ResetTransform();
            try { draw(); }
            finally { g.Restore(state); }
        }

        /// <summary>Draws the pixels at their place in the image, scaled by the zoom factors.</summary>
        public void Draw(Graphics g, float zoomX = 1f, float zoomY = 1f)
        {
            int ox, oy;
            Root(out ox, out oy);
            if (width == 0 || height == 0)
                return;
            using (Bitmap bmp = ToRgbBitmap(ToArray(), width, height))
            {
                OnDevice(g, () => g.DrawImage(bmp, ox * zoomX, oy * zoomY, width * zoomX, height * zoomY));
            }
        }

        /// <summary>Draws the ROI's rectangle (and, if asked, its handles) with the pen given.</summary>
        public void DrawFrame(Graphics g, Pen pen, float zoomX = 1f, float zoomY = 1f, bool handles = false)
        {
            int ox, oy;
            Root(out ox, out oy);
            OnDevice(g, () =>
            {
                g.DrawRectangle(pen, ox * zoomX, oy * zoomY, width * zoomX, height * zoomY);
                if (!handles)
                    return;
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 3; j++)
                        if (i != 1 || j != 1)
                            g.DrawRectangle(pen, (ox + width * i / 2f) * zoomX - 2, (oy + height * j / 2f) * zoomY - 2, 4, 4);
            });
        }

        /// <summary>The handle under (x, y), in the image's coordinates; remembers the point for Drag.</summary>
        public EDragHandle HitTest(int x, int y)
        {
            const int tol = 5;
            int ox, oy;
            Root(out ox, out oy);
            bool left = Math.Abs(x - ox) <= tol, right = Math.Abs(x - (ox + width)) <= tol;
            bool top = Math.Abs(y - oy) <= tol, bottom = Math.Abs(y - (oy + height)) <= tol;
            bool inX = x >= ox - tol && x <= ox + width + tol, inY = y >= oy - tol && y <= oy + height + tol;
            EDragHandle h = EDragHandle.NoHandle;
            if (!inX || !inY) h = EDragHandle.NoHandle;
            else if (top && left) h = EDragHandle.NorthWest;
            else if (top && right) h = EDragHandle.NorthEast;
            else if (bottom && left) h = EDragHandle.SouthWest;
            else if (bottom && right) h = EDragHandle.SouthEast;
            else if (top) h = EDragHandle.North;
            else if (bottom) h = EDragHandle.South;
            else if (left) h = EDragHandle.West;
            else if (right) h = EDragHandle.East;
            else h = EDragHandle.Inside;
            hitHandle = h;
            lastX = x;
            lastY = y;
            return h;
        }

        /// <summary>Moves the ROI or one of its sides by the cursor's move since the last HitTest/Drag.</summary>
        public void Drag(EDragHandle handle, int x, int y)
        {
            int dx = x - lastX, dy = y - lastY;
            lastX = x;
            lastY = y;
            int l = orgX, t = orgY, r = orgX + width, b = orgY + height;
            switch (handle)
            {
                case EDragHandle.Inside: l += dx; r += dx; t += dy; b += dy; break;
                case EDragHandle.NorthWest: l += dx; t += dy; break;
                case EDragHandle.NorthEast: r += dx; t += dy; break;
                case EDragHandle.SouthWest: l += dx; b += dy; break;
                case EDragHandle.SouthEast: r += dx; b += dy; break;
                case EDragHandle.North: t += dy; break;
                case EDragHandle.South: b += dy; break;
                case EDragHandle.West: l += dx; break;
                case EDragHandle.East: r += dx; break;
                default: return;
            }
            SetPlacement(Math.Min(l, r), Math.Min(t, b), Math.Abs(r - l), Math.Abs(b - t));
        }
    }

    public partial class EROIBW8 : EBaseROI { }

    /// <summary>An 8-bit grey image that holds its pixels.</summary>
    public partial class EImageBW8 : EROIBW8
    {
        internal byte[] buffer = new byte[0];

        public EImageBW8() { }

        public EImageBW8(int width, int height)
        {
            SetSize(width, height);
        }

        public override void SetSize(int width, int height)
        {
            if (width == this.width && height == this.height)
                return;
            this.width = width;
            this.height = height;
            buffer = new byte[width * height];
        }

        /// <summary>Takes the pixels of a grabbed frame in memory (pitch in bits; default one byte a pixel).</summary>
        public void SetImagePtr(int width, int height, IntPtr pointer, int pitchBits = 0)
        {
            SetSize(width, height);
            int pitch = pitchBits > 0 ? pitchBits / 8 : width;
            for (int y = 0; y < height; y++)
                Marshal.Copy(pointer + y * pitch, buffer, y * width, width);
        }

        /// <summary>Loads a BMP or JPG; a colour or indexed file is converted to 8-bit grey.</summary>
        public void Load(string path)
        {
            if (!File.Exists(path))
                throw new EException("Cannot open image file " + path);
            // Through a file stream, so that the path is found as the file system names it
            using (Stream file = File.OpenRead(path))
            using (Bitmap bmp = new Bitmap(file))
            {
                int w = bmp.Width, h = bmp.Height;
                SetSize(w, h);
                BitmapData d = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                int[] row = new int[w];
                for (int y = 0; y < h; y++)
                {
                    Marshal.Copy(d.Scan0 + y * d.Stride, row, 0, w);
                    for (int x = 0; x < w; x++)
                    {
                        int c = row[x];
                        int r = (c >> 16) & 0xFF, g = (c >> 8) & 0xFF, b = c & 0xFF;
                        buffer[y * w + x] = (byte)((r * 299 + g * 587 + b * 114 + 500) / 1000);
                    }
                }
                bmp.UnlockBits(d);
            }
        }

        public void Dispose()
        {
            buffer = new byte[0];
            width = 0;
            height = 0;
        }
    }

    /// <summary>Image operations, in plain loops over the pixels.</summary>
    public static partial class EasyImage
    {
        /// <summary>Makes an image destination the source's size (an ROI destination keeps its placement).</summary>
        static void Fit(EROIBW8 src, EROIBW8 dst)
        {
            if (dst is EImageBW8)
                dst.SetSize(src.Width, src.Height);
        }

        public static void Copy(EROIBW8 src, EROIBW8 dst)
        {
            Fit(src, dst);
            dst.FromArray(src.ToArray());
        }

        /// <summary>Pixels below the threshold become 0, the others 255.</summary>
        public static void Threshold(EROIBW8 src, EROIBW8 dst, int threshold)
        {
            Fit(src, dst);
            byte[] a = src.ToArray();
            for (int i = 0; i < a.Length; i++)
                a[i] = a[i] < threshold ? (byte)0 : (byte)255;
            dst.FromArray(a);
        }

        public static void Oper(EArithmeticLogicOperation operation, EROIBW8 src, EROIBW8 dst)
        {
            Fit(src, dst);
            byte[] a = src.ToArray();
            if (operation == EArithmeticLogicOperation.Invert)
                for (int i = 0; i < a.Length; i++)
                    a[i] = (byte)(255 - a[i]);
            dst.FromArray(a);
        }

        public static void PixelAverage(EROIBW8 src, out float average)
        {
            byte[] a = src.ToArray();
            long sum = 0;
            for (int i = 0; i < a.Length; i++)
                sum += a[i];
            average = a.Length == 0 ? 0f : (float)sum / a.Length;
        }
    }
}
