using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.ModelSTD.MAGAZYN.OPERACJE
{
    /// <summary>
    /// Dane do powiadomienia o jednym dokumencie w operacji magazynowej: dokument, jego pozycje
    /// kompletacji i stan kompletacji dokumentu. Wypełnia zastępniki MAG_* szablonu.
    /// </summary>
    public class DaneDoPowiadomienOperacjePojedyncze : IDaneDoPowiadomien
    {
        public DaneDoPowiadomienOperacjePojedyncze()
        {
            DanePozycji = new List<PozycjaKompletacji>();
            DataZmiany = DateTime.Now;
        }

        public DaneZrodla DaneDokumentu { get; set; }
        public List<PozycjaKompletacji> DanePozycji { get; set; }
        public StanKompletacjiDokumentu Status { get; set; }
        public DateTime DataZmiany { get; set; }

        public string GetParametrDoPowiaomienia(string nazwaParametru)
        {
            if (nazwaParametru == ZastepnikPowiadomienia.MAG_DOKUMENT_NR)
            {
                return DaneDokumentu?.Numer ?? string.Empty;
            }
            if (nazwaParametru == ZastepnikPowiadomienia.MAG_DOKUMENT_STATUS)
            {
                return Status.GetOpisAlboWartosc();
            }
            if (nazwaParametru == ZastepnikPowiadomienia.MAG_DATA_ZMIANY)
            {
                return DataZmiany.ToString("yyyy-MM-dd HH:mm");
            }
            if (nazwaParametru == ZastepnikPowiadomienia.MAG_STAN_POZYCJI)
            {
                return string.Join("<br />" + Environment.NewLine, (DanePozycji ?? new List<PozycjaKompletacji>()).Select(p =>
                    $"{p.Symbol} {p.NazwaTowaru} - {p.Ilosc} {p.JednostkaMiary}, brak: {p.IloscBrakujaca} ({p.Stan.GetOpisAlboWartosc()})"));
            }
            return string.Empty;
        }

        public DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja)
        {
            return new DaneObiektuZrodlowego
            {
                IdObiektu = DaneDokumentu?.Id,
                Numer = DaneDokumentu?.Numer,
                Pochodzenie = DaneDokumentu?.Rodzaj ?? Zrodlo.Nieznane,
                Rodzaj = RodzajObiektu.DokumentZrodlowy
            };
        }
    }
}
