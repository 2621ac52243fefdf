/*
 * Exposes a UstawieniaSfery object and a list of user names as bindable properties that raise
 * change notifications. PrzedZapisem applies no checks. The two constructors differ in what they
 * fill in.
 */
namespace DorvaTor.SUBIEKT_GT.VIEW
{
    
    
    public class UstawieniaSferyViewModel : DorvaTor.View.COMMON.BASE.UstawieniaViewModelBase
    {
        
        private DorvaTor.SUBIEKT_GT.INTERFEJSY.UstawieniaSfery _ustawienia;
        
        private System.Collections.ObjectModel.ObservableCollection<string> _dostepniUzytkownicy;
        
        /// <summary>
        /// The parameterless constructor sets only an empty user list and leaves Ustawienia null,
        /// so bindings to its members have nothing to show.
        /// </summary>
        public UstawieniaSferyViewModel()
        {
            this.DostepniUzytkownicy = new System.Collections.ObjectModel.ObservableCollection<string>();
        }
        
        /// <summary>
        /// Takes the settings object as given and wraps the user name list in an observable
        /// collection for binding.
        /// </summary>
        public UstawieniaSferyViewModel(DorvaTor.SUBIEKT_GT.INTERFEJSY.UstawieniaSfery ustawieniaSfery, System.Collections.Generic.List<string> listaUzytkownikow)
        {
            this.Ustawienia = ustawieniaSfery;
            this.DostepniUzytkownicy = DorvaTor.ModelSTD.ROZSZEZENIA.CollectionExtension.ToObservableCollection(listaUzytkownikow);
        }
        
        public DorvaTor.SUBIEKT_GT.INTERFEJSY.UstawieniaSfery Ustawienia
        {
            get
            {
                return this._ustawienia;
            }
            set
            {
                // A value equal by object.Equals is ignored, so no change notification is raised
                // for it.
                if (object.Equals(this._ustawienia, value))
                {
                    return;
                }
                this._ustawienia = value;
                this.OnPropertyChanged("Ustawienia");
            }
        }
        
        public System.Collections.ObjectModel.ObservableCollection<string> DostepniUzytkownicy
        {
            get
            {
                return this._dostepniUzytkownicy;
            }
            set
            {
                if (object.Equals(this._dostepniUzytkownicy, value))
                {
                    return;
                }
                this._dostepniUzytkownicy = value;
                this.OnPropertyChanged("DostepniUzytkownicy");
            }
        }
        
        /// <summary>
        /// Returns true for any state, so nothing in this view model blocks a save.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
