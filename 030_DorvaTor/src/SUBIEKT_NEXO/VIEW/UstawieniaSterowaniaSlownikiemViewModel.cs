/*
 * Edits the settings that map values of a custom Subiekt nexo dictionary to export methods for the
 * current profile. The constructor loads the stored settings, offers the supplied methods and puts
 * the stored mappings into an editable collection. Dictionary values stay empty until
 * PobierzWartosciSlownika fetches them through the custom-field definitions service.
 * DodajMapowanie pairs the chosen value with the chosen method and UsunMapowanie removes the
 * selected pair. Both act only on that collection, which PrzedZapisem writes into the settings
 * before serializing them to the store.
 */
using Microsoft.Win32;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.OKNA;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    [Serializable]
    public class UstawieniaSterowaniaSlownikiemViewModel : UstawieniaSubiektNexoViewModelBase
    {
        IWindowService _windowService;
        IMessageBoxService _messageService;
        /// <summary>
        /// Custom-field definitions service, passed to the base class and used here both to fetch
        /// dictionary values and to configure the fields.
        /// </summary>
        ISubiektNexoDefinicjePolWlasnych _polaWlasne;

        public UstawieniaSterowaniaSlownikiemViewModel(
            IBazaUstawien baza,
            IWindowService windowService,
            IMessageBoxService messageService,
            List<MetodaEksportu> dostepneMetody, 
            ISubiektNexoDefinicjePolWlasnych polaWlasne) : base(windowService,
            messageService, polaWlasne)
        {
            Baza = baza;
            _windowService = windowService;
            _messageService = messageService;
            _polaWlasne = polaWlasne;

            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaSterowaniaSlownikiem>(RodzajUstawienia.SubiektNexoSterowanieSlownikiem);

            DostepneMetody = dostepneMetody.ToObservableCollection();
            DostepneWartosciSlownika = new ObservableCollection<WartoscSlownikaWlasnegoNexo>();

            // Null and empty stored mappings both give an empty collection, so the add and remove
            // commands always have a collection to work on.
            if(Ustawienia.Mapowania != null && Ustawienia.Mapowania.Any())
            {
                WyswietloneMapowania = Ustawienia.Mapowania.ToObservableCollection();
            }
            else
            {
                WyswietloneMapowania = new ObservableCollection<SlownikNaMetode>();
            }
        }

        UstawieniaSterowaniaSlownikiem ustawienia;
        public UstawieniaSterowaniaSlownikiem Ustawienia
        {
            get { return ustawienia; }
            set
            {
                if (Equals(ustawienia, value)) return;
                ustawienia = value;
                // Commands are new RelayCommand instances on every read, so raising their names
                // makes bindings take fresh commands and re-check CanExecute against the new
                // state. The other setters that name DodajMapowanie or UsunMapowanie follow the
                // same pattern.
                OnPropertyChanged("KonfigurujPolaWlasne");
                OnPropertyChanged("PobierzWartosciSlownika");
                OnPropertyChanged("Ustawienia");
            }
        }
        
        ObservableCollection<MetodaEksportu> dostepneMetody;
        public ObservableCollection<MetodaEksportu> DostepneMetody
        {
            get { return dostepneMetody; }
            set
            {
                if (Equals(dostepneMetody, value)) return;

                dostepneMetody = value;
                OnPropertyChanged("DostepneMetody");

            }
        }

        MetodaEksportu wybranaMetodaDoDodania;
        public MetodaEksportu WybranaMetodaDoDodania
        {
            get { return wybranaMetodaDoDodania; }
            set
            {
                if (Equals(wybranaMetodaDoDodania, value)) return;
                wybranaMetodaDoDodania = value;
                OnPropertyChanged("DodajMapowanie");
                OnPropertyChanged("WybranaMetodaDoDodania");
            }
        }

        ObservableCollection<WartoscSlownikaWlasnegoNexo> dostepneWartosciSlownika;
        public ObservableCollection<WartoscSlownikaWlasnegoNexo> DostepneWartosciSlownika
        {
            get { return dostepneWartosciSlownika; }
            set
            {
                if (Equals(dostepneWartosciSlownika, value)) return;

                dostepneWartosciSlownika = value;
                OnPropertyChanged("DostepneWartosciSlownika");

            }
        }

        WartoscSlownikaWlasnegoNexo wybranaWartoscSlownikaDoDodania;
        public WartoscSlownikaWlasnegoNexo WybranaWartoscSlownikaDoDodania
        {
            get { return wybranaWartoscSlownikaDoDodania; }
            set
            {
                if (Equals(wybranaWartoscSlownikaDoDodania, value)) return;
                // Both selections feed CanDodajMapowanieExecute, which is why each of their
                // setters re-raises DodajMapowanie.
                wybranaWartoscSlownikaDoDodania = value;
                OnPropertyChanged("DodajMapowanie");
                OnPropertyChanged("WybranaWartoscSlownikaDoDodania");
            }
        }

        ObservableCollection<SlownikNaMetode> wyswietloneMapowania;
        public ObservableCollection<SlownikNaMetode> WyswietloneMapowania
        {
            get { return wyswietloneMapowania; }
            set
            {
                if (Equals(wyswietloneMapowania, value)) return;

                wyswietloneMapowania = value;
                OnPropertyChanged("DodajMapowanie");
                OnPropertyChanged("UsunMapowanie");
                OnPropertyChanged("WyswietloneMapowania");

            }
        }

        SlownikNaMetode wybraneMapowanie;
        public SlownikNaMetode WybraneMapowanie
        {
            get { return wybraneMapowanie; }
            set
            {
                if (Equals(wybraneMapowanie, value)) return;
                wybraneMapowanie = value;
                OnPropertyChanged("UsunMapowanie");
                OnPropertyChanged("WybraneMapowanie");
            }
        }

        public ICommand KonfigurujPolaWlasne => new RelayCommand(KonfigurujPolaWlasneExecute, CanKonfigurujPolaWlasneExecute);
        public bool CanKonfigurujPolaWlasneExecute() => true;
        public void KonfigurujPolaWlasneExecute()
        {
            // Passes the current fields, the definitions service and the allowed field types to
            // the base-class helper and stores what it returns. Only TypPolaNexo.@int is offered;
            // the @ is needed because int is a C# keyword.
            Ustawienia.Pola = UstawieniaPolWlasnych(Ustawienia.Pola, _polaWlasne, new List<TypPolaNexo>
            {
                TypPolaNexo.@int
            });
        }

        public ICommand PobierzWartosciSlownika => new RelayCommand(PobierzWartosciSlownikaExecute, CanPobierzWartosciSlownikaExecute);
        /// <summary>
        /// Enabled only when a dictionary is chosen and its Zapytanie is not blank.
        /// </summary>
        public bool CanPobierzWartosciSlownikaExecute() => Ustawienia.Slownik != null && !string.IsNullOrWhiteSpace(Ustawienia.Slownik.Zapytanie);
        public void PobierzWartosciSlownikaExecute()
        {
            var slownik = _polaWlasne.PobierzWartosciSlownika(Ustawienia.Slownik);

            // A new collection is assigned, so the setter notifies and the fetched values replace
            // earlier results. The previously selected value is not cleared here.
            DostepneWartosciSlownika = slownik.ToObservableCollection();
        }

        public ICommand DodajMapowanie => new RelayCommand(DodajMapowanieExecute, CanDodajMapowanieExecute);
        public bool CanDodajMapowanieExecute() => WybranaWartoscSlownikaDoDodania != null && WybranaMetodaDoDodania != null;
        public void DodajMapowanieExecute()
        {
            // There is no check for an existing pair, so the same value and method can be added
            // more than once. Only the Metoda of the chosen MetodaEksportu is kept, not the object
            // itself.
            var mapowanie = new SlownikNaMetode();

            mapowanie.RekordSlownika = WybranaWartoscSlownikaDoDodania;
            mapowanie.Metoda = WybranaMetodaDoDodania.Metoda;

            WyswietloneMapowania.Add(mapowanie);
        }

        public ICommand UsunMapowanie => new RelayCommand(UsunMapowanieExecute, CanUsunMapowanieExecute);
        public bool CanUsunMapowanieExecute() => WybraneMapowanie != null;
        public void UsunMapowanieExecute()
        {
            // Remove deletes the first item equal to the selection and does nothing if that item
            // is no longer in the list.
            WyswietloneMapowania.Remove(WybraneMapowanie);
        }

        public override bool PrzedZapisem()
        {
            // The edited collection is copied into the settings first, because serializing before
            // this step would store the mappings as they were loaded. The method always returns
            // true.
            Ustawienia.Mapowania = WyswietloneMapowania.ToList();
            Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektNexoSterowanieSlownikiem, Ustawienia.SerializeObjectToString());
            return true;
        }
    }
}
