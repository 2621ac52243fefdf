using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RHENUS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.View.PRZEWOZNIK.RHENUS.VIEW;
using DorvaTor.View.PRZEWOZNIK.RHENUS.VIEWMODEL;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DorvaTor.View.PRZEWOZNIK.RHENUS
{
    /// <summary>
    /// Rhenus orders are not sent to a carrier service: a valid order is stored in history and handed
    /// over in a CSV file (PrzygotujPlik); the waybill number comes back with the status import.
    /// </summary>
    public static class EksportRhenusService
    {
        private const string SEPARATOR = ";";

        /// <summary>
        /// Builds the order from the document; on success the history record is written back onto it.
        /// </summary>
        public static bool ZapiszList(IEksportowalny doEksportu, Historia historia, bool czyEdycja)
        {
            ListRhenus list = doEksportu.GetListRhenus();
            list.ZapiszDaneZrodla(doEksportu.GetDaneObiektuEksportowalnego(), null);
            list.MetodaEksportu = MetodaEksportuEnum.Rhenus;
            bool czyZapisano = ZapiszList(list, historia, czyEdycja);
            if (czyZapisano)
            {
                doEksportu.SetNadanie(list.GetRekordHistorii(IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia)));
            }
            return czyZapisano;
        }

        /// <summary>
        /// The form opens first when czyEdycja is set, and again with the messages for as long as the
        /// order fails its own validation. Skipping the form saves nothing.
        /// </summary>
        public static bool ZapiszList(ListRhenus list, Historia historia, bool czyEdycja)
        {
            string bledy = czyEdycja ? string.Empty : list.Waliduj();
            while (czyEdycja || !string.IsNullOrWhiteSpace(bledy))
            {
                var vm = new FormularzListuRhenusViewModel(list, bledy.Trim(), historia);
                new FormularzListuRhenusView(vm).ShowDialog();
                if (vm.CzyPominiety)
                {
                    return false;
                }
                list = vm.WyswietlonyList;
                czyEdycja = false;
                bledy = list.Waliduj();
            }

            // No number yet: it is assigned by Rhenus and stored when the statuses are imported.
            list.SetNadanie(string.Empty, DateTime.Now);
            list.ID = historia.DodajList(list);
            return list.ID > 0;
        }

        /// <summary>
        /// One CSV line per parcel, the order's data repeated on each; the reference is the order's
        /// history id, which the status file returns as NrExt.
        /// </summary>
        public static string PrzygotujPlik(List<ListRhenus> listy)
        {
            var sb = new StringBuilder();
            sb.AppendLine(string.Join(SEPARATOR, new[]
            {
                "Referencja", "DataZaladunku", "DataDostawy", "GodzinaDostawyOd", "GodzinaDostawyDo",
                "ZaladunekNazwa", "ZaladunekAdres", "ZaladunekKodPocztowy", "ZaladunekMiasto", "ZaladunekKraj", "ZaladunekTelefon",
                "OdbiorcaNazwa", "OdbiorcaAdres", "OdbiorcaKodPocztowy", "OdbiorcaMiasto", "OdbiorcaKraj", "OdbiorcaTelefon", "OdbiorcaEmail",
                "RozladunekNazwa", "RozladunekAdres", "RozladunekKodPocztowy", "RozladunekMiasto", "RozladunekKraj", "RozladunekTelefon", "RozladunekEmail",
                "Uwagi", "KwotaPobrania", "KwotaUbezpieczenia", "LiczbaOpakowanZwrotnych", "ADR", "MontazWniesienie",
                "Opakowanie", "Ilosc", "Waga", "Dlugosc", "Szerokosc", "Wysokosc", "NazwaProduktu"
            }));

            foreach (var list in listy)
            {
                var danePaczki = list.Podpaczki ?? new List<PodpaczkaRhenus>();
                foreach (var paczka in danePaczki)
                {
                    var pola = new List<string>
                    {
                        list.ID.ToString(CultureInfo.InvariantCulture),
                        list.DataZaladunku.ToString("yyyy-MM-dd"),
                        list.DataDostawy.ToString("yyyy-MM-dd"),
                        list.GodzinaDostawyOd,
                        list.GodzinaDostawyDo
                    };
                    pola.AddRange(Adres(list.MiejsceZaladunku, false));
                    pola.AddRange(Adres(list.Odbiorca, true));
                    pola.AddRange(Adres(list.MiejsceDostawy, true));
                    pola.Add(list.Uwagi);
                    pola.Add(Liczba(list.KwotaPobrania));
                    pola.Add(Liczba(list.KwotaUbezpieczenia));
                    pola.Add(list.LiczbaOpakowanZwrotnych.ToString(CultureInfo.InvariantCulture));
                    pola.Add(list.CzyAdr ? "1" : "0");
                    pola.Add(list.MontazWniesienie ? "1" : "0");
                    pola.Add(paczka.Opakowanie.ToString());
                    pola.Add(paczka.Ilosc.ToString(CultureInfo.InvariantCulture));
                    pola.Add(Liczba(paczka.Waga));
                    pola.Add(Liczba(paczka.Dlugosc));
                    pola.Add(Liczba(paczka.Szerokosc));
                    pola.Add(Liczba(paczka.Wysokosc));
                    pola.Add(paczka.NazwaProduktu);
                    sb.AppendLine(string.Join(SEPARATOR, pola.Select(Pole)));
                }
            }
            return sb.ToString();
        }

        private static IEnumerable<string> Adres(AdresRhenus adres, bool zEmailem)
        {
            adres = adres ?? new AdresRhenus();
            var pola = new List<string> { adres.Nazwa, adres.Adres, adres.KodPocztowy, adres.Miasto, adres.Kraj, adres.Telefon };
            if (zEmailem)
            {
                pola.Add(adres.Email);
            }
            return pola;
        }

        private static string Liczba(decimal liczba)
        {
            return liczba.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A field holding the separator, a quote or a line break is quoted, with quotes doubled.
        /// </summary>
        private static string Pole(string wartosc)
        {
            wartosc = wartosc ?? string.Empty;
            if (wartosc.Contains(SEPARATOR) || wartosc.Contains("\"") || wartosc.Contains("\n") || wartosc.Contains("\r"))
            {
                return "\"" + wartosc.Replace("\"", "\"\"") + "\"";
            }
            return wartosc;
        }
    }
}
