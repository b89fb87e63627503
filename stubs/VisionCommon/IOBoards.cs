// Stand-ins for the VisionCommon library's digital IO boards (IO, DigitalInputOutput, DPE_IO,
// QUALETOR_IO) and their IO point names (VisionCommon.VisionIO.*): plain stand-ins that keep the
// output states they were set and return them on read. The boards' motorised-LED moves keep the
// step position of each vision's LED motor (+1 forward, -1 reverse, 0 at home).
using System.Collections.Generic;

namespace VisionCommon
{
    public static partial class IO
    {
        private static readonly Dictionary<int, int> outputs = new Dictionary<int, int>();
        public static readonly Dictionary<VisionCode, int> MotorizeLedStep = new Dictionary<VisionCode, int>();

        public static void SetOutput(int output, int state) { lock (outputs) outputs[output] = state; }
        public static int GetOutput(int output) { lock (outputs) return outputs.TryGetValue(output, out int state) ? state : 0; }

        public static void MotorMoveRelative_MotorizeLed(VisionCode vision) { MotorizeLed.Step(MotorizeLedStep, vision, 1); }
        public static void MotorMoveRelativeForAutoSearch_MotorizeLed(VisionCode vision) { MotorizeLed.Step(MotorizeLedStep, vision, 1); }
        public static void MotorMoveRelativeInReverse_MotorizeLed(VisionCode vision) { MotorizeLed.Step(MotorizeLedStep, vision, -1); }
        public static void MotorMoveRelativeInReverseForAutoSearch_MotorizeLed(VisionCode vision) { MotorizeLed.Step(MotorizeLedStep, vision, -1); }
        public static void MotorMoveRelativeToHome_MotorizeLed(VisionCode vision) { MotorizeLed.Home(MotorizeLedStep, vision); }
    }

    public static partial class DigitalInputOutput
    {
        private static readonly Dictionary<int, int> outputs = new Dictionary<int, int>();

        public static void SetOutput(int output, int state) { lock (outputs) outputs[output] = state; }
        public static int GetOutput(int output) { lock (outputs) return outputs.TryGetValue(output, out int state) ? state : 0; }
    }

    public static partial class DPE_IO
    {
        public static readonly Dictionary<VisionCode, int> MotorizeLedStep = new Dictionary<VisionCode, int>();

        public static void MotorMoveRelative_MotorizeLed(VisionCode vision) { MotorizeLed.Step(MotorizeLedStep, vision, 1); }
        public static void MotorMoveRelativeForAutoSearch_MotorizeLed(VisionCode vision) { MotorizeLed.Step(MotorizeLedStep, vision, 1); }
        public static void MotorMoveRelativeInReverse_MotorizeLed(VisionCode vision) { MotorizeLed.Step(MotorizeLedStep, vision, -1); }
        public static void MotorMoveRelativeInReverseForAutoSearch_MotorizeLed(VisionCode vision) { MotorizeLed.Step(MotorizeLedStep, vision, -1); }
    }

    public static partial class QUALETOR_IO
    {
        public static readonly Dictionary<VisionCode, int> MotorizeLedStep = new Dictionary<VisionCode, int>();

        public static void MotorMoveRelative_MotorizeLed(VisionCode vision) { MotorizeLed.Step(MotorizeLedStep, vision, 1); }
        public static void MotorMoveRelativeToHome_MotorizeLed(VisionCode vision) { MotorizeLed.Home(MotorizeLedStep, vision); }
    }

    internal static class MotorizeLed
    {
        internal static void Step(Dictionary<VisionCode, int> steps, VisionCode vision, int by)
        {
            lock (steps) steps[vision] = (steps.TryGetValue(vision, out int step) ? step : 0) + by;
            SMIPK.IsDriverReady = true;
        }

        internal static void Home(Dictionary<VisionCode, int> steps, VisionCode vision)
        {
            lock (steps) steps[vision] = 0;
            SMIPK.IsDriverReady = true;
        }
    }
}

namespace VisionCommon.VisionIO.IPK
{
    // The IPK module's "Ready" output to the handler.
    public static partial class Ready
    {
        public static int IO = 0;
    }
}
