/*
 * Backs the mini-package settings view. On construction it loads the saved options from the
 * injected file-settings store under their file name. It also fills a collection with every value
 * of the content-kind enum for the view to offer. The view binds to Ustawienia and edits that
 * object in place, and PrzedZapisem writes the same object back to the store.
 */
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace DorvaTor.SELLO.DO_POCZTY
{
    public class PaczkaDoPaczkaMiniUstawieniaViewModel : UstawieniaViewModelBase
    {
        IBazaUstawienPlikowych _bazaUstawien;
        public PaczkaDoPaczkaMiniUstawieniaViewModel(IBazaUstawienPlikowych bazaUstawien)
        {
            _bazaUstawien = bazaUstawien;
            Ustawienia = bazaUstawien.ZPliku<PaczkaDoPaczkaMiniUstawienia>(PaczkaDoPaczkaMiniUstawienia.NAZWA_PLIKU);
            DostepneRodzajeZawartosci = DorvaTor.ModelSTD.ROZSZEZENIA.EnumExtension.GetObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.PaczkaMiniZawartosc>();
        }
       
        public PaczkaDoPaczkaMiniUstawienia Ustawienia
        {
            get
            {
                return _Ustawienia;
            }
            set
            {
                // The settings class does not override Equals, so this is reference identity: only
                // assigning a different instance raises the change.
                if (Equals(_Ustawienia, value))
                {
                    return;
                }
                _Ustawienia = value;
                OnPropertyChanged(PropertyNameProvider.Get(() => Ustawienia));
            }
        }
        public ObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.PaczkaMiniZawartosc> DostepneRodzajeZawartosci
        {
            get
            {
                return _DostepneRodzajeZawartosci;
            }
            set
            {
                if (Equals(_DostepneRodzajeZawartosci, value))
                {
                    return;
                }
                _DostepneRodzajeZawartosci = value;
                OnPropertyChanged(PropertyNameProvider.Get(() => DostepneRodzajeZawartosci));
            }
        }
        PaczkaDoPaczkaMiniUstawienia _Ustawienia;
        ObservableCollection<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.PaczkaMiniZawartosc> _DostepneRodzajeZawartosci;

        /// <summary>
        /// Writes the current settings object through the same store it was loaded from and reports
        /// true to the caller.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawien.DoPliku(Ustawienia);
            
            return true;
        }
    }
    
}
