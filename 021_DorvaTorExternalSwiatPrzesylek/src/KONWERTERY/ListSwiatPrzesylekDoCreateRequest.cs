/*
 * Declares ListSwiatPrzesylekDoCreateRequest in KONWERTERY; the class has no members.
 */
using DorvaTor.External.SwiatPrzesylek.API.Create;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.ModelSTD.LOGER;

namespace DorvaTor.External.SwiatPrzesylek.KONWERTERY
{
    class ListSwiatPrzesylekDoCreateRequest
    {

    }
}
