/*
 * Stores one carrier account's settings: a linked account number, pickup place and sender
 * contacts, the available delivery services, a wait time, a retry count and two flags. The
 * inherited Id and CzyDomyslne are what KontaWza uses to find accounts and choose the default one.
 * Each setter skips an equal value and otherwise raises PropertyChanged with a preset argument
 * from ArgumentyZmianWza.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    [Serializable]

    public class KontoWza : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {
        int idKontaAllegro;
        public int IdKontaAllegro
        {
            get { return idKontaAllegro; }
            set { if (idKontaAllegro == value) return; idKontaAllegro = value; OnPropertyChanged(ArgumentyZmianWza.IdKontaAllegro); }
        }

        KontrahentWza miejscePodjecia;
        public KontrahentWza MiejscePodjecia
        {
            get { return miejscePodjecia; }
            // Equals uses KontrahentWza's own equality, which is reference equality because that
            // class shows no override; assigning the same instance raises nothing.
            set { if (Equals(miejscePodjecia, value)) return; miejscePodjecia = value; OnPropertyChanged(ArgumentyZmianWza.MiejscePodjecia); }
        }

        KontrahentWza nadawca;
        public KontrahentWza Nadawca
        {
            get { return nadawca; }
            set { if (Equals(nadawca, value)) return; nadawca = value; OnPropertyChanged(ArgumentyZmianWza.Nadawca); }
        }


        List<UslugaDostawyWza> dostepneUslugi;
        public List<UslugaDostawyWza> DostepneUslugi
        {
            get { return dostepneUslugi; }
            // Only replacing the list notifies; changes to its items are not reported.
            set { if (Equals(dostepneUslugi, value)) return; dostepneUslugi = value; OnPropertyChanged(ArgumentyZmianWza.DostepneUslugi); }
        }

        int czasOczekiwania;
        public int CzasOczekiwania
        {
            get { return czasOczekiwania; }
            set { if (czasOczekiwania == value) return; czasOczekiwania = value; OnPropertyChanged(ArgumentyZmianWza.CzasOczekiwania); }
        }

        int liczbaProb;
        public int LiczbaProb
        {
            get { return liczbaProb; }
            set { if (liczbaProb == value) return; liczbaProb = value; OnPropertyChanged(ArgumentyZmianWza.LiczbaProb); }
        }

        bool czyOczyszczacNumerTelefonu;
        public bool CzyOczyszczacNumerTelefonu
        {
            get { return czyOczyszczacNumerTelefonu; }
            set { if (czyOczyszczacNumerTelefonu == value) return; czyOczyszczacNumerTelefonu = value; OnPropertyChanged(ArgumentyZmianWza.CzyOczyszczacNumerTelefonu); }
        }

        bool czyNoweAPI;
        public bool CzyNoweAPI
        {
            get { return czyNoweAPI; }
            set { if (czyNoweAPI == value) return; czyNoweAPI = value; OnPropertyChanged(ArgumentyZmianWza.CzyNoweAPI); }
        }

        /// <summary>
        /// Each new instance gets a fresh GUID string as Id, along with an empty service list,
        /// empty sender and pickup contacts, and a wait time and retry count of 5. Without these,
        /// SzukajUslugi, GetIdDostepnychUslug and KontaWza.GetUslugiZeWszystkichKont would throw on
        /// a null list.
        /// </summary>
        public KontoWza():base()
        {
            Id = Guid.NewGuid().ToString();
            DostepneUslugi = new List<UslugaDostawyWza>();
            Nadawca = new KontrahentWza();
            MiejscePodjecia = new KontrahentWza();
            CzasOczekiwania = 5;
            LiczbaProb = 5;
        }


        /// <summary>
        /// Returns the first service with an exactly equal id, or null when none matches.
        /// </summary>
        public UslugaDostawyWza SzukajUslugi(string idUslugi)
        {
            return DostepneUslugi.FirstOrDefault(x => x.IdUslugi == idUslugi);
        }

        /// <summary>
        /// Keeps the list order and any duplicate ids.
        /// </summary>
        public List<string> GetIdDostepnychUslug()
        {
            return DostepneUslugi.Select(x => x.IdUslugi).ToList<string>();
        }

        /// <summary>
        /// Kept out of binary serialization so that listeners are not serialized with the account.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, eventArgs);
            }
        }
    }
}
