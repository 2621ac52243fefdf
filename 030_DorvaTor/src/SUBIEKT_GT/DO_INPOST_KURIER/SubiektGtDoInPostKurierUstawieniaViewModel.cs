/*
 * Backs the settings screen for converting Subiekt GT documents into InPost courier shipments. The
 * constructor loads the stored SubiektGtDoInPostKurierUstawienia and fills the lists of parcel
 * kinds and courier services for the view. The commands edit that settings object in place: one
 * opens a dialog to pick text custom fields for the description, the other reconfigures the
 * parcel-count attribute. PrzedZapisem writes the settings through Zapisz.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.View.COMMON;
using DorvaTor.SUBIEKT_GT.ENUMS;

namespace DorvaTor.SUBIEKT_GT.DO_INPOST_KURIER
{
    /// <summary>
    /// The base class receives the same Subiekt GT source and the window and message services.
    /// </summary>
    public class SubiektGtDoInPostKurierUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        IBazaUstawienPlikowych _bazaUstawien;
        /// <summary>
        /// Supplies the custom-field definitions; when it is null, the description command throws
        /// before opening any dialog.
        /// </summary>
        IDefinicjePolWlasnychSubiektGt _subiekt;
        SubiektGtDoInPostKurierUstawienia ustawienia;

        /// <summary>
        /// Loads the stored InPost courier settings and offers every parcel kind and the courier
        /// services.
        /// </summary>
        public SubiektGtDoInPostKurierUstawieniaViewModel(IBazaUstawienPlikowych bazaUstawien, IDefinicjePolWlasnychSubiektGt subiekt,
            Model.INTERFEJSY.IMessageBoxService messageService, Model.INTERFEJSY.IWindowService windowService) : base(subiekt, windowService, messageService)
        {
            _bazaUstawien = bazaUstawien;
            _subiekt = subiekt;
            Ustawienia = SubiektGtDoInPostKurierUstawienia.Odczytaj();
            // The list holds every RodzajPaczkiInPost enum value in declaration order.
            RodzajePaczki = new ObservableCollection<RodzajPaczkiInPost>(Enum.GetValues(typeof(RodzajPaczkiInPost)).Cast<RodzajPaczkiInPost>());
            // Only courier services are offered, not the full InPost service list.
            DostepneSerwisy = new ObservableCollection<SerwisInPost>(SerwisInPost.GetUslugiKurierskie());
        }
        /// <summary>
        /// Assigning a different object raises PropertyChanged for both command properties as well
        /// as Ustawienia. Assigning an object that is Equals to the current one raises nothing.
        /// </summary>
        public SubiektGtDoInPostKurierUstawienia Ustawienia { get => ustawienia; set { if (object.Equals(ustawienia, value)) return; ustawienia = value; OnPropertyChanged(nameof(KonfiguracjaPolWlasnychDoOpisu)); OnPropertyChanged(nameof(UstawieniaLiczbaPaczek)); OnPropertyChanged(nameof(Ustawienia)); } }

        ObservableCollection<RodzajPaczkiInPost> rodzajePaczki;
        public ObservableCollection<RodzajPaczkiInPost> RodzajePaczki { get => rodzajePaczki; set { if (object.Equals(rodzajePaczki, value)) return; rodzajePaczki = value; OnPropertyChanged(nameof(RodzajePaczki)); } }

        ObservableCollection<SerwisInPost> dostepneSerwisy;
        public ObservableCollection<SerwisInPost> DostepneSerwisy { get => dostepneSerwisy; set { if (object.Equals(dostepneSerwisy, value)) return; dostepneSerwisy = value; OnPropertyChanged(nameof(DostepneSerwisy)); } }

        bool czyZapisane;
        public bool CzyZapisane { get => czyZapisane; set { if (czyZapisane == value) return; czyZapisane = value; OnPropertyChanged(nameof(CzyZapisane)); } }

        /// <summary>
        /// Each read of the property builds a new RelayCommand, and the command is always
        /// executable.
        /// </summary>
        public ICommand KonfiguracjaPolWlasnychDoOpisu { get => new RelayCommand(KonfiguracjaPolWlasnychDoOpisuExecute, () => true); }
        public void KonfiguracjaPolWlasnychDoOpisuExecute()
        {
            // A missing connection or the absence of text custom fields ends in a
            // KomunikatException instead of showing an empty dialog.
            if (_subiekt == null)
                throw new KomunikatException("Brak połączenia do Subiekta GT. Upewnij się że konfiguracja została zapisana i sprawdź ponownie");

            // Requests definitions for the Other document type and text fields only.
            var poleWlasne = _subiekt.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Tekstowe);
            if (poleWlasne == null || !poleWlasne.Any())
                throw new KomunikatException("Nie istnieją żadne pola własne (tekstowe) - dodaj definicję pola w Subiekcie GT");

            // GetRange over the whole list hands the dialog a copy, so the stored selection
            // changes only if the dialog reports saving.
            List<PoleWlasneSubiektGT> wybranePola = Ustawienia.PolaWlasneWstawianeDoOpisu.GetRange(0, Ustawienia.PolaWlasneWstawianeDoOpisu.Count);

            var configViewModel = new KonfiguracjaPolWlasnychSubiektGtViewModel(poleWlasne, wybranePola);
            new KonfiguracjaPolWlasnychSubiektGtView(configViewModel).ShowDialog();

            // A cancelled dialog leaves the settings untouched; a confirmed one replaces the list
            // with a new list built from the dialog's selection.
            if (configViewModel.CzyZapisany)
                Ustawienia.PolaWlasneWstawianeDoOpisu = configViewModel.WybranePola.ToList();
        }

        public ICommand UstawieniaLiczbaPaczek { get => new RelayCommand(() => 
        {
            // Passes the current parcel-count configuration to the base-class helper and stores
            // what it returns.
            Ustawienia.LiczbaPaczek = KonfiguracjaAtrybutowLiczbaCalkowita(Ustawienia.LiczbaPaczek);
        }, () => true); }

        /// <summary>
        /// Writes the settings and always returns true, so this step never blocks saving.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
