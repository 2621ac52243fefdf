/*
 * Shows one Ustawienie for viewing or editing. The one-argument constructor leaves _czyZapisywanie
 * false, so PrzedZapisem writes nothing. The three-argument constructor keeps the settings store,
 * and PrzedZapisem then sends the displayed setting to it along with the logged-in user's id from
 * AdminPrefs. Both constructors set all three read-only flags, which keeps
 * PrzypiszObecneStanowisko disabled until CzyTylkoPodgladStanowiska is cleared, and both fill
 * DostepniUzytkownicy with a blank entry followed by any active users.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DevExpress.Xpf.CodeView;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.USTAWIENIA
{
    public class EdycjaUstawieniaViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Null when built by the one-argument constructor; PrzedZapisem only uses it when
        /// _czyZapisywanie is true.
        /// </summary>
        private IBazaUstawien _bazaUstawien;
        /// <summary>
        /// Decides whether PrzedZapisem writes to the store; only the constructors set it.
        /// </summary>
        private bool _czyZapisywanie;
        private Ustawienie _wyswietloneUstawienie;
        private ObservableCollection<DaneUzytkownika> _dostepniUzytkownicy;
        private bool _czyTylkoPodlagUzytkownika;
        private bool _czyTylkoPodgladProfilu;
        private bool _czyTylkoPodgladStanowiska;

        public EdycjaUstawieniaViewModel(Ustawienie ustawienie)
        {
            WyswietloneUstawienie = ustawienie;
            _czyZapisywanie = false;
            CzyTylkoPodlagUzytkownika = true;
            CzyTylkoPodgladProfilu = true;
            CzyTylkoPodgladStanowiska = true;

            // Passing null still yields the blank entry, so the list is never empty.
            UstawUzytkownikow(null);
        }

        public EdycjaUstawieniaViewModel(
            Ustawienie ustawienie, 
            IBazaUstawien bazaUstawien,
            List<DaneUzytkownika> aktywniUzytkownicy)
        {
            _bazaUstawien = bazaUstawien;
            _czyZapisywanie = true;
            WyswietloneUstawienie = ustawienie;
            CzyTylkoPodlagUzytkownika = true;
            CzyTylkoPodgladProfilu = true;
            CzyTylkoPodgladStanowiska = true;

            UstawUzytkownikow(aktywniUzytkownicy);
        }

        /// <summary>
        /// Builds a fresh list whose first item is a placeholder user with ID 0 and an empty Login,
        /// followed by the active users in the order given. A null or empty argument leaves only
        /// the placeholder; for example, two active users give three items.
        /// </summary>
        private void UstawUzytkownikow(List<DaneUzytkownika> aktywniUzytkownicy)
        {
            DostepniUzytkownicy = new ObservableCollection<DaneUzytkownika>();
            DostepniUzytkownicy.Add(new DaneUzytkownika
            {
                ID = 0,
                Login = string.Empty
            });

            if (aktywniUzytkownicy != null
                && aktywniUzytkownicy.Any())
            {
                DostepniUzytkownicy.AddRange(aktywniUzytkownicy);
            }
        }

        public Ustawienie WyswietloneUstawienie
        {
            get => _wyswietloneUstawienie;
            set
            {
                if (Equals(_wyswietloneUstawienie, value))
                {
                    return;
                }
                _wyswietloneUstawienie = value;
                // A new setting changes what the assign-workstation command acts on, so its
                // property is announced again and bound controls fetch a fresh command.
                OnPropertyChanged(nameof(PrzypiszObecneStanowisko));
                OnPropertyChanged(nameof(WyswietloneUstawienie));
            }
        }

        public ObservableCollection<DaneUzytkownika> DostepniUzytkownicy
        {
            get => _dostepniUzytkownicy;
            set
            {
                if (Equals(_dostepniUzytkownicy, value))
                {
                    return;
                }
                _dostepniUzytkownicy = value;
                OnPropertyChanged(nameof(DostepniUzytkownicy));
            }
        }

        public bool CzyTylkoPodlagUzytkownika
        {
            get => _czyTylkoPodlagUzytkownika;
            set
            {
                if (_czyTylkoPodlagUzytkownika == value)
                {
                    return;
                }
                _czyTylkoPodlagUzytkownika = value;
                OnPropertyChanged(nameof(CzyTylkoPodlagUzytkownika));
            }
        }

        public bool CzyTylkoPodgladProfilu
        {
            get => _czyTylkoPodgladProfilu;
            set
            {
                if (_czyTylkoPodgladProfilu == value)
                {
                    return;
                }
                _czyTylkoPodgladProfilu = value;
                OnPropertyChanged(nameof(CzyTylkoPodgladProfilu));
            }
        }

        public bool CzyTylkoPodgladStanowiska
        {
            get => _czyTylkoPodgladStanowiska;
            set
            {
                if (_czyTylkoPodgladStanowiska == value)
                {
                    return;
                }
                _czyTylkoPodgladStanowiska = value;
                // Clearing this flag is what enables PrzypiszObecneStanowisko, so the command
                // property is announced again for the new can-execute state.
                OnPropertyChanged(nameof(PrzypiszObecneStanowisko));
                OnPropertyChanged(nameof(CzyTylkoPodgladStanowiska));
            }
        }

        public ICommand PrzypiszObecneStanowisko
        {
            get => new RelayCommand(PrzypiszObecneStanowiskoExecute, CanPrzypiszObecneStanowiskoExecute);
        }

        public bool CanPrzypiszObecneStanowiskoExecute()
        {
            return !CzyTylkoPodgladStanowiska;
        }

        public void PrzypiszObecneStanowiskoExecute()
        {
            // Overwrites Stanowisko on the displayed setting in place; in saving mode,
            // PrzedZapisem later sends it along with the rest of the setting.
            WyswietloneUstawienie.Stanowisko = StanowiskoDoustawien.Get();
        }

        public override bool PrzedZapisem()
        {
            if (_czyZapisywanie)
            {
                // Sends the whole displayed setting together with the id returned by
                // AdminPrefs.Instance.GetIdZalogowanego().
                _bazaUstawien.AktualizujUstawienia(WyswietloneUstawienie, AdminPrefs.Instance.GetIdZalogowanego());
            }

            // Returns true in both modes, including read-only mode, where nothing is written.
            return true;
        }
    }
}
