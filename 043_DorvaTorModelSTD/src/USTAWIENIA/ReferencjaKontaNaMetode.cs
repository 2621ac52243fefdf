/*
 * Serializable key pair that names an account by its identifier string and an export method by its
 * enum value. It is the base of KontoNaMetode, which reuses the protected OnPropertyChanged for
 * its own properties.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.ModelSTD.USTAWIENIA
{
    [Serializable]
    public class ReferencjaKontaNaMetode : INotifyPropertyChanged
    {
        private string _guidKonta;
        private MetodaEksportuEnum _metoda;

        /// <summary>
        /// Ordinal comparison, so identifiers that differ only in letter case are treated as a
        /// change.
        /// </summary>
        public string GuidKonta
        {
            get => _guidKonta;
            set
            { 
                if (string.Equals(_guidKonta, value, StringComparison.Ordinal)) 
                    return; 
                _guidKonta = value; 
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GuidKonta))); 
            }
        }

        /// <summary>
        /// Enum values compare directly. Until it is set, the property holds the enum's zero value.
        /// </summary>
        public MetodaEksportuEnum Metoda
        {
            get => _metoda;
            set
            { 
                if (_metoda == value) 
                    return; 
                _metoda = value; 
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Metoda))); 
            }
        }
        
        public ReferencjaKontaNaMetode()
        {
            
        }
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);
    }
}
