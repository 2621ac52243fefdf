using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.PRZETWARZANIE_STATUSOW;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU;
using DorvaTor.View.COMMON;
using System.Collections.Generic;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    /// <summary>
    /// Klasa widoku ustawień przenoszenisa statusów za pomocą Subiekta NEXO 
    /// </summary>
    public class UstawieniaPrzenoszeniaStatusowSubiektNexoViewModel : SUBIEKT_NEXO.DO_LISTU.COMMON.UstawieniaPrzetwarzaniaNexoViewModelBase
    {
        #region FIELDS    
        /// <summary>
        /// Obiekt konfiguracji pól Subiekt NEXO
        /// </summary>
        private ISubiektNexoDefinicjePolWlasnych _subiekt;
        /// <summary>
        /// usługa okna
        /// </summary>
        private IWindowService _windowService;
        /// <summary>
        /// usługa wiadomości
        /// </summary>
        private IMessageBoxService _messageService;

        /// <summary>
        /// usługa ustawienia
        /// </summary>
        IBazaUstawien _bazaUstaiwen;


        /// <summary>
        /// Przechowuje model widoku "Ustawienia przenoszenia statusów Subiekt NEXO"
        /// </summary>
        private UstawieniaPrzenoszeniaStatusowSubiektNexo _ustawienia;

        #endregion

        #region CONSTRUCTOR            

        /// <summary>
        /// Konstruktor okna ustawień przenoszenia statusów
        /// </summary>
        /// <param name="subiekt">Dostęp do mechanizmów pól użytkownika</param>
        /// <param name="windowService">usługa wyświetlania okna z widoku</param>
        /// <param name="messageService">usługa wyświetlania wiadomości</param>
        /// <param name="bazaUstaiwen">usługa ustawienia</param>
        public UstawieniaPrzenoszeniaStatusowSubiektNexoViewModel(ISubiektNexoDefinicjePolWlasnych subiekt, IWindowService windowService, IMessageBoxService messageService, IBazaUstawien bazaUstaiwen)
            :base(windowService,messageService,subiekt,null)
        {
            // Services are kept locally because the commands and the save use them directly, and
            // the base class receives null for its last argument.
            _subiekt = subiekt;
            _windowService = windowService;
            _messageService = messageService;
            _bazaUstaiwen = bazaUstaiwen;

            // Settings are loaded through the property so the commands bound to them are announced
            // again.
            Ustawienia = _bazaUstaiwen.PobierzUstawienieAktualnegoProfilu<UstawieniaPrzenoszeniaStatusowSubiektNexo>(RodzajUstawienia.SubiektNexoPrzenoszenieStatusow);
        }

     

        #endregion

        #region PROPERTIES     

        /// <summary>
        /// Przechowuje model widoku "Ustawienia przenoszenia statusów Subiekt NEXO"
        /// </summary>
        public UstawieniaPrzenoszeniaStatusowSubiektNexo Ustawienia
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

                RaisePropertyChanged(() => KonfigurujListeWybranychStatusow);
                RaisePropertyChanged(() => KonfigurujPolaDoZapisaniaStatusu);

                RaisePropertyChanged(() => Ustawienia);
            }
        }

       

        
        #endregion

        #region COMMANDS     

        /// <summary>
        /// Komenda wyświetlająca okno konfiguracji listy wartość statusów, operację przeniesienia będzie obejmowała tylko dokumenty z przypisanymi podanymi wartościami
        /// </summary>
        public ICommand KonfigurujListeWybranychStatusow
        {
            get
            {
                return new RelayCommand(() => 
                {                    
                    // The edited list replaces the stored one. The move operation then covers only
                    // documents whose status is on this list.
                    Ustawienia.TylkoWybraneStatusyLista=KonfigurujListeString(Ustawienia.TylkoWybraneStatusyLista);
                }, () => { return true; });
            }

        }

        /// <summary>
        /// Komenda uruchamiająca konfigurację pól do której zostaje wpisany wydrukowany status
        /// </summary>
        public  ICommand KonfigurujPolaDoZapisaniaStatusu
        {
            get
            {
                return new RelayCommand(() =>
                {
                    // Only TEXT fields can be chosen to hold the written status, since the status
                    // is stored as text.
                    Ustawienia.ZapisDoPolPola = UstawieniaPolWlasnych2(Ustawienia.ZapisDoPolPola, _subiekt,new List<TypPola2NexoEnum>() { TypPola2NexoEnum.Tekst });
                }, () => { return true; });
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

            // Settings are written with the XML serializer rather than Serializacja. The result of
            // the update is ignored, and true is always returned, so a failed write still closes
            // as saved.
            _bazaUstaiwen.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektNexoPrzenoszenieStatusow, SerializacjaXml.SerializeObjectToString(Ustawienia));
            return true;
        }

        #endregion

    }
}
