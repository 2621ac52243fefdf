/*
 * Holds switches and two text pieces for one synchronization step, and reports each real change
 * through PropertyChanged so that a bound view can refresh. Each setter compares the new value
 * with the stored one and returns early when they are equal, so assigning the same value again
 * raises nothing. The class is marked serializable, and its event field is excluded so that
 * subscribers are not written out with the settings.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE
{
    [Serializable]
    public class SprawdzStanMontujUstawienia : IUstawienieSynchronizacji, INotifyPropertyChanged
    {
        /// <summary>
        /// Defaults for a new instance are SprawdzStan and ZapiszBrakWUwagach switched on, the
        /// other switches false, and a prefix/suffix pair. The values go through the property
        /// setters, so change events fire, but nothing can be subscribed yet while the constructor
        /// runs.
        /// </summary>
        public SprawdzStanMontujUstawienia()
        {
            SprawdzStan = true;
            ZapiszBrakWUwagach = true;
            // The default prefix begins with a CR LF pair, so the value itself starts with a line
            // break.
            ZapiszBrakWUwagachPrefix = "\r\nBRAK:";
            ZapiszBrakWUwagachSufix = ";";
        }

        private string _guid;
        public string Guid
        {
            get => _guid;
            set
            {
                // The comparison is ordinal, so null compared with null is equal and raises
                // nothing, while strings that differ only in letter case count as a change.
                if (string.Equals(_guid, value, StringComparison.Ordinal)) 
                    return;
                _guid = value;
                OnPropertyChanged(PropertyChangedArgs.Guid);
            }
        }

        private bool _sprawdzStan;
        public bool SprawdzStan
        {
            get => _sprawdzStan;
            set
            {
                if (_sprawdzStan == value) 
                    return;
                _sprawdzStan = value;
                OnPropertyChanged(PropertyChangedArgs.SprawdzStan);
            }
        }
        private bool _sprawdzStanSkladnikow;
        public bool SprawdzStanSkladnikow
        {
            get => _sprawdzStanSkladnikow;
            set
            {
                if (_sprawdzStanSkladnikow == value) 
                    return;
                _sprawdzStanSkladnikow = value;
                OnPropertyChanged(PropertyChangedArgs.SprawdzStanSkladnikow);
            }
        }

        private bool _sprobojZmontowacKomplet;
        public bool SprobojZmontowacKomplet
        {
            get => _sprobojZmontowacKomplet;
            set
            {
                if (_sprobojZmontowacKomplet == value) 
                    return;
                _sprobojZmontowacKomplet = value;
                OnPropertyChanged(PropertyChangedArgs.SprobojZmontowacKomplet);
            }
        }
        private bool _czyCenaPwjakowartoscRw;
        public bool CzyCenaPwJakoWartoscRw
        {
            get => _czyCenaPwjakowartoscRw;
            set
            {
                if (_czyCenaPwjakowartoscRw == value) 
                    return;
                _czyCenaPwjakowartoscRw = value;
                OnPropertyChanged(PropertyChangedArgs.CzyCenaPwJakoWartoscRw);
            }
        }

        private bool _zapiszBrakWUwagach;
        public bool ZapiszBrakWUwagach
        {
            get => _zapiszBrakWUwagach;
            set
            {
                if (_zapiszBrakWUwagach == value) 
                    return;
                _zapiszBrakWUwagach = value;
                OnPropertyChanged(PropertyChangedArgs.ZapiszBrakWUwagach);
            }
        }
        /// <summary>
        /// A null prefix is accepted and stored like any other value; only a real change from the
        /// current value raises the event.
        /// </summary>
        private string _zapiszBrakWUwagachPrefix;
        public string ZapiszBrakWUwagachPrefix
        {
            get => _zapiszBrakWUwagachPrefix;
            set
            {
                if (string.Equals(_zapiszBrakWUwagachPrefix, value, StringComparison.Ordinal)) 
                    return;
                _zapiszBrakWUwagachPrefix = value;
                OnPropertyChanged(PropertyChangedArgs.ZapiszBrakWUwagachPrefix);
            }
        }
        private string _zapiszBrakWUwagachSufix;
        public string ZapiszBrakWUwagachSufix
        {
            get => _zapiszBrakWUwagachSufix;
            set
            {
                if (string.Equals(_zapiszBrakWUwagachSufix, value, StringComparison.Ordinal)) 
                    return;
                _zapiszBrakWUwagachSufix = value;
                OnPropertyChanged(PropertyChangedArgs.ZapiszBrakWUwagachSufix);
            }
        }

        /// <summary>
        /// Because the field is excluded, the event is null after deserialization until handlers
        /// subscribe again.
        /// </summary>
        [field: NonSerialized] // because of binary serialization
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The delegate is copied to a local first, so a handler removed on another thread between
        /// the null check and the call cannot leave a null delegate to invoke.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
