/*
 * Lets the user edit the maximum package parameters for each GabarytBiznesowaType, held in a
 * MaksymalneWymiaryBiznesowa object. The KonfigurjParametry command takes a format and opens a
 * GeneryczneOknoViewModel through the window service on what KlonujSerializujac returns for that
 * format's current parameters. It writes the window's object back with Zapisz only when
 * CzyZapisany is set. ResetujNaDomyslne swaps the whole settings object for the factory defaults,
 * and PrzedZapisem does no checks.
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
    public class MaksymalneParametryBiznesowaViewModel : UstawieniaViewModelBase
    {
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;


        public MaksymalneParametryBiznesowaViewModel(IWindowService windowService, IMessageBoxService messageService, MaksymalneWymiaryBiznesowa ustawienia)
        {

            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));

            // A null settings argument is replaced by an empty MaksymalneWymiaryBiznesowa, so the
            // commands start with a non-null Ustawienia.
            Ustawienia = ustawienia ?? new MaksymalneWymiaryBiznesowa();
        }

        private MaksymalneWymiaryBiznesowa _ustawienia;
        public MaksymalneWymiaryBiznesowa Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;

                // The KonfigurjParametry getter builds a new RelayCommand on each read, and
                // raising its change here makes bindings fetch a fresh one after the settings
                // object is replaced, for example by a reset.
                OnPropertyChanged(() => KonfigurjParametry);
                OnPropertyChanged(() => Ustawienia);
            }
        }

        public ICommand KonfigurjParametry
        {
            get
            {
                return new RelayCommand<GabarytBiznesowaType>(KonfigurjParametryExecute, _ => true);
            }
        }

        private void KonfigurjParametryExecute(GabarytBiznesowaType format)
        {
            var okno = new GeneryczneOknoViewModel(Ustawienia.GetObecne(format).KlonujSerializujac());

            _windowService.ShowWindow(okno, $"Maksymalne dla gabarytu: {format}");

            // If the window was closed without CzyZapisany set, the stored parameters for this
            // format are left as they were.
            if (!okno.CzyZapisany) return;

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
            Ustawienia = MaksymalneWymiaryBiznesowaFactory.GetDomyslne();
        }

        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
