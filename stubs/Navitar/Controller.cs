// Stand-in for the Navitar motorised lens controller: a plain stand-in that accepts what it is told.
// Its registers answer as a lens that has made each move: per axis (zoom at 0x10, focus at 0x20)
// writing the target (+0) moves the position (+2) there; the limit command (+3) moves to home (0)
// or to the far limit (1); the status (+4) reads 0 after homing and the move-done state after a move.
// A disconnected controller takes no command.
namespace Navitar
{
    public partial class Controller
    {
        public bool Connected = true;
        public int ZoomMax = 26500;
        public int FocusMax = 9500;
        internal int MoveDoneState = 3584;

        private readonly int[] registers = new int[64];

        public int Read(byte register)
        {
            return registers[register];
        }

        public void Write(byte register, int value)
        {
            if (!Connected) return;
            int axis = register & 0xF0;
            switch (register & 0x0F)
            {
                case 0:
                    registers[axis + 2] = value;
                    registers[axis + 4] = MoveDoneState;
                    break;
                case 3:
                    registers[axis + 2] = value == 0 ? 0 : (axis == 0x10 ? ZoomMax : FocusMax);
                    registers[axis + 4] = value == 0 ? 0 : MoveDoneState;
                    break;
            }
            registers[register] = value;
        }
    }
}
