/*
 * Groups three independent delivery restriction options, NaGodzine, DoGodziny and NaDzien, each an
 * enum that starts at Brak. Setters skip equal values and otherwise raise PropertyChanged with the
 * property's name. Nothing here stops more than one option from being set at the same time.
 */
using System;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX
{
    [Serializable]
    public class ZastrzezenieDoreczenia : INotifyPropertyChanged
    {
        private ZastrzezenieDoreczeniaNaGodz naGodzine;
        private ZastrzezenieDoreczeniaDoGodz doGodziny;
        private ZastrzezenieDoreczeniaNaDzien naDzien;

        /// <summary>
        /// Each option is set to Brak explicitly instead of relying on the enum's zero value; no
        /// handler can be attached yet, so no events fire.
        /// </summary>
        public ZastrzezenieDoreczenia()
        {
            DoGodziny = ZastrzezenieDoreczeniaDoGodz.Brak;
            NaDzien = ZastrzezenieDoreczeniaNaDzien.Brak;
            NaGodzine = ZastrzezenieDoreczeniaNaGodz.Brak;
        }

        public ZastrzezenieDoreczeniaNaGodz NaGodzine
        {
            get => naGodzine;
            set
            {
                // Enum values are compared directly; assigning the value already stored is a
                // silent no-op.
                if (naGodzine == value)
                {
                    return;
                }
                naGodzine = value;
                OnPropertyChanged();
            }
        }

        public ZastrzezenieDoreczeniaDoGodz DoGodziny
        {
            get => doGodziny;
            set
            {
                if (doGodziny == value)
                {
                    return;
                }
                doGodziny = value;
                OnPropertyChanged();
            }
        }

        public ZastrzezenieDoreczeniaNaDzien NaDzien
        {
            get => naDzien;
            set
            {
                if (naDzien == value)
                {
                    return;
                }
                naDzien = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The event's delegate field is excluded from serialization, so deserialized instances
        /// start without subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name, for example "NaDzien".
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call skips raising the event when nobody is subscribed.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
