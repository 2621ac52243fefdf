/*
 * Backs the GLS CZ print settings dialog. The constructor loads the saved UstawieniaWydrukuGlsCz
 * and fills the choice lists with the label formats and the printer names returned by
 * DrukarkiService.GetZainstalowaneZPustym. PrzedZapisem writes the edited settings through Zapisz.
 * ListyGlsCzViewModel re-reads these settings with Odczytaj after this dialog closes, so saved
 * changes apply to its next print.
 */
using System;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ.ENUMS;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;

namespace DorvaTor.View.PRZEWOZNIK.GLSCZ.VIEWMODEL
{
    public class UstawieniaWydrukuGlsCzViewModel : UstawieniaViewModelBase
    {
        public UstawieniaWydrukuGlsCzViewModel()
        {
            Ustawienia = UstawieniaWydrukuGlsCz.Odczytaj();
            // Enum.GetNames yields the member names of FormatEtykietyGlsCz as strings, ordered by
            // their underlying values, so the format choices are offered as names.
            FormatyEtykiet = new ObservableCollection<string>(Enum.GetNames(typeof(FormatEtykietyGlsCz)));
            // The printer list is read once, when the dialog opens; printers installed later
            // appear only the next time it is built.
            ZaintalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
        }

        #region Propercje

        private ObservableCollection<string> _FormatyEtykiet;

        public ObservableCollection<string> FormatyEtykiet
        {
            get => _FormatyEtykiet;

            set
            {
                if (Equals(_FormatyEtykiet, value))
                {
                    return;
                }
                _FormatyEtykiet = value;
                RaisePropertyChanged(nameof(FormatyEtykiet));
            }
        }

        private ObservableCollection<string> _ZaintalowaneDrukarki;

        public ObservableCollection<string> ZaintalowaneDrukarki
        {
            get => _ZaintalowaneDrukarki;

            set
            {
                if (Equals(_ZaintalowaneDrukarki, value))
                {
                    return;
                }
                _ZaintalowaneDrukarki = value;
                RaisePropertyChanged(nameof(ZaintalowaneDrukarki));
            }
        }

        private UstawieniaWydrukuGlsCz _Ustawienia;

        public UstawieniaWydrukuGlsCz Ustawienia
        {
            get => _Ustawienia;

            set
            {
                if (Equals(_Ustawienia, value))
                {
                    return;
                }
                _Ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        #endregion

        /// <summary>
        /// Returns true once Zapisz has returned; an exception from Zapisz propagates out of this
        /// method.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }

    }
}
