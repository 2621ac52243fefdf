/*
 * Stores UPS label printing options for scaling, rotation and cropping on top of the shared
 * UstawieniaWydrukuBase settings, and persists them to the file named by NAZWA_PLIKU in the
 * settings location. Odczytaj loads the saved instance or falls back to the constructor defaults,
 * and Zapisz writes the current instance back under the same name, so the two form a round trip.
 * Setters raise PropertyChanged through the base OnPropertyChanged only on real changes.
 */
using System;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.UPS
{
    [Serializable]
    public class UstawieniaWydrukuUps : UstawieniaWydrukuBase
    {
        /// <summary>
        /// Shared by Odczytaj and Zapisz; as a const it is not part of the serialized state.
        /// </summary>
        private const string NAZWA_PLIKU = "ups_wydruki.xml";
        private bool _skalujEtykiete;
        private int _skalujDoWysokosci;
        private int _skalujDoSzerokosci;
        private bool _obrocEtykiete;
        private bool _przytnijEtykiete;
        private int _przytnijDoSzerokosci;
        private int _przytnijDoWysokosci;

        /// <summary>
        /// The defaults turn on printing at export and cropping to width 800 and height 1200. They
        /// also store scaling targets of width 90 and height 144, while SkalujEtykiete and
        /// ObrocEtykiete stay false.
        /// </summary>
        public UstawieniaWydrukuUps()
        {
            DrukujEtykietePrzyEksporcie = true;
            PrzytnijEtykiete = true;
            SkalujDoSzerokosci = 90;
            SkalujDoWysokosci = 144;

            //ustaw obcinanie domyslnie
            PrzytnijEtykiete = true;
            PrzytnijDoWysokosci = 1200;
            PrzytnijDoSzerokosci = 800;
        }

        public bool SkalujEtykiete
        {
            get { return _skalujEtykiete; }
            set
            {
                if (_skalujEtykiete == value) return;
                _skalujEtykiete = value;

                OnPropertyChanged(jq.SkalujEtykiete);
            }
        }

        public int SkalujDoWysokosci
        {
            get { return _skalujDoWysokosci; }
            set
            {
                if (_skalujDoWysokosci == value) return;
                _skalujDoWysokosci = value;
                OnPropertyChanged(jq.SkalujDoWysokosci);
            }
        }

        public int SkalujDoSzerokosci
        {
            get { return _skalujDoSzerokosci; }
            set
            {
                if (_skalujDoSzerokosci == value) return;
                _skalujDoSzerokosci = value;
                OnPropertyChanged(jq.SkalujDoSzerokosci);
            }
        }

        public bool ObrocEtykiete
        {
            get { return _obrocEtykiete; }
            set
            {
                if (_obrocEtykiete == value) return;
                _obrocEtykiete = value;

                OnPropertyChanged(jq.ObrocEtykiete);
            }
        }

        public bool PrzytnijEtykiete
        {
            get { return _przytnijEtykiete; }
            set
            {
                if (_przytnijEtykiete == value) return;
                _przytnijEtykiete = value;
                OnPropertyChanged(jq.PrzytnijEtykiete);
            }
        }

        public int PrzytnijDoSzerokosci
        {
            get { return _przytnijDoSzerokosci; }
            set
            {
                if (_przytnijDoSzerokosci == value) return;
                _przytnijDoSzerokosci = value;
                OnPropertyChanged(jq.PrzytnijDoSzerokosci);
            }
        }

        public int PrzytnijDoWysokosci
        {
            get { return _przytnijDoWysokosci; }
            set
            {
                if (_przytnijDoWysokosci == value) return;
                _przytnijDoWysokosci = value;
                OnPropertyChanged(jq.PrzytnijDoWysokosci);
            }
        }

        /// <summary>
        /// When DeSerializeObject returns null, the caller gets a new instance with the constructor
        /// defaults instead of null.
        /// </summary>
        public static UstawieniaWydrukuUps Odczytaj()
        {
            return Serializacja.DeSerializeObject<UstawieniaWydrukuUps>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new UstawieniaWydrukuUps();
        }

        /// <summary>
        /// Overwrites the same file that Odczytaj reads, under MiejsceZapisu.Ustawienia.
        /// </summary>
        public void Zapisz()
        {
             Serializacja.SerializeObject(this,NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }
    }
}
