// Stand-in for the VisionCommon library's dot-grid calibration and pitch grid builder: the dots are
// found in the calibration image (dark blobs within the area limits), the pixel size comes from
// their pitch, and the calibration file holds the pixel size.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using Euresys.Open_eVision_1_2;

namespace VisionCommon
{
    public partial class CalibrationInfo
    {
        public float PixelWidth_um = 1f, PixelHeight_um = 1f;
        public EROIBW8 SearchROI, DotROI;
        public EWorldShape EWorldShape = new EWorldShape();
        public int BiggestArea;
        EImageBW8 m_Image;
        double m_GridPitchX_mm, m_GridPitchY_mm;
        int m_MinArea, m_MaxArea = int.MaxValue;

        public void SetImage(EImageBW8 image) { m_Image = image; }
        public void SetGridPitchX(double pitch_mm) { m_GridPitchX_mm = pitch_mm; }
        public void SetGridPitchY(double pitch_mm) { m_GridPitchY_mm = pitch_mm; }
        public void SetMinArea(int area) { m_MinArea = area; }
        public void SetMaxArea(int area) { m_MaxArea = area; }

        public void FindBiggestDotArea()
        {
            BiggestArea = 0;
            foreach (KeyValuePair<PointF, int> dot in FindDots())
                BiggestArea = Math.Max(BiggestArea, dot.Value);
        }

        /// <summary>Centres of the dots whose area lies within the limits.</summary>
        public PointF[] CalVerification()
        {
            return FindDots().Where(d => d.Value >= m_MinArea && d.Value <= m_MaxArea).Select(d => d.Key).ToArray();
        }

        /// <summary>Pixel size from the median pitch of neighbouring dots; false when fewer than two dots are found.</summary>
        public bool Calibrate()
        {
            PointF[] dots = CalVerification();
            List<float> dx = new List<float>(), dy = new List<float>();
            foreach (PointF p in dots)
            {
                float bestX = float.MaxValue, bestY = float.MaxValue;
                foreach (PointF q in dots)
                {
                    float ax = Math.Abs(q.X - p.X), ay = Math.Abs(q.Y - p.Y);
                    if (ax + ay == 0)
                        continue;
                    float d = (float)Math.Sqrt(ax * ax + ay * ay);
                    if (ax >= ay)
                        bestX = Math.Min(bestX, d);
                    else
                        bestY = Math.Min(bestY, d);
                }
                if (bestX < float.MaxValue) dx.Add(bestX);
                if (bestY < float.MaxValue) dy.Add(bestY);
            }
            if (dx.Count == 0 && dy.Count == 0)
                return false;
            float pitchX = Median(dx.Count > 0 ? dx : dy), pitchY = Median(dy.Count > 0 ? dy : dx);
            PixelWidth_um = (float)(m_GridPitchX_mm * 1000 / pitchX);
            PixelHeight_um = (float)(m_GridPitchY_mm * 1000 / pitchY);
            return true;
        }

        static float Median(List<float> v)
        {
            v.Sort();
            return v[v.Count / 2];
        }

        // Dark (below 128) 4-connected blobs inside SearchROI of the image: centre and area.
        List<KeyValuePair<PointF, int>> FindDots()
        {
            int ox = SearchROI != null ? SearchROI.OrgX : 0, oy = SearchROI != null ? SearchROI.OrgY : 0;
            int w = SearchROI != null ? SearchROI.Width : m_Image.Width, h = SearchROI != null ? SearchROI.Height : m_Image.Height;
            w = Math.Min(w, m_Image.Width - ox);
            h = Math.Min(h, m_Image.Height - oy);
            bool[] dark = new bool[w * h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    dark[y * w + x] = m_Image.GetPixel(x + ox, y + oy).Value < 128;
            List<KeyValuePair<PointF, int>> dots = new List<KeyValuePair<PointF, int>>();
            Stack<int> stack = new Stack<int>();
            for (int start = 0; start < dark.Length; start++)
            {
                if (!dark[start])
                    continue;
                dark[start] = false;
                stack.Push(start);
                long sx = 0, sy = 0;
                int area = 0;
                while (stack.Count > 0)
                {
                    int i = stack.Pop(), x = i % w, y = i / w;
                    sx += x;
                    sy += y;
                    area++;
                    if (x > 0 && dark[i - 1]) { dark[i - 1] = false; stack.Push(i - 1); }
                    if (x < w - 1 && dark[i + 1]) { dark[i + 1] = false; stack.Push(i + 1); }
                    if (y > 0 && dark[i - w]) { dark[i - w] = false; stack.Push(i - w); }
                    if (y < h - 1 && dark[i + w]) { dark[i + w] = false; stack.Push(i + w); }
                }
                dots.Add(new KeyValuePair<PointF, int>(new PointF(ox + (float)sx / area, oy + (float)sy / area), area));
            }
            return dots;
        }

        /// <summary>Reads the pixel size from a calibration file written by SaveCalibParameter.</summary>
        public void LoadCalibration(string path)
        {
            foreach (string line in File.ReadAllLines(path))
            {
                string[] kv = line.Split('=');
                if (kv[0] == "PixelWidth_um")
                    PixelWidth_um = float.Parse(kv[1], CultureInfo.InvariantCulture);
                else if (kv[0] == "PixelHeight_um")
                    PixelHeight_um = float.Parse(kv[1], CultureInfo.InvariantCulture);
            }
        }

        public void SaveCalibParameter(string path)
        {
            File.WriteAllLines(path, new[] {
                "PixelWidth_um=" + PixelWidth_um.ToString(CultureInfo.InvariantCulture),
                "PixelHeight_um=" + PixelHeight_um.ToString(CultureInfo.InvariantCulture) });
        }
    }

    /// <summary>Arranges the dot centres found by CalVerification into a grid of rows and columns.</summary>
    public static partial class CoordinateBuilder
    {
        /// <summary>Rows are dots within half a pitch in Y, columns the pitch steps in X from the leftmost dot;
        /// pitch (pixels), row and column angles (degrees) and the first dot come back by ref. Null for fewer than two dots.</summary>
        public static PointF[,] BuildCoordinates(PointF[] points, int count, ref float pitchX, ref float pitchY,
            ref float horAngle, ref float verAngle, ref PointF origin)
        {
            if (points == null || count < 2)
                return null;
            List<PointF> pts = points.Take(count).OrderBy(p => p.Y).ToList();
            List<float> nearest = new List<float>();
            foreach (PointF p in pts)
                nearest.Add(pts.Where(q => q != p).Min(q => (float)Math.Sqrt((q.X - p.X) * (q.X - p.X) + (q.Y - p.Y) * (q.Y - p.Y))));
            nearest.Sort();
            float pitch = nearest[nearest.Count / 2];
            if (pitch <= 0)
                return null;

            List<List<PointF>> rows = new List<List<PointF>>();
            foreach (PointF p in pts)
            {
                if (rows.Count == 0 || p.Y - rows[rows.Count - 1][0].Y > pitch / 2)
                    rows.Add(new List<PointF>());
                rows[rows.Count - 1].Add(p);
            }
            float minX = pts.Min(p => p.X);
            int cols = (int)Math.Round((pts.Max(p => p.X) - minX) / pitch) + 1;
            PointF[,] grid = new PointF[rows.Count, cols];
            List<float> stepX = new List<float>(), stepY = new List<float>(), slopeH = new List<float>(), slopeV = new List<float>();
            for (int r = 0; r < rows.Count; r++)
                foreach (PointF p in rows[r])
                    grid[r, Math.Min(cols - 1, (int)Math.Round((p.X - minX) / pitch))] = p;
            for (int r = 0; r < rows.Count; r++)
                for (int c = 0; c < cols; c++)
                {
                    PointF p = grid[r, c];
                    if (p == PointF.Empty)
                        continue;
                    if (c + 1 < cols && grid[r, c + 1] != PointF.Empty)
                    {
                        PointF q = grid[r, c + 1];
                        stepX.Add(q.X - p.X);
                        slopeH.Add((float)(Math.Atan2(q.Y - p.Y, q.X - p.X) * 180 / Math.PI));
                    }
                    if (r + 1 < rows.Count && grid[r + 1, c] != PointF.Empty)
                    {
                        PointF q = grid[r + 1, c];
                        stepY.Add(q.Y - p.Y);
                        slopeV.Add((float)(Math.Atan2(q.X - p.X, q.Y - p.Y) * 180 / Math.PI));
                    }
                }
            pitchX = stepX.Count > 0 ? stepX.Average() : pitch;
            pitchY = stepY.Count > 0 ? stepY.Average() : pitch;
            horAngle = slopeH.Count > 0 ? slopeH.Average() : 0f;
            verAngle = slopeV.Count > 0 ? slopeV.Average() : 0f;
            origin = rows[0].OrderBy(p => p.X).First();
            return grid;
        }
    }
}
