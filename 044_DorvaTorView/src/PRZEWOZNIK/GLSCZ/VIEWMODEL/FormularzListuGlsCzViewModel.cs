/*
 * Backs the GLS CZ shipment form. The shipment carries only a parcel count, so the base class
 * hooks for adding, removing and overwriting parcels do nothing, and duplicating a sub-parcel just
 * raises the count. Confirming is always allowed and clears CzyPominiety, which GlsCzService reads
 * after the dialog to decide whether to send the shipment. The recipient search replaces the
 * recipient with a contractor picked through the base class.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System.Collections.Generic;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.View.COMMON;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;

namespace DorvaTor.View.PRZEWOZNIK.GLSCZ.VIEWMODEL
{
    public class FormularzListuGlsCzViewModel : FormularzListuViewModelBase
        
    {
        private ListGlsCz _wyswietlonyList;
        private object _dataDzisiaj;

        /// <summary>
        /// Only this constructor sets DataDzisiaj to today; the constructor used by GlsCzService
        /// leaves it null.
        /// </summary>
        public FormularzListuGlsCzViewModel()
        {
            Inicjalizacja();
        }

        public FormularzListuGlsCzViewModel(ListGlsCz list, string komunikatyDoPrzekazania, bool cztEdycja, IHistoriaSlownikPaczek paczki, StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow) : base(stan, cztEdycja, komunikatyDoPrzekazania, paczki, windowService, messageService, wyszukiwarkaKontrahentow)
        {
            WyswietlonyList = list;
        }

        private void Inicjalizacja()
        {
            DataDzisiaj = System.DateTime.Today;
        }


        public ListGlsCz WyswietlonyList
        {
            get => _wyswietlonyList;
            set
            {
                if (Equals(_wyswietlonyList, value)) return;
                _wyswietlonyList = value;
                // WyszukajOdbiorce is notified too, so bindings fetch the command again for the
                // new shipment; its getter builds a fresh RelayCommand on every read.
                OnPropertyChanged(nameof(WyszukajOdbiorce));
                OnPropertyChanged();
            }
        }

        public object DataDzisiaj
        {
            get => _dataDzisiaj;
            set
            {
                if (Equals(_dataDzisiaj, value)) return;
                _dataDzisiaj = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The removal and add-from-packaging hooks are empty because there are no per-parcel
        /// entries to change.
        /// </summary>
        protected override void UsunWszystkiePaczki()
        {
        } 

        protected override void UsunOstatniaPaczke()
        {
            
        }

        protected override void UsunWybranaPaczke()
        {
                    
        }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
            
        }

        protected override bool CzyMoznaZatwierdzic()
        {        
            return true;
        }

        protected override void Zatwierdzone()
        {
            // Clearing the skip flag is what tells GlsCzService to go on with the export.
            CzyPominiety = false;
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return false;
        }

        protected override int GetLiczbaPaczek()
        {
            // Returns 0 when no shipment is set.
            return WyswietlonyList?.LiczbaPaczek ?? 0;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // Weight is not kept on this shipment, so the total is always zero.
            return decimal.Zero;
        }

        // The GLS CZ shipment keeps only a parcel count, no per-parcel weight or size to overwrite.
        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            // Duplicating adds one parcel to the count, for example 2 becomes 3; it throws
            // NullReferenceException if no shipment is set.
            WyswietlonyList.LiczbaPaczek++;
        }

        public System.Windows.Input.ICommand WyszukajOdbiorce
        {
            get
            {
                return new RelayCommand(
                    () => WyszukajOdbiorceExecute(),
                    () => CanWyszukajOdbiorceExecute());
            }
        }


        public bool CanWyszukajOdbiorceExecute()
        {
            return true;
        }

        public void WyszukajOdbiorceExecute()
        {
            // A null result leaves the recipient unchanged; any other result must be a
            // KontrahentGlsCz, or the cast throws InvalidCastException.
            var temp = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);
            if (temp != null)
            {
                var wybranyKontrahent = (KontrahentGlsCz)temp;
                WyswietlonyList.Odbiorca = wybranyKontrahent;
            }
        }
    }

}
