/*
 * View model for editing the pickup conversion settings. The constructor hands the services to the
 * base class, keeps them, and assigns the settings through the property so change notifications
 * fire. The command opens a dialog for choosing which custom text fields go into the parcel
 * description. The pre-save hook writes the settings to file storage.
 */
using DorvaTor.View.COMMON;
using DorvaTor.ModelSTD.CONFIGSUI.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.DO_DPD
{
    public class SubiektGTDoDpdPickUpUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        IBazaUstawienPlikowych _bazaUstawien;
        IDefinicjePolWlasnychSubiektGt _subiekt;
        DorvaTor.Model.INTERFEJSY.IMessageBoxService _messageService;

        public SubiektGTDoDpdPickUpUstawieniaViewModel(IBazaUstawienPlikowych bazaUstawien, IDefinicjePolWlasnychSubiektGt subiekt, DorvaTor.Model.INTERFEJSY.IWindowService windowService, DorvaTor.Model.INTERFEJSY.IMessageBoxService messageService, SubiektGtDoDpdPickUpUstawienia ustawienia):base(subiekt, windowService, messageService)
        {
            _bazaUstawien = bazaUstawien;
            _subiekt = subiekt;
            _messageService = messageService;

            Ustawienia = ustawienia;
        }

        SubiektGtDoDpdPickUpUstawienia _ustawienia;
        public SubiektGtDoDpdPickUpUstawienia Ustawienia
        {
            get
            {
                return _ustawienia;
            }

            set
            {
                // Assigning the same instance is ignored. A new instance also notifies the command
                // property, so bindings pick up the command again.
                if (object.Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                RaisePropertyChanged(() => KonfiguracjaPolWlasnychDoOpisu);
                RaisePropertyChanged(() => Ustawienia);
            }
        }

        public ICommand KonfiguracjaPolWlasnychDoOpisu
        {
            get
            {
                // A fresh RelayCommand is created on every read, and it can always execute.
                return new RelayCommand(KonfiguracjaPolWlasnychDoOpisuExecute, () => { return true; });
            }
        }
        /// <summary>
        /// Fails with a user-facing KomunikatException when there is no Subiekt connection or no
        /// text custom field definitions of type Other exist.
        /// </summary>
        public void KonfiguracjaPolWlasnychDoOpisuExecute()
        {
            if (_subiekt == null)
                throw new KomunikatException("Brak połączenia do Subiekta GT. Upewnij się że konfiguracja została zapisana i sprawdź ponownie");

            var dostepnePola = _subiekt.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Tekstowe);
            if (dostepnePola == null || !dostepnePola.Any())
                throw new KomunikatException("Nie istnieją żadne pola własne (tekstowe) - dodaj definicję pola w Subiekcie GT");

            // GetRange(0, Count) makes a separate list, so edits made in a cancelled dialog do not
            // touch the stored selection.
            var wybranePola = Ustawienia.PolaWlasneWstawianeDoOpisu.GetRange(0, Ustawienia.PolaWlasneWstawianeDoOpisu.Count);

            var viewModel = new KonfiguracjaPolWlasnychSubiektGtViewModel(dostepnePola, wybranePola);
            var view = new KonfiguracjaPolWlasnychSubiektGtView(viewModel);
            view.ShowDialog();

            // The selection is replaced only when the dialog reports it was saved.
            if (viewModel.CzyZapisany)
            {
                Ustawienia.PolaWlasneWstawianeDoOpisu = viewModel.WybranePola.ToList();
            }
        }

        /// <summary>
        /// Writes the current settings to file storage before saving, and always allows the save to
        /// continue.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawien.DoPliku(Ustawienia);
            return true;
        }
    }
}
