/*
 * Supplies the edit form for a single GLS HU shipment list: it holds the list being edited, swaps
 * the recipient with the pickup address, and fills the recipient from a contractor search. The
 * package hooks required by the shared form base are overridden with empty bodies or fixed
 * results. The package count is read straight from the list, the weight is reported as 0, and the
 * form can always be confirmed. Each command is built anew whenever its property is read.
 * Replacing the list raises change notices for those properties, so bound controls pick up fresh
 * commands.
 */
using System.Collections.Generic;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;

namespace DorvaTor.View.PRZEWOZNIK.GLS_HU
{
    public class FormularzListuGlsHuViewModel : FormularzListuViewModelBase
    {
        #region Pola

        private ListGlsHu _formularz;

        #endregion

        #region Konstruktory

        /// <summary>
        /// The base receives the negation of the preview flag, so passing czyTrybPodgladu = false
        /// gives an editable form. The list is set only after the base constructor has run.
        /// </summary>
        public FormularzListuGlsHuViewModel(ListGlsHu list, string komunikaty,
            bool czyTrybPodgladu, IHistoriaSlownikPaczek paczki, StanPrzygotowaniaListu stan,
            IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IWyborOpakowan wyborOpakowan,
            FunkcjeWWersjachProduktu funkcjeWWersjach, IBazaUstawien bazaUstawien
            )
            : base(stan, !czyTrybPodgladu, komunikaty, paczki, windowService, messageService,
                wyszukiwarkaKontrahentow, wyborOpakowan, funkcjeWWersjach, bazaUstawien)
        {
            WyswietlonyList = list;
        }

        #endregion

        #region Właściwości

        public ListGlsHu WyswietlonyList
        {
            get { return _formularz; }
            set
            {
                // Assigning the same list again raises no notifications.
                if (Equals(_formularz, value)) return;
                _formularz = value;
                OnPropertyChanged(nameof(ZamienOdbiorceZNadawca));
                OnPropertyChanged(nameof(WyszukajOdbiorce));
                OnPropertyChanged(nameof(WyswietlonyList));
            }
        }

        public ICommand ZamienOdbiorceZNadawca
        {
            get
            {
                // The can-execute delegate always returns true, so the swap is never disabled.
                return new RelayCommand(ZamienOdbiorceZNadawcaExecute, () => true);
            }
        }

        /// <summary>
        /// Swaps through a temporary variable. After the swap, the recipient holds the former
        /// pickup address and the pickup address holds the former recipient. Both properties must
        /// therefore accept the same address type.
        /// </summary>
        private void ZamienOdbiorceZNadawcaExecute()
        {
            var odbiorca = WyswietlonyList.Odbiorca;
            WyswietlonyList.Odbiorca = WyswietlonyList.AdresPodjecia;
            WyswietlonyList.AdresPodjecia = odbiorca;
        }

        public ICommand WyszukajOdbiorce
        {
            get
            {
                return new RelayCommand(WyszukajOdbiorceExecute, () => true);
            }
        }

        /// <summary>
        /// Wyszukaj odbiorcę w zrodle
        /// </summary>
        public void WyszukajOdbiorceExecute()
        {
            // A search that finds nothing keeps the current recipient.
            var odbiorca = WyszukajOdbiorceWZrodle();
            if (odbiorca != null)
                WyswietlonyList.Odbiorca = odbiorca;
        }

        /// <summary>
        /// Wyszukiwanie adresu w źródle danych
        /// </summary>
        private AdresGlsHu WyszukajOdbiorceWZrodle()
        {
            // The search is scoped by the list's export method. The result is cast to AdresGlsHu,
            // so a found object of any other type throws InvalidCastException, while null passes
            // through unchanged.
            var wybrany = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);
            return (AdresGlsHu)wybrany;
        }

        #endregion

        #region Metody

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return false;
        }

        /// <summary>
        /// The package count comes from the list itself and not from any package collection in the
        /// form.
        /// </summary>
        protected override int GetLiczbaPaczek()
        {
            return WyswietlonyList.LiczbaPaczek;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            return 0;
        }

        protected override void NadpiszPaczkeZeSlwonika(
            WartoscSlownikaPaczek wartosc)
        {
        }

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

        /// <summary>
        /// Confirmation is never blocked by validation in this form.
        /// </summary>
        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        protected override void Zatwierdzone()
        {
        }

        protected override void DuplikujWybranaPodpaczke()
        {
        }

        #endregion
    }
}
