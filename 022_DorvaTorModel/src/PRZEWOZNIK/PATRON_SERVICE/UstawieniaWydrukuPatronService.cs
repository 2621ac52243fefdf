/*
 * Holds printing settings for this carrier on top of the shared UstawieniaWydrukuBase. They are
 * loaded from and saved to an XML settings file under a fixed name. If loading yields nothing, a
 * new instance with the constructor's defaults is used instead.
 */
using System;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;

namespace DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE
{
    [Serializable]
    public class UstawieniaWydrukuPatronService : UstawieniaWydrukuBase
    {
        public const string NAZWA_PLIKU = "patron_wydruki.xml";

        private bool _drukujEtykietyWJadnymPliku;

        /// <summary>
        /// Only two inherited settings get defaults here: printing a label on export, and one copy.
        /// Every other setting keeps its type's default.
        /// </summary>
        public UstawieniaWydrukuPatronService()
        {
            //! DOMYŚLNE USTAWIENIA DO WSZYSTKICH WYDRUKÓW

            DrukujEtykietePrzyEksporcie = true;

            LiczbaKopiiDpp = 1; //? DOMUŚLNIE 1 KOPIA
        }

        #region Wydruki

        public bool DrukujEtykietyWJadnymPliku
        {
            get { return _drukujEtykietyWJadnymPliku; }
            set
            {
                if (_drukujEtykietyWJadnymPliku == value) return;
                _drukujEtykietyWJadnymPliku = value;
                this.OnPropertyChanged(EventArgsCache.DrukujEtykietyWJadnymPliku);
            }
        }

        #endregion

        /// <summary>
        /// When DeSerializeObject returns null, the ?? operator supplies a new instance, so callers
        /// never receive null from this method.
        /// </summary>
        public static UstawieniaWydrukuPatronService Odczytaj()
        {
            return
                Serializacja.DeSerializeObject<UstawieniaWydrukuPatronService>(NAZWA_PLIKU,
                    MiejsceZapisu.Ustawienia) ??
                new UstawieniaWydrukuPatronService();
        }

        public void Zapisz()
        {
            // Saving uses the same file name and location that Odczytaj reads, so the next read
            // returns these values.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }
    }
}
