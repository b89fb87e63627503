// Stand-ins for the VisionCommon library's dialogs (learn, result, settings forms): plain forms that
// hold and return the values their callers read; the learn forms learn from the image they are handed.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Euresys.Open_eVision_1_2;

namespace VisionCommon
{
    /// <summary>The order in which ProcessResultFlexible checks the fail categories (SMIPK.FCList):
    /// Up/Down move the selected one, OK writes the order back.</summary>
    public partial class FailCategoryPriorities : Form
    {
        ListBox lbCategories = new ListBox { Name = "lbCategories", Location = new Point(8, 8), Size = new Size(200, 260) };

        VisionCode visionCode;

        public FailCategoryPriorities(VisionCode visionCode)
        {
            this.visionCode = visionCode;
            Text = "Fail Category Priorities";
            ClientSize = new Size(300, 280);
            foreach (FailCategories category in SMIPK.FCList)
                lbCategories.Items.Add(category);
            Button btnUp = new Button { Name = "btnUp", Text = "Up", Location = new Point(216, 8) };
            btnUp.Click += (s, e) => MoveSelected(-1);
            Button btnDown = new Button { Name = "btnDown", Text = "Down", Location = new Point(216, 40) };
            btnDown.Click += (s, e) => MoveSelected(1);
            Button btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(216, 212) };
            btnOK.Click += (s, e) => Apply();
            Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(216, 244), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lbCategories, btnUp, btnDown, btnOK, btnCancel });
            CancelButton = btnCancel;
        }

        /// <summary>Moves the selected category by step places (-1 up, 1 down).</summary>
        public void MoveSelected(int step)
        {
            int i = lbCategories.SelectedIndex;
            if (i < 0 || i + step < 0 || i + step >= lbCategories.Items.Count)
                return;
            object item = lbCategories.Items[i];
            lbCategories.Items.RemoveAt(i);
            lbCategories.Items.Insert(i + step, item);
            lbCategories.SelectedIndex = i + step;
        }

        public void Apply()
        {
            SMIPK.FCList = lbCategories.Items.Cast<FailCategories>().ToList();
            RecipeFile.WriteFailCategoriesXML(visionCode);
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>Sets the motorised light's current step (SMIPK.StepsMotorizeLED, 0..StepCount).</summary>
    public partial class ManualModeSelectionForm : Form
    {
        NumericUpDown nudStep = new NumericUpDown { Name = "nudStep", Location = new Point(100, 8) };

        public ManualModeSelectionForm()
        {
            Text = "Manual Mode";
            ClientSize = new Size(280, 80);
            nudStep.Maximum = Math.Max(SMIPK.StepCount, SMIPK.StepsMotorizeLED);
            nudStep.Value = SMIPK.StepsMotorizeLED;
            Label lblStep = new Label { Text = "LED step", Location = new Point(8, 10), AutoSize = true };
            Button btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(104, 44) };
            btnOK.Click += (s, e) => Apply();
            Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(190, 44), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lblStep, nudStep, btnOK, btnCancel });
            CancelButton = btnCancel;
        }

        public void Apply()
        {
            SMIPK.PreviousStepsMotorizeLED = SMIPK.StepsMotorizeLED;
            SMIPK.StepsMotorizeLED = (int)nudStep.Value;
            RegistryFile.WriteRegistryInt("IPK", "StepsMotorizeLED", SMIPK.StepsMotorizeLED);
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>The outermost-edge check (SMIPK.IsCheckOutermostDieEdge), hosted in the setting page.</summary>
    public partial class OuterEdgeSettings : Form
    {
        CheckBox chkOutermostDieEdge = new CheckBox { Name = "chkOutermostDieEdge", Text = "Check outermost die edge", Location = new Point(8, 8), AutoSize = true };
        Graphics m_Graphics;
        float m_ZoomX = 1f, m_ZoomY = 1f;

        public OuterEdgeSettings(VisionCode visionCode, VisionProcess visionProcess, Graphics graphics)
        {
            m_Graphics = graphics;
            Button btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(8, 40) };
            btnOK.Click += (s, e) => Apply();
            Controls.AddRange(new Control[] { chkOutermostDieEdge, btnOK });
            SetSettingMode();
        }

        public void SetGraphics(Graphics graphics, float zoomX, float zoomY)
        {
            m_Graphics = graphics;
            m_ZoomX = zoomX;
            m_ZoomY = zoomY;
        }

        public void SetSettingMode()
        {
            chkOutermostDieEdge.Checked = SMIPK.IsCheckOutermostDieEdge;
        }

        public void Apply()
        {
            SMIPK.IsCheckOutermostDieEdge = chkOutermostDieEdge.Checked;
        }
    }
}
namespace VisionCommon.Marking
{
    /// <summary>The current template's marking result: each character's score.</summary>
    public partial class MarkingResultForm : Form
    {
        public MarkingResultForm(VisionCode visionCode)
        {
            Text = "Marking Result";
            ListBox lbResult = new ListBox { Name = "lbResult", Dock = DockStyle.Fill };
            EOCV ocv = SMIPK.Template[SMIPK.TemplateNo].MarkingInspect;
            EOCVChar ch = new EOCVChar();
            for (int t = 0; t < ocv.NumTexts; t++)
            {
                for (int c = 0; c < ocv.GetNumTextChars(t); c++)
                {
                    ocv.GetTextCharParameters(ch, t, c);
                    lbResult.Items.Add(string.Format("Text {0} Char {1} : {2:0.0}%", t + 1, c + 1, ch.Correlation * 100));
                }
            }
            Controls.Add(lbResult);
        }
    }
}
namespace VisionCommon.SubROI
{
    /// <summary>The sub-ROI result table it is given.</summary>
    public partial class SubROIResult : Form
    {
        public SubROIResult(DataTable result, VisionCode visionCode)
        {
            Text = "Sub-ROI Result";
            Controls.Add(new DataGridView { Name = "dgvResult", Dock = DockStyle.Fill, ReadOnly = true, DataSource = result });
        }
    }

    /// <summary>A box for each sub-ROI's minimum score; OK writes them back into Scores.</summary>
    public partial class SubROISettingForm : Form
    {
        public float[] Scores;
        List<NumericUpDown> m_Boxes = new List<NumericUpDown>();

        public SubROISettingForm(float[] scores, VisionCode visionCode)
        {
            Text = "Sub-ROI Setting";
            Scores = scores;
            for (int i = 0; i < scores.Length; i++)
            {
                Controls.Add(new Label { Text = "Sub-ROI " + (i + 1), Location = new Point(8, 10 + i * 28), AutoSize = true });
                NumericUpDown box = new NumericUpDown { Name = "nudScore" + i, Location = new Point(100, 8 + i * 28), DecimalPlaces = 1, Value = (decimal)scores[i] };
                m_Boxes.Add(box);
                Controls.Add(box);
            }
            Button btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(100, 8 + scores.Length * 28) };
            btnOK.Click += (s, e) => Apply();
            Controls.Add(btnOK);
        }

        public void Apply()
        {
            for (int i = 0; i < Scores.Length; i++)
                Scores[i] = (float)m_Boxes[i].Value;
        }
    }
}
namespace VisionCommon.PitchVerification
{
    /// <summary>The grid of dot centres it is given, in micrometres, with the pitch to the next dot
    /// along each direction.</summary>
    public partial class PitchResultForm : Form
    {
        public PitchResultForm(PointF[,] points, SizeF pixelSize, VisionCode visionCode)
        {
            Text = "Pitch Verification";
            ClientSize = new Size(520, 400);
            ListBox lbResult = new ListBox { Name = "lbResult", Dock = DockStyle.Fill };
            Func<PointF, PointF, double> pitch = (a, b) => Math.Sqrt(Math.Pow((b.X - a.X) * pixelSize.Width, 2) + Math.Pow((b.Y - a.Y) * pixelSize.Height, 2));
            for (int i = 0; i < points.GetLength(0); i++)
            {
                for (int j = 0; j < points.GetLength(1); j++)
                {
                    PointF p = points[i, j];
                    string line = string.Format("[{0},{1}]  X {2:0.00} um  Y {3:0.00} um", i, j, p.X * pixelSize.Width, p.Y * pixelSize.Height);
                    if (j + 1 < points.GetLength(1))
                        line += string.Format("  pitch [{0},{1}] {2:0.00} um", i, j + 1, pitch(p, points[i, j + 1]));
                    if (i + 1 < points.GetLength(0))
                        line += string.Format("  pitch [{0},{1}] {2:0.00} um", i + 1, j, pitch(p, points[i + 1, j]));
                    lbResult.Items.Add(line);
                }
            }
            Controls.Add(lbResult);
        }
    }
}
