/*
 * A view model for editing the settings that convert WF-MAG documents for WZA, with an extra
 * pickup-point mode. The constructor decides the mode from the runtime type of the settings and
 * exposes the pickup point through its own property. Two commands hand attribute settings to the
 * base class's attribute configuration and store the result back in the settings. PrzedZapisem
 * writes the edited pickup point back in point mode and then saves the settings through the file
 * store.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.WFMAG.MODEL.ADRESY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.WFMAG.VIEW;

namespace DorvaTor.WFMAG.DO_WZA
{
    [Serializable()]
    public class WfMagDoWzaUstawieniaViewModel : UstawieniaWfMagViewModelBase
    {

        /// <summary>
        /// The file store is used only in PrzedZapisem, to save the settings.
        /// </summary>
        private readonly IBazaUstawienPlikowych _bazaPlikowa;
        public WfMagDoWzaUstawieniaViewModel(IBazaUstawienPlikowych bazaPlikowa, WfMagDoWzaUstawienia ustawienia, IWindowService windowService, IMessageBoxService messageService) 
            : base(windowService, messageService)
        {
            _bazaPlikowa = bazaPlikowa;

            Ustawienia = ustawienia;
            // Point mode is on only when the settings object is the pickup-point subtype;
            // PrzedZapisem depends on this flag for its cast.
            CzyKonfiguracjaPunktu = (Ustawienia is WfMagDoWzaPunktyUstawienia);
            if (CzyKonfiguracjaPunktu)
            {
                PunktOdbioru = ((WfMagDoWzaPunktyUstawienia)Ustawienia).PunktOdbioru;
            }
            // Offers every value of the WZA parcel-type enum for selection.
            this.DostepneTypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiWza>();
        }

        public ObservableCollection<RodzajZaokraglania> DostepneRodzajeZaokraglenia { get; } = EnumExtension.GetObservableCollection<RodzajZaokraglania>();


        private WfMagDoWzaUstawienia _ustawienia;
        public WfMagDoWzaUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // An equal value raises no notifications.
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                // The two command properties are also announced, so bindings to them read the
                // commands again once the settings object changes.
                OnPropertyChanged(PropertyChangedArgsCache.UstawieniaWartosci);
                OnPropertyChanged(PropertyChangedArgsCache.UstawieniaWalutyWartosci);
                OnPropertyChanged(PropertyChangedArgsCache.Ustawienia);
            }
        }


        private bool _czyKonfiguracjaPunktu;
        public bool CzyKonfiguracjaPunktu
        {
            get => _czyKonfiguracjaPunktu;
            set
            {
                if (_czyKonfiguracjaPunktu == value)
                {
                    return;
                }

                _czyKonfiguracjaPunktu = value;
                OnPropertyChanged(PropertyChangedArgsCache.CzyKonfiguracjaPunktu);
            }
        }


        private PunktOdbioruWfMagUstawienia _punktOdbioru;
        public PunktOdbioruWfMagUstawienia PunktOdbioru
        {
            get => _punktOdbioru;
            set
            {
                if (Equals(_punktOdbioru, value))
                {
                    return;
                }

                _punktOdbioru = value;
                OnPropertyChanged(PropertyChangedArgsCache.PunktOdbioru);
            }
        }

        private ObservableCollection<TypPaczkiWza> _dostepneTypyPaczek;
        public ObservableCollection<TypPaczkiWza> DostepneTypyPaczek
        {
            get => _dostepneTypyPaczek;
            set
            {
                if (Equals(_dostepneTypyPaczek, value))
                {
                    return;
                }

                _dostepneTypyPaczek = value;
                OnPropertyChanged(PropertyChangedArgsCache.DostepneTypyPaczek);
            }
        }

        public ICommand UstawieniaWartosci
        {
            get
            {
                // Each read of the property creates a new command. Its lambdas read Ustawienia
                // only when they run, so they always act on the current settings.
                return new RelayCommand(
                   execute: () =>
                   {
                       // The base-class configuration receives the current attribute setting with
                       // the real-number attribute kind, and its result replaces that setting.
                       Ustawienia.WartoscZAtrybutow = KonfiguracjaAtrybutowDokumentow(Ustawienia.WartoscZAtrybutow, RodzajAtrybutu.LiczbaRzeczywista);
                   },
                   canExecute: () =>
                   {
                       return true;
                   }
               );
            }
        }

        public ICommand UstawieniaWalutyWartosci
        {
            get
            {
                return new RelayCommand(
                   execute: () =>
                   {
                       Ustawienia.WalutaWartosciZAtrybutow = KonfiguracjaAtrybutowDokumentow(Ustawienia.WalutaWartosciZAtrybutow, RodzajAtrybutu.Tekst);
                   },
                   canExecute: () =>
                   {
                       // The currency command is available only while the value is taken from
                       // attributes; it configures a text attribute.
                       return Ustawienia.CzyWartoscZAtrybutow;
                   }
               );
            }
        }


        public override bool PrzedZapisem()
        {
            // In point mode the edited pickup point is put back into the settings before saving,
            // so the saved file holds the point chosen in the view.
            if (CzyKonfiguracjaPunktu)
            {
                var ustawieniaPunktu = (WfMagDoWzaPunktyUstawienia)Ustawienia;
                ustawieniaPunktu.PunktOdbioru = PunktOdbioru;
                // Both branches cast the settings to IUstawienieZapisywalneDoPliku, so a settings
                // object that does not implement it throws InvalidCastException here.
                _bazaPlikowa.DoPliku((IUstawienieZapisywalneDoPliku)ustawieniaPunktu);
            }
            else
            {
                _bazaPlikowa.DoPliku((IUstawienieZapisywalneDoPliku)Ustawienia);
            }

            // Both branches report success; a failure shows up only as an exception from the cast
            // or the store.
            return true;
        }
    }
}
