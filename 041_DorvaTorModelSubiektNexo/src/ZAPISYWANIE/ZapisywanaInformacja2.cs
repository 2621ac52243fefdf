/*
 * Describes one piece of information to write into a custom field of a document: its kind
 * (Rodzaj), a prefix and suffix, and the candidate fields for each document type.
 * ZapisywaneInformacjeService2 walks a list of these. For each one it takes the first entry in
 * PolaDokumentow that matches the document symbol, then asks the target object for the value of
 * Rodzaj in that field's type. Each setter raises a change event only on a real change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.SubiektNexo.ENUMS;

namespace DorvaTor.Model.SubiektNexo.ZAPISYWANIE
{
    [Serializable]
    public class ZapisywanaInformacja2 : INotifyPropertyChanged
    {
        #region Notyfikacja zmian

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion


        private ZapisywanaInformacjaEnum _rodzaj;
        private string _prefix;
        private string _sufix;
        private List<PoleWlasne2Nexo> _polaDokumentow;

        public ZapisywanaInformacja2()
        {
            // Starting with an empty list lets the service enumerate PolaDokumentow on a new
            // instance without a null check.
            this.PolaDokumentow = new List<PoleWlasne2Nexo>();
        }

        public ZapisywanaInformacjaEnum Rodzaj
        {
            get { return _rodzaj; }
            set
            {
                if (_rodzaj == value)
                    return;

                _rodzaj = value;
                RaisePropertyChanged(ObserwatorModeluArgs.Rodzaj);
            }
        }

        public string Prefix
        {
            get { return _prefix; }
            set
            {
                // The comparison is ordinal, and null and the empty string are distinct values, so
                // switching between them raises a change.
                if (String.Equals(_prefix, value, StringComparison.Ordinal))
                    return;

                _prefix = value;
                RaisePropertyChanged(ObserwatorModeluArgs.Prefix);
            }
        }


        public string Sufix
        {
            get { return _sufix; }
            set
            {
                if (String.Equals(_sufix, value, StringComparison.Ordinal))
                    return;

                _sufix = value;
                RaisePropertyChanged(ObserwatorModeluArgs.Sufix);
            }
        }

        public List<PoleWlasne2Nexo> PolaDokumentow
        {
            get { return _polaDokumentow; }
            set
            {
                // List<T> does not override Equals, so this is reference equality: only assigning
                // a different list raises the event; adding or removing items in the current list
                // raises nothing.
                if (Object.Equals(_polaDokumentow, value))
                    return;

                _polaDokumentow = value;
                RaisePropertyChanged(ObserwatorModeluArgs.PolaDokumentow);
            }
        }
    }
}
