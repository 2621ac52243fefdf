/*
 * Describes when a task group runs: a date range, a daily window given as text, an interval in
 * seconds and a flag for starting at launch. Setters raise PropertyChanged only on a real change.
 * GetDataPoczatkowa and GetDataKoncowa merge the date part of DataOd or DataDo with the hour and
 * minute that StringUtilsStd reads from GodzinaOd or GodzinaDo.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Automat.MODEL
{
    [Serializable]
    public class HarmonogramZadania : INotifyPropertyChanged
    {
        private bool _startPrzyUruchomieniu;
        private DateTime _dataOd;
        private DateTime _dataDo;
        private string _godzinaOd;
        private string _godzinaDo;
        private int _interwal;

        /// <summary>
        /// Defaults are a 10 second interval, the widest DateTime range and a 07:00 to 18:00
        /// window. With these, the start moment is the earliest representable day at 07:00.
        /// </summary>
        public HarmonogramZadania()
        {
            Interwal = 10;
            DataOd = DateTime.MinValue;
            DataDo = DateTime.MaxValue;
            GodzinaOd = "07:00";
            GodzinaDo = "18:00";
        }

        [DisplayName("Start przy uruchomieniu programu")]
        [Description("Harmonogram grupy zadań będzie automatycznie włączany od razu po uruchomieniu programu Auto Task")]
        public bool StartPrzyUruchomieniu
        {
            get => _startPrzyUruchomieniu;
            set
            {
                if (_startPrzyUruchomieniu == value) return;
                _startPrzyUruchomieniu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StartPrzyUruchomieniu)));
            }
        }

        [DisplayName("Data początkowa")]
        [Description("Data od której będzie uruchamiane zadanie")]
        public DateTime DataOd
        {
            get => _dataOd;
            set
            {
                // DateTime.Equals compares ticks only, so a value that differs only in Kind counts
                // as unchanged and raises no event.
                if (DateTime.Equals(_dataOd, value)) return;
                _dataOd = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataOd)));
            }
        }

        [DisplayName("Data końcowa")]
        [Description("Data do której będzie uruchamiane zadanie")]
        public DateTime DataDo
        {
            get => _dataDo;
            set
            {
                if (DateTime.Equals(_dataDo, value)) return;
                _dataDo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataDo)));
            }
        }

        [DisplayName("Godzina początkowa")]
        [Description("Godzina od której będzie uruchamiane zadanie, np.: 07:30")]
        public string GodzinaOd
        {
            get => _godzinaOd;
            set
            {
                // The comparison is ordinal text, so "7:00" replacing "07:00" counts as a change
                // even though the time is the same.
                if (string.Equals(_godzinaOd, value, StringComparison.Ordinal)) return;
                _godzinaOd = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GodzinaOd)));
            }
        }

        [DisplayName("Godzina końcowa")]
        [Description("Godzina do której będzie uruchamiane zadanie, np.: 16:30")]
        public string GodzinaDo
        {
            get => _godzinaDo;
            set
            {
                if (string.Equals(_godzinaDo, value, StringComparison.Ordinal)) return;
                _godzinaDo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GodzinaDo)));
            }
        }
         
        [DisplayName("Interwał [s]")]
        [Description("Czas pomiędzy wykonaniami zadania w sekundach")]
        public int Interwal
        {
            get => _interwal;
            set
            {
                // No range check is made here, so zero or a negative interval is accepted.
                if (_interwal == value) return;
                _interwal = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Interwal)));
            }
        }

        /// <summary>
        /// The date's time of day is dropped and seconds are set to 0. For example, a DataOd on day
        /// 5 with "07:30" gives day 5 at 07:30:00, if the helpers return 7 and 30. The DateTime
        /// constructor throws ArgumentOutOfRangeException for an hour outside 0 to 23 or a minute
        /// outside 0 to 59. The result's Kind is Unspecified.
        /// </summary>
        public DateTime GetDataPoczatkowa()
        {
            return new DateTime(DataOd.Year,DataOd.Month, DataOd.Day, StringUtilsStd.WezGodzine(GodzinaOd), StringUtilsStd.WezMinuty(GodzinaOd), 0);
        }

        /// <summary>
        /// The end is the last day at GodzinaDo, not midnight of that day. Invalid hour or minute
        /// values throw just as in GetDataPoczatkowa.
        /// </summary>
        public DateTime GetDataKoncowa()
        {
            return new DateTime(DataDo.Year, DataDo.Month, DataDo.Day, StringUtilsStd.WezGodzine(GodzinaDo), StringUtilsStd.WezMinuty(GodzinaDo), 0);
        }



        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
