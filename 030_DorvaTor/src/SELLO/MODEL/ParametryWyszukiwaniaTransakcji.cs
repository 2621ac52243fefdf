/*
 * Holds serializable values: two bool flags, three long numbers, two strings and a list of longs.
 * Each setter raises PropertyChanged with its PropertyChangedArgsCache member, but only when the
 * value is different. Value types are compared with ==, strings ordinally, and the list by
 * Object.Equals, which for List<long> means by reference. The constructor ensures a new instance
 * never has a null list. Event subscription uses the same lock-free compare-and-swap pattern as
 * the other model classes here, and handlers are not serialized.
 */
namespace DorvaTor.SELLO.MODEL
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;

    [Serializable]
    public class ParametryWyszukiwaniaTransakcji : INotifyPropertyChanged
    {
        #region Properties

        bool zDokumentemWstepnym;
        public bool ZDokumentemWstepnym
        {
            get { return zDokumentemWstepnym; }
            set
            {
                // Bool and long fields start at false and 0, so setting those defaults on a fresh
                // instance raises no event.
                if (zDokumentemWstepnym == value)
                    return;
                zDokumentemWstepnym = value;
                OnPropertyChanged(PropertyChangedArgsCache.ZDokumentemWstepnym);
            }
        }
        long zZamowieniemWiekszymOd;
        public long ZZamowieniemWiekszymOd
        {
            get { return zZamowieniemWiekszymOd; }
            set
            {
                if (zZamowieniemWiekszymOd == value)
                    return;
                zZamowieniemWiekszymOd = value;
                OnPropertyChanged(PropertyChangedArgsCache.ZZamowieniemWiekszymOd);
            }
        }
        long zTransakcjaOId;
        public long ZTransakcjaOId
        {
            get { return zTransakcjaOId; }
            set
            {
                if (zTransakcjaOId == value)
                    return;
                zTransakcjaOId = value;
                OnPropertyChanged(PropertyChangedArgsCache.ZTransakcjaOId);
            }
        }
        List<long> zDokumentamiWstepnymiOId;
        public List<long> ZDokumentamiWstepnymiOId
        {
            get { return zDokumentamiWstepnymiOId; }
            set
            {
                // List<long> does not override Equals, so this is a reference check. Assigning a
                // new list with the same numbers still notifies, while Add or Remove on the
                // current list changes its contents without any event.
                if (Object.Equals(zDokumentamiWstepnymiOId, value))
                    return;
                // The list is stored as given, not copied, so the caller and this object share it
                // afterwards.
                zDokumentamiWstepnymiOId = value;
                OnPropertyChanged(PropertyChangedArgsCache.ZDokumentamiWstepnymiOId);
            }
        }
        string zZamowieniemONumerze;
        public string ZZamowieniemONumerze
        {
            get { return zZamowieniemONumerze; }
            set
            {
                // Ordinal comparison means "a1" and "A1" differ, and changing one to the other
                // notifies.
                if (string.Equals(zZamowieniemONumerze, value, StringComparison.Ordinal))
                    return;
                zZamowieniemONumerze = value;
                OnPropertyChanged(PropertyChangedArgsCache.ZZamowieniemONumerze);
            }
        }
        string zDokumentemKoncowymONumerze;
        public string ZDokumentemKoncowymONumerze
        {
            get { return zDokumentemKoncowymONumerze; }
            set
            {
                if (string.Equals(zDokumentemKoncowymONumerze, value, StringComparison.Ordinal))
                    return;
                zDokumentemKoncowymONumerze = value;
                OnPropertyChanged(PropertyChangedArgsCache.ZDokumentemKoncowymONumerze);
            }
        }
        long zDokumentemKoncowymWiekszymOd;
        public long ZDokumentemKoncowymWiekszymOd
        {
            get { return zDokumentemKoncowymWiekszymOd; }
            set
            {
                if (zDokumentemKoncowymWiekszymOd == value)
                    return;
                zDokumentemKoncowymWiekszymOd = value;
                OnPropertyChanged(PropertyChangedArgsCache.ZDokumentemKoncowymWiekszymOd);
            }
        }
        bool zDokumentemKoncowym;
        public bool ZDokumentemKoncowym
        {
            get { return zDokumentemKoncowym; }
            set
            {
                if (zDokumentemKoncowym == value)
                    return;
                zDokumentemKoncowym = value;
                OnPropertyChanged(PropertyChangedArgsCache.ZDokumentemKoncowym);
            }
        }

        #endregion

        public ParametryWyszukiwaniaTransakcji()
        {
            // This goes through the setter. Null to a new list counts as a change, so
            // OnPropertyChanged runs, but no handler can be attached yet, so nobody is notified.
            ZDokumentamiWstepnymiOId = new List<long>();
        }

        [NonSerialized]
        PropertyChangedEventHandler propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // If another subscriber slips in between the read and the swap, CompareExchange
                // returns the newer list and the loop rebuilds from it.
                PropertyChangedEventHandler handler = propertyChanged;
                PropertyChangedEventHandler assumed;
                do
                {
                    assumed = handler;
                    PropertyChangedEventHandler newValue = (PropertyChangedEventHandler)Delegate.Combine(assumed, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newValue, assumed);
                }
                while (handler != assumed);
            }
            remove
            {
                PropertyChangedEventHandler handler = propertyChanged;
                PropertyChangedEventHandler assumed;
                do
                {
                    assumed = handler;
                    // Removing a handler that is not in the list returns the list unchanged, and
                    // the swap then stores the same value.
                    PropertyChangedEventHandler newValue = (PropertyChangedEventHandler)Delegate.Remove(assumed, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newValue, assumed);
                }
                while (handler != assumed);
            }
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy fixes the handler list for this call, so handlers added or removed
            // during it affect only later notifications.
            var changed = propertyChanged;
            if (changed != null)
                changed(this, eventArgs);
        }
    }
}
