/*
 * Holds the identifying data of one document (id, warehouse id, number, full number, type) as a
 * serializable object that tells bound listeners about changes. Each setter ignores an unchanged
 * value and otherwise raises PropertyChanged with a prebuilt argument object from ArgumentyZmian.
 * CzyHandlowy has no field of its own and is recomputed from the type on each read.
 */
using DorvaTor.SUBIEKT_GT.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    [Serializable]
    public class InfoODokumencieSubiektGt : INotifyPropertyChanged
    {
        private int id;
        private int idMagazynu;
        private int numer;
        private string numerPelny;
        private TypDokumentuSubiektGT typDokumentu;

        public int Id
        {
            get { return id; }
            set
            {
                if (id == value) return;
                id = value;
                OnPropertyChanged(ArgumentyZmian.Id);
            }
        }

        public int IdMagazynu
        {
            get { return idMagazynu; }
            set
            {
                if (idMagazynu == value) return;
                idMagazynu = value;
                OnPropertyChanged(ArgumentyZmian.IdMagazynu);
            }
        }

        public int Numer
        {
            get { return numer; }
            set
            {
                if (numer == value) return;
                numer = value;
                OnPropertyChanged(ArgumentyZmian.Numer);
            }
        }

        public string NumerPelny
        {
            get { return numerPelny; }
            set
            {
                // The comparison is ordinal, so case and culture matter. Two nulls count as equal,
                // so setting null again raises nothing.
                if (string.Equals(numerPelny, value, StringComparison.Ordinal)) return;
                numerPelny = value;
                OnPropertyChanged(ArgumentyZmian.NumerPelny);
            }
        }

        public TypDokumentuSubiektGT TypDokumentu
        {
            get { return typDokumentu; }
            set
            {
                if (typDokumentu == value) return;
                typDokumentu = value;
                // CzyHandlowy is derived from the type, so its change has to be announced here,
                // and it is raised before TypDokumentu itself.
                OnPropertyChanged(ArgumentyZmian.CzyHandlowy);
                OnPropertyChanged(ArgumentyZmian.TypDokumentu);
            }
        }

        public bool CzyHandlowy
        {
            get
            {
                return TypDokumentuSubiektGtHelpers.CzyHandlowy(TypDokumentu);
            }
        }

        /// <summary>
        /// The field target puts NonSerialized on the event's backing delegate field, so
        /// subscribers are not serialized with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
