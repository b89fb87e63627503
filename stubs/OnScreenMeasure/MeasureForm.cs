// Stand-in for the OnScreenMeasure measuring window: a plain form. MeasurePolygon measures the last
// polygon the user drew (OSM_SMemory.pfpolygon, image pixels) with the pixel size in
// OSM_SMemory.PixelSize (um) and shows its area and perimeter.
using System;
using System.Drawing;
using System.Windows.Forms;
using VisionCommon;

namespace OnScreenMeasure
{
    public partial class MeasureForm : Form
    {
        public double Area_um2;
        public double Perimeter_um;

        private readonly Label result = new Label { Dock = DockStyle.Fill };

        public MeasureForm()
        {
            Text = "Measure";
            Width = 300;
            Height = 100;
            Controls.Add(result);
        }

        public void MeasurePolygon()
        {
            PointF[] polygon = OSM_SMemory.pfpolygon[OSM_SMemory.pfpolygon.Count - 1];
            SizeF pixel = OSM_SMemory.PixelSize;
            double area = 0, perimeter = 0;
            for (int i = 0; i < polygon.Length; i++)
            {
                PointF a = polygon[i], b = polygon[(i + 1) % polygon.Length];
                double ax = a.X * pixel.Width, ay = a.Y * pixel.Height, bx = b.X * pixel.Width, by = b.Y * pixel.Height;
                area += ax * by - bx * ay;
                perimeter += Math.Sqrt((bx - ax) * (bx - ax) + (by - ay) * (by - ay));
            }
            Area_um2 = Math.Abs(area) / 2;
            Perimeter_um = perimeter;
            result.Text = "Area : " + Area_um2.ToString("0.00") + " um²\nPerimeter : " + Perimeter_um.ToString("0.00") + " um";
            Show();
        }
    }
}
