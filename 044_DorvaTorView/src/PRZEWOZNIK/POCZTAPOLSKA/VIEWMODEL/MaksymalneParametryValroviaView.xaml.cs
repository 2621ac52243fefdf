/*
 * Edits the maximum package parameters for each FormatValrovia2021Type, stored in a
 * MaksymalneWymiaryValrovia object. For a chosen format, KonfigurjParametry wraps what
 * KlonujSerializujac returns for GetObecne(format) in a GeneryczneOknoViewModel and shows it with
 * the format in the title. After a saved close it casts WyswietlanyObiekt back to
 * MaksymalneParametryPaczki and stores it with Zapisz. ResetujNaDomyslne replaces Ustawienia with
 * the MaksymalneWymiaryValroviaFactory defaults through the property setter, so bindings refresh.
 */
using DevExpress.Xpf.Grid;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.OKNA;
using System;
using System.Windows.Input;
using static DorvaTor.ModelSTD.UTILS.SerializacjaXml;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL
{
    /// <summary>
    /// Same editing flow as the business variant, but keyed by FormatValrovia2021Type formats.
    /// </summary>
    public class MaksymalneParametryValroviaViewModel : UstawieniaViewModelBase
    {
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;


        public MaksymalneParametryValroviaViewModel(IWindowService windowService, IMessageBoxService messageService, MaksymalneWymiaryValrovia ustawienia)
        {

            // Both services must be supplied, and a null one throws ArgumentNullException here,
            // while a null settings object is replaced a few lines below.
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));

            Ustawienia = ustawienia ?? new MaksymalneWymiaryValrovia();
        }

        private MaksymalneWymiaryValrovia _ustawienia;
        public MaksymalneWymiaryValrovia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Assigning an object that Equals reports as the current one raises no
                // notifications, so bindings keep their current command.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;

                OnPropertyChanged(() => KonfigurjParametry);
                OnPropertyChanged(() => Ustawienia);
            }
        }

        public ICommand KonfigurjParametry
        {
            get
            {
                return new RelayCommand<FormatValrovia2021Type>(KonfigurjParametryExecute, _ => true);
            }
        }

        private void KonfigurjParametryExecute(FormatValrovia2021Type format)
        {
            var okno = new GeneryczneOknoViewModel(Ustawienia.GetObecne(format).KlonujSerializujac());

            _windowService.ShowWindow(okno, $"Maksymalne dla gabarytu: {format}");

            if (!okno.CzyZapisany) return;

            // The cast throws InvalidCastException if the window holds anything other than a
            // MaksymalneParametryPaczki.
            MaksymalneParametryPaczki nowe = (MaksymalneParametryPaczki)okno.WyswietlanyObiekt;
            Ustawienia.Zapisz(format, nowe);
        }

        public ICommand ResetujNaDomyslne
        {
            get
            {
                return new RelayCommand(ResetujNaDomyslneExecute, () => true);
            }
        }

        private void ResetujNaDomyslneExecute()
        {
            Ustawienia = MaksymalneWymiaryValroviaFactory.GetDomyslne();
        }

        /// <summary>
        /// This override always returns true and does no checks on Ustawienia.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
