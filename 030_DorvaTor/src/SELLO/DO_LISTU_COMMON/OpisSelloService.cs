/*
 * Builds a package description by collecting the fields enabled in OpisSelloUstawienia into a list
 * and joining them with "; ". Each flag adds one component, and components always appear in the
 * order the checks are written, whatever order the user enabled them in.
 */
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.INTERFEJSY;
using DorvaTor.SELLO.MODEL;
using System.Collections.Generic;


namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    public class OpisSelloService
    {
        private OpisSelloUstawienia _ustawienia;
        public OpisSelloService(OpisSelloUstawienia ustawienia)
        {
            _ustawienia = ustawienia;
        }
        /// <summary>
        /// Works from any IDaneDoOpisuSelo, so it is not tied to RekordPaczkiSello.
        /// </summary>
        public string Get(IDaneDoOpisuSelo paczka)
        {
            List<string> skladniki = new List<string>();
            // Only the fixed text is checked for blank content. The package fields below are added
            // whenever their flag is on, even if their value is empty or null.
            if (!string.IsNullOrWhiteSpace(_ustawienia.StalyTekst))
            {
                skladniki.Add(_ustawienia.StalyTekst);
            }
            if (_ustawienia.SymbolPaczki)
            {
                skladniki.Add(paczka.SymbolPaczki);
            }
            if (_ustawienia.NumerWstepny)
            {
                skladniki.Add(paczka.NumerZamowienia);
            }
            if (_ustawienia.NumerKoncowy)
            {
                skladniki.Add(paczka.NumerParagonu);
            }
            if (_ustawienia.Nick)
            {
                skladniki.Add(paczka.NickKupujacego);
            }
            if (_ustawienia.NumerAukcji)
            {
                skladniki.Add(paczka.NumerAukcji);
            }
            if (_ustawienia.TytulAukcji)
            {
                skladniki.Add(paczka.TytulAukcji);
            }
            // Goods symbols are first joined among themselves with ";", then the whole string goes
            // in as a single component.
            if (_ustawienia.SymboleTowarow)
            {
                skladniki.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }
            // For example, fixed text "X" with the package symbol "P1" and auction number "123"
            // enabled gives the list ["X", "P1", "123"], which is passed to ZlaczStringi with ";
            // ".
            return Laczenie.ZlaczStringi(skladniki, "; ");
        }
        /// <summary>
        /// The static overload passes a RekordPaczkiSello to the instance method, which relies on
        /// the record being usable as an IDaneDoOpisuSelo.
        /// </summary>
        public static string Get(OpisSelloUstawienia ustawienia, RekordPaczkiSello paczka)
        {
            var osg = new OpisSelloService(ustawienia);
            return osg.Get(paczka);
        }
    }
}
