using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.FLAGI;
using DorvaTor.Model.SubiektNexo.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    /// <summary>
    /// Klasa widoku ustawień punktów Subiekt NEXO 
    /// </summary>
    public class UstawieniaPunktacjiSubiektNexoViewModel : UstawieniaViewModelBase
    {
        #region FIELDS   
        /// <summary>
        /// usługa ustawienia
        /// </summary>
        DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien _bazaUstawien;
        /// <summary>
        /// usługa wiadomości
        /// </summary>
        IMessageBoxService _messageService;
        /// <summary>
        /// usługa okna
        /// </summary>
        IWindowService _windowService;


        /// <summary>
        /// Prechowuje dostępne flagi
        /// </summary>
        List<FlagaSubiektNexo> _dostepneFlagi;


        /// <summary>
        /// Przechowuje model widoku "Ustawienia punektacji Subiekt NEXO"
        /// </summary>
        private UstawieniaPunktacjiSubiektNexo _ustawienia;

        #endregion

        #region CONSTRUCTOR    

        /// <summary>
        /// Konstruktor okna ustawień punktacji magazynu
        /// </summary>
        /// <param name="bazaUstawien">usługa ustawienia</param>
        /// <param name="messageService">usługa wyświetlania wiadomości</param>
        /// <param name="windowService">usługa wyświelatnia okna widoku</param>
        /// <param name="dostepneFlagi">lista dostępnych flag</param>
        public UstawieniaPunktacjiSubiektNexoViewModel(DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien bazaUstawien, IMessageBoxService messageService, IWindowService windowService, List<FlagaSubiektNexo> dostepneFlagi)
        {
            _bazaUstawien = bazaUstawien;
            _messageService = messageService;
            _windowService = windowService;
            _dostepneFlagi = dostepneFlagi;

            // The settings are assigned through the property so the scoring commands are announced
            // again with the loaded values.
            Ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaPunktacjiSubiektNexo>(RodzajUstawienia.SubiektNexoPunktacjaDokumentu);
        }

    

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Przechowuje model widoku "Ustawienia punektacji Subiekt NEXO"
        /// </summary>
        public UstawieniaPunktacjiSubiektNexo Ustawienia
        {
            get
            {
                return _ustawienia;
            }

            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                RaisePropertyChanged(() => KonfigurujPunktacjeTerminow);
                RaisePropertyChanged(() => KonfigurujPunktacjeFlag);

                RaisePropertyChanged(() => Ustawienia);
            }
        }
        #endregion

        #region COMMANDS  
        /// <summary>
        /// Konfiguracja punktacji za terminty
        /// </summary>
        public ICommand KonfigurujPunktacjeTerminow
        {
            get
            {
                return new RelayCommand(() => KonfigurujPunktacjeTerminowExecute(), () => { return CanKonfigurujPunktacjeTerminowExecute(); });
            }

        }
        /// <summary>
        /// Logika konfiguracji punktacji za terminty
        /// </summary>
        public bool CanKonfigurujPunktacjeTerminowExecute()
        {
            // Deadline scoring can be edited only while scoring for deadlines is switched on.
            return Ustawienia.CzyNaliczanieDlaTerminow;
        }
        /// <summary>
        /// Implementacja konfiguracji punktacji za terminty
        /// </summary>
        public void KonfigurujPunktacjeTerminowExecute()
        {
            // GetRange over the whole list gives a shallow copy, so cancelling the dialog leaves
            // the stored list unchanged. The items themselves are shared.
            var terminy = Ustawienia.TerminRealizacji.GetRange(0, Ustawienia.TerminRealizacji.Count);

            View.MAGAZYN.PunktacjaTerminuRealizacjiViewModel konfig = new View.MAGAZYN.PunktacjaTerminuRealizacjiViewModel(_messageService, terminy);
            _windowService.ShowWindow(konfig, "Subiekt GT - punktacja terminów");

            //jeżeli zapis zmian został wykonany to aktualizuj pola
            if (konfig.CzyZapisany)
            {
                // The settings are replaced only when the dialog reports a save. Otherwise the
                // copy is discarded.
                Ustawienia.TerminRealizacji = konfig.WyswietlonePunktacje.ToList();
            }
        }

        /// <summary>
        /// Konfiguracja punktacji za flagi
        /// </summary>
        public ICommand KonfigurujPunktacjeFlag
        {
            get
            {
                return new RelayCommand(() => KonfigurujPunktacjeFlagExecute(), () => { return CanKonfigurujPunktacjeFlagExecute(); });
            }

        }
        /// <summary>
        /// Logika korfiguracji punktacji flag
        /// </summary>
        public bool CanKonfigurujPunktacjeFlagExecute()
        {
            // Flag scoring can be edited only while scoring for flags is switched on.
            return Ustawienia.CzyNaliczanieDlaFlag;
        }
        /// <summary>
        /// implementacja punktacji flag
        /// </summary>
        public void KonfigurujPunktacjeFlagExecute()
        {
            // The dialog gets a shallow copy of the flag scores, so cancelling does not change the
            // stored list. The available flags come from the constructor argument.
            PunktacjaFlagSubiektNexoViewModel konfig = new PunktacjaFlagSubiektNexoViewModel(Ustawienia.PunktacjaFlag.GetRange(0, Ustawienia.PunktacjaFlag.Count),_dostepneFlagi,_messageService);
            _windowService.ShowWindow(konfig, "Magazyn NEXO - punktacja flag");

            //jeżeli zapis zmian został wykonany to aktualizuj pola
            if (konfig.CzyZapisany)
            {
                // The saved result is read from DostepnePunktacje and copied with ToList.
                Ustawienia.PunktacjaFlag = konfig.DostepnePunktacje.ToList();
            }
        }


        #endregion

        #region METHODS

        /// <summary>
        /// Metoda sprawdza czy dane do zapisu są poprawne przed zapisem ustawień
        /// </summary>
        /// <returns>Logiczna wartość powodzenia</returns>
        public override bool PrzedZapisem()
        {
            // The result of the update is ignored and true is always returned, so a failed write
            // is not reported to the caller.
            _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektNexoPunktacjaDokumentu, SerializacjaXml.SerializeObjectToString(Ustawienia));
            return true;
        }

        #endregion

    }
}
