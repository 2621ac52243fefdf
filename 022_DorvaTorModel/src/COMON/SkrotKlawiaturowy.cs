/*
 * A key plus modifier combination whose ToString builds the display text that
 * PrzypisanySkrotKlawiszowy stores in NazwaSkrotu. Key.None together with ModifierKeys.None means
 * no shortcut. Both properties raise PropertyChanged only on a real change.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace DorvaTor.Model.COMON
{
    [Serializable]
    public class SkrotKlawiaturowy : INotifyPropertyChanged
    {
        /// <summary>
        /// Both values equal the field defaults, so the setters return early and no events fire.
        /// </summary>
        public SkrotKlawiaturowy() {
            Klawisz = Key.None;
            Modyfikatory = ModifierKeys.None;
        }

        public SkrotKlawiaturowy(Key klawisz, ModifierKeys modyfikatory) {
            Klawisz = klawisz;
            Modyfikatory = modyfikatory;
        }

        Key _klawisz;

        public Key Klawisz
        {
            get => _klawisz;
            set
            {
                if (_klawisz == value)
                    return;
                _klawisz = value;
                OnPropertyChanged(SkrotKlawiaturowyProps.Klawisz);
            }
        }

        ModifierKeys _modyfikatory;

        public ModifierKeys Modyfikatory
        {
            get => _modyfikatory;
            set
            {
                if (_modyfikatory == value)
                    return;
                _modyfikatory = value;
                OnPropertyChanged(SkrotKlawiaturowyProps.Modyfikatory);
            }
        }

        /// <summary>
        /// Worked cases: None and None give ""; F5 with no modifiers gives "F5"; S with Control and
        /// Shift gives "Control, Shift + S", because a flags enum lists its set values separated by
        /// commas. Modifiers without a key fall through to the last line, so Control alone gives
        /// "Control + None".
        /// </summary>
        public override string ToString() {
            if (Klawisz == Key.None && Modyfikatory == ModifierKeys.None)
                return string.Empty;

            if (Klawisz != Key.None && Modyfikatory == ModifierKeys.None)
                return Klawisz.ToString();

            return $"{Modyfikatory} + {Klawisz}";
        }

        /// <summary>
        /// Kept out of serialization, so listeners are not saved and must subscribe again after
        /// loading.
        /// </summary>
        [NonSerialized]
        PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Uses the same compare-and-swap retry loop as the other bindable classes, so handlers
        /// added or removed at the same time from several threads are all kept.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var wasHandler = _propertyChanged;
                PropertyChangedEventHandler handler;
                do
                {
                    handler = wasHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(handler, value);
                    wasHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, handler);
                } while (wasHandler != handler);
            }
            remove
            {
                var wasHandler = _propertyChanged;
                PropertyChangedEventHandler handler;
                do
                {
                    handler = wasHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(handler, value);
                    wasHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, handler);
                } while (wasHandler != handler);
            }
        }

        /// <summary>
        /// The local copy guards against the delegate becoming null between the check and the call.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = _propertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
