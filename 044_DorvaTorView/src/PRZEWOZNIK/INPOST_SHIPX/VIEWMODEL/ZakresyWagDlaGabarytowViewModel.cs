/*
 * View model for editing a list of weight ranges per locker parcel size. It works on a
 * serialization clone of the passed list, offers every size value for selection, and holds a
 * separate draft range that the add command copies into the list. Adding is refused with a message
 * when the list already has a range for the draft's size, so an added range never shares a size
 * with an existing one. Removing needs a selected range, and PrzedZapisem performs no checks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEWMODEL
{
    [Serializable]
    public class ZakresyWagDlaGabarytowViewModel : UstawieniaViewModelBase
    {
        private IMessageBoxService _messageService;
        private ObservableCollection<TypPaczkiPaczkomat> _dostepneGabaryty;
        private ZakresWagDlaGabarytu _zakresDoDodania;
        private ZakresWagDlaGabarytu _wybranyZakres;
        private ObservableCollection<ZakresWagDlaGabarytu> _wyswietloneZakresy;
        
        public ZakresyWagDlaGabarytowViewModel(List<ZakresWagDlaGabarytu> zakresy, IMessageBoxService messageService)
        {
            _messageService = messageService;    
            // The passed list is cloned before display, so additions and removals act on the copy.
            var klon = Serializacja.KlonujSerializujac(zakresy);
            WyswietloneZakresy = klon.ToObservableCollection();
            DostepneGabaryty = EnumExtension.GetObservableCollection<TypPaczkiPaczkomat>();
            // The add command copies this draft; the draft itself is never inserted.
            ZakresDoDodania = new ZakresWagDlaGabarytu();
        }

        public ObservableCollection<TypPaczkiPaczkomat> DostepneGabaryty
        {
            get
            {
                return _dostepneGabaryty;
            }
            set
            {
                if (Equals(_dostepneGabaryty, value)) return;
                _dostepneGabaryty = value;
                RaisePropertyChanged(NazwyWlasciwosci.DostepneGabaryty);
            }
        }

        public ZakresWagDlaGabarytu ZakresDoDodania
        {
            get
            {
                return _zakresDoDodania;
            }
            set
            {
                if (Equals(_zakresDoDodania, value)) return;
                _zakresDoDodania = value;
                // Notifying DodajZakres makes bindings read the command property again, which
                // builds a new RelayCommand.
                RaisePropertyChanged(NazwyWlasciwosci.DodajZakres);
                RaisePropertyChanged(NazwyWlasciwosci.ZakresDoDodania);
            }
        }

        public ZakresWagDlaGabarytu WybranyZakres
        {
            get
            {
                return _wybranyZakres;
            }
            set
            {
                if (Equals(_wybranyZakres, value)) return;
                _wybranyZakres = value;
                // Re-reading UsunZakres yields a command whose can-execute check sees the new
                // selection.
                RaisePropertyChanged(NazwyWlasciwosci.UsunZakres);
                RaisePropertyChanged(NazwyWlasciwosci.WybranyZakres);
            }
        }

        public ObservableCollection<ZakresWagDlaGabarytu> WyswietloneZakresy
        {
            get
            {
                return _wyswietloneZakresy;
            }
            set
            {
                if (Equals(_wyswietloneZakresy, value)) return;
                _wyswietloneZakresy = value;
                RaisePropertyChanged(NazwyWlasciwosci.DodajZakres);
                RaisePropertyChanged(NazwyWlasciwosci.UsunZakres);
                RaisePropertyChanged(NazwyWlasciwosci.WyswietloneZakresy);
            }
        }

        public System.Windows.Input.ICommand DodajZakres
        {
            // Each read returns a new command instance; adding has no precondition.
            get { return new RelayCommand(DodajZakresExecute, CanDodajZakresExecute); }
        }

        public bool CanDodajZakresExecute()
        {
            return true;
        }

        public void DodajZakresExecute()
        {

            // Example: with ranges shown for sizes X and Y, a draft with size Y takes the else
            // branch and only a message appears, while a draft with size Z is added.
            if (!WyswietloneZakresy.Where(x => ZakresDoDodania.Gabaryt == x.Gabaryt).ToList().Any())
            {
                // A clone is added so that later edits to the draft do not change the item already
                // in the list.
                var zakres = Serializacja.KlonujSerializujac(ZakresDoDodania);
                WyswietloneZakresy.Add(zakres);
            }
            else
            {
                _messageService.Show(
                    $"Dla podanego gabarytu {ZakresDoDodania.Gabaryt} istnieje już zdefiniowany zakres", "Dodawanie zakresu",
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
        }

        public System.Windows.Input.ICommand UsunZakres
        {
            get { return new RelayCommand(UsunZakresExecute, CanUsunZakresExecute); }
        }

        public bool CanUsunZakresExecute()
        {
            // Removal needs a selected range; Remove on the collection returns false if the item
            // is no longer present.
            return WybranyZakres != null;
        }

        public void UsunZakresExecute()
        {
            WyswietloneZakresy.Remove(WybranyZakres);
        }

        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
