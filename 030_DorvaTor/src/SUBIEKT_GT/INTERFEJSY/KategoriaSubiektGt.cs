/*
 * Holds an integer and a string with change notification. Each setter returns early on an equal
 * value; otherwise it stores the value and then calls OnPropertyChanged with the property name.
 * The event field is not serialized, so a deserialized copy starts with no subscribers.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    [Serializable]
    public class KategoriaSubiektGt : INotifyPropertyChanged
    {
        private int _id;
        private string _nazwa;

        public int Id
        {
            get => _id;
            set
            {
                if (_id == value)
                    return;

                _id = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        public string Nazwa
        {
            get => _nazwa;
            set
            {
                // Ordinal and case-sensitive: null over null raises nothing, while "abc" over
                // "ABC" does.
                if (string.Equals(_nazwa, value, StringComparison.Ordinal))
                    return;

                _nazwa = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }
        /// <summary>
        /// public event PropertyChangedEventHandler PropertyChanged
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// protected void OnPropertyChanged
        /// </summary>
        /// <param name="eventArgs">PropertyChangedEventArgs</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy keeps the null check and the call on one delegate, even if a handler
            // detaches in between.
            var eventCopy = PropertyChanged;

            eventCopy?.Invoke(this, eventArgs);
        }
    }
}
