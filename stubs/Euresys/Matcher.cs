// Stand-in for the vision library's pattern matcher: it learns the pattern's pixels and finds it by
// an exhaustive search with a normalised correlation score (0..1), on a reduced copy first when the
// search would be large, then at full resolution around the best places. Angle is not searched (0).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Euresys.Open_eVision_1_2
{
    public partial class EFoundPattern
    {
        public float Score;
        /// <summary>Centre in the coordinates of the image that holds the searched ROI.</summary>
        public float CenterX;
        public float CenterY;
        public float Angle;
        public float Width;
        public float Height;

        /// <summary>Draws the found pattern's rectangle with the pen given.</summary>
        public void Draw(Graphics g, Pen pen, float zoomX = 1f, float zoomY = 1f)
        {
            EBaseROI.OnDevice(g, () => g.DrawRectangle(pen, (CenterX - Width / 2f) * zoomX, (CenterY - Height / 2f) * zoomY, Width * zoomX, Height * zoomY));
        }
    }

    public partial class EMatcher
    {
        byte[] pattern;
        int patternWidth, patternHeight;
        readonly List<EFoundPattern> found = new List<EFoundPattern>();

        public float MinScore = 0.5f;
        public int MaxPositions = 1;
        /// <summary>Kept as told; the search does not rotate the pattern.</summary>
        public float MinAngle;
        public float MaxAngle;

        public bool PatternLearnt { get { return pattern != null; } }
        public int PatternWidth { get { return patternWidth; } }
        public int PatternHeight { get { return patternHeight; } }
        /// <summary>The learned pixels, row after row.</summary>
        internal byte[] Pattern { get { return pattern; } }
        public int NumPositions { get { return found.Count; } }

        public EFoundPattern GetPosition(int index)
        {
            return found[index];
        }

        public void LearnPattern(EROIBW8 roi)
        {
            pattern = roi.ToArray();
            patternWidth = roi.Width;
            patternHeight = roi.Height;
        }

        public void CopyTo(EMatcher other)
        {
            other.pattern = pattern == null ? null : (byte[])pattern.Clone();
            other.patternWidth = patternWidth;
            other.patternHeight = patternHeight;
            other.MinScore = MinScore;
            other.MaxPositions = MaxPositions;
            other.MinAngle = MinAngle;
            other.MaxAngle = MaxAngle;
        }

        public void Save(string path)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write("MCH");
                w.Write(patternWidth);
                w.Write(patternHeight);
                w.Write(MinScore);
                w.Write(MaxPositions);
                w.Write(MinAngle);
                w.Write(MaxAngle);
                w.Write(pattern ?? new byte[0]);
            }
        }

        public void Load(string path)
        {
            if (!File.Exists(path))
                throw new EException("Cannot open matcher file " + path);
            using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
            {
                r.ReadString();
                patternWidth = r.ReadInt32();
                patternHeight = r.ReadInt32();
                MinScore = r.ReadSingle();
                MaxPositions = r.ReadInt32();
                MinAngle = r.ReadSingle();
                MaxAngle = r.ReadSingle();
                pattern = r.ReadBytes(patternWidth * patternHeight);
            }
            found.Clear();
        }

        /// <summary>Searches the ROI for the learned pattern; the results are read with NumPositions/GetPosition.</summary>
        public void Match(EROIBW8 roi)
        {
            found.Clear();
            int W = roi.Width, H = roi.Height, pw = patternWidth, ph = patternHeight;
            if (pattern == null || pw == 0 || ph == 0 || pw > W || ph > H)
                return;
            int ox, oy;
            roi.Root(out ox, out oy);
            byte[] img = roi.ToArray();

            // Reduce both by s (block averages) until the exhaustive search costs at most ~2e7 steps.
            int s = 1;
            while (Math.Min(pw, ph) / (s + 1) >= 4 &&
                   (double)(W / s - pw / s + 1) * (H / s - ph / s + 1) * (pw / s) * (ph / s) > 2e7)
                s++;
            int rw = W / s, rh = H / s, rpw = pw / s, rph = ph / s;
            byte[] rimg = Reduce(img, W, H, s);
            byte[] rpat = Reduce(pattern, pw, ph, s);
            int mw = rw - rpw + 1, mh = rh - rph + 1;
            float[] map = new float[mw * mh];
            for (int y = 0; y < mh; y++)
                for (int x = 0; x < mw; x++)
                    map[y * mw + x] = Ncc(rimg, rw, x, y, rpat, rpw, rph, 1);

            // Candidates: best places of the reduced map, apart by half a pattern.
            List<int> order = new List<int>();
            for (int i = 0; i < map.Length; i++)
                order.Add(i);
            order.Sort((a, b) => map[b].CompareTo(map[a]));
            int minDist = Math.Max(1, Math.Min(pw, ph) / 2);
            int wanted = Math.Max(1, MaxPositions);
            List<EFoundPattern> cands = new List<EFoundPattern>();
            for (int k = 0; k < order.Count && cands.Count < wanted + 2; k++)
            {
                int cx = (order[k] % mw) * s, cy = (order[k] / mw) * s;
                if (cands.Exists(c => Math.Abs(c.CenterX - cx) < minDist && Math.Abs(c.CenterY - cy) < minDist))
                    continue;
                cands.Add(new EFoundPattern { CenterX = cx, CenterY = cy });
            }

            // Refine each candidate at full resolution (pattern sampled with a stride for large patterns).
            int stride = 1;
            while ((pw / stride) * (ph / stride) > 4096)
                stride++;
            List<EFoundPattern> results = new List<EFoundPattern>();
            foreach (EFoundPattern c in cands)
            {
                float best = -2f;
                int bx = 0, by = 0;
                for (int y = (int)c.CenterY - s; y <= (int)c.CenterY + s; y++)
                    for (int x = (int)c.CenterX - s; x <= (int)c.CenterX + s; x++)
                    {
                        if (x < 0 || y < 0 || x + pw > W || y + ph > H)
                            continue;
                        float v = Ncc(img, W, x, y, pattern, pw, ph, stride);
                        if (v > best)
                        {
                            best = v;
                            bx = x;
                            by = y;
                        }
                    }
                float score = Math.Max(0f, Math.Min(1f, best));
                if (score < MinScore)
                    continue;
                if (results.Exists(r => Math.Abs(r.CenterX - (ox + bx + pw / 2f)) < minDist && Math.Abs(r.CenterY - (oy + by + ph / 2f)) < minDist))
                    continue;
                results.Add(new EFoundPattern
                {
                    Score = score,
                    CenterX = ox + bx + pw / 2f,
                    CenterY = oy + by + ph / 2f,
                    Angle = 0f,
                    Width = pw,
                    Height = ph,
                });
            }
            results.Sort((a, b) => b.Score.CompareTo(a.Score));
            for (int i = 0; i < results.Count && i < wanted; i++)
                found.Add(results[i]);
        }

        /// <summary>Block averages of s x s pixels.</summary>
        internal static byte[] Reduce(byte[] a, int w, int h, int s)
        {
            if (s == 1)
                return a;
            int rw = w / s, rh = h / s;
            byte[] r = new byte[rw * rh];
            for (int y = 0; y < rh; y++)
                for (int x = 0; x < rw; x++)
                {
                    int sum = 0;
                    for (int j = 0; j < s; j++)
                        for (int i = 0; i < s; i++)
                            sum += a[(y * s + j) * w + x * s + i];
                    r[y * rw + x] = (byte)(sum / (s * s));
                }
            return r;
        }

        /// <summary>Normalised correlation (-1..1) of the pattern with the image window at (x, y).
        /// Two flat areas score by how close their grey levels are; a flat against a textured one scores 0.</summary>
        internal static float Ncc(byte[] img, int iw, int x, int y, byte[] pat, int pw, int ph, int stride)
        {
            double si = 0, sp = 0, sii = 0, spp = 0, sip = 0;
            int n = 0;
            for (int j = 0; j < ph; j += stride)
            {
                int ib = (y + j) * iw + x, pb = j * pw;
                for (int i = 0; i < pw; i += stride)
                {
                    int a = img[ib + i], b = pat[pb + i];
                    si += a;
                    sp += b;
                    sii += a * a;
                    spp += b * b;
                    sip += a * b;
                    n++;
                }
            }
            double vi = sii - si * si / n, vp = spp - sp * sp / n;
            if (vi < 1e-6 && vp < 1e-6)
                return (float)(1.0 - Math.Abs(si - sp) / n / 255.0);
            if (vi < 1e-6 || vp < 1e-6)
                return 0f;
            return (float)((sip - si * sp / n) / Math.Sqrt(vi * vp));
        }
    }
}
