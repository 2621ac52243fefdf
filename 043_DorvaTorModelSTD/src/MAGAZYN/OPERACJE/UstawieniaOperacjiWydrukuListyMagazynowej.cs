/*
 * Settings for the warehouse-list print operation. The constructor tags the operation type as
 * WydrukListyMagazynowej and sets CzyNaKomputerach to true, and KontekstWydruku holds a print
 * context string with change notification.
 */
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.MAGAZYN.OPERACJE
{
    [Serializable]
    public class UstawieniaOperacjiWydrukuListyMagazynowej : UstawienieOperacjiMagazynowejBase, INotifyPropertyChanged
    {
        string _KontekstWydruku;

        public UstawieniaOperacjiWydrukuListyMagazynowej()
        {
            Typ = TypOperacjiMagazynowej.WydrukListyMagazynowej;
            CzyNaKomputerach = true;
        }

        public string KontekstWydruku
        {
            get { return _KontekstWydruku; }
            set
            {
                // Ordinal comparison, so null versus empty and a change of case both count as
                // changes.
                if (string.Equals(_KontekstWydruku, value, StringComparison.Ordinal)) return;
                _KontekstWydruku = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KontekstWydruku)));
            }
        }

        /// <summary>
        /// KontekstWydruku raises this class's own PropertyChanged event, which is not serialized
        /// with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);
    }
}
