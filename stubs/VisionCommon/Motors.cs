// Stand-ins for the motors the VisionCommon library drives: the motorised lens boards (MotorControl
// for the USB/serial board, NavitarControllerSingleton for the SDK board) and the Mitsubishi servo
// (MitsMotorWrapper, with its ControllerUI dialog). Each answers as a motor that has made the move
// it was told: a move sets the position, and the status reads as done.
using System.Collections.Generic;
using System.Windows.Forms;

namespace VisionCommon
{
    // The USB/serial lens board: one board, handle 1, with the same register map as the SDK board
    // and a move-done state of 512.
    public static partial class MotorControl
    {
        private const int Handle = 1;
        private static readonly Navitar.Controller board = new Navitar.Controller { MoveDoneState = 512 };

        public static int USBConnectionConnect(int vendor, int product) { return Handle; }
        public static int SerConnectionConnect(int vendor, int product) { return Handle; }
        public static string USBGetSerialNumber(int handle) { return handle.ToString(); }

        public static int USBConnectionRead(int handle, byte register, ref int value) { value = board.Read(register); return 1; }
        public static int SerConnectionRead(int handle, byte register, ref int value) { value = board.Read(register); return 1; }
        public static void USBConnectionWrite(int handle, byte register, ref int value) { board.Write(register, value); }
        public static void SerConnectionWrite(int handle, byte register, ref int value) { board.Write(register, value); }
    }
}

namespace VisionCommon.NavitarSDK
{
    // The SDK lens boards: one driver; each serial number asked for is one controller.
    public partial class NavitarControllerSingleton
    {
        private static readonly NavitarControllerSingleton instance = new NavitarControllerSingleton();
        private readonly Dictionary<string, Navitar.Controller> controllers = new Dictionary<string, Navitar.Controller>();

        public static NavitarControllerSingleton GetInstance() { return instance; }

        public int GetTotalofDriver() { return 1; }

        public Navitar.Controller GetSerialNum(string serialNumber)
        {
            if (!controllers.ContainsKey(serialNumber)) controllers[serialNumber] = new Navitar.Controller();
            return controllers[serialNumber];
        }
    }
}

namespace VisionCommon.MitsubishiMotorController
{
    // The servo amplifier: a position (in pulses) per axis, axes numbered from 1.
    public partial class MitsMotorWrapper
    {
        public int[] HomePoint = new int[16];
        public string FbPosition = "0";

        private readonly long[] position = new long[16];

        public void MoveRelative(int axis, long distance, int speed) { position[axis - 1] += distance; }

        public void MoveAbsolute(int axis, long target, uint speed) { position[axis - 1] = target; }

        // Reads the axis's encoder into FbPosition.
        public void GetEncoderPosition(int axis) { FbPosition = position[axis - 1].ToString(); }
    }

    // The servo's manual jog dialog: a plain form that holds its axis and motor.
    public partial class ControllerUI : Form
    {
        public MitsMotorWrapper MitsubishiMotor;
        public int Axis;

        public ControllerUI(int axis)
        {
            Axis = axis;
            Text = "Motor axis " + axis;
        }
    }
}
