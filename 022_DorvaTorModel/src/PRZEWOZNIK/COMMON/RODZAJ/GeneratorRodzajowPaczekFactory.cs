/*
 * Picks and builds the package-type generator for a carrier interface. GetObslugiwaneInterfejsy
 * lists ten interfaces, and Get has a case for each of those same ten. Get creates a new generator
 * on every call, passing it nothing, the settings store, or data read at call time from the
 * settings store or the dictionary history. Any interface outside the switch throws, so the list
 * and the switch must be changed together.
 */
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.PRZEWOZNIK.GEIS;
using DorvaTor.Model.PRZEWOZNIK.FEDEX;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.Model.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;

namespace DorvaTor.Model.PRZEWOZNIK.COMMON.RODZAJ
{
    public class GeneratorRodzajowPaczekFactory
    {
        /// <summary>
        /// Dictionary history, read only by the case that filters dictionary values.
        /// </summary>
        private readonly IHistoriaSlownikiOdczyt _slownikiProste;
        /// <summary>
        /// Settings store, handed to two generators and also read for the packaging dictionary in
        /// another case.
        /// </summary>
        private readonly IBazaUstawien _bazaUstawien;

        public GeneratorRodzajowPaczekFactory(IHistoriaSlownikiOdczyt slownikiProste, IBazaUstawien bazaUstawien)
        {
            _slownikiProste = slownikiProste;
            _bazaUstawien = bazaUstawien;
        }

        /// <summary>
        /// Returns a new list on every call, so a caller can change it without affecting later
        /// calls. Every entry matches a case in Get.
        /// </summary>
        public List<InterfejsPrzewoznika> GetObslugiwaneInterfejsy()
        {
            return new List<InterfejsPrzewoznika>()
            {
                InterfejsPrzewoznika.Schenker,
                InterfejsPrzewoznika.Dhl,
                InterfejsPrzewoznika.FedEx,
                InterfejsPrzewoznika.Geis,
                InterfejsPrzewoznika.InPostWebTrucker,
                InterfejsPrzewoznika.JasFbg,
                InterfejsPrzewoznika.Raben,
                InterfejsPrzewoznika.WysylamZAllegro,
                InterfejsPrzewoznika.Polkurier,
                InterfejsPrzewoznika.Pharmalink
            };
        }

        public IGeneratorRodzajowPaczek Get(InterfejsPrzewoznika interfejs)
        {
            // Each branch returns a fresh instance, so generators are never shared between calls.
            switch (interfejs)
            {
                case InterfejsPrzewoznika.Dhl:
                    {
                        return new GeneratorRodzajowPaczekDhl24();
                    }
                case InterfejsPrzewoznika.FedEx:
                    {
                        return new GeneratorRodzajowPaczekFedEx();
                    }
                case InterfejsPrzewoznika.Geis:
                    {
                        // Reads all dictionary values and keeps the active ones of one predefined
                        // dictionary. Because this runs on every call, dictionary changes show up
                        // in the next generator built.
                        List<WartoscSlownika> opakowania = _slownikiProste.PobierzWartosciSlownikowe()
                            .Where(x => x.IdSlownika == (int)SlownikDefionowany.KodyJednManipulacyjnychGeis && x.Audyt.CzyAktywny)
                            .ToList();
                        // Each value is converted to WartoscSlownikaNazwa by an explicit cast
                        // before it is passed in.
                        return new GeneratorRodzajowPaczekGeis(opakowania.Select(x => (WartoscSlownikaNazwa)x).ToList());
                    }
                case InterfejsPrzewoznika.InPostWebTrucker:
                    {
                        return new GeneratorRodzajowPaczekInPostWebTrucker();
                    }
                case InterfejsPrzewoznika.Schenker:
                    {
                        return new GeneratorRodzajowPaczekSchenker(_bazaUstawien);
                    }
                case InterfejsPrzewoznika.JasFbg:
                    {
                        return new GeneratorRodzajowPaczekJasFbg(_bazaUstawien);
                    }
                case InterfejsPrzewoznika.Polkurier:
                    {
                        return new GeneratorRodzajowPaczekPolkurier();
                    }
                case InterfejsPrzewoznika.Pharmalink:
                    {
                        return new GeneratorRodzajowPaczekPharmalink();
                    }
                case InterfejsPrzewoznika.WysylamZAllegro:
                    {
                        return new GeneratorRodzajowPaczekWza();
                    }
                case InterfejsPrzewoznika.Raben:
                    {
                        // Loads the packaging dictionary from the current profile's settings and
                        // passes on only its active entries.
                        SlownikOpakowanRaben slownik = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<SlownikOpakowanRaben>(RodzajUstawienia.RabenSlownikOpakowan);
                        return new GeneratorRodzajowPaczekRaben(slownik.GetAktywne());
                    }
                default:
                    {
                        // Interfaces without a generator throw instead of returning null, and the
                        // message names the interface.
                        throw new InvalidOperationException($"Brak możliwości generowania rodzajów paczek dla interfejsu: {interfejs}");
                    }
            }
        }
    }
}
