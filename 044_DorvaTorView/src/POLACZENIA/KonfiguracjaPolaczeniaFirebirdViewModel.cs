/*
 * View model for the Firebird connection settings form, holding the settings object being edited
 * and the list of server kinds offered for selection. The constructor that takes a configuration
 * fills the list from the RodzajSerweraFirebird enum, while the parameterless one leaves it empty
 * and Ustawienia null. Both properties raise change notification only when the new value differs,
 * and saving is never blocked by this form.
 */
using DorvaTor.ModelSTD.BAZY.FIREBIRD;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using System.Windows;

namespace DorvaTor.View.POLACZENIA
{
    public class KonfiguracjaPolaczeniaFirebirdViewModel : UstawieniaViewModelBase
    {
        private KonfiguracjaPolaczeniaFirebird _ustawienia;
        private ObservableCollection<RodzajSerweraFirebird> _dostepneTypySerwera;


        public KonfiguracjaPolaczeniaFirebirdViewModel()
        {
            DostepneTypySerwera = new ObservableCollection<RodzajSerweraFirebird>();
        }
        /// <summary>
        /// The passed configuration object itself is bound, not a copy, so edits in the form change
        /// the caller's instance directly.
        /// </summary>
        public KonfiguracjaPolaczeniaFirebirdViewModel(KonfiguracjaPolaczeniaFirebird konfiguracja)
        {
            Ustawienia = konfiguracja;
            DostepneTypySerwera = EnumExtension.GetObservableCollection<RodzajSerweraFirebird>();
        }

        public KonfiguracjaPolaczeniaFirebird Ustawienia { get => _ustawienia; set { if (Equals(_ustawienia, value)) return; _ustawienia = value; OnPropertyChanged(Properties.Ustawienia); } }
        public ObservableCollection<RodzajSerweraFirebird> DostepneTypySerwera { get => _dostepneTypySerwera; set { if (Equals(_dostepneTypySerwera, value)) return; _dostepneTypySerwera = value; OnPropertyChanged(Properties.DostepneTypySerwera); } }


        /// <summary>
        /// No validation is done here, so the save step always proceeds.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
