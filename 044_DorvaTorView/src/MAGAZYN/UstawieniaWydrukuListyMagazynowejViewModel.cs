/*
 * View model for warehouse-list print settings. It holds the settings object being edited and a
 * list of installed printer names for the view to choose from. On save it writes the settings to
 * file through IBazaUstawienPlikowych. Unlike the visibility view model, it does not check the
 * settings argument for null.
 */
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;

namespace DorvaTor.View.MAGAZYN
{
    public class UstawieniaWydrukuListyMagazynowejViewModel : UstawieniaViewModelBase
    {
        IBazaUstawienPlikowych _baza;
        
        public UstawieniaWydrukuListyMagazynowejViewModel(IBazaUstawienPlikowych baza,UstawieniaWydrukuListyMagazynowejBase ustawienia)
        {
            _baza = baza;
            this.Ustawienia = ustawienia;
            // The printer list is read once, here. A printer installed while this view model
            // exists will not show up until a new instance is created.
            this.ZainstalowaneDrukarki = DrukarkiService.GetZainstalowane().ToObservableCollection();
        }

        ObservableCollection<string> _zainstalowaneDrukarki;
        public ObservableCollection<string> ZainstalowaneDrukarki
        {
            get { return _zainstalowaneDrukarki; }
            set
            {
                // ObservableCollection does not override Equals, so this is a reference
                // comparison. Assigning a different collection with the same names still raises
                // the notification.
                if (object.Equals(_zainstalowaneDrukarki, value))
                    return;

                _zainstalowaneDrukarki = value;
                RaisePropertyChanged(nameof(ZainstalowaneDrukarki));
            }
        }

        UstawieniaWydrukuListyMagazynowejBase _ustawienia;
        public UstawieniaWydrukuListyMagazynowejBase Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (object.Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }



        /// <summary>
        /// Writes the current Ustawienia instance to file and returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _baza.DoPliku(Ustawienia);
            return true;
        }
    }
}
