// Stand-ins for the VisionCommon library's learn dialogs: each shows the image it is handed, and its
// Learn button (or the public Learn method) learns the train ROI with the matcher, writes the files
// that LoadTemplate / LoadEnvironment read, sets SMMain.IsLearn where the caller reads it, and closes
// with DialogResult.OK.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Euresys.Open_eVision_1_2;

namespace VisionCommon.Learn
{
    /// <summary>What the learn dialogs share: their layout, the default train ROI and the file writes.</summary>
    internal static class LearnDialog
    {
        internal static void Build(Form form, string title, EROIBW8 image, Action learn)
        {
            form.Text = title;
            form.ClientSize = new Size(480, 400);
            EBaseROI shown = image.Parent ?? image;
            PictureBox pbImage = new PictureBox { Name = "pbImage", Location = new Point(0, 0), Size = new Size(480, 360) };
            pbImage.Paint += (s, e) => { if (shown.Width > 0) shown.Draw(e.Graphics, (float)pbImage.Width / shown.Width, (float)pbImage.Height / shown.Height); };
            Button btnLearn = new Button { Name = "btnLearn", Text = "Learn", Location = new Point(300, 368) };
            btnLearn.Click += (s, e) => learn();
            Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", Location = new Point(390, 368), DialogResult = DialogResult.Cancel };
            form.Controls.AddRange(new Control[] { pbImage, btnLearn, btnCancel });
            form.AcceptButton = btnLearn;
            form.CancelButton = btnCancel;
        }

        /// <summary>The ROI handed in, or for a whole image the centre half of it.</summary>
        internal static EROIBW8 TrainROI(EROIBW8 image)
        {
            if (!(image is EImageBW8))
                return image;
            EROIBW8 roi = new EROIBW8();
            roi.Attach(image);
            roi.SetPlacement(image.Width / 4, image.Height / 4, image.Width / 2, image.Height / 2);
            return roi;
        }

        internal static void SaveMatcher(EROIBW8 roi, string path)
        {
            EMatcher matcher = new EMatcher();
            matcher.LearnPattern(roi);
            matcher.Save(Folder(path));
        }

        internal static void SaveImage(EROIBW8 roi, string path)
        {
            roi.Save(Folder(path));
        }

        /// <summary>A rectangle gauge placed on the train ROI.</summary>
        internal static void SaveGauge(EROIBW8 roi, string path)
        {
            ERectangleGauge gauge = new ERectangleGauge();
            gauge.SetCenterXY(roi.OrgX + roi.Width / 2f, roi.OrgY + roi.Height / 2f);
            gauge.SetSize(roi.Width, roi.Height);
            gauge.Save(Folder(path));
        }

        internal static void SaveOCV(EROIBW8 roi, string path)
        {
            EOCV ocv = new EOCV();
            ocv.Learn(roi);
            ocv.Save(Folder(path));
        }

        /// <summary>The path with this system's separators, its folder created.</summary>
        static string Folder(string path)
        {
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            return path;
        }
    }

    /// <summary>Learns the current template (or, for PocketForEdge, the pocket-for-edge pattern).</summary>
    public partial class LearnPackageForm : Form
    {
        public enum LearnType { MaintainTemplate, PocketForEdge }

        /// <summary>The region learnt.</summary>
        public EROIBW8 TrainROI;
        bool m_PocketForEdge;

        public LearnPackageForm(EROIBW8 image, EROIBW8 image2nd, VisionCode visionCode, int pixelSensitivity, int thickness,
            double pixelWidth, double pixelHeight, int width, int height)
        {
            Init(image);
        }

        public LearnPackageForm(EROIBW8 image, VisionCode visionCode, int pixelSensitivity, int thickness,
            double pixelWidth, double pixelHeight, int width, int height)
        {
            Init(image);
        }

        public LearnPackageForm(EROIBW8 image, VisionCode visionCode, int pixelSensitivity, LearnType learnType,
            double pixelWidth, double pixelHeight, int width, int height)
        {
            m_PocketForEdge = learnType == LearnType.PocketForEdge;
            Init(image);
        }

        void Init(EROIBW8 image)
        {
            TrainROI = LearnDialog.TrainROI(image);
            LearnDialog.Build(this, m_PocketForEdge ? "Learn Pocket" : "Learn Package", image, Learn);
        }

        public void Learn()
        {
            if (m_PocketForEdge)
            {
                // Its caller loads these two right after and reads no flag.
                LearnDialog.SaveMatcher(TrainROI, SMPath.IPK.PocketForEdge.LearnMCH());
                LearnDialog.SaveGauge(TrainROI, SMPath.IPK.PocketForEdge.PocketForEdge_RectGaugeEGC());
            }
            else
            {
                int n = SMIPK.TemplateNo;
                LearnDialog.SaveMatcher(TrainROI, SMPath.IPK.Test.LearnMCH(n));
                LearnDialog.SaveGauge(TrainROI, SMPath.IPK.Test.RectGaugeEGC(n));
                LearnDialog.SaveImage(TrainROI, SMPath.IPK.Test.LearnBMP(n));
                SMIPK.Template[n].IsTemplateExist = SMIPK.Template[n].IsTemplateSelect = true;
                SMMain.IsLearn = true;
            }
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>Learns the current template's pattern and picture, without a gauge. Its caller reloads
    /// nothing and reads no flag, so the template's matcher and picture are reloaded here.</summary>
    public partial class LearnPackageWithoutGaugeForm : Form
    {
        public EROIBW8 TrainROI;

        public LearnPackageWithoutGaugeForm(EROIBW8 image, VisionCode visionCode, int width, int height)
        {
            TrainROI = LearnDialog.TrainROI(image);
            LearnDialog.Build(this, "Learn Package", image, Learn);
        }

        public void Learn()
        {
            int n = SMIPK.TemplateNo;
            LearnDialog.SaveMatcher(TrainROI, SMPath.IPK.Test.LearnMCH(n));
            LearnDialog.SaveImage(TrainROI, SMPath.IPK.Test.LearnBMP(n));
            SMIPK.Template[n].IsTemplateExist = SMIPK.Template[n].IsTemplateSelect = true;
            SMIPK.Template[n].LoadTemplateMatcher(SMPath.IPK.Test.LearnMCH(n));
            SMIPK.Template[n].LoadLearnImage(SMPath.IPK.Test.LearnBMP(n), false);
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>Learns the empty pocket.</summary>
    public partial class LearnEmptyMultiForm : Form
    {
        public EROIBW8 TrainROI;

        public LearnEmptyMultiForm(EROIBW8 image, VisionCode visionCode, int width, int height)
        {
            TrainROI = LearnDialog.TrainROI(image);
            LearnDialog.Build(this, "Learn Empty Pocket", image, Learn);
        }

        public void Learn()
        {
            LearnDialog.SaveMatcher(TrainROI, SMPath.IPK.EmptyPocket.EmptyMCH());
            LearnDialog.SaveImage(TrainROI, SMPath.IPK.EmptyPocket.EmptyBMP());
            SMMain.IsLearn = true;
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>Learns the current template's marking: the OCV model, the mark gauge, the orientation
    /// matcher and the mark picture.</summary>
    public partial class LearnMarkingForm : Form
    {
        public EROIBW8 TrainROI;

        public LearnMarkingForm(EROIBW8 image, VisionCode visionCode, int width, int height, bool flag)
        {
            TrainROI = LearnDialog.TrainROI(image);
            LearnDialog.Build(this, "Learn Marking", image, Learn);
        }

        public void Learn()
        {
            int n = SMIPK.TemplateNo;
            LearnDialog.SaveOCV(TrainROI, SMPath.IPK.Marking.ModelOCV(n));
            LearnDialog.SaveGauge(TrainROI, SMPath.IPK.Marking.RectGaugeEGC(n));
            LearnDialog.SaveMatcher(TrainROI, SMPath.IPK.Marking.OrientationMCH(n));
            LearnDialog.SaveImage(TrainROI, SMPath.IPK.Marking.LearnBMP(n));
            SMMain.IsLearn = true;
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>Learns the current template's orientation matcher. Its caller reloads nothing and reads
    /// no flag, so the matcher is reloaded into the template here.</summary>
    public partial class LearnOrientationForm : Form
    {
        public EROIBW8 TrainROI;

        public LearnOrientationForm(EROIBW8 image, VisionCode visionCode, int width, int height)
        {
            TrainROI = LearnDialog.TrainROI(image);
            LearnDialog.Build(this, "Learn Orientation", image, Learn);
        }

        public void Learn()
        {
            int n = SMIPK.TemplateNo;
            LearnDialog.SaveMatcher(TrainROI, SMPath.IPK.Marking.OrientationMCH(n));
            SMIPK.Template[n].LoadOrientationMatcherFinder(SMPath.IPK.Marking.OrientationMCH(n));
            DialogResult = DialogResult.OK;
        }
    }
}
