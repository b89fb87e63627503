// Stand-in for the VisionCommon library's logs (activities, timings, exceptions) and its image
// saver: plain text lines appended to files in the log folder under the data folder
// (SMPath.Main.LogPath), and images written where the caller says.
using System;
using System.Globalization;
using System.IO;
using Euresys.Open_eVision_1_2;

namespace VisionCommon
{
    static class LogFile
    {
        static readonly object Lock = new object();

        // One line: the time, then the fields separated by tabs.
        internal static void AppendLine(string fileName, params string[] fields)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)
                          + "\t" + string.Join("\t", fields) + Environment.NewLine;
            string folder = RecipeFile.LocalPath(SMPath.Main.LogPath);
            lock (Lock)
            {
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, fileName), line);
            }
        }
    }

    // What a user changed: user, vision, text.
    public static partial class ActivitiesLog
    {
        public static void AppendLog(string user, string vision, string text)
        {
            LogFile.AppendLine("Activities.log", user, vision, text);
        }
    }

    // How long a step took, in milliseconds; written while SMMain.IsWriteTimerLog is on.
    public static partial class TimerLog
    {
        public static void Append(string step, double duration_ms)
        {
            if (!SMMain.IsWriteTimerLog)
            {
                return;
            }
            LogFile.AppendLine("Timer.log", step, duration_ms.ToString("0.000", CultureInfo.InvariantCulture));
        }
    }

    // An exception caught by the module: where, and the exception's text.
    public static partial class ExceptionLog
    {
        public static void Append(string source, string text)
        {
            LogFile.AppendLine("Exception.log", source, text);
        }
    }

    // Saves a production image as "<number> - <status>" in the folder, as a BMP or a JPG. The
    // image is written before the call returns, so the caller may reuse its buffer.
    public static partial class ImageSave
    {
        public static void EnqueueImage(EImageBW8 image, string folder, string number, string status, bool isBmp)
        {
            string localFolder = RecipeFile.LocalPath(folder);
            Directory.CreateDirectory(localFolder);
            image.Save(Path.Combine(localFolder, number + " - " + status + (isBmp ? ".bmp" : ".jpg")));
        }
    }
}
