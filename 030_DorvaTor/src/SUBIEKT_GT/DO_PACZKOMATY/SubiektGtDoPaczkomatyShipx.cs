/*
 * Converts a Subiekt GT document into an InPost ShipX locker shipment using the standard locker
 * service. The recipient comes from the document and is replaced by the main address when a
 * configured condition holds. The weekend option starts from a setting and can be forced on by
 * another condition. One subpackage is built whose size template comes from GetTypPaczki; this
 * version adds a weight-range step with an operator fallback. Reference, target locker, posting
 * method, COD and insurance are then filled, with currency falling back to the settings default.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.DO_INPOST_KURIER;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX;

namespace DorvaTor.SUBIEKT_GT.DO_PACZKOMATY
{
    static class SubiektGtDoPaczkomatyShipx
    {
        /// <summary>
        /// The result is created as ListInPostPaczkomaty but returned as ListInPostShipX. Source
        /// data is stored before any other field is set.
        /// </summary>
        internal static ListInPostShipX Konwertuj(DokumentSubiektGT dokument, SubiektGtDoPaczkomatyUstawienia ustawienia, KontoInPostShipX konto)
        {
            var listInPost = new ListInPostPaczkomaty();
            listInPost.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);

            listInPost.MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.InPostShipXPaczkomaty;

            listInPost.Usluga = UslugaInPostShipX.PaczkomatyStandard;
            listInPost.Nadawca = konto.Nadawca;
            listInPost.Odbiorca = KontrahentSubiektGtDoOdbiorcaInPostShipX.GetOdbiorca(dokument);

            // The WstawAdresGlownyGdy condition is evaluated against the document. When it is
            // true, the recipient built above is replaced entirely by the main address.
            var ownServiceBool = new BoolWarunkowySubiektGtService(ustawienia.WstawAdresGlownyGdy, dokument);
            var ownServiceResult = ownServiceBool.CzyZaznaczyc();
            if (ownServiceResult)
            {
                listInPost.Odbiorca = KontrahentSubiektGtDoOdbiorcaInPostShipX.GetAdresGlowny(dokument);
            }

            // The setting gives the starting value; the condition can only switch weekend delivery
            // on, never off.
            listInPost.UslugiDodatkowe.PaczkaWWeekend = ustawienia.UstawWeekend;
            var weekendBool = new BoolWarunkowySubiektGtService(ustawienia.UstawWeekendGdy, dokument);
            var weekendResult = weekendBool.CzyZaznaczyc();
            if (weekendResult)
            {
                listInPost.UslugiDodatkowe.PaczkaWWeekend = true;
            }

            listInPost.Podpaczki = GetPodpaczki(dokument, ustawienia);

            listInPost.Referencja = GetReferencja(dokument, ustawienia);
            listInPost.PaczkomatDocelowy = GetPaczkomat(dokument, ustawienia);

            // Posting in a locker on the account overrides the default posting method and supplies
            // the sending locker. Otherwise the sending locker is an empty string.
            if (konto.NadanieWPaczkomacie)
            {
                listInPost.SposobNadania = SposobNadaniaPrzesylki.NadanieWPaczkomacie;
                listInPost.PaczkomatNadawczy = konto.PaczkomatNadawczy;
            }
            else
            {
                listInPost.SposobNadania = ustawienia.DomyslnySposobNadaniaPrzesylki;
                listInPost.PaczkomatNadawczy = string.Empty;
            }

            listInPost.Pobranie = new KwotaInPost();
            listInPost.Pobranie.Kwota = dokument.KwotaPobrania;

            listInPost.Pobranie.Waluta = dokument.Waluta;
            // A null or empty document currency falls back to DomyslnaWaluta; insurance below
            // follows the same rule.
            if (string.IsNullOrEmpty(listInPost.Pobranie.Waluta))
            {
                listInPost.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
            }

            //opis zalecenia od InPost
            //Nadawca nie ma obowiązku ubezpieczania przesyłki.
            //W przypadku paczkomatów, jeżeli ubezpieczenie nie jest zdefiniowane, domyślne ubezpieczenie na najniższym poziomie jest zakupywane automatycznie. 
            //W przypadku pozostałych usług – wymagane jest własne ubezpieczenie kupione od firmy zewnętrznej.

            listInPost.Ubezpieczenie = new KwotaInPost();
            // Value-based insurance takes precedence over the fixed amount. If neither is set,
            // Kwota keeps the default of a new KwotaInPost.
            if (ustawienia.UbezpieczenieZWartosci)
            {
                listInPost.Ubezpieczenie.Kwota = dokument.Wartosc;
            }
            else if (ustawienia.UbezpieczenieStale)
            {
                listInPost.Ubezpieczenie.Kwota = ustawienia.StalaKwotaUbezpieczenia;
            }

            listInPost.Ubezpieczenie.Waluta = dokument.Waluta;
            if (string.IsNullOrEmpty(listInPost.Ubezpieczenie.Waluta))
            {
                listInPost.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;
            }

            return listInPost;
        }

        /// <summary>
        /// The result always holds exactly one subpackage. The document item weight is used both as
        /// its weight and as the input for choosing the size by weight. Szablon stores the enum
        /// value's name through ToString.
        /// </summary>
        private static List<PodpaczkaInPostShipX> GetPodpaczki(DokumentSubiektGT dokument, SubiektGtDoPaczkomatyUstawienia ustawienia)
        {
            PodpaczkaInPostShipX podpaczka1 = new PodpaczkaInPostShipX();
            podpaczka1.Waga = dokument.WagaPozycji;

            podpaczka1.Szablon = GetTypPaczki(dokument.Uwaga,
                ustawienia.RozpoznanieTypuPaczki,
                ustawienia.TypPaczkiWpisywanyPrzezOperatora,
                ustawienia.TypPaczki,
                ustawienia.TypZWagi, ustawienia.TypZWagiZakresy, dokument.WagaPozycji).ToString();

            var podpaczkiList = new List<PodpaczkaInPostShipX>
            {
                podpaczka1
            };

            return podpaczkiList;
        }

        /// <summary>
        /// Parts are collected in the same order as the reference for plain locker shipments: fixed
        /// description, full, source, final and original numbers, then the custom field. They are
        /// joined with " ;".
        /// </summary>
        private static string GetReferencja(DokumentSubiektGT dokument, SubiektGtDoPaczkomatyUstawienia ust)
        {
            var refList = new List<string>();

            if (!string.IsNullOrWhiteSpace(ust.StalyOpisZawartosci))
            {
                refList.Add(ust.StalyOpisZawartosci);
            }
            if (ust.DodajNumerDoOpisu)
            {
                refList.Add(dokument.NumerPelny);
            }
            if (ust.DodajNumerDokumentuZrodlowego)
            {
                refList.Add(dokument.NumerZrodlowy);
            }
            if (ust.DodajNumerDokumentuFinalnego)
            {
                refList.Add(dokument.NumerKoncowy);
            }
            if (ust.DodajNumerOryginalu)
            {
                refList.Add(dokument.NumerOryginalu);
            }

            if(ust.WstawiajZawartoscPolaWlasnegoDoOpisu && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagInpost)
            {
                // Only the first entry matching the document type is used; with no match, no
                // custom-field text is added.
                var filterKolumnaWlasna = ust.PolaWlasneWstawianeDoOpisu.FirstOrDefault(x=> x.TypDokumentu == dokument.TypDokumentu);
                if (filterKolumnaWlasna != null)
                {
                    var opisZPolaWlasnego = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(filterKolumnaWlasna.NazwaKolumny);
                    refList.Add(opisZPolaWlasnego);
                }
            }
            
            var referencja = Laczenie.ZlaczStringi(refList, " ;");
            return referencja;
        }

        /// <summary>
        /// The sources are checked in priority order: regex on notes, then delivery name, then
        /// custom field. The first enabled source decides the result even if it is empty. The
        /// returned regex result is the whole match, and a custom field with no regex configured is
        /// returned unchanged.
        /// </summary>
        private static string GetPaczkomat(DokumentSubiektGT dokument, SubiektGtDoPaczkomatyUstawienia ust)
        {
            if (ust.CzySymbolPaczkomatuZOpisu)
            {
                var match = Regex.Match(dokument.Uwaga, ust.RegexDoPobraniaSymboluZUwagDokumentu);
                if (match.Success)
                {
                    return match.Value;
                }
                return string.Empty;
            }

            if (ust.CzySymbolPaczkomatuZNazwy)
            {
                string nazwa = dokument.AdresDostawy.Nazwa;
                if (!string.IsNullOrEmpty(ust.WartoscDoUsunieciaZNazwy))
                {
                    nazwa = nazwa.Replace(ust.WartoscDoUsunieciaZNazwy, "");
                }
                return nazwa;
            }

            if (ust.CzySymbolPaczkomatuZPolaWlasnego)
            {
                var filterKolumnaWlasna = ust.PolaWlasneDoSymboluPaczkomatu.FirstOrDefault(x=> x.TypDokumentu == dokument.TypDokumentu);
                if (filterKolumnaWlasna != null)
                {
                    string opisZPolaWlasnego = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(filterKolumnaWlasna.NazwaKolumny);

                    if (!string.IsNullOrWhiteSpace(ust.RegexDoPobraniaSymboluZPolaWlasnego))
                    {
                        var match = Regex.Match(opisZPolaWlasnego, ust.RegexDoPobraniaSymboluZPolaWlasnego);
                        if (match.Success)
                        {
                            return match.Value;
                        }

                        return string.Empty;
                    }
                    return opisZPolaWlasnego;
                }
                return string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// The order is: recognition from the text when it is enabled, the identifier is present
        /// and the feature flag is on; then operator entry if allowed and flagged; then the size
        /// from weight ranges when typZWagi is set; otherwise the default type.
        /// </summary>
        public static TypPaczkiPaczkomat GetTypPaczki(string tekst, UstawienaiRozpoznaniaTypuPaczkiPaczkomatu ust, bool wprowadzaniePrzezOperatora, TypPaczkiPaczkomat domyslnyTyp, bool typZWagi, List<ZakresWagDlaGabarytu> zakresyWag, decimal wagaZDokumentu)
        {
            if (ust != null && ust.Wlacz && tekst.Contains(ust.Identyfikator) && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWyznaczenieTypuPrzesylkiPaczkomatuZUwag)
            {
                return RozpoznanieTypuPaczkomatu.ZTresci(tekst, ust.Wyrazenie);
            }

            if (wprowadzaniePrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWprowadzanieGabarytuPaczkomatu)
            {
                return WyborGabarytuPaczkomatuFactory.Get().Wybierz();
            }

            if (typZWagi)
            {
                var gabaryt = new GabarytZWagi(zakresyWag);

                TypPaczkiPaczkomat typDoZwrotki;
                // Any exception from Wyznacz is caught here rather than passed on, so the
                // conversion still produces a size through operator choice.
                try
                {
                    typDoZwrotki = gabaryt.Wyznacz(wagaZDokumentu);

                }
                catch (System.Exception e)
                {
                    var service = WyborGabarytuPaczkomatuFactory.Get();
                    // The operator sees the exception message, then on a new line the prompt to
                    // type or scan the locker size.
                    var info = e.Message + System.Environment.NewLine + "Wpisz lub zeskanuj gabaryt paczkomatu:";
                    typDoZwrotki = service.Wybierz(info);

                }
                return typDoZwrotki;
            }
            return domyslnyTyp;
        }
    }
}
