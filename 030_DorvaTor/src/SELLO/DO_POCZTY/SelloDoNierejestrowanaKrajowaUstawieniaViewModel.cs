/*
 * Settings view model for the Sello-to-domestic-unregistered conversion. The constructor loads the
 * saved settings from their file through the injected store and lists the FormatType values for
 * choosing a default format. PrzedZapisem writes the edited object back to the store.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;

namespace DorvaTor.SELLO.DO_POCZTY
{
    public class SelloDoNierejestrowanaKrajowaUstawieniaViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Kept so PrzedZapisem writes through the same store the settings were read from.
        /// </summary>
        IBazaUstawienPlikowych _baza;
        public SelloDoNierejestrowanaKrajowaUstawieniaViewModel(IBazaUstawienPlikowych baza)
        {
            _baza = baza;
            Ustawienia = _baza.ZPliku<SelloDoNierejestrowanaKrajowaUstawienia>(SelloDoNierejestrowanaKrajowaUstawienia.NAZWA_PLIKU);

            // The format choices are built from the FormatType enum.
            DostepneFormaty = EnumExtension.GetObservableCollection<FormatType>();
        }


        SelloDoNierejestrowanaKrajowaUstawienia _Ustawienia;

        public SelloDoNierejestrowanaKrajowaUstawienia Ustawienia
        {
            get { return _Ustawienia; }
            // Replacing the whole settings object raises a change notification so bound controls
            // pick up the new instance.
            set { _Ustawienia = value; RaisePropertyChanged(nameof(Ustawienia)); }
        }

        ObservableCollection<FormatType> _DostepneFormaty;

        public ObservableCollection<FormatType> DostepneFormaty
        {
            get { return _DostepneFormaty; }
            set { _DostepneFormaty = value; RaisePropertyChanged(nameof(DostepneFormaty)); }
        }
        

        public override bool PrzedZapisem()
        {
            // Writes the current object, including edits made through bindings, then returns true
            // unconditionally.
            _baza.DoPliku(Ustawienia);
            return true;
        }
    }
}
