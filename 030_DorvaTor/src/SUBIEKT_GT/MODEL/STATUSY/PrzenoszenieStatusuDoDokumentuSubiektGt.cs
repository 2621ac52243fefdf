/*
 * Copies a document status into Subiekt GT documents. For each source of the status, it loads the
 * document by numeric id. Depending on the settings, it writes text built by
 * ZapisywaneDaneStatusuService into a custom field, the subtitle, or both, and returns one
 * StanObslugiStatusuZapis per document it found. CzyPrzetwarzac hands selection to
 * WarunkiWyboruStatusuService, which is built from the same settings object, so that one object
 * drives both which statuses are chosen and how they are written. Failures are collected per
 * document instead of stopping the loop, and a source whose document is not found adds no record
 * at all.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.STATUSY.ENUMS;
using DorvaTor.ModelSTD.STATUSY.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.MODEL.STATUSY
{
    /// <summary>
    /// służy do przenoszenia informacji o statusie do dokumentu, który jest aktualnie przetwarzany
    /// </summary>
    public class PrzenoszenieStatusuDoDokumentuSubiektGt : IPrzetwarzarkaStatusow
    {
        /// <summary>
        /// Read on every call: the ZapisDoPol and ZapisDoPodtytulu flags choose which write paths
        /// run, and the other members supply the text settings, the field list per document type
        /// and the day count.
        /// </summary>
        private readonly UstawieniaPrzenoszeniaStatusowSubiektGt _ustawienia;

        private readonly ISubiektGtPobierzDaneDokumentu _pobieranieDanychDokumentu;
        private readonly ISubiektGtAktualizacjaWartosciPolaWlasnego _zapisywanieDoPol;
        private readonly ISubiektGtZapisDoPodtytulu _zapisDoPodtytulu;

        private readonly WarunkiWyboruStatusuService _warunkiWyboru;
        private readonly ZapisywaneDaneStatusuService _przygotowanieTresci;

        public PrzenoszenieStatusuDoDokumentuSubiektGt(UstawieniaPrzenoszeniaStatusowSubiektGt ustawienia, ISubiektGtAktualizacjaWartosciPolaWlasnego zapisywanieDoPol, ISubiektGtZapisDoPodtytulu zapisDoPodtytulu, ISubiektGtPobierzDaneDokumentu pobieranieDanychDokumentu)
        {
            _ustawienia = ustawienia;
            _zapisywanieDoPol = zapisywanieDoPol;
            _zapisDoPodtytulu = zapisDoPodtytulu;
            _pobieranieDanychDokumentu = pobieranieDanychDokumentu;

            // Selection rules come from PrzenoszoneStatusy of the same settings object that
            // controls writing.
            _warunkiWyboru = new WarunkiWyboruStatusuService(_ustawienia.PrzenoszoneStatusy);
            _przygotowanieTresci = new ZapisywaneDaneStatusuService();
        }

        /// <summary>
        /// czy można dla danego statusu zwrócić sensowny zakres ID, które będą obsługiwane
        /// </summary>
        public bool CzyPrzetwarzac(StatusDoObslugiDlaDokumentow status)
        {
            return _warunkiWyboru.CzyPrzetwarzac(status);
        }

        public List<StanObslugiStatusuZapis> PrzetworzStatus(StatusDoObslugiDlaDokumentow status)
        {
            // With both mechanisms switched off, nothing is read or written and an empty list is
            // returned, so callers see no records rather than failed ones.
            if (!_ustawienia.ZapisDoPodtytulu && !_ustawienia.ZapisDoPol)
            {
                Loger.Instance.ZalogujWaznaInformacje("Brak mechanizmu obsługi przenoszenia statusu do dokumentu Subiekta GT dla podanych ustawień");
                return new List<StanObslugiStatusuZapis>();
            }

            var doZrobienia = new List<StanObslugiStatusuZapis>();

            foreach (ZapisaneDaneZrodla idDokument in status.Zrodla)
            {
                try
                {
                    // If the source id cannot be converted to long, this throws, and the catch
                    // below turns it into a failed record for this source.
                    var id = Convert.ToInt64(idDokument.Dane.Id);
                    InfoODokumencieSubiektGt dokument = _pobieranieDanychDokumentu.PobierzDaneDokumentu(id);
                    // A missing document is only logged and skipped, so the result holds no entry
                    // for that source.
                    if (dokument == null)
                    {
                        Loger.Instance.ZalogujWaznaInformacje(string.Format("Nie znaleziono dokumentu o id {0}", idDokument.Id));
                        continue;
                    }

                    // Each failed write adds one message. The two writes are independent, so a
                    // failed field write does not stop the subtitle write.
                    var bledyObslugi = new List<string>();

                    if (_ustawienia.ZapisDoPol && !ZapiszDoPolWlasnych(dokument, status.Status))
                        bledyObslugi.Add(string.Format("Nie udało się wstawić do pola własnego dokumentu {0} statusu {1}", dokument.Numer, status.Status.Symbol));

                    if (_ustawienia.ZapisDoPodtytulu && !ZapiszDoPodtytulu(dokument, status.Status))
                        bledyObslugi.Add(string.Format("Nie udało się wstawić do podtytułu dokumentu {0} statusu {1}", dokument.Numer, status.Status.Symbol));

                    var wpisDoLogow = new StanObslugiStatusuZapis();
                    wpisDoLogow.Mechanizm = MechanizmObslugiStatusu.SubiektGtPrzeniesienieStatusu;
                    // Success means every enabled write returned true. For example, if the field
                    // write succeeds and the subtitle write fails, CzySukces is false and
                    // Wiadomosc holds one message.
                    wpisDoLogow.CzySukces = bledyObslugi.Count == 0;
                    wpisDoLogow.Wiadomosc = Laczenie.ZlaczStringi(bledyObslugi, "; ");
                    wpisDoLogow.IdZmianyStatusu = status.Status.Id;
                    wpisDoLogow.IdZrodloStan = idDokument.Id;

                    doZrobienia.Add(wpisDoLogow);
                }
                catch (Exception e)
                {
                    // Exceptions from reading the id or loading the document land here. The two
                    // write helpers catch their own exceptions and return false, so their errors
                    // arrive as messages instead.
                    var wpisDoLogow = new StanObslugiStatusuZapis();
                    wpisDoLogow.Mechanizm = MechanizmObslugiStatusu.SubiektGtPrzeniesienieStatusu;
                    wpisDoLogow.Wiadomosc = e.Message;
                    wpisDoLogow.CzySukces = false;
                    wpisDoLogow.IdZmianyStatusu = status.Status.Id;
                    wpisDoLogow.IdZrodloStan = idDokument.Id;
                    doZrobienia.Add(wpisDoLogow);
                }
            }

            return doZrobienia;
        }

        /// <summary>
        /// Zapisuje status do podtytułu dokumentu
        /// </summary>
        private bool ZapiszDoPodtytulu(InfoODokumencieSubiektGt dokument, StatusDoObsluzenia status)
        {
            try
            {
                // The text is built from the subtitle data settings, and ZapisDoPodtytuluDodawanie
                // is passed to the subtitle writer as given. Any exception is logged and reported
                // as false.
                var tekstDoPodtytulu = _przygotowanieTresci.Przygotuj(_ustawienia.ZapisDoPodtytuluDane, status);
                return _zapisDoPodtytulu.ZapiszWPodtytule(dokument.Id, _ustawienia.ZapisDoPodtytuluDodawanie, tekstDoPodtytulu);
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                return false;
            }
        }

        private bool ZapiszDoPolWlasnych(InfoODokumencieSubiektGt dokument, StatusDoObsluzenia status)
        {
            try
            {
                // The first configured field whose TypDokumentu matches the document is used. A
                // document type with no configured field counts as a failed write.
                var pole = _ustawienia.ZapisDoPolPola.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
                if (pole == null)
                {
                    Loger.Instance.ZalogujInformacje(string.Format("Nie znaleziono w ustawieniach pola dla dokumentu: {0} {1} - {2}", dokument.TypDokumentu, dokument.Numer, dokument.Id));
                    return false;
                }
                var tekstDoPola = _przygotowanieTresci.Przygotuj(_ustawienia.ZapisDoPolDane, status);

                // The last argument is the negation of ZapisDoPolDodawanie. Success needs at least
                // one changed row, so a count of 0 is reported as failure.
                var iloscZmienionych = _zapisywanieDoPol.AktualizujPoleWlasne(pole.NazwaKolumny, pole.Typ, dokument.TypDokumentu, dokument.Id, tekstDoPola, !_ustawienia.ZapisDoPolDodawanie);
                return iloscZmienionych > 0;
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                return false;
            }
        }

        public int GetInterwalMs()
        {
            // Returns a fixed 0, whatever the settings hold.
            return 0;
        }

        public int GetOdKiedyPobieracZmiany()
        {
            // Returns the day count from the search conditions, not a date.
            return _ustawienia.WarunkiWyszukiwania.LiczbaDniWstecz;
        }
    }
}
