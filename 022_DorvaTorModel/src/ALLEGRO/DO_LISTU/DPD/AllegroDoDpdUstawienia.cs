/*
 * Holds the settings for turning Allegro transactions into DPD shipment lists, saved to a file
 * whose name the class reports through GetNazwaPliku. Every property follows one pattern: the
 * setter returns early when the value is unchanged, and otherwise stores it and raises
 * PropertyChanged with the property's name. Subscribers are therefore notified only on a real
 * change. Nested settings objects are compared with Equals, and the flags and OdbiorWlasny with
 * ==.
 */
using DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.DPD
{
    [Serializable]
    public class AllegroDoDpdUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// The file name returned by GetNazwaPliku is a static field, shared by every instance.
        /// </summary>
        public static string NAZWA_PLIKU = "allegro_dpd_ustawienia.xml";

        /// <summary>
        /// Creates every nested settings object up front, so a new instance can go to
        /// AllegroDoDpd.Konwertuj without any of its rule entries being null.
        /// </summary>
        public AllegroDoDpdUstawienia()
        {
            Ubezpieczenie = new UbezpieczenieUstawienia();
            Waga = new WagaUstawienia();
            Wymiary = new WymiaryUstawienia();
            Referencja1 = new OpisUstawienia();
            Referencja2 = new OpisUstawienia();
            Referencja3 = new OpisUstawienia();
            Opis = new OpisUstawienia();
        }

        private UbezpieczenieUstawienia ubezpieczenie;
        public UbezpieczenieUstawienia Ubezpieczenie
        {
            get { return ubezpieczenie; }
            // Equals here is the static object.Equals: two nulls count as equal, a null and an
            // object do not, and otherwise the value's own Equals decides. That is reference
            // equality unless the settings class overrides it, so assigning a distinct but equal
            // object raises no event.
            set { if (Equals(ubezpieczenie, value)) return; ubezpieczenie = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ubezpieczenie))); }
        }

        private WagaUstawienia waga;
        public WagaUstawienia Waga
        {
            get { return waga; }
            set { if (Equals(waga, value)) return; waga = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga))); }
        }

        private WymiaryUstawienia wymiary;
        public WymiaryUstawienia Wymiary
        {
            get { return wymiary; }
            set { if (Equals(wymiary, value)) return; wymiary = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wymiary))); }
        }

        private OdbiorWlasny odbiorWlasny;
        public OdbiorWlasny OdbiorWlasny
        {
            get { return odbiorWlasny; }
            // OdbiorWlasny is compared with ==, like the bool flags below, so setting the current
            // value again raises no event.
            set { if (odbiorWlasny == value) return; odbiorWlasny = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(OdbiorWlasny))); }
        }

        private bool doRakWlasnych;
        public bool DoRakWlasnych
        {
            get { return doRakWlasnych; }
            set { if (doRakWlasnych == value) return; doRakWlasnych = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DoRakWlasnych))); }
        }

        private bool zwrotDokumentow;
        public bool ZwrotDokumentow
        {
            get { return zwrotDokumentow; }
            set { if (zwrotDokumentow == value) return; zwrotDokumentow = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwrotDokumentow))); }
        }

        private bool doreczenieDoOsobyFizycznej;
        public bool DoreczenieDoOsobyFizycznej
        {
            get { return doreczenieDoOsobyFizycznej; }
            set { if (doreczenieDoOsobyFizycznej == value) return; doreczenieDoOsobyFizycznej = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DoreczenieDoOsobyFizycznej))); }
        }

        private bool paczkaDox;
        public bool PaczkaDox
        {
            get { return paczkaDox; }
            set { if (paczkaDox == value) return; paczkaDox = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(PaczkaDox))); }
        }

        private bool uslugaWniesienia;
        public bool UslugaWniesienia
        {
            get { return uslugaWniesienia; }
            set { if (uslugaWniesienia == value) return; uslugaWniesienia = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(UslugaWniesienia))); }
        }

        /// <summary>
        /// The three references feed NumerReferencyjny1 to NumerReferencyjny3 on the DPD list, in
        /// the same order.
        /// </summary>
        private OpisUstawienia referencja1;
        public OpisUstawienia Referencja1
        {
            get { return referencja1; }
            set { if (Equals(referencja1, value)) return; referencja1 = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Referencja1))); }
        }

        private OpisUstawienia referencja2;
        public OpisUstawienia Referencja2
        {
            get { return referencja2; }
            set { if (Equals(referencja2, value)) return; referencja2 = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Referencja2))); }
        }

        private OpisUstawienia referencja3;
        public OpisUstawienia Referencja3
        {
            get { return referencja3; }
            set { if (Equals(referencja3, value)) return; referencja3 = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Referencja3))); }
        }

        /// <summary>
        /// Opis supplies the parcel content description in AllegroDoDpd.GetPodpaczki.
        /// </summary>
        private OpisUstawienia opis;
        public OpisUstawienia Opis
        {
            get { return opis; }
            set { if (Equals(opis, value)) return; opis = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opis))); }
        }

        /// <summary>
        /// The field behind the event is excluded from serialization, so attached handlers are not
        /// written out with the settings and a restored instance starts with none.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null-conditional call reads the handler only once, so a listener removed between the
        /// check and the call cannot cause a null reference.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
