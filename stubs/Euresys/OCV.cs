// Stand-in for the vision library's optical character verification: Learn keeps one text (the ROI
// given) cut into characters by the columns that hold mark pixels; Inspect finds the text near its
// learned place and scores the text and each character by normalised correlation (0..1).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Euresys.Open_eVision_1_2
{
    public partial class EOCVChar
    {
        /// <summary>
        /// EOCV keeps a list of learned texts that every method shares: Learn rebuilds it from one
        /// ROI, and Load rebuilds it from a file written by Save, which holds each box's learned
        /// place, size and pixels. Inspect searches each text box on the whole root image, not only
        /// inside the ROI passed in. It then shifts every character by the box's offset and scores
        /// each character once at that spot, so characters are never searched on their own. The
        /// found places and scores read back through GetTextParameters, GetTextCharParameters,
        /// GetTextPoint and Draw come from the last Inspect. Until Inspect runs, the found places
        /// equal the learned ones and the scores are 0. SampleLocationScore is 100 times the box's
        /// correlation for the text and for each of its characters.
        /// </summary>
        public float Correlation;
        public float SampleLocationScore;
        /// <summary>Place in the coordinates of the inspected image.</summary>
        public int OrgX, OrgY, Width, Height;
    }

    public partial class EOCVText
    {
        public float Correlation;
        public float SampleLocationScore;
        public int OrgX, OrgY, Width, Height;
    }

    public partial class EOCV
    {
        class Item
        {
            public int X, Y, W, H;      // learned place
            public byte[] Pixels;
            public float Correlation, Location;
            public int FoundX, FoundY;  // place found by the last Inspect
        }

        class Text
        {
            public Item Box;
            public List<Item> Chars = new List<Item>();
        }

        readonly List<Text> texts = new List<Text>();

        /// <summary>How far (pixels) Inspect looks for a text around its learned place.</summary>
        public int LocationTolerance = 20;

        public int NumTexts { get { return texts.Count; } }

        public int GetNumTextChars(int text)
        {
            return texts[text].Chars.Count;
        }

        public void GetTextCharParameters(EOCVChar ch, int text, int index)
        {
            Item c = texts[text].Chars[index];
            ch.Correlation = c.Correlation;
            ch.SampleLocationScore = c.Location;
            ch.OrgX = c.FoundX;
            ch.OrgY = c.FoundY;
            ch.Width = c.W;
            ch.Height = c.H;
        }

        public void GetTextParameters(EOCVText tx, int text)
        {
            Item b = texts[text].Box;
            tx.Correlation = b.Correlation;
            tx.SampleLocationScore = b.Location;
            tx.OrgX = b.FoundX;
            tx.OrgY = b.FoundY;
            tx.Width = b.W;
            tx.Height = b.H;
        }

        /// <summary>The pixels of the text's box as learned, row after row.</summary>
        internal byte[] LearnedPixels(int text)
        {
            return texts[text].Box.Pixels;
        }

        /// <summary>A point of the text's box where it was last found: (-1,-1) top-left, (1,1) bottom-right.</summary>
        public void GetTextPoint(int text, ref int x, ref int y, float relX, float relY)
        {
            Item b = texts[text].Box;
            x = b.FoundX + (int)Math.Round((1 + relX) / 2 * b.W);
            y = b.FoundY + (int)Math.Round((1 + relY) / 2 * b.H);
        }

        /// <summary>Learns one text from the ROI; its characters are the runs of columns holding mark pixels
        /// (the grey level, dark or bright, that is the minority in the ROI).</summary>
        public void Learn(EROIBW8 roi)
        {
            texts.Clear();
            int ox, oy;
            roi.Root(out ox, out oy);
            int w = roi.Width, h = roi.Height;
            byte[] a = roi.ToArray();
            Text t = new Text { Box = new Item { X = ox, Y = oy, W = w, H = h, Pixels = a, FoundX = ox, FoundY = oy } };
            int min = 255, max = 0;
            foreach (byte v in a)
            {
                min = Math.Min(min, v);
                max = Math.Max(max, v);
            }
            int level = (min + max) / 2, dark = 0;
            foreach (byte v in a)
                if (v < level)
                    dark++;
            bool markDark = dark * 2 < a.Length;
            Func<int, int, bool> mark = (x, y) => markDark ? a[y * w + x] < level : a[y * w + x] >= level;
            if (max > min)
            {
                int x = 0;
                while (x < w)
                {
                    int x0 = x;
                    while (x < w && ColumnHasMark(mark, x, h))
                        x++;
                    if (x > x0)
                    {
                        int y0 = h, y1 = -1;
                        for (int y = 0; y < h; y++)
                            for (int i = x0; i < x; i++)
                                if (mark(i, y))
                                {
                                    y0 = Math.Min(y0, y);
                                    y1 = Math.Max(y1, y);
                                }
                        t.Chars.Add(Cut(a, w, x0, y0, x - x0, y1 - y0 + 1, ox, oy));
                    }
                    else
                        x++;
                }
            }
            if (t.Chars.Count == 0)
                t.Chars.Add(Cut(a, w, 0, 0, w, h, ox, oy));
            texts.Add(t);
        }

        static bool ColumnHasMark(Func<int, int, bool> mark, int x, int h)
        {
            for (int y = 0; y < h; y++)
                if (mark(x, y))
                    return true;
            return false;
        }

        static Item Cut(byte[] a, int w, int x, int y, int cw, int ch, int ox, int oy)
        {
            byte[] p = new byte[cw * ch];
            for (int j = 0; j < ch; j++)
                Buffer.BlockCopy(a, (y + j) * w + x, p, j * cw, cw);
            return new Item { X = ox + x, Y = oy + y, W = cw, H = ch, Pixels = p, FoundX = ox + x, FoundY = oy + y };
        }

        /// <summary>Finds each text within LocationTolerance of its learned place and scores it and its characters.</summary>
        public void Inspect(EROIBW8 image)
        {
            EImageBW8 img = image.Root(out _, out _);
            int iw = img.Width, ih = img.Height;
            foreach (Text t in texts)
            {
                Item b = t.Box;
                float best = -2f;
                int bx = b.X, by = b.Y;
                int stride = Math.Max(1, (int)Math.Sqrt(b.W * b.H / 2048.0));
                for (int y = b.Y - LocationTolerance; y <= b.Y + LocationTolerance; y++)
                    for (int x = b.X - LocationTolerance; x <= b.X + LocationTolerance; x++)
                    {
                        if (x < 0 || y < 0 || x + b.W > iw || y + b.H > ih)
                            continue;
                        float v = EMatcher.Ncc(img.buffer, iw, x, y, b.Pixels, b.W, b.H, stride);
                        if (v > best)
                        {
                            best = v;
                            bx = x;
                            by = y;
                        }
                    }
                int dx = bx - b.X, dy = by - b.Y;
                b.FoundX = bx;
                b.FoundY = by;
                b.Correlation = Math.Max(0f, best);
                b.Location = 100f * b.Correlation;
                foreach (Item c in t.Chars)
                {
                    c.FoundX = c.X + dx;
                    c.FoundY = c.Y + dy;
                    bool inside = c.FoundX >= 0 && c.FoundY >= 0 && c.FoundX + c.W <= iw && c.FoundY + c.H <= ih;
                    c.Correlation = inside ? Math.Max(0f, EMatcher.Ncc(img.buffer, iw, c.FoundX, c.FoundY, c.Pixels, c.W, c.H, 1)) : 0f;
                    c.Location = b.Location;
                }
            }
        }

        /// <summary>Draws the text and character boxes where they were last found, with the pen given.</summary>
        public void Draw(Graphics g, Pen pen, float zoomX = 1f, float zoomY = 1f)
        {
            EBaseROI.OnDevice(g, () =>
            {
                foreach (Text t in texts)
                {
                    g.DrawRectangle(pen, t.Box.FoundX * zoomX, t.Box.FoundY * zoomY, t.Box.W * zoomX, t.Box.H * zoomY);
                    foreach (Item c in t.Chars)
                        g.DrawRectangle(pen, c.FoundX * zoomX, c.FoundY * zoomY, c.W * zoomX, c.H * zoomY);
                }
            });
        }

        public void Save(string path)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write(texts.Count);
                foreach (Text t in texts)
                {
                    Write(w, t.Box);
                    w.Write(t.Chars.Count);
                    foreach (Item c in t.Chars)
                        Write(w, c);
                }
            }
        }

        public void Load(string path)
        {
            if (!File.Exists(path))
                throw new EException("Cannot open OCV file " + path);
            texts.Clear();
            using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
            {
                int n = r.ReadInt32();
                for (int i = 0; i < n; i++)
                {
                    Text t = new Text { Box = Read(r) };
                    int m = r.ReadInt32();
                    for (int j = 0; j < m; j++)
                        t.Chars.Add(Read(r));
                    texts.Add(t);
                }
            }
        }

        static void Write(BinaryWriter w, Item c)
        {
            w.Write(c.X);
            w.Write(c.Y);
            w.Write(c.W);
            w.Write(c.H);
            w.Write(c.Pixels);
        }

        static Item Read(BinaryReader r)
        {
            Item c = new Item { X = r.ReadInt32(), Y = r.ReadInt32(), W = r.ReadInt32(), H = r.ReadInt32() };
            c.Pixels = r.ReadBytes(c.W * c.H);
            c.FoundX = c.X;
            c.FoundY = c.Y;
            return c;
        }
    }
}
