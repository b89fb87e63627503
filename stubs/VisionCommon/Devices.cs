// Stand-ins for the devices that the VisionCommon library drives (camera, motors, lights, IO boards,
// handler socket): plain stand-ins that let the module's code run, answering as a device that has done
// what it was told. The handler socket (SynServerComm) is a small real TCP server.
namespace VisionCommon
{
    public partial class SynServerComm { }
    public partial class MIECameraWrapper { }
    public partial class GeneralLoadingBar { }
    public partial class FindData { }
}
namespace VisionCommon.MitsubishiMotorController
{
    public partial class MitsMotorWrapper { }
}
