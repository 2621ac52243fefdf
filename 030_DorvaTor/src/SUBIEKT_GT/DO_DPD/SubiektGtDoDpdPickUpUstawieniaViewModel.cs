/*
 * View model for editing the DPD pick-up settings held in Ustawienia. Its commands open dialogs
 * whose results replace the custom-field list and three attribute values on that settings object,
 * and PrzedZapisem writes the object out through the file settings store. Assigning a new settings
 * object raises change notifications for every command property and for Ustawienia itself. The
 * custom-field command needs a Subiekt GT connection and at least one text custom-field
 * definition, and it writes back only when the dialog reports a save.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.View.COMMON;

namespace DorvaTor.SUBIEKT_GT.DO_DPD
{
    public class SubiektGtDoDpdPickUpUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawien;
        private readonly IDefinicjePolWlasnychSubiektGt _subiekt;

        public SubiektGtDoDpdPickUpUstawieniaViewModel(IBazaUstawienPlikowych bazaUstawien,
            IDefinicjePolWlasnychSubiektGt subiekt, IWindowService windowService, IMessageBoxService messageService, SubiektGtDoDpdPickUpUstawienia ustawienia)
        :base(subiekt,windowService,messageService)
        {
            _bazaUstawien = bazaUstawien;
            _subiekt = subiekt;
            Ustawienia = ustawienia;
        }

        private SubiektGtDoDpdPickUpUstawienia _ustawienia;

        public SubiektGtDoDpdPickUpUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                // The static object.Equals accepts a null current value, so the first assignment
                // made by the constructor still goes through.
                if (Equals(_ustawienia, value)) return;

                _ustawienia = value;

                // Each command getter builds a new RelayCommand on every read, so these
                // notifications make bindings read the commands again after the settings object
                // changes.
                RaisePropertyChanged(() => KonfiguracjaPolWlasnychDoOpisu);
                RaisePropertyChanged(() => UstawieniaReferencja);
                RaisePropertyChanged(() => UstawieniaOpis);
                RaisePropertyChanged(() => UstawieniaPunktZAtrybutow);
                RaisePropertyChanged(() => Ustawienia);
            }
        }

        #region COMMANDS

        public ICommand KonfiguracjaPolWlasnychDoOpisu
        {
            get { return new RelayCommand(KonfiguracjaPolWlasnychDoOpisuExecute, () => true); }
        }

        private void KonfiguracjaPolWlasnychDoOpisuExecute()
        {
            // A missing Subiekt GT dependency is reported to the user as a KomunikatException
            // message.
            if (_subiekt == null)
            {
                throw new KomunikatException(
                    "Brak połączenia do Subiekta GT. Upewnij się że konfiguracja została zapisana i sprawdź ponownie");
            }

            List<PoleWlasneSubiektGT> pola =
                _subiekt.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Tekstowe);

            if (pola == null || !pola.Any())
            {
                throw new KomunikatException("Nie istnieją żadne pola własne (tekstowe) - dodaj definicję pola w Subiekcie GT");
            }

            // GetRange over the whole count makes a shallow copy of the list, so the dialog
            // changes the selection without altering the stored list before a save.
            List<PoleWlasneSubiektGT> poleWlasneSubiektGts = Ustawienia.PolaWlasneWstawianeDoOpisu.GetRange(0, Ustawienia.PolaWlasneWstawianeDoOpisu.Count);
            var model = new KonfiguracjaPolWlasnychSubiektGtViewModel(pola, poleWlasneSubiektGts);
            var konf = new KonfiguracjaPolWlasnychSubiektGtView(model);
            konf.ShowDialog();
            // If the dialog closes without a save, the previous list stays in place.
            if (model.CzyZapisany)
            {
                Ustawienia.PolaWlasneWstawianeDoOpisu = model.WybranePola.ToList();
            }
        }

        public ICommand UstawieniaReferencja => new RelayCommand(() =>
        {
            // The value returned by the base KonfiguracjaAtrybutowTekst, called with the current
            // text, replaces AtrybutyDoRef. The next two commands do the same for their own
            // fields.
            Ustawienia.AtrybutyDoRef = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyDoRef);

        }, () => true);

        public ICommand UstawieniaOpis => new RelayCommand(() =>
        {
            Ustawienia.AtrybutyDoOpisu = KonfiguracjaAtrybutowTekst(Ustawienia.AtrybutyDoOpisu);
        }, () => true);

        public ICommand UstawieniaPunktZAtrybutow => new RelayCommand(() =>
        {
            Ustawienia.PunktZAtrybutowAtrybuty = KonfiguracjaAtrybutowTekst(Ustawienia.PunktZAtrybutowAtrybuty);
        }, () => true);

        #endregion

        /// <summary>
        /// Returns true in every case once DoPliku returns. An exception thrown by the write ends
        /// the call before the return.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawien.DoPliku(Ustawienia);
            return true;
        }
        
        
    }
}
