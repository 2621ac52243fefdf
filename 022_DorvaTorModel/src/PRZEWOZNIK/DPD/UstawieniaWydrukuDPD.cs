/*
 * Holds print settings as change-notifying properties: flags, printer names, a copy count and a
 * label format. Odczytaj builds an instance by deserializing NAZWA_PLIKU from
 * MiejsceZapisu.Ustawienia through Serializacja, and it falls back to constructor defaults when
 * that yields null. Zapisz serializes the current instance to the same place. Edits made through
 * the setters each raise PropertyChanged only on a real change, and they are persisted only when
 * Zapisz is called.
 */
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.Model.PRZEWOZNIK.DPD
{
    using COMON;
    using ModelSTD.COMMON.ENUMS;

    /// <summary>
    /// Klasa przechowuje ustawienia wydruku DPD w aplikacji.
    /// </summary>
    [Serializable]
    public class UstawieniaWydrukuDPD : INotifyPropertyChanged
    {
        /// <summary>
        /// Odczytaj and Zapisz both use this name with MiejsceZapisu.Ustawienia, so the two always
        /// address the same stored file. A different name here changes where both read and write.
        /// </summary>
        private const string NAZWA_PLIKU = "dpd_ustawienia_wydruku.xml";

        bool m_DrukujEtykietePrzyEksporcie;
        bool m_WysylajDppDoDrukarki;
        string m_NazwaDrukarkiDpp;
        int m_IloscKopiiDpp;
        bool m_WysylajEtykietyDoDrukarki;
        FormatWydrukuDpd m_FormatEtykiety;
        bool m_WysylajEtykietyZbiorczeDoDrukarki;
        string m_NazwaDrukarkiEtykiet;
        string m_NazwaDrukarkiEtykietZbiorczych;

        /// <summary>
        /// These are the defaults for a fresh instance and for whenever Odczytaj gets no stored
        /// object: two Dpp copies, label printing on export enabled and the Etykieta format. The
        /// other flags start false and the printer names null.
        /// </summary>
        public UstawieniaWydrukuDPD()
        {
            this.IloscKopiiDpp = 2;
            this.DrukujEtykietePrzyEksporcie = true;
            this.FormatEtykiety = FormatWydrukuDpd.Etykieta;
        }

        public bool DrukujEtykietePrzyEksporcie
        {
            get { return m_DrukujEtykietePrzyEksporcie; }
            set
            {
                if (m_DrukujEtykietePrzyEksporcie != value)
                {
                    m_DrukujEtykietePrzyEksporcie = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DrukujEtykietePrzyEksporcie)));
                }
            }
        }
        public bool WysylajDppDoDrukarki
        {
            get { return m_WysylajDppDoDrukarki; }
            set
            {
                if (m_WysylajDppDoDrukarki != value)
                {
                    m_WysylajDppDoDrukarki = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WysylajDppDoDrukarki)));
                }
            }
        }
        public string NazwaDrukarkiDpp
        {
            get { return m_NazwaDrukarkiDpp; }
            set
            {
                if (m_NazwaDrukarkiDpp != value)
                {
                    m_NazwaDrukarkiDpp = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.NazwaDrukarkiDpp)));
                }
            }
        }
        /// <summary>
        /// No range check is made, so any int, including 0 or a negative number, is stored and
        /// announced.
        /// </summary>
        public int IloscKopiiDpp
        {
            get { return m_IloscKopiiDpp; }
            set
            {
                if (m_IloscKopiiDpp != value)
                {
                    m_IloscKopiiDpp = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.IloscKopiiDpp)));
                }
            }
        }
        public bool WysylajEtykietyDoDrukarki
        {
            get { return m_WysylajEtykietyDoDrukarki; }
            set
            {
                if (m_WysylajEtykietyDoDrukarki != value)
                {
                    m_WysylajEtykietyDoDrukarki = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WysylajEtykietyDoDrukarki)));
                }
            }
        }
        public FormatWydrukuDpd FormatEtykiety
        {
            get { return m_FormatEtykiety; }
            set
            {
                if (m_FormatEtykiety != value)
                {
                    m_FormatEtykiety = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.FormatEtykiety)));
                }
            }
        }
        public string NazwaDrukarkiEtykiet
        {
            get { return m_NazwaDrukarkiEtykiet; }
            set
            {
                if (m_NazwaDrukarkiEtykiet != value)
                {
                    m_NazwaDrukarkiEtykiet = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.NazwaDrukarkiEtykiet)));
                }
            }
        }
        public bool WysylajEtykietyZbiorczeDoDrukarki
        {
            get { return m_WysylajEtykietyZbiorczeDoDrukarki; }
            set
            {
                if (m_WysylajEtykietyZbiorczeDoDrukarki != value)
                {
                    m_WysylajEtykietyZbiorczeDoDrukarki = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WysylajEtykietyZbiorczeDoDrukarki)));
                }
            }
        }
        public string NazwaDrukarkiEtykietZbiorczych
        {
            get { return m_NazwaDrukarkiEtykietZbiorczych; }
            set
            {
                if (m_NazwaDrukarkiEtykietZbiorczych != value)
                {
                    m_NazwaDrukarkiEtykietZbiorczych = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.NazwaDrukarkiEtykietZbiorczych)));
                }
            }
        }

        /// <summary>
        /// Returns the stored settings, or a new default instance when deserialization yields null,
        /// so a returned value is never null.
        /// </summary>
        public static UstawieniaWydrukuDPD Odczytaj()
        {
            UstawieniaWydrukuDPD result;

            result = Serializacja.DeSerializeObject<UstawieniaWydrukuDPD>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            if (result == null)
            {
                result = new UstawieniaWydrukuDPD();
            }

            return result;
        }

        /// <summary>
        /// Writes this instance to the same name and location that Odczytaj reads from. Until it is
        /// called, changes made through the setters exist only in memory.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// The class is marked Serializable, so this attribute keeps the event's backing delegate,
        /// and with it any subscribed handlers, out of field-based serialization. A deserialized
        /// instance therefore starts with no handlers.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local before the ?. call raises the event only when a
            // handler is attached, so the setters run by the constructor announce nothing.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
