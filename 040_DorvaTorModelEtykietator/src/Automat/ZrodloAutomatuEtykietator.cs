/*
 * Feeds an automatic labelling loop. Candidate rows are read with a configured select query, and
 * each candidate is then turned into a letter, a custom label or a substitute label. The three
 * preparation methods share one pattern: build call parameters from the candidate's Id alone, get
 * a fresh EtykietatorCmd from its factory, read data and fixed parameters, pick a printer, then
 * print or process. Outcomes come back as StatusOperacji objects, and the custom-label path also
 * runs configured query transactions after success or failure. The only state is configuration
 * injected in the constructor.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.ANULOWANIE;
using DorvaTor.Model.Etykietator.DEFINICJE;
using DorvaTor.Model.Etykietator.ENUMS;
using DorvaTor.Model.Etykietator.KWERENDY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POBIERANIE;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.MODEL;

namespace DorvaTor.Model.Etykietator.Automat {
    public class ZrodloAutomatuEtykietator : IZrodloAutomatu {
        /// <summary>
        /// These are exact, case-sensitive values of the OPERACJA column; any other value leaves
        /// the candidate at RodzajOperacjiDoWykonania.Brak.
        /// </summary>
        private const string OperacjaList = "LIST";
        private const string OperacjaEtykieta = "WLASNA";
        private const string OperacjaAnulowanie = "ANULOWANIE";


        /// <summary>
        /// This column is optional: PobierzPretendentow reads it only when the result set contains
        /// it.
        /// </summary>
        private const string KolumnaIdListu = "ID_LISTU";

        private const string KolumnaOperacja = "OPERACJA";
        private const string KolumnaIdWzorca = "ID_WZORCA";

        /// <summary>
        /// These columns, together with OPERACJA and ID_WZORCA, must be present in every row the
        /// select returns, because the DataRow indexer throws on an unknown column name.
        /// </summary>
        private const string KolumnaReferencja = "REFERENCJA";
        private const string KolumnaNumer = "NUMER";
        private const string KolumnaId = "ID";


        /// <summary>
        /// Used both to read records and, through a cast to IZrodloEtykietatoraWykonajTransakcje,
        /// to run transactions, so ZapiszDaneEtykietyWlasnej needs the instance to implement that
        /// interface as well.
        /// </summary>
        private readonly IZrodloEtykietatora _zrodlo;
        private readonly UstawieniaAutomatuEtykietatora _ustawienia;
        private readonly UstawieniaWydrukuEtykietyZastepczej _ustawieniaWydrukuEtykietyZastepczej;
        /// <summary>
        /// Holds the switch read by CzyWlaczoneEtykietyWlasne and the transaction lists run after a
        /// custom label succeeds or fails.
        /// </summary>
        private readonly UstawieniaWydrukuEtykietyWlasnej _ustawieniaWydrukuEtykietyWlasnej;
        private readonly IDefinicjeWydrukowRepository _definicjeWydrukow;
        private readonly ParametryAlternatywneEtykietatora _parametryAlternatywne;

        public ZrodloAutomatuEtykietator(IZrodloEtykietatora zrodlo, UstawieniaAutomatuEtykietatora ustawienia,
            UstawieniaWydrukuEtykietyZastepczej ustawieniaWydrukuEtykietyZastepczej,
            ParametryAlternatywneEtykietatora parametryAlternatywne, IDefinicjeWydrukowRepository definicjeWydrukow,
            UstawieniaWydrukuEtykietyWlasnej ustawieniaWydrukuEtykietyWlasnej) {
            _zrodlo = zrodlo;
            _ustawienia = ustawienia;
            _ustawieniaWydrukuEtykietyZastepczej = ustawieniaWydrukuEtykietyZastepczej;
            _parametryAlternatywne = parametryAlternatywne;
            _definicjeWydrukow = definicjeWydrukow;
            _ustawieniaWydrukuEtykietyWlasnej = ustawieniaWydrukuEtykietyWlasnej;
        }

        /// <summary>
        /// Returns an empty list, not null, when the query yields null or no rows. Each row becomes
        /// one candidate, in row order. Values go through ToString, so a DBNull cell becomes an
        /// empty string; for example, a null ID_WZORCA later makes PrzygotujEtykieteWlasna reject
        /// the candidate.
        /// </summary>
        public List<PretendentDoOperacji> PobierzPretendentow() {
            DataTable dt = _zrodlo.PobierzRekordy(_ustawienia.Select);
            List<PretendentDoOperacji> retVal = new List<PretendentDoOperacji>();
            if (dt != null && dt.Rows.Count > 0) {
                foreach (DataRow dataRow in dt.Rows) {
                    PretendentDoOperacji pretendent = new PretendentDoOperacji();
                    pretendent.Id = dataRow[KolumnaId].ToString();
                    pretendent.Numer = dataRow[KolumnaNumer].ToString();
                    pretendent.Referencja = dataRow[KolumnaReferencja].ToString();
                    pretendent.IdWzorcaWydruku = dataRow[KolumnaIdWzorca].ToString();
                    // This is the default for unrecognised values: "list" in lower case, or "LIST
                    // " with a trailing space, does not match OperacjaList and stays Brak.
                    pretendent.Operacja = RodzajOperacjiDoWykonania.Brak;
                    switch (dataRow[KolumnaOperacja].ToString()) {
                        case OperacjaList:
                            pretendent.Operacja = RodzajOperacjiDoWykonania.List;
                            break;
                        case OperacjaEtykieta:
                            pretendent.Operacja = RodzajOperacjiDoWykonania.EtykietaWlasna;
                            break;
                        case OperacjaAnulowanie:
                            pretendent.Operacja = RodzajOperacjiDoWykonania.AnulowanieListu;
                            break;
                    }

                    // Rows from a select without ID_LISTU keep IdListu at 0, the same value a
                    // DBNull cell gives; Convert.ToInt32 throws for a value that is not numeric or
                    // is out of Int32 range.
                    if (dataRow.Table.Columns.Contains(KolumnaIdListu)) {
                        pretendent.IdListu = dataRow[KolumnaIdListu] != System.DBNull.Value ? System.Convert.ToInt32(dataRow[KolumnaIdListu]) : 0;
                    }

                    retVal.Add(pretendent);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Processes the letter through EtykietatorCmd.ProcesujWywolanie, which receives only the
        /// candidate's Id; Operacja is not checked here, and exceptions from the command reach the
        /// caller.
        /// </summary>
        public StatusOperacji PrzygotujList(PretendentDoOperacji pretendent) {
            Loger.Instance.ZalogujInformacje("Rozpoczęcie dla pretendenta: " + (pretendent?.Id ?? "null"),
                pretendent != null ? Serializacja.SerializeObjectToJsonString(pretendent) : null);

            if (pretendent == null) {
                return StatusOperacjiFactory.Blad("Brak rekordu do wygenerowania listu");
            }

            ParametryWywolania parametry = GetParametryWywolania(pretendent);
            EtykietatorCmd query = EtykietatorCmdFactory.Get();
            query.ProcesujWywolanie(parametry);

            ParametryWyjscioweEtykietatora wynik = query.ParametryWyjsciowe;

            // Example: status Sukces, number ABC1 and an empty error message give "Sukces, ABC1 "
            // with a trailing space; the same text is built for failures.
            var komentarz = $"{wynik.Status}, {wynik.NumerListu} {wynik.KomunikatBledu}";
            Loger.Instance.ZalogujInformacje("Koniec dla pretendenta: " + pretendent.Id);
            // CzyWykonana is true whenever the command returned, so a failed letter is reported as
            // performed but not positive; only Status Sukces counts as positive.
            return new StatusOperacji {
                Komentarz = komentarz,
                CzyWykonana = true,
                CzyWynikPozytywny = wynik.Status == StatusWykonaniaZadania.Sukces,
                IdObiektu = pretendent.Id,
                NumerObiektu = pretendent.Numer,
                Referencja = pretendent.Referencja
            };
        }

        /// <summary>
        /// A missing settings object counts as disabled, so this returns false rather than
        /// throwing.
        /// </summary>
        public bool CzyWlaczoneEtykietyWlasne() {
            return _ustawieniaWydrukuEtykietyWlasnej?.DrukujEtykietyWlasne ?? false;
        }
        /// <summary>
        /// Only the Id is forwarded; Numer, Referencja and IdWzorcaWydruku play no part in what the
        /// command reads.
        /// </summary>
        private static ParametryWywolania GetParametryWywolania(PretendentDoOperacji pretendent) {
            return new ParametryWywolania {IdObiektu = pretendent.Id};
        }

        /// <summary>
        /// Prints a custom label from the template named in IdWzorcaWydruku. A null candidate, a
        /// wrong operation or a blank template id returns an error status before any data is read.
        /// Inside the try, a missing printer or template also returns early without running any
        /// transactions. Only a completed print or a thrown exception leads to
        /// ZapiszDaneEtykietyWlasnej.
        /// </summary>
        public StatusOperacji PrzygotujEtykieteWlasna(PretendentDoOperacji pretendent) {
            Loger.Instance.ZalogujInformacje("Rozpoczęcie dla pretendenta: " + (pretendent?.Id ?? "null"),
                pretendent != null ? Serializacja.SerializeObjectToJsonString(pretendent) : null);
            if (pretendent == null) {
                return StatusOperacjiFactory.Blad("Brak rekordu do wygenerowania etykiety zastępczej");
            }

            // Rejects rows meant for letters or cancellation; for example, a row with OPERACJA
            // "LIST" is turned away here with its operation name in the message.
            if (pretendent.Operacja != RodzajOperacjiDoWykonania.EtykietaWlasna) {
                Loger.Instance.ZalogujInformacje($"Nieprawidłowa operacja: {pretendent.Operacja}");

                return StatusOperacjiFactory.Blad(
                    $"Nieprawidłowa operacja: '{pretendent.Operacja}'. Rekord pominięty", pretendent);
            }

            if (string.IsNullOrWhiteSpace(pretendent.IdWzorcaWydruku)) {
                Loger.Instance.ZalogujInformacje("Brak id wzorca wydruku");
                return StatusOperacjiFactory.Blad(
                    "Brak podanego identyfikatora wzorca wydruku dla etykiety własnej", pretendent);
            }

            try {
                ParametryWywolania parametryWywolania = GetParametryWywolania(pretendent);
                Loger.Instance.ZalogujInformacje("Utworzono paraemtry",
                    Serializacja.SerializeObjectToJsonString(parametryWywolania));
                EtykietatorCmd query = EtykietatorCmdFactory.Get();
                PobraneRekordy pobraneDane = query.OdczytajDane(parametryWywolania);
                OdczytaneParametryStaleZeZrodla zczytane = query.OdczytajParametry(pobraneDane);
                // The printer is chosen from the alternative parameters together with the printer
                // name and order handler read from the source; a blank result stops the run with
                // an error status.
                string dymyslnaNazwaDrukarki = WyznaczanieParametrowDocelowychBezView.WyznaczDrukarke(
                    _parametryAlternatywne, string.Empty, zczytane.Parametry.NazwaDrukarki,
                    zczytane.Parametry.UzytkownikObslugujacyZamowienie);
                if (string.IsNullOrWhiteSpace(dymyslnaNazwaDrukarki)) {
                    Loger.Instance.ZalogujInformacje("Koniec - brak wyznaczonej drukarki");
                    return StatusOperacjiFactory.Blad(
                        "Brak wyznaczonej drukarki do wydruku etykiety własnej", pretendent);
                }

                // The template is looked up only after the printer is known, so a row missing both
                // reports the printer first.
                var daneWzorca = _definicjeWydrukow.GetDefinicjeWydrukow(pretendent.IdWzorcaWydruku);
                if (daneWzorca == null) {
                    Loger.Instance.ZalogujInformacje("Koniec - brak wzorca od id: " + pretendent.IdWzorcaWydruku);
                    return StatusOperacjiFactory.Blad(
                        "Brak wzorca wydruku o id: '" + pretendent.IdWzorcaWydruku + "'", pretendent);
                }

                DefinicjeWydrukow definicje = new DefinicjeWydrukow(_definicjeWydrukow);
                // Prints the main record's data with the chosen template; if this throws, the
                // catch below records a negative result instead.
                definicje.DrukujWlasny(pobraneDane.RekordGlowny.GetDataSet(), daneWzorca, dymyslnaNazwaDrukarki);
                ParametryWyjscioweEtykietyWlasnej parametryWyjsciowe =
                    ParametryWyjscioweEtykietyWlasnej.GetPozytywny(pretendent);
                // This call sits inside the try, so an exception from the success transactions is
                // also caught, and the error transactions then run for a label that was already
                // printed.
                ZapiszDaneEtykietyWlasnej(parametryWyjsciowe, _ustawieniaWydrukuEtykietyWlasnej.TransakcjePoPrzygotowaniu);
                Loger.Instance.ZalogujInformacje("Koniec dla pretendenta: " + pretendent.Id);
                return StatusOperacjiFactory.Pozytywna(
                    "Wydrukowano etykietę własną z wzorca '" + daneWzorca.Nazwa + "' (" +
                    daneWzorca.IdRaportu + ") na drukarce:" + dymyslnaNazwaDrukarki, pretendent);
            } catch (System.Exception ex) {
                Loger.Instance.ZalogujBlad("Przy tworzeniu etykiety własnej wystąpił błąd.", ex);
                // Joins the outer and inner messages with no separator; for example, "Timeout" and
                // "Socket closed" end the text as "błąd. TimeoutSocket closed".
                string komentarz = "Podczas wydruku etykiety własnej wystąpił błąd. ";
                komentarz += ex.Message;
                if (ex.InnerException != null) {
                    komentarz += ex.InnerException.Message;
                }

                ParametryWyjscioweEtykietyWlasnej parametryWyjsciowe =
                    ParametryWyjscioweEtykietyWlasnej.GetNagatywny(komentarz, pretendent);
                // An exception thrown while running the error transactions is not caught here and
                // reaches the caller instead of an error status.
                ZapiszDaneEtykietyWlasnej(parametryWyjsciowe, _ustawieniaWydrukuEtykietyWlasnej.TransakcjePoBledzie);
                return StatusOperacjiFactory.Blad(komentarz, pretendent);
            }
        }

        /// <summary>
        /// Each configured transaction becomes one WykonajTransakcje call carrying all its query
        /// texts, in list order. Placeholders in every query of a transaction are filled from the
        /// output parameters via StringUtilsStd.ZamienParametry before that call. An empty list
        /// runs nothing.
        /// </summary>
        private void ZapiszDaneEtykietyWlasnej(
            ParametryWyjscioweEtykietyWlasnej parametryWyjsciowe,
            List<TransakcjaDoWykonania> transakcje) {
            if (parametryWyjsciowe == null) {
                throw new System.ArgumentNullException(nameof(parametryWyjsciowe));
            }

            Loger.Instance.ZalogujInformacje("Rozpoczęcie dla "+ parametryWyjsciowe.IdObiektu, Serializacja.SerializeObjectToJsonString(parametryWyjsciowe));
           
            // The parameter list is built once from the source and reused for every transaction.
            var listaParametrow = parametryWyjsciowe.GetListaParametrow(_zrodlo);
            foreach (TransakcjaDoWykonania transakcjaDoWykonania in transakcje) {
                List<string> listaDoWykonania = new List<string>();
                foreach (KwerendaDoWykonania kwerenda in transakcjaDoWykonania.Kwerendy) {
                    var kwerendaDoWykonania = StringUtilsStd.ZamienParametry(listaParametrow, kwerenda.Kwerenda);
                    listaDoWykonania.Add(kwerendaDoWykonania);
                }

                ((IZrodloEtykietatoraWykonajTransakcje) _zrodlo).WykonajTransakcje(listaDoWykonania);
                Loger.Instance.ZalogujInformacje("Koniec dla  " + parametryWyjsciowe.IdObiektu);
            }
        }

        
        /// <summary>
        /// Prints a substitute label with the configured ReferencjaDefinicji instead of a per-row
        /// template, and does not check Operacja. Unlike the custom-label path it has no try/catch
        /// and runs no transactions, so any failure while reading data or printing is thrown to the
        /// caller.
        /// </summary>
        public StatusOperacji PrzygotujEtykieteZastepcza(PretendentDoOperacji pretendent) {
            Loger.Instance.ZalogujInformacje("Rozpoczęcie dla pretendenta: " + (pretendent?.Id ?? "null"),
                pretendent != null ? Serializacja.SerializeObjectToJsonString(pretendent) : null);
            if (pretendent == null) {
                return StatusOperacjiFactory.Blad("Brak rekordu do wygenerowania etykiety zastępczej");
            }

            ParametryWywolania parametryWywolania = GetParametryWywolania(pretendent);
            Loger.Instance.ZalogujInformacje("Utworzono parametry",parametryWywolania != null ? Serializacja.SerializeObjectToJsonString(parametryWywolania) : null);
            EtykietatorCmd query = EtykietatorCmdFactory.Get();
            PobraneRekordy pobraneDane = query.OdczytajDane(parametryWywolania);
            OdczytaneParametryStaleZeZrodla zczytane = query.OdczytajParametry(pobraneDane);
            string dymyslnaNazwaDrukarki = WyznaczanieParametrowDocelowychBezView
                .WyznaczDrukarke(_parametryAlternatywne, string.Empty, zczytane.Parametry.NazwaDrukarki,
                    zczytane.Parametry.UzytkownikObslugujacyZamowienie);
            if (string.IsNullOrWhiteSpace(dymyslnaNazwaDrukarki)) {
                Loger.Instance.ZalogujInformacje("Koniec - Brak wyznaczonej drukarki");
                return StatusOperacjiFactory.Blad("Brak wyznaczonej drukarki do wydruku etykiety zastępczej", pretendent);
            }
                
            DefinicjeWydrukow definicje = new DefinicjeWydrukow(_definicjeWydrukow);
            // Passes the reference from settings instead of a template fetched by id, so no
            // missing-template check applies on this path.
            definicje.DrukujWlasny(pobraneDane.RekordGlowny.GetDataSet(), _ustawieniaWydrukuEtykietyZastepczej.ReferencjaDefinicji, dymyslnaNazwaDrukarki);
            Loger.Instance.ZalogujInformacje("Koniec dla pretendenta: " + pretendent.Id);
            return new StatusOperacji {
                IdObiektu = pretendent.Id,
                Komentarz = "Wydrukowano etykietę zastępczą na drukarce:" + dymyslnaNazwaDrukarki,
                Referencja = pretendent.Referencja,
                NumerObiektu = pretendent.Numer,
                CzyWykonana = true,
                CzyWynikPozytywny = true
            };
        }


    }
}
