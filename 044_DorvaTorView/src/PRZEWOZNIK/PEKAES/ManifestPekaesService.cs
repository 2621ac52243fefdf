/*
 * Declares an empty internal class with no fields or methods.
 */
using DorvaTor.External.Pekaes;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;

namespace DorvaTor.View.PRZEWOZNIK.PEKAES
{
    class ManifestPekaesService
    {
    }
}
