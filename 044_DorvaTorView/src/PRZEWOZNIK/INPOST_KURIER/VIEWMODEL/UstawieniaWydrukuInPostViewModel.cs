/*
 * Edits InPost print settings kept in a file in the settings location. The constructor loads them
 * and falls back to a new object when deserialization yields null. It also fills the printer
 * choices from DrukarkiService.GetZainstalowaneZPustym. PrzedZapisem serializes the settings back
 * to the same file and location.
 */
using System.Collections.ObjectModel;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.Model.WYDRUKI;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEWMODEL
{
    public class UstawieniaWydrukuInPostViewModel : UstawieniaViewModelBase
    {
        public UstawieniaWydrukuInPostViewModel()
        {
            // The null fallback means the form always has a settings object to bind, even before
            // the file first exists.
            Ustawienia = (DorvaTor.Model.COMON.Serializacja.DeSerializeObject<UstawieniaWydrukuInPost>(UstawieniaWydrukuInPost.NAZWA_PLIKU, DorvaTor.ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia) ?? new UstawieniaWydrukuInPost());
            ZainstalowaneDrukarki = new ObservableCollection<string>(DrukarkiService.GetZainstalowaneZPustym());
        }

        #region POLA I WŁAŚCIWOŚCI

        private UstawieniaWydrukuInPost _ustawienia;

        public UstawieniaWydrukuInPost Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if(Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                OnPropertyChanged(NazwyWlasciwosci.Ustawienia);
            }
        }

        private ObservableCollection<string> _zainstalowaneDrukarki;

        public ObservableCollection<string> ZainstalowaneDrukarki
        {
            get { return _zainstalowaneDrukarki; }
            set
            {
                if(Equals(_zainstalowaneDrukarki, value))
                {
                    return;
                }

                _zainstalowaneDrukarki = value;
                OnPropertyChanged(NazwyWlasciwosci.ZainstalowaneDrukarki);
            }
        }
        #endregion
        #region METODY

        public override bool PrzedZapisem()
        {
            DorvaTor.Model.COMON.Serializacja.SerializeObject(Ustawienia, UstawieniaWydrukuInPost.NAZWA_PLIKU, DorvaTor.ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia);
            // True is returned whatever the serialization call did, so this method reports no
            // failure.
            return true;
        }
        #endregion
    }
}
