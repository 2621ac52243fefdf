/*
 * View model for the Olza shipping-label form, built on the shared label form base. The
 * constructor hands the base its services and the negation of the preview flag, then stores the
 * label and the carrier list and ties the label's carrier to one of the offered carriers. Parcels
 * are not kept as separate entries: the label holds only a parcel count and a total weight, which
 * the base reads through the count and weight overrides and which clearing all parcels sets to
 * zero. The recipient command searches contractors through the base class and writes the result
 * onto the displayed label.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.OLZA
{
   public class FormularzListuOlzaViewModel : FormularzListuViewModelBase
   {
      public FormularzListuOlzaViewModel(ListOlza list, string komunikaty, bool czyTrybPodgladu,
         IHistoriaSlownikPaczek paczki, StanPrzygotowaniaListu stan,IWindowService windowService,
         IMessageBoxService messageService,
         IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IWyborOpakowan wyborOpakowan,FunkcjeWWersjachProduktu funkcjeWWersjach,
         IBazaUstawien bazaUstawien, List<SposobDostawyOlzaLogistic> przewoznicy )
         :base(stan, !czyTrybPodgladu,komunikaty,paczki,windowService,messageService,wyszukiwarkaKontrahentow,wyborOpakowan,funkcjeWWersjach,bazaUstawien)
      {
         this.WyswietlonyList = list;

         this.DostepniPrzewoznicy = przewoznicy.ToObservableCollection();
         // Replaces the label's carrier with the matching instance from DostepniPrzewoznicy,
         // matched by Id, so the selected carrier is the same object as an item in the offered
         // collection; when no offered carrier has that Id, the label's carrier becomes null.
         if(list.Przewoznik != null)
          list.Przewoznik = this.DostepniPrzewoznicy.FirstOrDefault(x => x.Id == list.Przewoznik.Id);
      }

      private ListOlza _wyswietlonyList;
      public ListOlza WyswietlonyList
      {
         get { return _wyswietlonyList; }

         set
         {
            if (Equals(_wyswietlonyList, value))
            {
               return;
            }

            _wyswietlonyList = value;
            // WyszukajOdbiorce builds a new command on every read, so raising its change makes
            // bindings fetch a fresh one for the new label.
            OnPropertyChanged(nameof(WyszukajOdbiorce));
            OnPropertyChanged(nameof(WyswietlonyList));
         }
      }

      private ObservableCollection<TypPrzesylkiOlza> _dostepneTypyPrzesylek=EnumExtension.GetObservableCollection< TypPrzesylkiOlza>();
      public ObservableCollection<TypPrzesylkiOlza> DostepneTypyPrzesylek
      {
         get { return _dostepneTypyPrzesylek; }

         set
         {
            if (Equals(_dostepneTypyPrzesylek, value))
            {
               return;
            }

            _dostepneTypyPrzesylek = value;
            OnPropertyChanged(nameof(DostepneTypyPrzesylek));
         }
      }

      private ObservableCollection<SposobDostawyOlzaLogistic> _dostepniPrzewoznicy;
      public ObservableCollection<SposobDostawyOlzaLogistic> DostepniPrzewoznicy
      {
         get { return _dostepniPrzewoznicy; }

         set
         {
            if (Equals(_dostepniPrzewoznicy, value))
            {
               return;
            }

            _dostepniPrzewoznicy = value;
            OnPropertyChanged(nameof(DostepniPrzewoznicy));
         }
      }


      /// <summary>
      /// Each read returns a new RelayCommand, and it can always run.
      /// </summary>
      public ICommand WyszukajOdbiorce
      {
         get
         {
            return new RelayCommand(WyszukajOdbiorceExecute, () => true);
         }
      }

      private void WyszukajOdbiorceExecute()
      {
         // A null result leaves the current recipient unchanged.
         var odbiorca = WyszukajOdbiorceWZrodle();
         if (odbiorca != null)
         {
            this.WyswietlonyList.Odbiorca = odbiorca;
         }
      }

      private OdbiorcaOlza WyszukajOdbiorceWZrodle()
      {
         // The search uses the label's MetodaEksportu. A non-null result is cast directly, so a
         // contractor that is not an OdbiorcaOlza raises an InvalidCastException here.
         var kontrahent = this.WyszukajKontrahenta(this.WyswietlonyList.MetodaEksportu);
         if (kontrahent == null)
         {
            return null;
         }
         return (OdbiorcaOlza)kontrahent;
      }

      #region WYMAGANE METODY DO NADPISANIA
      protected override void UsunWszystkiePaczki()
      {
         // With parcels stored only as count and weight, removing all of them means zeroing both
         // values.
         WyswietlonyList.LiczbaPaczek = 0;
         WyswietlonyList.WagaPaczek = 0;
      }

      protected override void UsunOstatniaPaczke()
      {
      
      }

      protected override void UsunWybranaPaczke()
      {
     
      }

      protected override void DodajPaczkeZOpakowania( List<Opakowanie> opakowania)
      {
      
      }

      protected override bool CzyMoznaZatwierdzic()
      {
         return true;
      }

      protected override void Zatwierdzone()
      {

         CzyPominiety = false;
      }

      /// <summary>
      /// Reports that no sub-parcel is ever selected.
      /// </summary>
      protected override bool SprawdzCzyWybranoPodpaczke()
      {
   
         return false;
      }

      protected override int GetLiczbaPaczek()
      {
         // Reads the count straight from the label, the same value that UsunWszystkiePaczki sets
         // to zero.
         return WyswietlonyList.LiczbaPaczek;
      }

      protected override decimal GetWagaPaczekWKg()
      {
         // The label's weight is returned unchanged, so the base treats the stored value as
         // kilograms.
         return WyswietlonyList.WagaPaczek;
      }

      protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
      {
         
      }

      protected override void DuplikujWybranaPodpaczke()
      {

      }
      #endregion
   }
}
