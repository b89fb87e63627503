// Stand-in for the UserControlCS light controller panel's light choice: which of the module's two
// lights (coaxial, blue ring) a lighting setting applies to.
namespace UserControlCS
{
    public enum IPKLight { Coaxial, BluRing, Both }
}
