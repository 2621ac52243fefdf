/*
 * Provides a notification data source filled with fixed sample values: one warehouse document and
 * two picking positions, both short of stock, with the document status in progress. The
 * constructor builds everything once, and both interface methods simply forward to the wrapped
 * object, so parameter values and source data come entirely from its logic applied to this sample.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.Model.POWIADOMIENIA
{
    public class TestowaOperacja : IDaneDoPowiadomien
    {
        /// <summary>
        /// Wrapped data object built in the constructor; every interface call is answered by it.
        /// </summary>
        private DaneDoPowiadomienOperacjePojedyncze _obiekt;
        public TestowaOperacja()
        {
            _obiekt = new DaneDoPowiadomienOperacjePojedyncze();

            // The document both positions link back to.
            _obiekt.DaneDokumentu = new DaneZrodla() { Id = "1", Rodzaj = DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo.Magazyn, NazwaBazy = "test", Numer = "FS 12/01/2019" };

            // Both positions refer to the same DaneDokumentu instance and share an EAN; their
            // missing quantities are 1 of 12 and 3 of 24, and neither has an assigned user.
            _obiekt.DanePozycji = new List<PozycjaKompletacji>()
            {
                new PozycjaKompletacji()
                {
                   Id = 1,
                   IdTowaru = 11,
                   IdPozycji = 1,
                   Ilosc = 12,
                   Ean = "1234567890123",
                   Dokument =_obiekt.DaneDokumentu,
                   Stan = StanKompletacjiPozycji.Brak,
                   IloscBrakujaca = 1,
                   NazwaTowaru = "Butelka perfum 200 ml",
                   Uwagi = "uwagi operatora",
                   JednostkaMiary ="szt.",
                   IdPrzypisanegoUzytkownika = 0,
                   PrzypisanyUzytkownik = null,
                   Symbol= "ABC"
                },
                       new PozycjaKompletacji()
                {
                   Id = 2,
                   IdTowaru = 12,
                   IdPozycji = 2,
                   Ilosc = 24,
                   Ean = "1234567890123",
                   Dokument =_obiekt.DaneDokumentu,
                   Stan = StanKompletacjiPozycji.Brak,
                   IloscBrakujaca = 3,
                   NazwaTowaru = "Butelka perfum 500 ml",
                   Uwagi = "uwagi operatora 2",
                   JednostkaMiary ="szt.",
                   IdPrzypisanegoUzytkownika = 0,
                   PrzypisanyUzytkownik = null,
                   Symbol= "DEF"
                }
            };
            // Set last, after the document and positions are in place.
            _obiekt.Status = StanKompletacjiDokumentu.WTrakcie;
        }

        

        public string GetParametrDoPowiaomienia(string nazwaParametru)
        {
            // The parameter name is passed through unchanged; the result depends only on the
            // wrapped object.
            return this._obiekt.GetParametrDoPowiaomienia(nazwaParametru);
        }

        public DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja)
        {
            // The action is passed through unchanged to the wrapped object.
            return this._obiekt.GetDaneZrodla(akcja);    
        }
    }
}
