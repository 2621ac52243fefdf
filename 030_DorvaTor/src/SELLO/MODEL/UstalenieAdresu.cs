/*
 * Decides which pickup point and which address a parcel uses. Notes count as pickup-point notes
 * when their text contains a marker string. They are parsed into AdresPunktuSello objects, and
 * WybierzPunktOdbioru merges them with the recipient address when that recipient's name matches
 * one of the pickup-point name patterns. When several different candidates remain, a modal
 * WybierzWartoscView asks the user to choose, and closing it without a choice throws
 * KomunikatException. WyznaczAdresOdbiorcy uses the same name patterns to choose between the
 * buyer's main address and the recipient address, obtained through
 * SerializacjaXml.KlonujSerializujac and given phone and email data.
 */
namespace DorvaTor.SELLO.MODEL
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using DorvaTor.Model.HISTORIA;
    using DorvaTor.Model.INTERFEJSY;
    using DorvaTor.Model.UTILS;
    using DorvaTor.ModelSTD.UTILS;
    using DorvaTor.ModelSTD.WYJATKI;
    using DorvaTor.View.COMMON.OKNA_ZAPYTAN;

    public class UstalenieAdresu
    {
        IWindowService _windowService;
        IMessageBoxService _messageService;
        /// <summary>
        /// Used only by CzyAdresPlacowkiPoczty, to confirm that a numeric id found in parentheses
        /// names an existing post office.
        /// </summary>
        IPocztaWyszukiwaniePlacowek _punktyOdbioruPoczty;

        /// <summary>
        /// Marker that a note must contain to count as a pickup-point note; string.Contains makes
        /// this an ordinal, case-sensitive substring test.
        /// </summary>
        private string _idPunktuOdbioru = "adres punktu odbioru:";

        public UstalenieAdresu(IWindowService windowService, IMessageBoxService messageService, IPocztaWyszukiwaniePlacowek punktyOdbioruPoczty)
        {
            _windowService = windowService;
            _messageService = messageService;
            _punktyOdbioruPoczty = punktyOdbioruPoczty;
        }

        /// <summary>
        /// A null or empty list gives false rather than throwing; otherwise the result is true when
        /// at least one note contains the marker.
        /// </summary>
        public bool CzyJestNotatkaZPunktem(List<NotatkaSello> notatki)
        {

            if (notatki == null || !notatki.Any())
            {
                return false;
            }

            var notatkiPunktow = FiltrujNotatkiZId(notatki);


            if (notatkiPunktow.Any())
            {
                return true;
            }


            return false;
        }

        /// <summary>
        /// Returns null when no note has the marker and the single note when exactly one does. With
        /// several, it returns the first if StringUtilsStd.Porownaj returns true for their
        /// contents, and otherwise it asks the user.
        /// </summary>
        public NotatkaSello WybierzNotatkęZPunktem(List<NotatkaSello> notatki)
        {


            if (notatki == null || !notatki.Any())
            {
                return null;
            }

            var notatkiPunktow = FiltrujNotatkiZId(notatki);

            if (!notatkiPunktow.Any())
            {
                return null;
            }

            if (notatkiPunktow.Count == 1)
            {
                return notatkiPunktow[0];
            }


            if (notatkiPunktow.Count > 1)
            {
         
                var zasoby = notatkiPunktow.Select(x => x.Zawartosc).ToList();

                if (!DorvaTor.ModelSTD.UTILS.StringUtilsStd.Porownaj(zasoby))
                {

                    string info = "Wybierz notatkę z której ma być pobrany punkt odbioru paczki";
                    WybierzWartoscViewModel vm = new WybierzWartoscViewModel(info, zasoby);
                    // ShowDialog blocks until the window closes, after which vm.CzyWybrana and
                    // vm.WybranaWartosc hold the user's choice.
                    new WybierzWartoscView(vm) { Title = "Wybierz notatkę" }.ShowDialog();

                    if (vm.CzyWybrana)
                    {
                        // The choice is mapped back by content, so among notes with identical text
                        // the first one is returned.
                        return notatkiPunktow.FirstOrDefault(x => x.Zawartosc == vm.WybranaWartosc);
                    }

                    // Cancelling aborts the whole preparation by exception instead of returning
                    // null.
                    throw new KomunikatException("Przygotowanie listu zostało anulowane");
                }
                else
                {
                    return notatkiPunktow[0];
                }

            }


            throw new KomunikatException($"Błąd odczytywania notatek z punktami odbioru (notatek z adresem: {notatkiPunktow.Count})");
        }

        /// <summary>
        /// Parses each marked note into a point, keeping note order. There is no null check here,
        /// so the caller must pass a non-null list; WybierzPunktOdbioru checks for null before
        /// calling.
        /// </summary>
        public List<AdresPunktuSello> GetPunktyZNotatek(List<NotatkaSello> notatki)
        {
          
            var notatkiPunktow = FiltrujNotatkiZId(notatki);
            if (!notatkiPunktow.Any())
            {
                return new List<AdresPunktuSello>();
            }


            List<AdresPunktuSello> lista = new List<AdresPunktuSello>();

            foreach (var notatka in notatkiPunktow)
            {
                var punkt = AdresPunktuSelloKonwerter.ZNotatki(notatka.Zawartosc);
                lista.Add(punkt);
            }


            return lista;
        }








        /// <summary>
        /// A pickup point already filled on the parcel wins outright. Otherwise candidates come
        /// from the notes first and then from the recipient address, if its name looks like a
        /// pickup point. The method returns null when there are no candidates, and
        /// nazuconyRegexIdPunktu is only passed on to ZAdresuWysylki.
        /// </summary>
        public AdresPunktuSello WybierzPunktOdbioru(RekordPaczkiSello paczkaZNotatkami, string nazuconyRegexIdPunktu)
        {

            if (CzyPunktOdbioruPaczkiUzupelniony(paczkaZNotatkami))
            {
                return AdresPunktuSelloKonwerter.ZAdresuWysylki(paczkaZNotatkami.PaczkaPunktOdbioru, nazuconyRegexIdPunktu);
            }


            List<AdresPunktuSello> listaPunktow = new List<AdresPunktuSello>();


            var punktyWNotatkach = paczkaZNotatkami.Notatki == null ? new List<AdresPunktuSello>() : GetPunktyZNotatek(paczkaZNotatkami.Notatki);


            if (punktyWNotatkach.Any())
            {
                listaPunktow.AddRange(punktyWNotatkach);
            }

            if (CzyAdresJestPunktemOdbioru(paczkaZNotatkami.PaczkaOdbiorca))
            {
                var adresPunktu = AdresPunktuSelloKonwerter.ZAdresuWysylki(paczkaZNotatkami.PaczkaOdbiorca, nazuconyRegexIdPunktu);
                listaPunktow.Add(adresPunktu);
            }



            if (listaPunktow.Any())
            {
                
                if (listaPunktow.Count == 1)
                {
                    return listaPunktow[0];
                }

                // When Porownaj returns true for the distinct comparison data, the candidates are
                // treated as one point and the first is taken; notes come before the recipient
                // address. For example, a note and a recipient address with the same comparison
                // data give no dialog.
                if (DorvaTor.ModelSTD.UTILS.StringUtilsStd.Porownaj(listaPunktow.Select(x=>x.GetDaneDoPorownania()).Distinct().ToList()))
                {
                    return listaPunktow.FirstOrDefault();
                }
    
                // Candidates are listed and matched back by their GetAdres text, so if two
                // candidates have the same text, the first of them is returned.
                var zasoby = listaPunktow.Select(x => x.GetAdres()).ToList();


                string info = "Wybierz adres z którego ma być pobrany punkt odbioru paczki";
                WybierzWartoscViewModel vm = new WybierzWartoscViewModel(info, zasoby);
                new WybierzWartoscView(vm) { Title = "Wybierz punkt" }.ShowDialog();

                if (vm.CzyWybrana)
                {
                    return listaPunktow.FirstOrDefault(x => x.GetAdres() == vm.WybranaWartosc);
                }

                throw new KomunikatException("Przygotowanie listu zostało anulowane");
            }


            return null;
        }

        /// <summary>
        /// The parcel's pickup point counts as filled only when it exists and its NazwiskoImie is
        /// not null, empty or whitespace.
        /// </summary>
        private bool CzyPunktOdbioruPaczkiUzupelniony(RekordPaczkiSello paczkaZNotatkami)
        {
            if (paczkaZNotatkami.PaczkaPunktOdbioru != null && !string.IsNullOrWhiteSpace(paczkaZNotatkami.PaczkaPunktOdbioru.NazwiskoImie))
            {
                return true;
            }

            return false;
        }







        /// <summary>
        /// Calls Contains on each note's Zawartosc, so every note must have non-null content.
        /// </summary>
        private List<NotatkaSello> FiltrujNotatkiZId(List<NotatkaSello> notatki)
        {
            return notatki.Where(x => x.Zawartosc.Contains(_idPunktuOdbioru)).ToList();
        }




        /// <summary>
        /// Returns the buyer's main address when the recipient name contains the name of a point
        /// parsed from a marked note, or when the recipient name matches a pickup-point pattern;
        /// otherwise it returns the recipient address. For example, a recipient named "Paczkomat
        /// ABC01" gives the buyer's address, carrying the phone and email from the parcel record.
        /// </summary>
        public AdresSello WyznaczAdresOdbiorcy(RekordPaczkiSello paczkaZNotatkami)
        {

            bool czyUstawionyPunkt = CzyJestNotatkaZPunktem(paczkaZNotatkami.Notatki);
            // Evaluated before any branch, so PaczkaOdbiorca and its NazwiskoImie must be non-null
            // even when no note has the marker; Regex.Match throws on a null input.
            bool czyAdresOdbiorcyToPunkt = CzyAdresJestPunktemOdbioru(paczkaZNotatkami.PaczkaOdbiorca);

            if (czyUstawionyPunkt)
            {
                var notatkiZPunktem = FiltrujNotatkiZId(paczkaZNotatkami.Notatki);
                foreach (var zasobNotatki in notatkiZPunktem)
                {
                    var punkt = AdresPunktuSelloKonwerter.ZNotatki(zasobNotatki.Zawartosc);
                    // A case-sensitive substring test: the recipient name only has to contain the
                    // parsed point name somewhere.
                    if (paczkaZNotatkami.PaczkaOdbiorca.NazwiskoImie.Contains(punkt.Nazwa))
                    {
                        return GetAdresKupujacegoZEmailItel(paczkaZNotatkami);
                    }
                }

                if (czyAdresOdbiorcyToPunkt)
                {
                    return GetAdresKupujacegoZEmailItel(paczkaZNotatkami);
                }
                else
                {
                    return GetAdresWysylkiZTel(paczkaZNotatkami);
                }
            }
            else
            {
                if (czyAdresOdbiorcyToPunkt)
                {
                    return GetAdresKupujacegoZEmailItel(paczkaZNotatkami);
                }

                return GetAdresWysylkiZTel(paczkaZNotatkami);
            }

        }
        /// <summary>
        /// Recipient address obtained through SerializacjaXml.KlonujSerializujac, with Telefon
        /// replaced by the parcel's GetTelefon value.
        /// </summary>
        private AdresSello GetAdresWysylkiZTel(RekordPaczkiSello paczkaZNotatkami)
        {
            var adres = SerializacjaXml.KlonujSerializujac(paczkaZNotatkami.PaczkaOdbiorca);
            adres.Telefon = paczkaZNotatkami.GetTelefon();
            return adres;
        }

        /// <summary>
        /// Buyer's address with the phone from GetTelefon and the email taken from the recipient
        /// record, not from the buyer's.
        /// </summary>
        private AdresSello GetAdresKupujacegoZEmailItel(RekordPaczkiSello paczkaZNotatkami)
        {
            var adres = SerializacjaXml.KlonujSerializujac(paczkaZNotatkami.KlientSelloGlowny);
            adres.Telefon = paczkaZNotatkami.GetTelefon();
            adres.Email = paczkaZNotatkami.PaczkaOdbiorca.Email;
            return adres;
        }

        /// <summary>
        /// Runs the name checks in order and stops at the first match; only the post-office check
        /// makes an external lookup, and it runs only after the locker test has failed.
        /// </summary>
        public bool CzyAdresJestPunktemOdbioru(AdresSello adres)
        {
            if (CzyAdresPaczkomatu(adres.NazwiskoImie))
            {
                return true;
            }

            if (CzyAdresPlacowkiPoczty(adres.NazwiskoImie))
            {
                return true;
            }

            if (CzyAdresRuch(adres.NazwiskoImie))
            {
                return true;
            }

            if (CzyAdresOrlen(adres.NazwiskoImie))
            {
                return true;
            }

            if (CzyAdresAllegroPunkty(adres.NazwiskoImie))
            {
                return true;
            }

            if (CzyAdresPunktuDpd(adres.NazwiskoImie))
            {
                return true;
            }

            return false;
        }

        private bool CzyAdresPunktuDpd(string nazwisko)
        {
            // The lazy .*? may match zero characters and the lookahead accepts end of input, so
            // any name containing the literal in the lookbehind (case-sensitive) matches, whatever
            // follows it.
            string regex = @"(?<=DPD).*?(?=\r|\n|\r\n|$| |\()";
            var dopasowanie = Regex.Match(nazwisko, regex);

            if (dopasowanie.Success)
            {
                return true;
            }

            return false;
        }

        private bool CzyAdresPaczkomatu(string nazwisko)
        {
            // As with the check above, any name containing "aczkomat " matches, so both "Paczkomat
            // " and "paczkomat " are accepted.
            string regex = @"(?<=aczkomat ).*?(?=\r|\n|\r\n|$| |\()";
            var dopasowanie = Regex.Match(nazwisko, regex);

            if (dopasowanie.Success)
            {
                return true;
            }

            return false;
        }

        private bool CzyAdresPlacowkiPoczty(string nazwisko)
        {
            // Names in the locker format or the newsagent-point format are rejected before the
            // parenthesis check.
            if (nazwisko.Contains("Paczkomat "))
            {
                return false;
            }

            if (nazwisko.Contains("PACZKA w RUCHu: "))
            {
                return false;
            }

            // Takes the text between the first "(" and the next ")"; for "Poczta (1234)" the id
            // 1234 is parsed and looked up, while "Poczta (ABC)" fails TryParse and gives false.
            string regex = @"(?<=\().*?(?=\))";
            var dopasowanie = Regex.Match(nazwisko, regex);

            if (!dopasowanie.Success)
            {
                return false;
            }

            string id = dopasowanie.Value;
            int idPlacowki = 0;
            if (!int.TryParse(id, out idPlacowki))
            {
                return false;
            }

            if (_punktyOdbioruPoczty.WyszukajPlacowkePoczty(idPlacowki) == null)
            {
                return false;
            }

            return true;
        }

        private bool CzyAdresRuch(string nazwisko)
        {
            // Requires the prefix followed later by " ("; "PACZKA w RUCHu: Kiosk 7 (x)" matches,
            // but the same name without " (" does not.
            string regex = @"(?<=PACZKA w RUCHu: ).*?(?= \()";
            var dopasowanie = Regex.Match(nazwisko, regex);

            if (dopasowanie.Success)
            {
                return true;
            }

            return false;
        }
        private bool CzyAdresAllegroPunkty(string nazwisko)
        {
            // Matches only when the literal in the lookbehind is followed later in the name by a
            // space and "(".
            string regex = @"(?<=Kolporter).*?(?= \()";
            var match = Regex.Match(nazwisko, regex);

            if (match.Success)
            {
                return true;
            }

            return false;


        }

        private bool CzyAdresOrlen(string nazwisko)
        {
            // Like the check above, this needs the prefix in the pattern followed by " ("; the
            // prefix is case-sensitive and includes the colon and space.
            string regex = @"(?<=ORLEN Paczka: ).*?(?= \()";
            var dopasowanie = Regex.Match(nazwisko, regex);

            if (dopasowanie.Success)
            {
                return true;
            }

            return false;
        }
    }
}
