using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.COMON;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    /// <summary>
    /// Klasa modelu widoku ustawień przed eksportem
    /// </summary>
    public class UstawieniaPrzedEksportemSubiektNexoViewModel : UstawieniaZBazyViewModelBase
    {
        #region FIELDS      
        /// <summary>
        /// usługa wiadomości
        /// </summary>
        private readonly IMessageBoxService _messageService;
        /// <summary>
        /// Przechowuje model widoku "USTAWIENIA PRZED EKSPORTOEM SUBIEKT NEXO"
        /// </summary>
        private UstawieniaPrzedEksportemSubiektNexo _ustawienia;

                                       
        #endregion

        #region CONSTRUCTOR            
        /// <summary>
        /// Konstruktor okna ustawień przed eksportem
        /// </summary>
        /// <param name="baza">Serwis odpowiedzialny za obsługę bazydanych ustawień</param>
        /// <param name="messageService">usługa wiadomości</param>
        public UstawieniaPrzedEksportemSubiektNexoViewModel(IBazaUstawien baza,IMessageBoxService messageService)
           
        {
            // Both dependencies are checked here, so a null service fails at construction rather
            // than on first use.
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            this.Baza = baza ?? throw new ArgumentNullException(nameof(baza));
            
            // Going through the property raises change notifications for the action-code command.
            Ustawienia = this.Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaPrzedEksportemSubiektNexo>(RodzajUstawienia.SubiektNexoPrzedEksportem);
        }

       

        #endregion

        #region PROPERTIES

     
        /// <summary>
        /// Przechowuje model widoku "USTAWIENIA PRZED EKSPORTOEM SUBIEKT NEXO"
        /// </summary>
        public UstawieniaPrzedEksportemSubiektNexo Ustawienia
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
                RaisePropertyChanged(() => SkanowanieOpakowanNaListKodyAkcji);
              

                RaisePropertyChanged(() => Ustawienia);
            }
        }
   

        #endregion

        #region COMMANDS

        /// <summary>
        /// Dostęp do konfiguracji kodów akcji
        /// </summary>
        public ICommand SkanowanieOpakowanNaListKodyAkcji
        {
            get
            {
                return new RelayCommand(() => SkanowanieOpakowanNaListKodyAkcjiExecute(), () => { return true; });
            }

        }
        /// <summary>
        /// Dostęp do funkcji konfiguracji kodów akcji
        /// </summary>
        private void SkanowanieOpakowanNaListKodyAkcjiExecute()
        {
            // The property grid returns object, so the cast assumes it gives back a
            // KodyAkcjiSkanowaniaOpakowan. Any other type throws InvalidCastException.
            Ustawienia.SkanowanieOpakowanKodyAkcji =(KodyAkcjiSkanowaniaOpakowan) KonfiguracjaPropertyGrid(Ustawienia.SkanowanieOpakowanKodyAkcji, "Kody akcuji",_messageService);
        }

      

        #endregion

        #region METHODS
        /// <summary>
        /// Metoda sprawdza czy dane do zapisu są poprawne przed zapisem ustawień
        /// </summary>
        /// <returns>Logiczna wartość powodzenia</returns>
        public override bool PrzedZapisem()
        {
            // No validation is done. The return value is whatever the profile update reports.
            return Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektNexoPrzedEksportem, Serializacja.SerializeObjectToString(Ustawienia));
        }
        #endregion
    }
}
