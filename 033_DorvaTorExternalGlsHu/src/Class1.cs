/*
 * Declares an empty public class with no members in this namespace.
 */
namespace DorvaTor.External.GlsHu
{
    public class Class1
    {
    }
}
