/*
 * Converts a WfMag document, the parcel-locker settings and a locker account into a ListPaczkomat
 * shipment. Konwertuj copies the source identifiers, creates a new message id, and fills in the
 * recipient and sender data. It then hands the choice of destination locker to GetPaczkomat and
 * the external number to GetNumerZewnetrzny. GetPaczkomat is public and the ShipX converter also
 * calls it, so changing its rule order changes both export paths.
 */
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System.Collections.Generic;
using Guid = System.Guid;
using System.Text.RegularExpressions;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.WFMAG.DO_PACZKOMATY
{
    public class WfMagDoPaczkomaty
    {
        #region KONWERSJA
        /// <summary>
        /// Metoda konwertuje dokument na list paczkomatowy
        /// </summary>
        /// <returns></returns>
        internal static ListPaczkomat Konwertuj(DokumentWfMag dokument, DO_PACZKOMATY.WfMagDoPaczkomatyUstawienia ust, DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.KontoPaczkomaty konto)
        {
            ListPaczkomat listy = new ListPaczkomat();

            #region DANE ZRODLA
            listy.DataImportu = dokument.GetDataImportu();
            listy.NazwaBazy = dokument.GetNazwaBazy();
            listy.NumerPms = dokument.GetNumerPms();
            listy.IdPms = dokument.GetIdPms();
            listy.Pms = dokument.GetZrodlo(); 
            #endregion

            listy.MetodaEksportu = MetodaEksportuEnum.Paczkomaty;
            listy.GuidKonta = konto.Id;

            // Each call creates a new GUID in "N" format (32 hex digits, no hyphens), so
            // converting the same document twice gives two different message ids.
            listy.IdKomunikatu = Guid.NewGuid().ToString("N");
            listy.AutoLabels = ust.AutoLabels;
            listy.Paczkomat = GetPaczkomat(dokument, ust);
            listy.PaczkomatAlternatywny = string.Empty;
            listy.EmailOdbiorcy = dokument.MiejsceDostawy.Email;
            listy.NumerTelefonuOdbiorcy = dokument.MiejsceDostawy.Telefon;
            // The sender locker is filled only when the account sends through a locker; otherwise
            // it is an empty string.
            listy.PaczkomatNadawcy = konto.NadanieWPaczkomacie ? konto.Paczkomat : string.Empty;
            listy.EmailNadawcy = konto.Email;
            listy.NadanieWPaczkomacie = konto.NadanieWPaczkomacie;
            listy.Nadawca = konto.InnyNadawca ? konto.DaneNadawcy : null;
            listy.TypPaczki = ust.TypPaczki;
            // Insurance based on the document value wins when both flags are set. When neither
            // flag is set, KwotaUbezpieczenia is not assigned here.
            if (ust.UbezpieczenieZWartosci)
            {
                listy.KwotaUbezpieczenia = dokument.WartoscBrutto;
            }
            else if (ust.UbezpieczenieDomyslne)
            {
                listy.KwotaUbezpieczenia = ust.DomyslnaKwotaUbezpieczenia;
            }
            listy.KwotaPobrania = dokument.KwotaPobrania;
            listy.NumerZewnetrzny = GetNumerZewnetrzny(dokument, ust);
            listy.KodNadania = string.Empty;
            return listy;
        }

        /// <summary>
        /// Zwraca numer zewnętrzny listu na podstawie dokumentu i ustawień
        /// </summary>
        /// <param name="dokument"></param>
        /// <param name="ust"></param>
        /// <returns></returns>
        private static string GetNumerZewnetrzny(DokumentWfMag dokument, WfMagDoPaczkomatyUstawienia ust)
        {
            // Collects up to two parts: the fixed content description if it is not blank, then the
            // document number if that option is on. Both go to ZlaczStringi with the " ;"
            // separator, and with both options off the list is empty.
            List<string> wyraz = new List<string>();
            if (!string.IsNullOrWhiteSpace(ust.StalyOpisZawartosci))
            {
                wyraz.Add(ust.StalyOpisZawartosci);
            }
            if (ust.DodajNumerDoOpisu)
            {
                wyraz.Add(dokument.Numer);
            }
            return ModelSTD.UTILS.Laczenie.ZlaczStringi(wyraz, " ;");
        } 
        #endregion


        /// <summary>
        /// Zwraca symbol paczkomatu
        /// </summary>
        /// <param name="dokument"></param>
        /// <param name="ust"></param>
        /// <returns></returns>
        public static string GetPaczkomat(DokumentWfMag dokument, WfMagDoPaczkomatyUstawienia ust)
        {
            // The rules are checked in order and the first that applies wins. Turning selection
            // off gives an empty symbol even when other flags are set. Next comes the pickup-point
            // code of the delivery place, then a regex over the remarks, and with no flag set the
            // result is empty.
            if (ust.NieWyznaczajPaczkomatu)
            {
                return string.Empty;
            }
            if (ust.CzySymbolPaczkomatuZPunktuOdbioru)
            {
                return dokument.MiejsceDostawy.KodPunktuOdbioru;
            }
            if (ust.CzySymbolPaczkomatuZOpisu)
            {
                // A missing pattern is treated as a configuration error, so the method throws an
                // exception with setup steps instead of returning an empty symbol.
                if (string.IsNullOrEmpty(ust.RegexDoPobraniaSymboluZUwagDokumentu))
                {
                    throw new ModelSTD.WYJATKI.KomunikatZOpisemException(
                        "Wyrażenie regularne do wybierania symbolu paczkomatu z uwag dokumentu musi być uzupełnione.",
                        new List<string>() {
                            "1. Przejdź do ustawień: WAPRO MAG -> zębatka -> KURIERZY -> INPOST PACZKOMATY -> SYMBOL",
                            "2. Wprowadź wyrażenie regularne wyciągające symbol z uwag." }
                        );
                }

                // Match.Value is the whole first match, not a capture group. For example, the
                // pattern [A-Z]{3}\d{2}[A-Z] on the remarks "do ABC01M" returns "ABC01M", and no
                // match gives an empty string.
                Match match = Regex.Match(dokument.Uwagi, ust.RegexDoPobraniaSymboluZUwagDokumentu);
                if (match.Success)
                {
                    return match.Value;
                }
                return string.Empty;
            }
            return string.Empty;
        }
    }
}
