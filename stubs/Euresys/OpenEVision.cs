// Stand-in for Euresys Open eVision 1.2 (images, ROIs, EasyImage, matcher, OCV, gauges): images hold
// real 8-bit pixels, ROIs keep their placement and parent, and the matcher finds a learned pattern
// by an exhaustive search with a normalised score.
// This file: the small value types, enums and the library's exception.
using System;

namespace Euresys.Open_eVision_1_2
{
    /// <summary>One 8-bit grey pixel value.</summary>
    public partial struct EBW8
    {
        public byte Value;

        public EBW8(byte value)
        {
            Value = value;
        }
    }

    /// <summary>The exception the library's calls throw (e.g. a file that cannot be loaded).</summary>
    public partial class EException : Exception
    {
        public EException(string message) : base(message) { }
    }

    public partial class EPoint
    {
        public float X;
        public float Y;
    }

    /// <summary>A placed shape: centre and angle (degrees).</summary>
    public partial class EFrame
    {
        public float CenterX;
        public float CenterY;
        public float Angle;
    }

    public partial class ECircle : EFrame
    {
        public float Diameter;
    }

    public partial class ERectangle : EFrame
    {
        public float SizeX;
        public float SizeY;
    }

    /// <summary>Order follows the combo box items that are cast to it (IPKForm.CalibrationCameraLayout.Designer.cs).</summary>
    public enum ETransitionType
    {
        Bw = 0,
        Wb = 1,
        BwOrWb = 2,
    }

    /// <summary>Order follows the combo box items that are cast to it (IPKForm.CalibrationCameraLayout.Designer.cs).</summary>
    public enum ETransitionChoice
    {
        NthFromBegin = 0,
        NthFromEnd = 1,
        LargestAmplitude = 2,
        LargestArea = 3,
        Closest = 4,
    }

    public enum EDraggingMode
    {
        ToCenter,
    }

    /// <summary>What a HitTest found under the cursor; NoHandle (0) when nothing.</summary>
    public enum EDragHandle
    {
        NoHandle = 0,
        Inside,
        NorthWest,
        North,
        NorthEast,
        East,
        SouthEast,
        South,
        SouthWest,
        West,
        Edge,
    }

    public enum EArithmeticLogicOperation
    {
        Invert,
    }

    /// <summary>Pattern finder of a licensed option that stays off (IsLicenseContainEasyFind is false): only held.</summary>
    public partial class EPatternFinder
    {
        public void Load(string path) { }
    }

    /// <summary>Character-recognition model: only loaded from its file and held.</summary>
    public partial class EOCR
    {
        public string FileName;

        public void Load(string path)
        {
            if (!System.IO.File.Exists(path))
                throw new EException("Cannot open OCR file " + path);
            FileName = path;
        }
    }

    /// <summary>Calibration world shape: only held and passed on.</summary>
    public partial class EWorldShape { }
}
