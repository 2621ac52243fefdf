/*
 * Declares an empty internal class with no fields, properties or methods.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER
{
    class KLDelta
    {
    }
}
