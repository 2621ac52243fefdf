/*
 * Copies a status change into a configured extra field of each document listed as a source of that
 * status, and returns one outcome record per source that was handled. The constructor builds the
 * status-selection service and the content-preparation service from the settings. CzyPrzetwarzac
 * delegates filtering to the selection service. PrzetworzStatus resolves each source to a document
 * reference by id and kind, then hands the write to ZapiszDoPolWlasnych, which formats the value
 * and passes it to the field writer. A failure on one source is recorded in that source's outcome
 * and does not stop the loop.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.STATUSY.ENUMS;
using DorvaTor.ModelSTD.STATUSY.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.WFMAG.INTERFEJSY;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System;
using System.Collections.Generic;

namespace DorvaTor.WFMAG.MODEL.STATUSY
{
    public class PrzenoszenieStatusuDoDokumentuWfMag : IPrzetwarzarkaStatusow
    {
        private readonly UstawieniaPrzenoszeniaStatusowWfMag _ustawienia;
        private readonly IPobieranieDokumentuWfMag _pobieranieDanychDokumentu;
        private readonly IZapisDoPolaDodatkowego _zapisywanieDoPol;
        private readonly WarunkiWyboruStatusuService _warunkiWyboru;
        private readonly ZapisywaneDaneStatusuService _przygotowanieTresci;

        public PrzenoszenieStatusuDoDokumentuWfMag(UstawieniaPrzenoszeniaStatusowWfMag ustawienia,
            IZapisDoPolaDodatkowego zapisywanieDoPol,
            IPobieranieDokumentuWfMag pobieranieDanychDokumentu)
        {
            _ustawienia = ustawienia;
            _zapisywanieDoPol = zapisywanieDoPol;
            _pobieranieDanychDokumentu = pobieranieDanychDokumentu;
            // Both helper services are created here rather than injected, so every call on this
            // object uses the same two instances.
            _warunkiWyboru = new WarunkiWyboruStatusuService(_ustawienia.PrzenoszoneStatusy);
            _przygotowanieTresci = new ZapisywaneDaneStatusuService();
        }

        public bool CzyPrzetwarzac(StatusDoObslugiDlaDokumentow status)
        {
            return _warunkiWyboru.CzyPrzetwarzac(status);
        }

        public List<StanObslugiStatusuZapis> PrzetworzStatus(StatusDoObslugiDlaDokumentow status)
        {
            // When field writing is disabled there is no other mechanism, so the returned list is
            // empty and no source gets an outcome record.
            if (!_ustawienia.ZapisDoPol)
            {
                Loger.Instance.ZalogujWaznaInformacje($"Brak mechanizmu obsługi przenoszenia statusu do dokumentu WAPRO MAG  dla podanych ustawień");
                return new List<StanObslugiStatusuZapis>();
            }

            var status_opracowane = new List<StanObslugiStatusuZapis>();
            foreach (ZapisaneDaneZrodla zdd in status.Zrodla)
            {
                try
                {
                    // Convert.ToInt32 throws for a non-numeric or out-of-range id, and the catch
                    // below turns that into a failed outcome for this source only.
                    int id_dokumentu = Convert.ToInt32(zdd.Dane.Id);

                    ReferencjaDokumentuWfMag dokument = _pobieranieDanychDokumentu.PobierzReferencjeDokumentu(id_dokumentu, zdd.Dane.Rodzaj);
                    // A document that cannot be found produces no outcome record at all, so the
                    // returned list can be shorter than status.Zrodla.
                    if (dokument == null)
                    {
                        Loger.Instance.ZalogujWaznaInformacje($"Nie znaleziono dokumentu o id {zdd.Id}");
                        continue;
                    }

                    var bledy = new List<string>();

                    if (_ustawienia.ZapisDoPol)
                    {
                        if (!ZapiszDoPolWlasnych(dokument, status.Status))
                        {
                            bledy.Add($"Nie udało się wstawić do pola własnego dokumentu {dokument.Numer} statusu {status.Status.Symbol}");
                        }
                    }

                    StanObslugiStatusuZapis sos = new StanObslugiStatusuZapis();
                    sos.Mechanizm = MechanizmObslugiStatusu.WfMagPrzeniesienieStatusu;
                    // The outcome counts as a success only when no error message was collected,
                    // and the collected messages are joined with "; " into Wiadomosc.
                    sos.CzySukces = bledy.Count == 0;
                    sos.Wiadomosc = Laczenie.ZlaczStringi(bledy, "; ");
                    sos.IdZmianyStatusu = status.Status.Id;
                    sos.IdZrodloStan = zdd.Id;
                    status_opracowane.Add(sos);
                }
                catch (Exception ex)
                {
                    // An exception anywhere in this source's handling yields a failed outcome
                    // carrying only the exception message, with the same mechanism and identifiers
                    // as a normal outcome.
                    StanObslugiStatusuZapis sos = new StanObslugiStatusuZapis();
                    sos.Mechanizm = MechanizmObslugiStatusu.WfMagPrzeniesienieStatusu;
                    sos.Wiadomosc = ex.Message;
                    sos.CzySukces = false;
                    sos.IdZmianyStatusu = status.Status.Id;
                    sos.IdZrodloStan = zdd.Id;
                    status_opracowane.Add(sos);
                }
            }
            return status_opracowane;
        }

        private bool ZapiszDoPolWlasnych(ReferencjaDokumentuWfMag dokument, StatusDoObsluzenia status)
        {
            // The settings target a single document kind, so a document of any other kind is
            // reported to the caller as a failed write rather than skipped silently.
            if (_ustawienia.RodzajDokumentu != dokument.Rodzaj)
            {
                Loger.Instance.ZalogujInformacje($"Ustawienia przenoszenia dla innego rodzaju dokumentu: {_ustawienia.RodzajDokumentu} a dokument: {dokument.Rodzaj}");
                return false;
            }

            try
            {
                // Brak means no target field is configured, which is treated as a failed write
                // instead of an exception.
                if (_ustawienia.ZapisDoPolPole == ENUMS.PoleDodatkoweWfMag.Brak)
                {
                    Loger.Instance.ZalogujInformacje($"Nie określono w ustawieniach pola dla dokumentu: {dokument.Rodzaj} {dokument.Numer} - {dokument.IdDokumentu}");
                    return false;
                }

                var wartosc = _przygotowanieTresci.Przygotuj(_ustawienia.ZapisDoPolDane, status);
                // The last argument is the negation of ZapisDoPolDodawanie, so a configuration
                // that appends passes false, and its exact effect depends on the field writer.
                return _zapisywanieDoPol.ZapiszWartoscPoluDodatkowym(dokument.Rodzaj, dokument.IdDokumentu, _ustawienia.ZapisDoPolPole, wartosc, !_ustawienia.ZapisDoPolDodawanie);
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                return false;
            }
        }

        public int GetInterwalMs()
        {
            return 0;
        }

        /// <summary>
        /// Returns the number of days to look back taken from the search conditions, not a
        /// timestamp.
        /// </summary>
        public int GetOdKiedyPobieracZmiany()
        {
            return _ustawienia.WarunkiWyszukiwania.LiczbaDniWstecz;
        }
    }
}
