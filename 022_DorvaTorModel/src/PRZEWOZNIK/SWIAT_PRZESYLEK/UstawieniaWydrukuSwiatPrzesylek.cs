/*
 * Holds settings: the inherited LiczbaKopiiDpp and DrukujEtykietePrzyEksporcie plus a scaling
 * switch and two target sizes, all given defaults in the constructor. Odczytaj loads an instance
 * from a fixed file name in the MiejsceZapisu.Ustawienia location and Zapisz writes to the same
 * name and location, so what Zapisz saves is what the next Odczytaj reads.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Management;
using System.ServiceModel;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;

namespace DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK
{
    [Serializable]
    public class UstawieniaWydrukuSwiatPrzesylek : UstawieniaWydrukuBase
    {
        public UstawieniaWydrukuSwiatPrzesylek()
        {
            // Defaults are 1 copy, printing on export on, scaling on, 144 for height and 90 for
            // width; the setters raise PropertyChanged for each, before anyone can have
            // subscribed.
            base.LiczbaKopiiDpp = 1;
            base.DrukujEtykietePrzyEksporcie = true;
            this.SkalujEtykiete = true;
            this.SkalujDoWysokosci = 144;
            this.SkalujDoSzerokosci = 90;
        }

        #region Fields
        private bool _skalujEtykiete;
        /// <summary>
        /// Private, so only Odczytaj and Zapisz use this name, which keeps reading and writing on
        /// the same file.
        /// </summary>
        private const string NAZWA_PLIKU = "swiat_przesylek_ustawienia_wydruku.xml";

        #endregion
        public bool SkalujEtykiete
        {
            get { return _skalujEtykiete; }
            set
            {
                if (_skalujEtykiete == value) return;
                _skalujEtykiete = value;
                // RaisePropertyChanged comes from UstawieniaWydrukuBase.
                RaisePropertyChanged(jq.SkalujEtykiete);
            }
        }

        private int _skalujDoWysokosci;
        public int SkalujDoWysokosci
        {
            get { return _skalujDoWysokosci; }
            set
            {
                // No range check: zero or negative sizes are stored as given.
                if (_skalujDoWysokosci == value) return;
                _skalujDoWysokosci = value;
                RaisePropertyChanged(jq.SkalujDoWysokosci);
            }
        }

        private int _skalujDoSzerokosci;
        public int SkalujDoSzerokosci
        {
            get { return _skalujDoSzerokosci; }
            set
            {
                if (_skalujDoSzerokosci == value) return;
                _skalujDoSzerokosci = value;
                RaisePropertyChanged(jq.SkalujDoSzerokosci);
            }
        }

        public static UstawieniaWydrukuSwiatPrzesylek Odczytaj()
        {
            UstawieniaWydrukuSwiatPrzesylek result =
                Serializacja.DeSerializeObject<UstawieniaWydrukuSwiatPrzesylek>(NAZWA_PLIKU,
                    MiejsceZapisu.Ustawienia);
            // A null result falls back to a new instance, so callers get the constructor defaults
            // instead of null.
            if (result == null)
                result = new UstawieniaWydrukuSwiatPrzesylek();
            return result;
        }

        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }
    }
}
