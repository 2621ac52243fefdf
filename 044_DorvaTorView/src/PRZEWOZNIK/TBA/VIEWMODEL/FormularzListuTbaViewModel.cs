/*
 * A view-model for a shipment form that keeps per-weight-band counters for envelopes, parcels and
 * pallets alongside the package collection of a ListTba. Totals are read from List.Paczki when it
 * holds packages and from the counters only when it is empty. ZliczPaczki turns counters into
 * packages, and PokazPaczkiNaTabeli turns packages back into counters. The constructor loads the
 * insurance, cash-on-delivery and delivery-hour flags from List.Uslugi, and Zatwierdz writes them
 * back before closing. Any window whose DataContext is this instance is closed by both Anuluj and
 * Zatwierdz, and a cancel is recorded in CzyPominiety.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.PRZEWOZNIK.TBA;
using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.TBA.VIEW;

namespace DorvaTor.View.PRZEWOZNIK.TBA.VIEWMODEL
{
    /// <summary>
    /// Each counter, flag or list setter raises PropertyChanged for every derived total and command
    /// that reads it, so bound views re-query them without extra wiring.
    /// </summary>
    public class FormularzListuTbaViewModel : INotifyPropertyChanged
    {
        #region constructors

        /// <summary>
        /// czyTrybPodgladu switches the form to read-only. komunikaty is stored for display as
        /// given. The order of the steps below matters: PokazPaczkiNaTabeli reads both List and
        /// CzyMozliwaEdycja when it decides whether the weight table is read-only.
        /// </summary>
        public FormularzListuTbaViewModel(ListTba list, string komunikaty, bool czyTrybPodgladu)
        {
            // This must be assigned before PokazPaczkiNaTabeli runs, or CzyTabelaTylkoDoOdczytu
            // would see the default false and treat the form as read-only regardless of the mode
            // passed in.
            CzyMozliwaEdycja = !czyTrybPodgladu;

            List = list;
            Komunikaty = komunikaty;

            // Three choices for the delivery-hour picker, with an empty string as the first entry.
            // Their mapping onto List.Uslugi.Zastrzezenie is not done in this class.
            ZastrzezenieDoreczeniaDoGodziny = new ObservableCollection<string>
            {
                string.Empty,
                "09",
                "12"
            };

            // The property pattern is true only when Zastrzezenie is non-null and its DoGodziny
            // differs from Brak. A null Zastrzezenie gives false.
            CzyZastrzezenieDoGodziny = List.Uslugi.Zastrzezenie is { DoGodziny: not ZastrzezenieDoreczeniaDoGodzTba.Brak };

            // The flag is on only for a strictly positive amount, so a zero amount starts the form
            // with insurance off.
            Ubezpieczenie = List.Uslugi.KwotaUbezpieczenia > decimal.Zero;

            // When Pobranie is null the lifted comparison null > 0 evaluates to false, so a
            // missing cash-on-delivery entry leaves the flag off rather than throwing.
            Pobranie = List.Uslugi.Pobranie?.Kwota > decimal.Zero;

            // Rebuilds every counter from the list's existing packages. An empty list leaves all
            // counters at zero and keeps the table editable in edit mode.
            PokazPaczkiNaTabeli(List.Paczki);
        }

        #endregion //constructors

        #region public ///////////////////////////////////////////////////////////////////////////

        public string Komunikaty
        {
            get { return _Komunikaty; }
            set
            {
                // Ordinal comparison with no raised event when the text is unchanged. Two nulls
                // count as equal.
                if (String.Equals(_Komunikaty, value, StringComparison.Ordinal))
                    return;

                _Komunikaty = value;
                OnPropertyChanged(nameof(Komunikaty));
            }
        }
        private string _Komunikaty;

        /// <summary>
        /// Only AnulujExecute sets this to true, and ZatwierdzExecute never touches it. After the
        /// window closes it tells a cancel apart from a confirmation.
        /// </summary>
        public bool CzyPominiety
        {
            get { return _CzyPominiety; }
            set { if (_CzyPominiety == value) return; _CzyPominiety = value; OnPropertyChanged(nameof(CzyPominiety)); }
        }
        private bool _CzyPominiety;

        public ListTba List
        {
            get { return _List; }
            set
            {
                // Goes through ListTba's Equals, so replacing the list with one that compares
                // equal raises no notifications at all.
                if (Equals(_List, value)) return;
                _List = value;
                // Every total reads List.Paczki first, so all of them are re-announced.
                // Re-announcing the command properties makes bindings fetch a fresh RelayCommand
                // and re-check whether it can execute.
                OnPropertyChanged(nameof(LacznaIloscPaczek));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPaczek));
                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(List));
            }
        }
        private ListTba _List;

        #region flags

        public bool CzyMozliwaEdycja
        {
            get { return _CzyMozliwaEdycja; }
            // Private setter, assigned only in the constructor. The notifications below keep
            // dependent flags and the sub-dialog command consistent if that ever changes.
            private set
            {
                if (_CzyMozliwaEdycja == value) return;
                _CzyMozliwaEdycja = value;

                OnPropertyChanged(nameof(CzyDostepnyPrzyciskUtworzeniaPodobnego));

                OnPropertyChanged(nameof(CzyMozliwaEdycjaUbezpieczenia));
                OnPropertyChanged(nameof(CzyMozliwaEdycjaPobrania));

                OnPropertyChanged(nameof(WyswietlPodpaczki));

                OnPropertyChanged(nameof(CzyMozliwaEdycja));
            }
        }
        private bool _CzyMozliwaEdycja;

        public bool CzyMozliwaEdycjaIlosciPalet
        {
            get { return _CzyMozliwaEdycjaIlosciPalet; }
            set
            {
                if (_CzyMozliwaEdycjaIlosciPalet == value) return;
                _CzyMozliwaEdycjaIlosciPalet = value;
                OnPropertyChanged(nameof(CzyMozliwaEdycjaIlosciPalet));
            }
        }
        private bool _CzyMozliwaEdycjaIlosciPalet;

        /// <summary>
        /// The inverse of edit mode: the create-similar button is offered only when the form is in
        /// preview mode.
        /// </summary>
        public bool CzyDostepnyPrzyciskUtworzeniaPodobnego => !CzyMozliwaEdycja;

        public bool CzyMozliwaEdycjaUbezpieczenia
        {
            // Editable only when the form itself is editable and the insurance flag is on. Turning
            // either off disables the amount field.
            get { return CzyMozliwaEdycja && Ubezpieczenie; }
        }

        public bool CzyMozliwaEdycjaPobrania
        {
            get { return CzyMozliwaEdycja && Pobranie; }
        }

        public bool CzyMaBycUtworzonyPodobnyLP
        {
            get { return _CzyMaBycUtworzonyPodobnyLP; }
            private set
            {
                if (_CzyMaBycUtworzonyPodobnyLP == value) return;
                _CzyMaBycUtworzonyPodobnyLP = value;
                OnPropertyChanged(nameof(CzyMaBycUtworzonyPodobnyLP));
            }
        }
        private bool _CzyMaBycUtworzonyPodobnyLP;

        public bool CzyTabelaWagTylkoDoOdczytu
        {
            // Derived state, recomputed at the end of PokazPaczkiNaTabeli from
            // CzyTabelaTylkoDoOdczytu. A value written from outside holds only until the next
            // reload of packages.
            get { return _CzyTabelaWagTylkoDoOdczytu; }
            set
            {
                if (_CzyTabelaWagTylkoDoOdczytu == value) return;
                _CzyTabelaWagTylkoDoOdczytu = value;
                OnPropertyChanged(nameof(CzyTabelaWagTylkoDoOdczytu));
            }
        }
        private bool _CzyTabelaWagTylkoDoOdczytu;

        #endregion //flags

        #region inputs

        /// <summary>
        /// Counters for each weight band. They feed the totals only while List.Paczki is empty, and
        /// ZliczPaczki expands them into real packages. Each setter notifies the totals, the
        /// sub-dialog command and Zatwierdz, and last the counter itself.
        /// </summary>
        public int Kopert
        {
            get { return _Kopert; }
            set
            {
                if (_Kopert == value) return;
                _Kopert = value;
                OnPropertyChanged(nameof(LacznaIloscPaczek));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPaczek));
                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(Kopert));
            }
        }
        private int _Kopert;

        public int PaczekDo1kg
        {
            get { return _PaczekDo1kg; }
            set
            {
                if (_PaczekDo1kg == value) return;
                _PaczekDo1kg = value;
                OnPropertyChanged(nameof(LacznaIloscPaczek));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPaczek));
                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(PaczekDo1kg));
            }
        }
        private int _PaczekDo1kg;

        public int PaczekDo5kg
        {
            get { return _PaczekDo5kg; }
            set
            {
                if (_PaczekDo5kg == value) return;
                _PaczekDo5kg = value;
                OnPropertyChanged(nameof(LacznaIloscPaczek));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPaczek));
                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(PaczekDo5kg));
            }
        }
        private int _PaczekDo5kg;

        public int PaczekDo10kg
        {
            get { return _PaczekDo10kg; }
            set
            {
                if (_PaczekDo10kg == value) return;
                _PaczekDo10kg = value;
                OnPropertyChanged(nameof(LacznaIloscPaczek));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPaczek));
                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(PaczekDo10kg));
            }
        }
        private int _PaczekDo10kg;

        public int PaczekDo20kg
        {
            get { return _PaczekDo20kg; }
            set
            {
                if (_PaczekDo20kg == value) return;
                _PaczekDo20kg = value;
                OnPropertyChanged(nameof(LacznaIloscPaczek));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPaczek));
                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(PaczekDo20kg));
            }
        }
        private int _PaczekDo20kg;

        public int PaczekDo30kg
        {
            get { return _PaczekDo30kg; }
            set
            {
                if (_PaczekDo30kg == value) return;
                _PaczekDo30kg = value;
                OnPropertyChanged(nameof(LacznaIloscPaczek));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPaczek));
                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(PaczekDo30kg));
            }
        }
        private int _PaczekDo30kg;

        public int PaczekPowyzej30kg
        {
            get { return _PaczekPowyzej30kg; }
            set
            {
                if (_PaczekPowyzej30kg == value) return;
                _PaczekPowyzej30kg = value;
                OnPropertyChanged(nameof(LacznaIloscPaczek));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPaczek));
                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(PaczekPowyzej30kg));
            }
        }
        private int _PaczekPowyzej30kg;

        /// <summary>
        /// One weight shared by every parcel in the above-30 kg band. It multiplies
        /// PaczekPowyzej30kg in LacznaWagaPaczek and becomes the weight of each such package in
        /// ZliczPaczki.
        /// </summary>
        public decimal WagaOaczkiPowyzej30kg
        {
            get { return _WagaOaczkiPowyzej30kg; }
            set
            {
                // The boxed decimals are compared by value, so 5.0 and 5.00 count as equal and
                // raise nothing.
                if (Equals(_WagaOaczkiPowyzej30kg, value)) return;
                _WagaOaczkiPowyzej30kg = value;
                OnPropertyChanged(nameof(LacznaWagaPaczek));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(WagaOaczkiPowyzej30kg));
            }
        }
        private decimal _WagaOaczkiPowyzej30kg;

        #endregion //inputs

        #region calculated

        public int LacznaIloscPaczek
        {
            get
            {
                // Once the list holds packages, the counters are ignored and every package that is
                // not a pallet is counted, envelopes included. Example: two envelopes, one parcel
                // and one pallet give 3.
                if (List.Paczki.Any())
                    return List.Paczki.Where(paczka => paczka.Rodzaj != RodzajPaczkiTba.Paleta).Count();

                // With an empty list this is the plain sum of the non-pallet counters. Kopert = 2
                // and PaczekDo5kg = 1 give 3.
                return Kopert + PaczekDo1kg + PaczekDo5kg + PaczekDo10kg + PaczekDo20kg + PaczekDo30kg + PaczekPowyzej30kg;
            }
        }

        public decimal LacznaWagaPaczek
        {
            get
            {
                // Sums the real weights of the non-pallet packages in the list. The band counters
                // play no part here.
                if (List.Paczki.Any())
                    return List.Paczki.Where(paczka => paczka.Rodzaj != RodzajPaczkiTba.Paleta).Select(paczka => paczka.Waga).Sum();

                // Each band is weighed at its upper bound, and envelopes at 0.5. Example: Kopert =
                // 2, PaczekDo5kg = 1, PaczekPowyzej30kg = 1 with a weight of 42 gives 1 + 5 + 42 =
                // 48.
                return Kopert * 0.5m + PaczekDo1kg * 1 + PaczekDo5kg * 5 + PaczekDo10kg * 10 + PaczekDo20kg * 20 + PaczekDo30kg * 30 + PaczekPowyzej30kg * WagaOaczkiPowyzej30kg;
            }
        }
        #endregion //calculated

        #region inputs200

        /// <summary>
        /// Pallet counters, handled like the parcel counters: they feed LacznaIloscPalet and
        /// LacznaWagaPalet while the list is empty, and each setter notifies those totals and both
        /// commands.
        /// </summary>
        public int PaletDo100kg
        {
            get { return _PaletDo100kg; }
            set
            {
                if (_PaletDo100kg == value) return;
                _PaletDo100kg = value;
                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(PaletDo100kg));
            }
        }
        private int _PaletDo100kg;

        public int PaletDo200kg
        {
            get { return _PaletDo200kg; }
            set
            {
                if (_PaletDo200kg == value) return;
                _PaletDo200kg = value;
                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(PaletDo200kg));
            }
        }
        private int _PaletDo200kg;

        public int PaletDo300kg
        {
            get { return _PaletDo300kg; }
            set
            {
                if (_PaletDo300kg == value) return;
                _PaletDo300kg = value;
                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(PaletDo300kg));
            }
        }
        private int _PaletDo300kg;

        public int PaletDo400kg
        {
            get { return _PaletDo400kg; }
            set
            {
                if (_PaletDo400kg == value) return;
                _PaletDo400kg = value;
                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(PaletDo400kg));
            }
        }
        private int _PaletDo400kg;

        public int PaletDo500kg
        {
            get { return _PaletDo500kg; }
            set
            {
                if (_PaletDo500kg == value) return;
                _PaletDo500kg = value;
                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(PaletDo500kg));
            }
        }
        private int _PaletDo500kg;

        public int PaletDo600kg
        {
            get { return _PaletDo600kg; }
            set
            {
                if (_PaletDo600kg == value) return;
                _PaletDo600kg = value;
                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(PaletDo600kg));
            }
        }
        private int _PaletDo600kg;

        public int PaletDo700kg
        {
            get { return _PaletDo700kg; }
            set
            {
                if (_PaletDo700kg == value) return;
                _PaletDo700kg = value;
                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(PaletDo700kg));
            }
        }
        private int _PaletDo700kg;

        public int PaletDo800kg
        {
            get { return _PaletDo800kg; }
            set
            {
                if (_PaletDo800kg == value) return;
                _PaletDo800kg = value;
                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(PaletDo800kg));
            }
        }
        private int _PaletDo800kg;

        public int PaletPowyzej800kg
        {
            get { return _PaletPowyzej800kg; }
            set
            {
                if (_PaletPowyzej800kg == value) return;
                _PaletPowyzej800kg = value;
                OnPropertyChanged(nameof(LacznaIloscPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(PaletPowyzej800kg));
            }
        }
        private int _PaletPowyzej800kg;

        /// <summary>
        /// One weight shared by every pallet in the above-800 kg band, used by LacznaWagaPalet and
        /// ZliczPaczki.
        /// </summary>
        public decimal WagaPaletyPowyzej800kg
        {
            get { return _WagaPaletyPowyzej800kg; }
            set
            {
                if (Equals(_WagaPaletyPowyzej800kg, value)) return;
                _WagaPaletyPowyzej800kg = value;
                OnPropertyChanged(nameof(LacznaWagaPalet));
                OnPropertyChanged(nameof(WyswietlPodpaczki));
                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(WagaPaletyPowyzej800kg));
            }
        }
        private decimal _WagaPaletyPowyzej800kg;

        #endregion //inputs200

        #region calculated200

        public int LacznaIloscPalet
        {
            get
            {
                // With packages present, only those whose Rodzaj is Paleta are counted, which
                // mirrors the filter in LacznaIloscPaczek.
                if (List.Paczki.Any())
                    return List.Paczki.Where(paczka => paczka.Rodzaj == RodzajPaczkiTba.Paleta).Count();

                return PaletDo100kg + PaletDo200kg + PaletDo300kg + PaletDo400kg + PaletDo500kg + PaletDo600kg + PaletDo700kg + PaletDo800kg + PaletPowyzej800kg;
            }
        }

        public decimal LacznaWagaPalet
        {
            get
            {
                if (List.Paczki.Any())
                    return List.Paczki.Where(paczka => paczka.Rodzaj == RodzajPaczkiTba.Paleta).Select(paczka => paczka.Waga).Sum();

                // Each band is weighed at its upper bound. Example: PaletDo100kg = 1, PaletDo300kg
                // = 2 and PaletPowyzej800kg = 1 at 950 give 100 + 600 + 950 = 1650.
                return (PaletDo100kg * 100) + (PaletDo200kg * 200) + (PaletDo300kg * 300) + (PaletDo400kg * 400) + (PaletDo500kg * 500) + (PaletDo600kg * 600) + (PaletDo700kg * 700) + (PaletDo800kg * 800) + PaletPowyzej800kg * WagaPaletyPowyzej800kg;
            }
        }

        #endregion //calculated200

        /// <summary>
        /// Only a switch. The amount itself lives in List.Uslugi.KwotaUbezpieczenia, and
        /// ZatwierdzExecute zeroes it when the switch is off.
        /// </summary>
        public bool Ubezpieczenie
        {
            get { return _Ubezpieczenie; }
            set
            {
                if (_Ubezpieczenie == value) return;
                _Ubezpieczenie = value;

                OnPropertyChanged(nameof(CzyMozliwaEdycjaUbezpieczenia));
                OnPropertyChanged(nameof(Zatwierdz));

                OnPropertyChanged(nameof(Ubezpieczenie));
            }
        }
        private bool _Ubezpieczenie;

        /// <summary>
        /// Only a switch. ZatwierdzExecute zeroes the amount on List.Uslugi.Pobranie when the
        /// switch is off.
        /// </summary>
        public bool Pobranie
        {
            get { return _Pobranie; }
            set
            {
                if (_Pobranie == value) return;
                _Pobranie = value;

                OnPropertyChanged(nameof(CzyMozliwaEdycjaPobrania));
                OnPropertyChanged(nameof(Zatwierdz));

                OnPropertyChanged(nameof(Pobranie));
            }
        }
        private bool _Pobranie;

        public ObservableCollection<string> ZastrzezenieDoreczeniaDoGodziny
        {
            get { return _ZastrzezenieDoreczeniaDoGodziny; }
            set
            {
                if (Equals(_ZastrzezenieDoreczeniaDoGodziny, value)) return;
                _ZastrzezenieDoreczeniaDoGodziny = value;
                OnPropertyChanged(nameof(ZastrzezenieDoreczeniaDoGodziny));
            }
        }
        private ObservableCollection<string> _ZastrzezenieDoreczeniaDoGodziny;

        /// <summary>
        /// When true, ZatwierdzExecute refuses to close until List.Uslugi.Zastrzezenie has a
        /// DoGodziny other than Brak. When false, a chosen hour is reset to Brak on confirm.
        /// </summary>
        public bool CzyZastrzezenieDoGodziny
        {
            get { return _CzyZastrzezenieDoGodziny; }
            set
            {
                if (_CzyZastrzezenieDoGodziny == value) return;
                _CzyZastrzezenieDoGodziny = value;

                OnPropertyChanged(nameof(Zatwierdz));
                OnPropertyChanged(nameof(CzyZastrzezenieDoGodziny));
            }
        }
        private bool _CzyZastrzezenieDoGodziny;

        public UslugaDoreczeniaTba UslugaDoreczenia
        {
            get { return _uslugaDoreczenia; }
            set
            {
                if (_uslugaDoreczenia == value) return;
                _uslugaDoreczenia = value;
                OnPropertyChanged(nameof(UslugaDoreczenia));
            }
        }
        private UslugaDoreczeniaTba _uslugaDoreczenia;

        #endregion //public

        /// <summary>
        /// Expands the counters into one PaczkaTba per unit. Each unit gets its band's upper bound
        /// as its weight: 0.5 for an envelope, and the shared weight for the open-ended bands. The
        /// output is ordered envelopes, parcels by band, then pallets by band. A counter of zero or
        /// less adds nothing. Example: Kopert = 1 and PaczekDo10kg = 2 give [0.5 Koperta, 10
        /// Paczka, 10 Paczka].
        /// </summary>
        public List<PaczkaTba> ZliczPaczki()
        {
            var paczkiDoDodania = new List<PaczkaTba>();
            for (int i = 0; i < Kopert; i++)
            {
                // Envelopes are the only packages created with RodzajPaczkiTba.Koperta. This is
                // what lets PokazPaczkiNaTabeli count them back into Kopert rather than into a
                // weight band.
                paczkiDoDodania.Add(new PaczkaTba(0.5m, RodzajPaczkiTba.Koperta));
            }
            for (int i = 0; i < PaczekDo1kg; i++)
            {
                paczkiDoDodania.Add(new PaczkaTba(1, RodzajPaczkiTba.Paczka));
            }
            for (int i = 0; i < PaczekDo5kg; i++)
            {
                paczkiDoDodania.Add(new PaczkaTba(5, RodzajPaczkiTba.Paczka));
            }
            for (int i = 0; i < PaczekDo10kg; i++)
            {
                paczkiDoDodania.Add(new PaczkaTba(10, RodzajPaczkiTba.Paczka));
            }
            for (int i = 0; i < PaczekDo20kg; i++)
            {
                paczkiDoDodania.Add(new PaczkaTba(20, RodzajPaczkiTba.Paczka));
            }
            for (int i = 0; i < PaczekDo30kg; i++)
            {
                paczkiDoDodania.Add(new PaczkaTba(30, RodzajPaczkiTba.Paczka));
            }
            for (int i = 0; i < PaczekPowyzej30kg; i++)
            {
                paczkiDoDodania.Add(new PaczkaTba(WagaOaczkiPowyzej30kg, RodzajPaczkiTba.Paczka));
            }

            for (int i = 0; i < PaletDo100kg; i++)
            {
                paczkiDoDodania.Add(new PaczkaTba(100, RodzajPaczkiTba.Paleta));
            }
            for (int i = 0; i < PaletDo200kg; i++)
            {
                paczkiDoDodania.Add(new PaczkaTba(200, RodzajPaczkiTba.Paleta));
            }
            for (int i = 0; i < PaletDo300kg; i++)
            {
                paczkiDoDodania.Add(new PaczkaTba(300, RodzajPaczkiTba.Paleta));
            }
            for (int i = 0; i < PaletDo400kg; i++)
            {
                paczkiDoDodania.Add(new PaczkaTba(400, RodzajPaczkiTba.Paleta));
            }
            for (int i = 0; i < PaletDo500kg; i++)
            {
                paczkiDoDodania.Add(new PaczkaTba(500, RodzajPaczkiTba.Paleta));
            }
            for (int i = 0; i < PaletDo600kg; i++)
            {
                paczkiDoDodania.Add(new PaczkaTba(600, RodzajPaczkiTba.Paleta));
            }
            for (int i = 0; i < PaletDo700kg; i++)
            {
                paczkiDoDodania.Add(new PaczkaTba(700, RodzajPaczkiTba.Paleta));
            }
            for (int i = 0; i < PaletDo800kg; i++)
            {
                paczkiDoDodania.Add(new PaczkaTba(800, RodzajPaczkiTba.Paleta));
            }
            for (int i = 0; i < PaletPowyzej800kg; i++)
            {
                paczkiDoDodania.Add(new PaczkaTba(WagaPaletyPowyzej800kg, RodzajPaczkiTba.Paleta));
            }
            return paczkiDoDodania;
        }
        /// <summary>
        /// The reverse of ZliczPaczki. It zeroes every counter, then sorts each package into a band
        /// by kind and weight. For the fixed bands, the output of ZliczPaczki maps back onto the
        /// same counters. Every increment goes through a setter, so each package raises its own set
        /// of notifications.
        /// </summary>
        public void PokazPaczkiNaTabeli(List<PaczkaTba> paczkiDoWyswietlenia)
        {
            // Zeroing first keeps repeated calls from adding onto the counts of the previous load.
            ZerujWagiWTabeli();
            if (paczkiDoWyswietlenia.Any())
            {
                foreach (var paczka in paczkiDoWyswietlenia)
                {
                    // A package whose Rodzaj matches none of the three branches is skipped and
                    // counted nowhere.
                    if (paczka.Rodzaj == RodzajPaczkiTba.Koperta)
                    {
                        Kopert++;
                    }
                    else if (paczka.Rodzaj == RodzajPaczkiTba.Paczka)
                    {
                        // Upper bounds are inclusive. A parcel of 5 goes to PaczekDo5kg and one of
                        // 5.01 to PaczekDo10kg. Anything over 30 lands in the open band.
                        if (paczka.Waga <= 1)
                        {
                            PaczekDo1kg++;
                        }
                        else if (paczka.Waga <= 5)
                        {
                            PaczekDo5kg++;
                        }
                        else if (paczka.Waga <= 10)
                        {
                            PaczekDo10kg++;
                        }
                        else if (paczka.Waga <= 20)
                        {
                            PaczekDo20kg++;
                        }
                        else if (paczka.Waga <= 30)
                        {
                            PaczekDo30kg++;
                        }
                        else if (paczka.Waga > 30)
                        {
                            PaczekPowyzej30kg++;
                        }
                    }
                    else if (paczka.Rodzaj == RodzajPaczkiTba.Paleta)
                    {
                        // The same inclusive bands in steps of 100. A pallet of 800 counts in
                        // PaletDo800kg and one of 800.5 in PaletPowyzej800kg.
                        if (paczka.Waga <= 100)
                        {
                            PaletDo100kg++;
                        }
                        else if (paczka.Waga <= 200)
                        {
                            PaletDo200kg++;
                        }
                        else if (paczka.Waga <= 300)
                        {
                            PaletDo300kg++;
                        }
                        else if (paczka.Waga <= 400)
                        {
                            PaletDo400kg++;
                        }
                        else if (paczka.Waga <= 500)
                        {
                            PaletDo500kg++;
                        }
                        else if (paczka.Waga <= 600)
                        {
                            PaletDo600kg++;
                        }
                        else if (paczka.Waga <= 700)
                        {
                            PaletDo700kg++;
                        }
                        else if (paczka.Waga <= 800)
                        {
                            PaletDo800kg++;
                        }
                        else if (paczka.Waga > 800)
                        {
                            PaletPowyzej800kg++;
                        }
                    }
                }
            }

            // Recomputed after every load, because a non-empty package list locks the counter
            // table.
            CzyTabelaWagTylkoDoOdczytu = CzyTabelaTylkoDoOdczytu();
        }
        /// <summary>
        /// Returns every counter and both shared weights to zero. The setters raise notifications
        /// only for values that actually change.
        /// </summary>
        public void ZerujWagiWTabeli()
        {
            Kopert = 0;
            PaczekDo1kg = 0;
            PaczekDo5kg = 0;
            PaczekDo10kg = 0;
            PaczekDo20kg = 0;
            PaczekDo30kg = 0;
            PaczekPowyzej30kg = 0;
            WagaOaczkiPowyzej30kg = Decimal.Zero;

            PaletDo100kg = 0;
            PaletDo200kg = 0;
            PaletDo300kg = 0;
            PaletDo400kg = 0;
            PaletDo500kg = 0;
            PaletDo600kg = 0;
            PaletDo700kg = 0;
            PaletDo800kg = 0;
            PaletPowyzej800kg = 0;
            WagaPaletyPowyzej800kg = Decimal.Zero;
        }
        /// <summary>
        /// The table is locked once real packages exist, because the totals then come from the list
        /// rather than the counters. It is also locked in preview mode. Editing is allowed only
        /// with an empty list in edit mode.
        /// </summary>
        private bool CzyTabelaTylkoDoOdczytu()
        {
            if (List.Paczki.Any())
                return true;

            if (!CzyMozliwaEdycja)
                return true;

            return false;
        }

        #region commands

        public ICommand WyswietlPodpaczki
        {
            // A new RelayCommand is built on every read. That is why the input setters raise
            // PropertyChanged for this property: it forces bindings to pick up a fresh can-execute
            // state.
            get { return new RelayCommand(WyswietlPodpaczkiExecute, CanWyswietlPodpaczkiExecute); }
        }

        private bool CanWyswietlPodpaczkiExecute()
        {
            // Goes through the totals, so it looks at the list when that holds packages and at the
            // counters otherwise. With everything at zero there is nothing to show.
            if (LacznaIloscPaczek > 0 || LacznaIloscPalet > 0)
                return true;

            return false;
        }

        private void WyswietlPodpaczkiExecute()
        {
            // The sub-dialog edits List.Paczki, so an empty list is first filled from the
            // counters. If the sub-dialog is closed without saving, the list is emptied again.
            var czyWypelnionoZLicznikow = false;
            if (!List.Paczki.Any())
            {
                var paczkiDoDodania = ZliczPaczki();
                List.SetPaczki(paczkiDoDodania);
                czyWypelnionoZLicznikow = true;
            }

            // The sub-dialog gets the current package collection, plus a read-only flag that
            // mirrors preview mode.
            var podpaczkiTbaViewModel = new PodpaczkiTbaViewModel(List.Paczki, !CzyMozliwaEdycja);
            var podpaczkiView = new PodpaczkiTbaView(podpaczkiTbaViewModel);
            // Blocks until the sub-dialog closes, so the save check below sees its final state.
            podpaczkiView.ShowDialog();

            if (podpaczkiTbaViewModel.CzyZapisano)
            {
                // The saved packages replace the list, and the counters are rebuilt from them. The
                // list is now non-empty, so the totals read from it and the table becomes
                // read-only.
                List.SetPaczki(podpaczkiTbaViewModel.ZapisanePaczki);
                PokazPaczkiNaTabeli(List.Paczki);
            }
            else if (czyWypelnionoZLicznikow)
            {
                // Restoring the empty list hands the totals back to the counters the user filled
                // in.
                List.SetPaczki(new List<PaczkaTba>());
            }
        }

        public ICommand Anuluj
        {
            // Rebuilt on each read like the other commands. Its can-execute check is always true.
            get { return new RelayCommand(AnulujExecute, CanAnulujExecute); }
        }

        private bool CanAnulujExecute()
        {
            return true;
        }

        private void AnulujExecute()
        {
            // Set before closing, so whoever reads it after the window closes sees the cancel.
            // List is left untouched here.
            CzyPominiety = true;
            var windows = Application.Current.Windows;

            for (int i = 0; i < windows.Count; i++)
            {
                // Matches windows by reference to this view-model, so any window bound to this
                // instance is closed.
                if (windows[i].DataContext == this)
                    windows[i].Close();
            }
        }

        public ICommand Zatwierdz
        {
            // Always executable. The real checks run inside ZatwierdzExecute, which can refuse by
            // returning early.
            get { return new RelayCommand(ZatwierdzExecute, CanZatwierdzExecute); }
        }

        private bool CanZatwierdzExecute()
        {
            return true;
        }

        private void ZatwierdzExecute()
        {
            // With cash on delivery switched off, a positive amount is cleared. The null check
            // guards the Kwota access.
            if (!Pobranie && List.Uslugi.Pobranie!=null && List.Uslugi.Pobranie.Kwota > Decimal.Zero)
            {
                List.Uslugi.Pobranie.Kwota = Decimal.Zero;
            }
            // With insurance switched off, a positive insured amount is cleared.
            if (!Ubezpieczenie && List.Uslugi.KwotaUbezpieczenia > Decimal.Zero)
            {
                List.Uslugi.KwotaUbezpieczenia = Decimal.Zero;
            }

            // Unchecking the delivery-hour restriction resets a chosen hour to Brak. These
            // clean-up writes run before the check below, so they stay applied even when that
            // check stops the confirmation.
            if (!CzyZastrzezenieDoGodziny && List.Uslugi.Zastrzezenie != null && List.Uslugi.Zastrzezenie.DoGodziny != ZastrzezenieDoreczeniaDoGodzTba.Brak)
            {
                List.Uslugi.Zastrzezenie.DoGodziny = ZastrzezenieDoreczeniaDoGodzTba.Brak;
            }
            // The restriction is checked but no hour is set, either because Zastrzezenie is null
            // or because it is still Brak. The window stays open and CzyPominiety stays false.
            if (CzyZastrzezenieDoGodziny && (List.Uslugi.Zastrzezenie == null || List.Uslugi.Zastrzezenie.DoGodziny == ZastrzezenieDoreczeniaDoGodzTba.Brak))
            {
                MessageBox.Show("Nie wybrano godziny do zastrzeżenia doręczenia.", "Walidacja", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            
            // If the user only filled in counters and never opened the sub-dialog, the packages
            // are generated here, so a confirmed list always carries its packages. An existing
            // list is kept, and the counters are ignored.
            if (!List.Paczki.Any())
            {
                var paczkiDoDodania = ZliczPaczki();
                List.SetPaczki(paczkiDoDodania);
            }

            // Closes every window bound to this instance, the same way AnulujExecute does, but
            // leaves CzyPominiety false.
            var windows = Application.Current.Windows;
            for (int i = 0; i < windows.Count; i++)
            {
                if (windows[i].DataContext == this)
                    windows[i].Close();
            }
        }

        #endregion //commands

        #region INotifyPropertyChanged

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field, so
        /// subscribers are left out when the object is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local means the null check and the call see the same delegate, even if
            // a handler unsubscribes in between.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Every property in this class raises its notifications through this string overload.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        #endregion //INotifyPropertyChanged
    }
}
