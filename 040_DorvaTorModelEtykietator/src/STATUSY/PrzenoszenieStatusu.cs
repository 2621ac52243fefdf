/*
 * Copies a status change into each source record it concerns by running configured query templates
 * against the labeler source. CzyPrzetwarzac only delegates to a WarunkiWyboruStatusuService built
 * once from the settings. PrzetworzStatus then, for each source entry of the status, fills the
 * templates from _konfiguracja.TransakcjeStatusow through KodyStatusow.Zamien and passes them to
 * _zrodlo.WykonajTransakcje. Each entry yields its own StanObslugiStatusuZapis marked
 * EtykietaPrzeniesienieStatusu, and exceptions are caught per entry, so one failing record does
 * not stop the rest.
 */
using DorvaTor.Model.Etykietator.KWERENDY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.STATUSY.ENUMS;
using DorvaTor.ModelSTD.STATUSY.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Etykietator.STATUSY
{
    using DorvaTor.ModelSTD.STATUSY;

    public class PrzenoszenieStatusu : IPrzetwarzarkaStatusow
    {
        private readonly PrzenoszenieStatusuUstawienia _ustawienia;
        private readonly WarunkiWyboruStatusuService _warunkiWyboru;
        private readonly IKonfiguracjaZrodla _konfiguracja;
        private readonly IZrodloEtykietatora _zrodlo;

        public PrzenoszenieStatusu(
             PrzenoszenieStatusuUstawienia ustawienia,
             IKonfiguracjaZrodla konfiguracja,
             IZrodloEtykietatora zrodlo
            )
        {
            // All three dependencies are required; a null one throws ArgumentNullException before
            // the selection service is created.
            this._ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
            this._konfiguracja = konfiguracja ?? throw new ArgumentNullException(nameof(konfiguracja));
            this._zrodlo = zrodlo ?? throw new ArgumentNullException(nameof(zrodlo));

            // Created once here from PrzenoszoneStatusy and reused by every CzyPrzetwarzac call.
            this._warunkiWyboru = new WarunkiWyboruStatusuService(this._ustawienia.PrzenoszoneStatusy);
        }

        public bool CzyPrzetwarzac(StatusDoObslugiDlaDokumentow status)
        {
            return this._warunkiWyboru.CzyPrzetwarzac(status);
        }

        public List<StanObslugiStatusuZapis> PrzetworzStatus(StatusDoObslugiDlaDokumentow status)
        {
            List<StanObslugiStatusuZapis> stany = new List<StanObslugiStatusuZapis>();
            foreach (ZapisaneDaneZrodla item in status.Zrodla)
            {
                try
                {
                    // This id replaces {$ID_OBIEKTU$} in the templates; an exception here, such as
                    // a null Dane, is caught below and recorded against this entry only.
                    string id = item.Dane.Id;
                    List<string> bledy = new List<string>();

                    // ZapiszDoZrodla catches and logs its own exceptions and returns false, so a
                    // failed write reaches this point as a single error message rather than
                    // through the catch block.
                    if (!this.ZapiszDoZrodla(id, status.Status))
                    {
                        bledy.Add($"Nie udało się wstawić statusu {status.Status.Symbol} do rekordu: {id}");
                    }

                    // Success means no error was collected; the errors are joined by
                    // Laczenie.ZlaczStringi with "; " as the separator, and here there is at most
                    // one.
                    stany.Add(new StanObslugiStatusuZapis
                    {
                         Mechanizm =  MechanizmObslugiStatusu.EtykietaPrzeniesienieStatusu,
                         CzySukces = bledy.Count == 0,
                         Wiadomosc = Laczenie.ZlaczStringi(bledy,"; "),
                         IdZmianyStatusu = status.Status.Id,
                         IdZrodloStan = item.Id
                    });
                }

                catch (Exception e)
                {
                    stany.Add(new StanObslugiStatusuZapis
                    {
                        Mechanizm = MechanizmObslugiStatusu.EtykietaPrzeniesienieStatusu,
                        Wiadomosc = e.Message,
                        CzySukces = false,
                        IdZmianyStatusu = status.Status.Id,
                        IdZrodloStan = item.Id
                    });                                        
                }

            }

            return stany;
        }

        private bool ZapiszDoZrodla(string idDokumentu, StatusDoObsluzenia status)
        {
            try
            {
                List<string> transakcjeDoWykonania = this.PrzygotujKwerendy(idDokumentu, status);
                // A returned count of zero or less counts as failure, and so does any exception,
                // which is logged through Loger and not rethrown.
                return this._zrodlo.WykonajTransakcje(transakcjeDoWykonania) > 0;
            }
            catch (Exception e)
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(e);
                return false;
            }
        }

        private List<string> PrzygotujKwerendy(string idDokumentu, StatusDoObsluzenia status)
        {
            // The configured transactions are cloned through SerializacjaXml.KlonujSerializujac
            // before use; a null or empty result gives an empty query list.
            List<TransakcjaDoWykonania> transakcjeStatusow = SerializacjaXml.KlonujSerializujac<List<TransakcjaDoWykonania>>(_konfiguracja.TransakcjeStatusow);
            if (transakcjeStatusow == null || !transakcjeStatusow.Any())
            {
                return new List<string>();
            }

            List<string> rezultat = new List<string>();

            // Queries from all transactions are flattened into one list in configuration order and
            // sent together in a single WykonajTransakcje call.
            foreach (TransakcjaDoWykonania transakcja in transakcjeStatusow)
            {
                var kwerendy = this.UzupelnijSzablonTransakcji(transakcja, idDokumentu, status);

                if (kwerendy.Any())
                {
                    rezultat.AddRange(kwerendy);
                }                
            }

            return rezultat;
        }

        private List<string> UzupelnijSzablonTransakcji(TransakcjaDoWykonania szablony, string idDokumentu, StatusDoObsluzenia status)
        {
            List<string> transakcjaKwerendy = new List<string>();
            // Each template yields exactly one query string even when it has no placeholder, and a
            // null or blank template becomes an empty string.
            foreach (KwerendaDoWykonania kwerenda in szablony.Kwerendy)
            {
                string k = KodyStatusow.Zamien(kwerenda.Kwerenda, status, idDokumentu);                
                transakcjaKwerendy.Add(k);
            }

            return transakcjaKwerendy;
        }

        public int GetInterwalMs()
        {
            // Returns a fixed 0 rather than a value taken from the settings.
            return 0;
        }

        public int GetOdKiedyPobieracZmiany()
        {
            // The number of days back is read from the search conditions in the settings.
            return this._ustawienia.WarunkiWyszukiwania.LiczbaDniWstecz;
        }

    }
}
