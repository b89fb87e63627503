// Stand-in for the Navitar motorised lens controller: a plain stand-in that accepts what it is told.
namespace Navitar
{
    public partial class Controller { }
}
