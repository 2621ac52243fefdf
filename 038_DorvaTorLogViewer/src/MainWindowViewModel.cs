using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;

namespace DorvaTor.LogViewer
{
    /// <summary>
    /// The log viewer's window: the entries of one log file read with Logcat, the selected entry,
    /// and the search for a class (method) or a value from the selected entry onwards.
    /// </summary>
    public class MainWindowViewModel : INotifyPropertyChanged
    {
        private ZdarzenieDoLogu _wybraneZdarzenie;
        private string _szukanyTekst;
        private string _plik;

        public ObservableCollection<ZdarzenieDoLogu> Zdarzenia { get; } = new ObservableCollection<ZdarzenieDoLogu>();

        public ZdarzenieDoLogu WybraneZdarzenie
        {
            get => _wybraneZdarzenie;
            set { _wybraneZdarzenie = value; OnPropertyChanged(); }
        }

        public string SzukanyTekst
        {
            get => _szukanyTekst;
            set { _szukanyTekst = value; OnPropertyChanged(); }
        }

        public string Plik
        {
            get => _plik;
            private set { _plik = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Asks for a log file, starting in the program's log folder, and reads it.
        /// </summary>
        public void OtworzPlikExecute()
        {
            using (var okno = new System.Windows.Forms.OpenFileDialog())
            {
                okno.InitialDirectory = Serializacja.GetKatalogAplikacji(MiejsceZapisu.Logi);
                okno.Filter = "Logi (*.log)|*.log|Wszystkie pliki (*.*)|*.*";
                if (okno.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    Wczytaj(okno.FileName);
            }
        }

        /// <summary>
        /// Reads every line of the file as one entry. The program may still be writing to it.
        /// </summary>
        public void Wczytaj(string sciezka)
        {
            Zdarzenia.Clear();
            using (var strumien = new FileStream(sciezka, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var czytnik = new StreamReader(strumien, Encoding.UTF8))
            {
                string wiersz;
                while ((wiersz = czytnik.ReadLine()) != null)
                {
                    if (!string.IsNullOrWhiteSpace(wiersz))
                        Zdarzenia.Add(Logcat.OdczytajWiersz(wiersz));
                }
            }
            Plik = sciezka;
            WybraneZdarzenie = Zdarzenia.FirstOrDefault();
        }

        /// <summary>
        /// Selects the next entry, after the selected one and wrapping round, written by a class
        /// whose name holds the searched text.
        /// </summary>
        public void SzukajMetodyExecute()
        {
            Szukaj(z => z.NazwaKlasy);
        }

        /// <summary>
        /// Selects the next entry, after the selected one and wrapping round, whose message holds
        /// the searched text.
        /// </summary>
        public void SzukajNastepnejWartosciExecute()
        {
            Szukaj(z => z.Wiadomosc);
        }

        private void Szukaj(Func<ZdarzenieDoLogu, string> pole)
        {
            if (string.IsNullOrEmpty(SzukanyTekst) || Zdarzenia.Count == 0)
                return;
            var start = WybraneZdarzenie == null ? 0 : Zdarzenia.IndexOf(WybraneZdarzenie) + 1;
            for (var i = 0; i < Zdarzenia.Count; i++)
            {
                var zdarzenie = Zdarzenia[(start + i) % Zdarzenia.Count];
                if ((pole(zdarzenie) ?? string.Empty).IndexOf(SzukanyTekst, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    WybraneZdarzenie = zdarzenie;
                    return;
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string nazwa = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
