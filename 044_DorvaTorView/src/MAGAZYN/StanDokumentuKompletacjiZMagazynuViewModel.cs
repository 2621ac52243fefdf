/*
 * Backs a form for choosing a document completion state and a user from lists supplied by the
 * caller. The constructor turns both lists into observable collections and creates an empty target
 * state object for the form to fill. The chosen values live only in DocelowyStan; this class
 * neither checks nor stores them, and PrzedZapisem returns true without any work.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.STANY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Model.COMON;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;

namespace DorvaTor.View.MAGAZYN
{
    public class StanDokumentuKompletacjiZMagazynuViewModel : UstawieniaViewModelBase
    {

        public StanDokumentuKompletacjiZMagazynuViewModel(List<DaneUzytkownika> uzytkownicy, List<StanKompletacjiDokumentu> stanyDoPrzypisania)
        {
            DostepniUzytkownicy = uzytkownicy.ToObservableCollection();
            DostepneStany = stanyDoPrzypisania.ToObservableCollection();
            // Starting from a new default instance rather than null gives bindings to the target's
            // members an object from the first display.
            DocelowyStan = new StanDokumentuKompletacjiZMagazynu();
        }

        #region Docelowy

        private StanDokumentuKompletacjiZMagazynu _docelowyStan;

        public StanDokumentuKompletacjiZMagazynu DocelowyStan
        {
            get => _docelowyStan;
            set
            {
                if (Equals(_docelowyStan, value)) return;
                _docelowyStan = value;
                OnPropertyChanged(nameof(DocelowyStan));
            }
        }

        #endregion

        #region Stan dokumentu

        private ObservableCollection<StanKompletacjiDokumentu> _dostepneStany;

        public ObservableCollection<StanKompletacjiDokumentu> DostepneStany
        {
            get => _dostepneStany;
            set
            {
                // Reassigning the same collection is ignored, so bound lists are not refreshed
                // without need.
                if (Equals(_dostepneStany, value)) return;
                _dostepneStany = value;
                OnPropertyChanged(nameof(DostepneStany));
            }
        }

        #endregion

        #region Dostępni użytkownicy

        private ObservableCollection<DaneUzytkownika> _dostepniUzytkownicy;

        public ObservableCollection<DaneUzytkownika> DostepniUzytkownicy
        {
            get => _dostepniUzytkownicy;
            set
            {
                if (Equals(_dostepniUzytkownicy, value)) return;
                _dostepniUzytkownicy = value;
                OnPropertyChanged(nameof(DostepniUzytkownicy));
            }
        }

        #endregion

        #region Przed zapisem

        public override bool PrzedZapisem()
        {
            // No validation happens here, so the save step reports success even if no state or
            // user was picked.
            return true;
        }
        #endregion

    }
}
