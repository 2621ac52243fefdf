/*
 * Holds serializable settings that control how package definitions are looked up: a NieSzukaj
 * flag, sourcing from product attributes or from document attributes, how products with no
 * packages are treated, and regular-expression parsing options. Every property setter works the
 * same way. It compares the incoming value with the stored one and returns early when they are
 * equal. Otherwise it stores the value and raises PropertyChanged with a prepared event-argument
 * object taken from ArgumentyZmian. The constructor leaves both attribute lists non-null, so
 * callers can add to them right away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.COMON.PODPACZKI;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.MODEL.PACZKI
{
    [Serializable]
    public class DefinicjePaczekSubiektGtUstawienia : INotifyPropertyChanged
    {
        private bool nieSzukaj;
        private bool czyZTowaru;
        private List<AtrybutSubiektGtBase> czyZTowaruAtrybuty;
        private bool czyZTowaruBrakPaczekDlaPustych;
        private bool czyZTowaruJednaPaczkaDlaPustych;
        private string czyZTowaruJednaPaczkaDlaPustychDefinicja;
        private bool czyZDokumentu;
        private List<AtrybutSubiektGtBase> czyZDokumentuAtrybuty;
        private bool parsujWyrazeniamiRegularnymi;
        private UstawieniaParsowaniaJezykaPodpaczek ustawieniaParsowania;

        /// <summary>
        /// Afterwards NieSzukaj is true, both attribute lists are empty, and the other flags are
        /// false. CzyZTowaruJednaPaczkaDlaPustychDefinicja and UstawieniaParsowania stay null until
        /// they are assigned.
        /// </summary>
        public DefinicjePaczekSubiektGtUstawienia()
        {
            // This goes through the property, so the change from false to true calls
            // OnPropertyChanged. No handler can be attached inside the constructor yet, so the
            // call does nothing.
            NieSzukaj = true;
            CzyZTowaruAtrybuty = new List<AtrybutSubiektGtBase>();
            CzyZDokumentuAtrybuty = new List<AtrybutSubiektGtBase>();
        }

        public bool NieSzukaj
        {
            get { return nieSzukaj; }
            set
            {
                // With this guard, assigning the value the property already holds raises no event.
                // A bound control that writes back the same value therefore triggers no
                // notification.
                if (nieSzukaj == value)
                {
                    return;
                }
                nieSzukaj = value;
                OnPropertyChanged(ArgumentyZmian.NieSzukaj);
            }
        }

        public bool CzyZTowaru
        {
            get { return czyZTowaru; }
            set
            {
                if (czyZTowaru == value)
                {
                    return;
                }
                czyZTowaru = value;
                OnPropertyChanged(ArgumentyZmian.CzyZTowaru);
            }
        }

        public List<AtrybutSubiektGtBase> CzyZTowaruAtrybuty
        {
            get { return czyZTowaruAtrybuty; }
            set
            {
                // For a List, object.Equals compares references. Assigning a different list raises
                // the event, even if its contents are the same. Calling Add or Remove on the
                // current list raises nothing, so listeners learn of content changes only when the
                // whole list is replaced. Assigning null when the field is already null is
                // ignored.
                if (object.Equals(czyZTowaruAtrybuty, value))
                {
                    return;
                }
                czyZTowaruAtrybuty = value;
                OnPropertyChanged(ArgumentyZmian.CzyZTowaruAtrybuty);
            }
        }

        public bool CzyZTowaruBrakPaczekDlaPustych
        {
            get { return czyZTowaruBrakPaczekDlaPustych; }
            set
            {
                if (czyZTowaruBrakPaczekDlaPustych == value)
                {
                    return;
                }
                czyZTowaruBrakPaczekDlaPustych = value;
                OnPropertyChanged(ArgumentyZmian.CzyZTowaruBrakPaczekDlaPustych);
            }
        }

        public bool CzyZTowaruJednaPaczkaDlaPustych
        {
            get { return czyZTowaruJednaPaczkaDlaPustych; }
            set
            {
                if (czyZTowaruJednaPaczkaDlaPustych == value)
                {
                    return;
                }
                czyZTowaruJednaPaczkaDlaPustych = value;
                OnPropertyChanged(ArgumentyZmian.CzyZTowaruJednaPaczkaDlaPustych);
            }
        }

        public string CzyZTowaruJednaPaczkaDlaPustychDefinicja
        {
            get { return czyZTowaruJednaPaczkaDlaPustychDefinicja; }
            set
            {
                // The comparison is ordinal and case-sensitive. Changing "abc" to "ABC" raises the
                // event. Null and "" count as different values, so switching between them also
                // notifies.
                if (string.Equals(czyZTowaruJednaPaczkaDlaPustychDefinicja, value, StringComparison.Ordinal))
                {
                    return;
                }
                czyZTowaruJednaPaczkaDlaPustychDefinicja = value;
                OnPropertyChanged(ArgumentyZmian.CzyZTowaruJednaPaczkaDlaPustychDefinicja);
            }
        }

        public bool CzyZDokumentu
        {
            get { return czyZDokumentu; }
            set
            {
                if (czyZDokumentu == value)
                {
                    return;
                }
                czyZDokumentu = value;
                OnPropertyChanged(ArgumentyZmian.CzyZDokumentu);
            }
        }

        public List<AtrybutSubiektGtBase> CzyZDokumentuAtrybuty
        {
            get { return czyZDokumentuAtrybuty; }
            set
            {
                if (object.Equals(czyZDokumentuAtrybuty, value))
                {
                    return;
                }
                czyZDokumentuAtrybuty = value;
                OnPropertyChanged(ArgumentyZmian.CzyZDokumentuAtrybuty);
            }
        }

        public bool ParsujWyrazeniamiRegularnymi
        {
            get { return parsujWyrazeniamiRegularnymi; }
            set
            {
                if (parsujWyrazeniamiRegularnymi == value)
                {
                    return;
                }
                parsujWyrazeniamiRegularnymi = value;
                OnPropertyChanged(ArgumentyZmian.ParsujWyrazeniamiRegularnymi);
            }
        }

        public UstawieniaParsowaniaJezykaPodpaczek UstawieniaParsowania
        {
            get { return ustawieniaParsowania; }
            set
            {
                // This falls back to reference equality unless UstawieniaParsowaniaJezykaPodpaczek
                // overrides Equals. The field starts null, so the first non-null assignment always
                // notifies.
                if (object.Equals(ustawieniaParsowania, value))
                {
                    return;
                }
                ustawieniaParsowania = value;
                OnPropertyChanged(ArgumentyZmian.UstawieniaParsowania);
            }
        }

        #region [ INotifyPropertyChanged ]

        /// <summary>
        /// The event's backing field is excluded from serialization. A serialized copy therefore
        /// carries only the setting values and none of the subscribed handlers. A deserialized
        /// instance starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call makes raising the event a no-op when nothing is
            // subscribed.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion [ INotifyPropertyChanged ]
    }


}
