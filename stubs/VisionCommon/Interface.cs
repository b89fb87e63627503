// Stand-in for VisionCommon.Interface: the interface a host program uses to drive a vision module.
namespace VisionCommon.Interface
{
    public interface IVisionModule { }
}
