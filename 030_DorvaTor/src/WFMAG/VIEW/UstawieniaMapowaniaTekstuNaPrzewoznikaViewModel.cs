/*
 * Edits, for the current profile, how a WfMag delivery-method text is mapped to an export method.
 * The constructor loads the settings from IBazaUstawien. One command picks the document attribute
 * that holds the text, and another edits the mapping list in a modal dialog working on a clone.
 * PrzedZapisem refuses to save until both are filled, then writes the serialized object back under
 * the same key.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.View.PRZEWOZNIK.COMON.VIEW;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using DorvaTor.WFMAG.MODEL.USTAWIENIA;

namespace DorvaTor.WFMAG.VIEW
{
    public class UstawieniaMapowaniaTekstuNaPrzewoznikaViewModel : UstawieniaWfMagViewModelBase
    {
        private readonly IBazaUstawien _bazaUstawien;
        /// <summary>
        /// bazaUstawien and metodyEksportu are required, and null throws ArgumentNullException. The
        /// export methods are kept only to feed the mapping dialog.
        /// </summary>
        public UstawieniaMapowaniaTekstuNaPrzewoznikaViewModel(IWindowService windowService, IMessageBoxService messageService, IBazaUstawien bazaUstawien, List<MetodaEksportu> metodyEksportu) : base(windowService, messageService)
        {
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _metodyEksportu = metodyEksportu ?? throw new ArgumentNullException(nameof(metodyEksportu));
            Ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaMapowaniaTekstuNaPrzewoznikaWfMag>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.WfMagMapowanieTekstuNaPrzewoznika);
        }

        private UstawieniaMapowaniaTekstuNaPrzewoznikaWfMag _ustawienia;
        public UstawieniaMapowaniaTekstuNaPrzewoznikaWfMag Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                // Announces the command properties too, since each getter builds a new
                // RelayCommand over the current object.
                OnPropertyChanged(() => UstawieniaSposobuDostawy);
                OnPropertyChanged(() => OtworzMapowanieTekstuNaPrzewoznika);
                OnPropertyChanged(() => Ustawienia);
            }
        }


        #region Komendy
        public ICommand UstawieniaSposobuDostawy
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Lets the user choose a document attribute of kind Tekst as the source of the
                    // delivery method; the returned selection replaces SposobDostawy.
                    Ustawienia.SposobDostawy = KonfiguracjaAtrybutowDokumentow(Ustawienia.SposobDostawy, RodzajAtrybutu.Tekst);

                }, () => true);
            }
        }

        public ICommand OtworzMapowanieTekstuNaPrzewoznika
        {
            get
            {
                return new RelayCommand(OtworzMapowanieTekstuNaPrzewoznikaExecute, () => true);
            }
        }
        public void OtworzMapowanieTekstuNaPrzewoznikaExecute()
        {
            // The dialog edits a serialization clone, so cancelling leaves Mapowania untouched.
            // ShowDialog blocks until the window closes, and the edited list is taken over only
            // when CzyZapisany is set.
            var vm = new MapowanieTekstuNaMetodeViewModel(Ustawienia.Mapowania.KlonujSerializujac(), _metodyEksportu);
            new MapowanieTekstuNaMetodeView(vm).ShowDialog();
            if (vm.CzyZapisany)
            {
                Ustawienia.Mapowania = vm.Mapowania;
            }
        }
        #endregion

        private readonly List<MetodaEksportu> _metodyEksportu;

        public override bool PrzedZapisem()
        {
            // A missing source is reported before the mapping list is checked. Each failure shows
            // one error and returns false without writing anything.
            if (Ustawienia.SposobDostawy.CzyUzupelnione() == false)
            {
                MessageService.ShowError("Nie zdefiniowano miejsca z którego ma być pobierany sposób dostawy.");
                return false;
            }

            // ?.Any() != true catches both cases: null yields null and an empty list yields false,
            // and neither equals true.
            if (Ustawienia.Mapowania?.Any() != true)
            {
                MessageService.ShowError("Nie zdefiniowano żadnego mapowania tekstu na metodę eksportu.");
                return false;
            }

            // Reached only with a filled source and at least one mapping.
            _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.WfMagMapowanieTekstuNaPrzewoznika, Serializacja.SerializeObjectToString(Ustawienia));
            return true;
        }
    }
}
