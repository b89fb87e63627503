using System;
using System.IO;
using System.Windows.Forms;
using VisionCommon;

namespace IPK
{
    // ==============================================
    // The start: plays the host program's part, which
    // sets the shared values, creates the module and runs it
    // ==============================================
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(CreateModule());
        }

        // Sets what the host sets before it creates the module, creates it, and stops it on close
        public static IPKForm CreateModule()
        {
            SetHostValues();
            IPKForm form = new IPKForm();
            form.FormClosed += (sender, e) => Stop(form);
            form.ViewSetting();
            return form;
        }

        public static void SetHostValues()
        {
            SMMain.IsIPKVisionON = true;
            SMMain.CanOfflineTest = SMMain.CanCalibrate = SMMain.CanGrabLive = SMMain.CanLearn = true;
            SMMain.IsUseInspectionSetting = true;
            SMMain.ExitThread = false;
            SMMain.r_MaxImageCount = SMMain.r_MaxFailImageCount = 10000;
            SMMain.SaveDefectLog = SMMain.IsSaveInspectionLog = true;
            SMMain.AllVisionPicBoxWidth = 580;
            SMMain.r_Recipe = "Default";
            SMMain.MIECameraCount = 1;
            SMIPK.r_CameraID = "0";
            SMIPK.VisionName = SMIPK.VisionCodeName = "IPK";
            SMIPK.VisionFullName = "In Pocket";
            SMIPK.CameraResolutionWidth = SMIPK.tempCameraResolutionWidth = 640;
            SMIPK.CameraResolutionHeight = SMIPK.tempCameraResolutionHeight = 480;
            SMIPK.Template = new TemplateInfo[5];
            SMIPK.TemplateCount = 4;
            SMIPK.r_ImageCounter = new string[0];
            // The folder of images for Manual and Autorun
            string imageDir = Environment.GetEnvironmentVariable("IPK_IMAGE_DIR");
            SMIPK.DirectoryPath = string.IsNullOrEmpty(imageDir) ? string.Empty : Path.GetFullPath(imageDir) + Path.DirectorySeparatorChar;
            RecipeFile.ReadVisionRecipeXML();
        }

        // What the host does when the module closes
        public static void Stop(IPKForm form)
        {
            SMMain.ExitThread = true;
            form.CloseSocket();
        }
    }
}
