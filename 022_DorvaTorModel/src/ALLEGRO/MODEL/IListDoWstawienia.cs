/*
 * Exposes a shipment record's id, number and export method, plus GetInfo returning its
 * InfoOPrzesylceAllegroRest.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    public interface IListDoWstawienia
    {
        InfoOPrzesylceAllegroRest GetInfo();
        long Id { get; }
        string NumerListu { get; }
        MetodaEksportuEnum MetodaEksportu { get; }
    }
}
