/*
 * Operation settings that add no properties. The constructor only sets CzyNaKomputerach to true,
 * and the declared PropertyChanged event is not raised by anything here.
 */
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.MAGAZYN.OPERACJE
{
    [Serializable]
    public class UstawieniaOperacjiZapytaniaOUzytkownikaModyfikujacegoIPrzypisanego : UstawienieOperacjiMagazynowejBase, INotifyPropertyChanged
    {
        public UstawieniaOperacjiZapytaniaOUzytkownikaModyfikujacegoIPrzypisanego()
        {
            CzyNaKomputerach = true;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);
    }
}
