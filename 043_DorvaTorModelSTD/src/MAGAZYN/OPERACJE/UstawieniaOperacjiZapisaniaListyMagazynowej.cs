/*
 * Operation settings with no data of their own. The constructor sets CzyNaKomputerach to true, and
 * a non-serialized PropertyChanged event is declared.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.MAGAZYN.OPERACJE
{
    [Serializable]
    public class UstawieniaOperacjiZapisaniaListyMagazynowej : UstawienieOperacjiMagazynowejBase, INotifyPropertyChanged
    {
        public UstawieniaOperacjiZapisaniaListyMagazynowej()
        {
            CzyNaKomputerach = true;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);
    }
}
