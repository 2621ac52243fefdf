/*
 * Holds a shipment set's name, planned posting date, chosen posting office and a status message.
 * Each property raises change notification only when its value really differs. PrzedZapisem checks
 * the name, then the date, then the office. It stops at the first failure, puts the reason in
 * Wiadomosc and returns false.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL
{
    public class DaneBuforaViewModel : UstawieniaViewModelBase
    {
        private ObservableCollection<UrzadNadaniaZAdresem> _dostepneUrzedyNadania;
        private UrzadNadaniaZAdresem _wybranyUrzadNadania;
        private string _nazwaZbioru;
        private DateTime _planowanaDataNadania;
        private string _wiwiadomosc;

        /// <summary>
        /// With no arguments the list is empty, nothing is selected and the date is
        /// DateTime.MinValue, so PrzedZapisem fails until the date is set.
        /// </summary>
        public DaneBuforaViewModel()
        {
            DostepneUrzedyNadania = new ObservableCollection<UrzadNadaniaZAdresem>();
        }

        public DaneBuforaViewModel(string nazwa, DateTime planowanaDataNadania, ObservableCollection<UrzadNadaniaZAdresem> dostepneUrzedyNadania, UrzadNadaniaZAdresem proponowanyUrzadNadania, string wiadomosc)
        {
            DostepneUrzedyNadania = dostepneUrzedyNadania;
            // Matches by Id, so the selection is the instance held in the list. With no match it
            // is null and PrzedZapisem later fails. The proposal must be non-null whenever the
            // list has items.
            WybranyUrzadNadania = DostepneUrzedyNadania.FirstOrDefault(x => x.Id == proponowanyUrzadNadania.Id);
            NazwaZbioru = nazwa;
            PlanowanaDataNadania = planowanaDataNadania;
            Wiadomosc = wiadomosc;
        }

        public ObservableCollection<UrzadNadaniaZAdresem> DostepneUrzedyNadania
        {
            get => _dostepneUrzedyNadania;
            set
            {
                if (Equals(_dostepneUrzedyNadania, value)) return;
                _dostepneUrzedyNadania = value;
                OnPropertyChanged();
            }
        }

        public UrzadNadaniaZAdresem WybranyUrzadNadania
        {
            get => _wybranyUrzadNadania;
            set
            {
                if (Equals(_wybranyUrzadNadania, value)) return;
                _wybranyUrzadNadania = value;
                OnPropertyChanged();
            }
        }

        public string NazwaZbioru
        {
            get => _nazwaZbioru;
            set
            {
                // The comparison is ordinal, so a change in letter case alone still raises
                // notification.
                if (string.Equals(_nazwaZbioru, value, StringComparison.Ordinal)) return;
                _nazwaZbioru = value;
                OnPropertyChanged();
            }
        }

        public DateTime PlanowanaDataNadania
        {
            get => _planowanaDataNadania;
            set
            {
                if (DateTime.Equals(_planowanaDataNadania, value)) return;
                _planowanaDataNadania = value;
                OnPropertyChanged();
            }
        }

        public string Wiadomosc
        {
            get => _wiwiadomosc;
            set
            {
                if (string.Equals(_wiwiadomosc, value, StringComparison.Ordinal)) return;
                _wiwiadomosc = value;
                OnPropertyChanged();
            }
        }

        public override bool PrzedZapisem()
        {
            if (string.IsNullOrWhiteSpace(NazwaZbioru))
            {
                Wiadomosc = "Nazwa musi być uzupełniona";
                return false;
            }
            // Compares the full timestamp with today's midnight, so any time today passes, while
            // yesterday at 23:59 fails.
            if (PlanowanaDataNadania < DateTime.Today)
            {
                Wiadomosc =
                    $"Planowana data nadania ({PlanowanaDataNadania:yyyy-MM-dd}) nie może być wcześniejsza niż dzisiaj";
                return false;
            }

            if (WybranyUrzadNadania == null)
            {
                Wiadomosc = "Wybierz urząd nadania";
                return false;
            }

            return true;
        }
    }
}
