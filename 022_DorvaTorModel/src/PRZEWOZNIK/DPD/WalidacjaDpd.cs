/*
 * Checks a DPD shipping list against a configured set of validation rules and collects readable
 * error messages. Waliduj first checks the recipient's company name, surname and street address
 * against length-limit rules. It then converts the list's sub-parcels into PaczkaDoWalidacji
 * objects and passes them, with the same rules, to WalidacjaPaczkiService. Recipient errors come
 * first, in rule order, followed by any package errors.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WALIDACJE;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.DPD
{
    public class WalidacjaDpd : WalidacjaListuBase
    {
        private readonly List<MapowanieWalidacji> _reguly;

        public WalidacjaDpd(List<MapowanieWalidacji> reguly)
        {
            // A null rule list is rejected here. An empty one is accepted and makes Waliduj return
            // no errors.
            _reguly = reguly ?? throw new ArgumentNullException(nameof(reguly));
        }

        /// <summary>
        /// Waliduje odbiorcę i paczki, zwraca listę błędów, jeśli wystąpiły.
        /// </summary>
        public List<string> Waliduj(ListDPD list)
        {
            // With no rules the list argument is never read, so even a null list yields an empty
            // result.
            if (_reguly == null || !_reguly.Any())
            {
                return new List<string>();
            }

            var bledy = new List<string>();
            var bledyOdbiorcy = WalidujOdbiorce(list);
            if (bledyOdbiorcy.Any())
            {
                bledy.AddRange(bledyOdbiorcy);
            }

            var paczkiDowalidacji = GetPaczkiDoWalidacji(list.Podpaczki);
            var serwis = new WalidacjaPaczkiService();
            // Package errors are added only when the service reports failure through its return
            // value.
            if (!serwis.CzyPoprawne(paczkiDowalidacji, _reguly, out var bledyPaczek))
            {
                bledy.AddRange(bledyPaczek);
            }

            return bledy;
        }

        private List<string> WalidujOdbiorce(ListDPD list)
        {
            var bledy = new List<string>();
            foreach (var regula in _reguly)
            {
                if (CzyBladWalidacjiOdbiorcy(regula, list, out var blad))
                {
                    bledy.Add(blad);
                }
            }
            return bledy;
        }

        private bool CzyBladWalidacjiOdbiorcy(MapowanieWalidacji regula, ListDPD list,out string blad)
        {
            blad = string.Empty;
            // Each rule yields at most one error, and rules outside these three cases produce
            // nothing here. Example: take a rule with Parametr1 35 and a 40-character company
            // name. If CzyDluzszeNiz reports the name as too long, the message quotes (40) and
            // (35). A null value prints an empty length through ?.Length.
            switch (regula.Regula)
            {
                case RegulaWalidacji.NazwaFirmyOdbiorcyMaksymalnaDlugosc:
                    if (CzyDluzszeNiz(list.OdbiorcaNazwaFirmy, regula.Parametr1))
                    {
                        blad = $"Nazwa firmy odbiorcy jest dłuższa ({list.OdbiorcaNazwaFirmy?.Length}) niż dopuszczalna wartosć ({regula.Parametr1})";
                        return true;
                    }
                    break;
                case RegulaWalidacji.NazwiskoOdbiorcyMaksymalnaDlugosc:
                    if (CzyDluzszeNiz(list.OdbiorcaNazwisko, regula.Parametr1))
                    {
                        blad = $"Nazwisko odbiorcy jest dłuższe ({list.OdbiorcaNazwisko?.Length}) niż dopuszczalna wartosć ({regula.Parametr1})";
                        return true;
                    }
                    break;
                case RegulaWalidacji.UlicaDomLokalOdbiorcyMaksymalnaDlugosc:
                    if (CzyDluzszeNiz(list.OdbiorcaAdres, regula.Parametr1))
                    {
                        blad = $"Adres (ulica, dom, lokal) odbiorcy jest dłuższy ({list.OdbiorcaAdres?.Length}) niż dopuszczalna wartosć ({regula.Parametr1})";
                        return true;
                    }
                    break;
            }
            return false;
        }

        private List<PaczkaDoWalidacji> GetPaczkiDoWalidacji(List<PodpaczkaDPD> paczki)
        {
            // Only the weight and the three dimensions are copied, with the dimensions cast to
            // decimal. A null Podpaczki makes Select throw ArgumentNullException, and an empty one
            // gives an empty list.
            return paczki.Select(x => new PaczkaDoWalidacji { 
                Waga = x.Waga, 
                Wymiary = new Wymiary
                {
                    Dlugosc = (decimal)x.Dlugosc,
                    Szerokosc = (decimal)x.Szerokosc,
                    Wysokosc = (decimal)x.Wysokosc
                }
            }).ToList();
        }
    }
}
