/*
 * Starts the module form the way the program does and reaches its private fields, methods and
 * controls by reflection. Start, Close, Call, Click and Drawn run their work on the UI thread
 * through Ui.Run. Get reads a field on the calling thread.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace IPK.Tests
{
    // The module as the start creates it, and a reach into its private parts
    public static class Module
    {
        public static IPKForm Start()
        {
            Host.Init();
            return Ui.Run(() =>
            {
                IPKForm form = Program.CreateModule();
                form.Show();
                return form;
            });
        }

        public static void Close(IPKForm form)
        {
            Ui.Run(() => form.Close());
        }

        /// <summary>
        /// Finds instance members, public or not. Static members are not found with these flags.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object target, string name)
        {
            // An unknown name makes GetField return null, so GetValue throws. A field of another
            // type fails the cast.
            return (T)target.GetType().GetField(name, All).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // The arguments are passed through unchanged, so they must match the method's
            // parameters in count and type.
            return Ui.Run(() => target.GetType().GetMethod(name, All).Invoke(target, args));
        }

        public static T Control<T>(IPKForm form, string name) where T : Control
        {
            return Get<T>(form, name);
        }

        // What the display loop draws on its next tick, caught in a bitmap in place of the picture box
        public static Bitmap Drawn(IPKForm form)
        {
            // The canvas is a fixed 800 by 800, so anything drawn outside it is clipped.
            var bitmap = new Bitmap(800, 800);
            FieldInfo field = typeof(IPKForm).GetField("m_gRedraw", All);
            Ui.Run(() =>
            {
                object shown = field.GetValue(form);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // The form's redraw Graphics is swapped for the bitmap's, and IsUpdateUI is
                    // set so one forced timer tick draws. The original Graphics is put back
                    // afterwards.
                    field.SetValue(form, g);
                    VisionCommon.SMIPK.IsUpdateUI = true;
                    Call(form, "UpdateTimer_Tick", form, EventArgs.Empty);
                }
                field.SetValue(form, shown);
            });
            return bitmap;
        }

        public static void Click(IPKForm form, string name)
        {
            Ui.Run(() => Get<ToolStripItem>(form, name).PerformClick());
        }
    }
}
