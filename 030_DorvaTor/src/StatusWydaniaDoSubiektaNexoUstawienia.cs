/*
 * Holds the settings for one StanDokumentu, stored as items in the Statusy list of
 * StatusyWydaniaDoSubiektaNexoUstawienia, whose ToString reads each item's DlaStanu. The options
 * are a ZmienFlage switch with a FlagaSubiektNexo value, a ZapisywaneInformacjeUstawienia2 object,
 * and a RealizujBraki switch with a RealizujBrakiJako value and a string parameter. Every setter
 * works independently: nothing here clears Flaga when ZmienFlage is false or checks
 * RealizujBrakiJako against RealizujBraki. Equal values are skipped, and otherwise PropertyChanged
 * is raised with the property name.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.Model.SubiektNexo.FLAGI;
using DorvaTor.Model.SubiektNexo.ZAPISYWANIE;
using DorvaTor.ModelSTD.UTILS;
using System.Xaml;
using System.Windows;
using System.Windows.Controls;
using DorvaTor.ModelSTD.WYDANIA;
using DorvaTor.Model.SubiektNexo.Sfera;

namespace 
    DorvaTor.SUBIEKT_NEXO.WYDANIA
{

    [Serializable]
    public class StatusWydaniaDoSubiektaNexoUstawienia : INotifyPropertyChanged
    {

        StanDokumentu _dlaStanu;
        public StanDokumentu DlaStanu
        {
            get
            {
                return _dlaStanu;
            }
            set
            {
                if (_dlaStanu == value)
                {
                    return;
                }
                _dlaStanu = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DlaStanu)));
            }
        }

        bool _zmienFlage;
        public bool ZmienFlage
        {
            get
            {
                return _zmienFlage;
            }
            set
            {
                if (_zmienFlage == value)
                {
                    return;
                }
                _zmienFlage = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ZmienFlage)));
            }
        }

        FlagaSubiektNexo _flaga;
        public FlagaSubiektNexo Flaga
        {
            get
            {
                return _flaga;
            }
            set
            {
                // object.Equals returns true when both values are the same reference or both null,
                // and false when only one is null. Otherwise it defers to FlagaSubiektNexo's own
                // Equals, so whether a new but equal instance raises the event depends on that
                // type.
                if (object.Equals(_flaga, value))
                {
                    return;
                }
                _flaga = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Flaga)));
            }
        }

        ZapisywaneInformacjeUstawienia2 _zapisWPolach;
        public ZapisywaneInformacjeUstawienia2 ZapisWPolach
        {
            get
            {
                return _zapisWPolach;
            }
            set
            {
                // Same rule as Flaga: a replacement object raises PropertyChanged only when
                // ZapisywaneInformacjeUstawienia2's Equals reports a difference. Editing fields
                // inside the current object is not reported by this class.
                if (object.Equals(_zapisWPolach, value))
                {
                    return;
                }
                _zapisWPolach = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ZapisWPolach)));
            }
        }

        bool _realizujBraki;
        public bool RealizujBraki
        {
            get
            {
                return _realizujBraki;
            }
            set
            {
                if (_realizujBraki == value)
                {
                    return;
                }
                _realizujBraki = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(RealizujBraki)));
            }
        }

        RealizujBrakiJako _realizujBrakiJako;
        public RealizujBrakiJako RealizujBrakiJako
        {
            get
            {
                return _realizujBrakiJako;
            }
            set
            {
                if (_realizujBrakiJako == value)
                {
                    return;
                }
                _realizujBrakiJako = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(RealizujBrakiJako)));
            }
        }

        string _realizujJakoParametr;
        public string RealizujJakoParametr
        {
            get
            {
                return _realizujJakoParametr;
            }
            set
            {
                // Ordinal comparison, so null to empty string counts as a change and raises the
                // event.
                if (string.Equals(_realizujJakoParametr, value, StringComparison.Ordinal))
                {
                    return;
                }
                _realizujJakoParametr = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(RealizujJakoParametr)));
            }
        }


        /// <summary>
        /// A new instance has a non-null ZapisWPolach, a null Flaga and RealizujJakoParametr, false
        /// booleans and zero-valued enums. The setter raises PropertyChanged here, but no handler
        /// can be attached yet.
        /// </summary>
        public StatusWydaniaDoSubiektaNexoUstawienia()
        {
            this.ZapisWPolach = new ZapisywaneInformacjeUstawienia2();
        }

        /// <summary>
        /// Excluded from serialization so attached views are not serialized with the settings; a
        /// deserialized instance starts with no subscribers.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Taking a local copy avoids calling a null delegate if the last handler is removed
            // between the check and the call.
            var handlers = PropertyChanged;
            if (handlers != null)
            {
                handlers(this, eventArgs);
            }
        }

    }
}
