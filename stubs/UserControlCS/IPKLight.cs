// Stand-in for the UserControlCS light controller panel: a plain stand-in for the light device.
namespace UserControlCS
{
    public partial class IPKLight { }
}
