/*
 * View model for a settings form that ties Subiekt GT custom text fields to Apaczka shipment
 * options. The constructor loads the saved settings and fills the pickup-hour and package-type
 * lists the form offers. Two commands open the same field-picker dialog, one for description
 * fields and one for parcel-locker symbol fields. A dialog's choice is written into the shared
 * settings object only when the dialog reports it was saved. PrzedZapisem persists that object.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.APACZKA.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.VIEW;

namespace DorvaTor.SUBIEKT_GT.DO_APACZKA
{
    public class SubiektGtDoApaczkaUstawieniaViewModel : UstawieniaViewModelBase
    {
        private IDefinicjePolWlasnychSubiektGt _subiekt;
        private SubiektGtDoApaczkaUstawienia _ustawienia;
        private ObservableCollection<string> _dostepneGodzinyOdbioru;
        private ObservableCollection<TypPaczkiApaczka> _dostepneTypyPaczki;

        public SubiektGtDoApaczkaUstawieniaViewModel(IDefinicjePolWlasnychSubiektGt subiekt)
        {
            _subiekt = subiekt;
            // Settings are read once here; everything below edits this one instance until
            // PrzedZapisem writes it back.
            Ustawienia = SubiektGtDoApaczkaUstawienia.Odczytaj();
            DostepneGodzinyOdbioru = GodzinyOdbioru.Get().ToObservableCollection();
            // Lists every value of the enum, in the enum's declaration order.
            DostepneTypyPaczki = Enum.GetValues(typeof(TypPaczkiApaczka)).Cast<TypPaczkiApaczka>().ToList().ToObservableCollection();
        }

        public SubiektGtDoApaczkaUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // Assigning the same instance again raises no notifications.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                // Each command property builds a new RelayCommand on every read. Raising these
                // changes makes bindings fetch fresh commands, so the locker command's CanExecute
                // reads the new settings.
                OnPropertyChanged(nameof(KonfiguracjaPolWlasnychDoOpisu));
                OnPropertyChanged(nameof(KonfiguracjaPolZSymbolemPaczkomatu));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<string> DostepneGodzinyOdbioru
        {
            get { return _dostepneGodzinyOdbioru; }
            set
            {
                if (Equals(_dostepneGodzinyOdbioru, value)) return;
                _dostepneGodzinyOdbioru = value;
                OnPropertyChanged(nameof(DostepneGodzinyOdbioru));
            }
        }

        public ObservableCollection<TypPaczkiApaczka> DostepneTypyPaczki
        {
            get { return _dostepneTypyPaczki; }
            set
            {
                if (Equals(_dostepneTypyPaczki, value)) return;
                _dostepneTypyPaczki = value;
                OnPropertyChanged(nameof(DostepneTypyPaczki));
            }
        }

        public ICommand KonfiguracjaPolWlasnychDoOpisu => new RelayCommand(KonfiguracjaPolWlasnychDoOpisuExecute, () => true);

        public void KonfiguracjaPolWlasnychDoOpisuExecute()
        {
            // With no Subiekt GT connection the user gets a message and no dialog opens.
            if (_subiekt == null) throw new KomunikatException("Brak połączenia do Subiekta GT. Upewnij się że konfiguracja została zapisana i sprawdź ponownie");

            var definicje = _subiekt.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Tekstowe);
            // A null or empty definition list stops here, so the dialog never opens with nothing
            // to choose.
            if (definicje == null || !definicje.Any()) throw new KomunikatException("Nie istnieją żadne pola własne (tekstowe) - dodaj definicję pola w Subiekcie GT");

            // GetRange(0, Count) makes a shallow copy of the list. Picks in the dialog therefore
            // leave the settings untouched until it is saved.
            var aktualnieWybrane = Ustawienia.PolaWlasneWstawianeDoOpisu.GetRange(0, Ustawienia.PolaWlasneWstawianeDoOpisu.Count);
            var viewModel = new KonfiguracjaPolWlasnychSubiektGtViewModel(definicje, aktualnieWybrane);

            var okno = new KonfiguracjaPolWlasnychSubiektGtView(viewModel);
            okno.ShowDialog();

            // If the dialog closes without saving, the previous selection stays as it was.
            if (viewModel.CzyZapisany)
            {
                Ustawienia.PolaWlasneWstawianeDoOpisu = viewModel.WybranePola.ToList();
            }
        }

        /// <summary>
        /// Writes the settings and always returns true. Any exception from Zapisz propagates to the
        /// caller.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }

        public ICommand KonfiguracjaPolZSymbolemPaczkomatu => new RelayCommand(KonfiguracjaPolZSymbolemPaczkomatuExecute, CanKonfiguracjaPolZSymbolemPaczkomatuExecute);

        public bool CanKonfiguracjaPolZSymbolemPaczkomatuExecute()
        {
            // Returns false when the settings are null or the locker-symbol-from-field flag is
            // off.
            return Ustawienia?.SymbolPaczkomatuZPolaWlasnego ?? false;
        }

        public void KonfiguracjaPolZSymbolemPaczkomatuExecute()
        {
            if (_subiekt == null) throw new KomunikatException("Brak połączenia do Subiekta GT. Upewnij się że konfiguracja została zapisana i sprawdź ponownie");

            // Copied in the same way as the description fields, so a cancelled dialog changes
            // nothing.
            var historia = Ustawienia.PolaWlasneDoSymboluPaczkomatu.GetRange(0, Ustawienia.PolaWlasneDoSymboluPaczkomatu.Count);
            var viewModel = new KonfiguracjaPolWlasnychSubiektGtViewModel(_subiekt.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Tekstowe), historia);
            var okno = new KonfiguracjaPolWlasnychSubiektGtView(viewModel);
            okno.ShowDialog();

            if (viewModel.CzyZapisany)
            {
                Ustawienia.PolaWlasneDoSymboluPaczkomatu = viewModel.WybranePola.ToList();
            }
        }
    }
}
