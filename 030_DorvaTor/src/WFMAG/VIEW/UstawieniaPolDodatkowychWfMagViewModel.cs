/*
 * Holds an editable copy of the WfMag extra-field settings together with the selectable
 * PoleDodatkoweWfMag values. It neither loads nor stores anything; the edited copy stays in
 * Ustawienia.
 */
using DorvaTor.Model.COMON;
using DorvaTor.View;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.WFMAG.ENUMS;
using DorvaTor.WFMAG.MODEL.POLA;
using System.Collections.ObjectModel;
using System;

namespace DorvaTor.WFMAG.VIEW
{
    [Serializable]
    public class UstawieniaPolDodatkowychWfMagViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// A non-null argument is deep-copied through XML serialization so edits never touch the
        /// caller's object. Null yields a new default UstawieniaPolDodatkowychWfMag.
        /// </summary>
        public UstawieniaPolDodatkowychWfMagViewModel(UstawieniaPolDodatkowychWfMag ustawienia)
        {
            if (ustawienia != null)
            {
                Ustawienia = DorvaTor.ModelSTD.UTILS.SerializacjaXml.KlonujSerializujac(ustawienia);
            }
            else
            {
                Ustawienia = new UstawieniaPolDodatkowychWfMag();
            }
            DostepnePola = EnumExtension.GetObservableCollection<PoleDodatkoweWfMag>();
        }

        private ObservableCollection<PoleDodatkoweWfMag> _dostepnePola;

        public ObservableCollection<PoleDodatkoweWfMag> DostepnePola
        {
            get => _dostepnePola;
            set
            {
                if (Equals(_dostepnePola, value))
                    return;

                _dostepnePola = value;
                OnPropertyChanged(() => DostepnePola);
            }
        }


        private UstawieniaPolDodatkowychWfMag _ustawienia;

        public UstawieniaPolDodatkowychWfMag Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                OnPropertyChanged(() => Ustawienia);
            }
        }

        /// <summary>
        /// No validation or persistence happens here, and saving always proceeds.
        /// </summary>
        public override bool PrzedZapisem()
        {


            return true;
        }

    }
}
