/*
 * Wraps one shortened shipment history record and builds from it the tracking number and carrier
 * details to attach to an Allegro order. The constructor refuses a null record, and GetInfo
 * refuses the PocztaPaczka24 export method by throwing KomunikatException. The three properties
 * read through to the record on each call instead of copying values at construction.
 */
using DorvaTor.Model.COMON;
using System;
using DorvaTor.ModelSTD.ALLEGRO;
using DorvaTor.ModelSTD.ALLEGRO.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    public class ListDoWstawienia : IListDoWstawienia
    {
        private readonly RekordHistoriiSkrocony _nadanie;

        public ListDoWstawienia(RekordHistoriiSkrocony nadanie)
        {
            // Rejecting null here lets GetInfo and the properties use _nadanie without further
            // checks.
            _nadanie = nadanie ?? throw new ArgumentNullException(nameof(nadanie));
        }

        public InfoOPrzesylceAllegroRest GetInfo()
        {
            // Checked before any conversion, so PocztaPaczka24 never reaches
            // OperatorAllegroRestKonwerter.
            if (_nadanie.MetodaEksportu == MetodaEksportuEnum.PocztaPaczka24)
            {
                throw new KomunikatException($"Wstawianie numeru listu do zamóienia Allegro dla metody eksportu: {_nadanie.MetodaEksportu} nie jest możliwe.");
            }
            // Numer is passed on unchanged, and GetInfo does not check for a null or empty
            // tracking number.
            var info = new InfoOPrzesylceAllegroRest
            {
                Numer = _nadanie.NumerListu,
                Operator = OperatorAllegroRestKonwerter.ZMetody(_nadanie.MetodaEksportu)
            };
            // Needs Operator set first; only OTHER carries a name, and other operators get an empty
            // string, never null.
            info.NazwaInnegoOperatora = info.Operator == OperatorPrzesylkiAllegroRest.OTHER
                ? OperatorAllegroRestKonwerter.NazwaZMetody(_nadanie.MetodaEksportu)
                : string.Empty;

            return info;
        }

        public long Id => _nadanie.Id;
        public string NumerListu => _nadanie.NumerListu;
        public MetodaEksportuEnum MetodaEksportu => _nadanie.MetodaEksportu;
    }

}
