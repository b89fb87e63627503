// Stand-in for the Euresys MultiCam frame-grabber driver: a plain stand-in with no board behind it.
// It keeps the parameters it is set and returns them when read; the image size of a channel is the
// grab window it was set to. It delivers no frames and calls no callback.
using System;
using System.Collections.Generic;

namespace EuresysMultiCam.MultiCam
{
    public partial class MC
    {
        public struct SIGNALINFO
        {
            public int Signal;
            public IntPtr Context;
            public uint SignalInfo;
        }
        public delegate void CALLBACK(ref SIGNALINFO signalInfo);

        private static readonly Dictionary<string, object> Params = new Dictionary<string, object>();
        private static uint lastHandle;

        public static void OpenDriver() { }

        public static void Create(string model, ref uint instance)
        {
            instance = ++lastHandle;
        }

        public static void SetParam(uint instance, string name, string value) { Params[instance + "/" + name] = value; }
        public static void SetParam(uint instance, string name, int value) { Params[instance + "/" + name] = value; }
        public static void SetParam(uint instance, string name, double value) { Params[instance + "/" + name] = value; }
        public static void SetParam(uint instance, int paramId, string value) { Params[instance + "/" + paramId] = value; }

        public static void GetParam(uint instance, string name, out int value)
        {
            value = Convert.ToInt32(Read(instance, name) ?? 0);
        }

        public static void GetParam(uint instance, string name, out string value)
        {
            value = Convert.ToString(Read(instance, name));
        }

        public static void GetParam(uint instance, string name, out IntPtr value)
        {
            value = (IntPtr)(Read(instance, name) ?? IntPtr.Zero);
        }

        public static void RegisterCallback(uint instance, CALLBACK callback, uint context) { }

        // The image size of a channel follows its grab window.
        private static object Read(uint instance, string name)
        {
            Params.TryGetValue(instance + "/" + name, out object value);
            if (value == null && name == "ImageSizeX") Params.TryGetValue(instance + "/WindowX_Px", out value);
            if (value == null && name == "ImageSizeY") Params.TryGetValue(instance + "/WindowY_Ln", out value);
            return value;
        }
    }
}
