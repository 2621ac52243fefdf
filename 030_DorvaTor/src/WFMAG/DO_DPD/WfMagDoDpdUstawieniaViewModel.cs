/*
 * Exposes a settings object and the list of all OdbiorWlasny values to a view, and writes the
 * settings out through the injected file-settings store when PrzedZapisem runs. Both property
 * setters raise a change notification only when object.Equals finds the new value different from
 * the old one.
 */
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace DorvaTor.WFMAG.DO_DPD
{
    public class WfMagDoDpdUstawieniaViewModel : UstawieniaViewModelBase
    {
        DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych _bazaUstawienPlikowych;
        public WfMagDoDpdUstawieniaViewModel(
            WfMagDoDpdUstawienia ustawienia,
            DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;


            Ustawienia = ustawienia;
                                   
            
            // Enum.GetValues lists every declared OdbiorWlasny value, sorted by underlying value,
            // so adding an enum member adds a choice without further code.
            DostepneRodzjeOdbioruWlasnego = Enum
                .GetValues(typeof(OdbiorWlasny))
                .Cast<OdbiorWlasny>()
                .ToList()
                .ToObservableCollection();

        }

        WfMagDoDpdUstawienia _ustawienia;
        public WfMagDoDpdUstawienia Ustawienia
        {
            get
            {
                return _ustawienia;
            }
            set
            {
                // Skipping equal values avoids redundant notifications, and so needless view
                // refreshes, when the same settings object is assigned again.
                if (object.Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }


        System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS.OdbiorWlasny> _dostepneRodzjeOdbioruWlasnego;
        public System.Collections.ObjectModel.ObservableCollection<DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS.OdbiorWlasny> DostepneRodzjeOdbioruWlasnego
        {
            get
            {
                return _dostepneRodzjeOdbioruWlasnego;
            }
            set
            {
                if (object.Equals(_dostepneRodzjeOdbioruWlasnego, value))
                    return;
                _dostepneRodzjeOdbioruWlasnego = value;
                OnPropertyChanged(nameof(DostepneRodzjeOdbioruWlasnego));
            }
        }

        /// <summary>
        /// Writes the current Ustawienia to file and returns true whenever DoPliku returns without
        /// throwing.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
