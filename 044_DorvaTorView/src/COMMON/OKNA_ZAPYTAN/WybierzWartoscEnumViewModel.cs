/*
 * Holds the state of a window that asks the user to pick one entry from a list of enum values with
 * descriptions, along with a title, a message and a command that copies the message to the
 * clipboard. One constructor builds the entries from WybierzWartoscEnum values and their GetOpis
 * text; the other takes ready WartoscEnumZOpisem entries. PrzedZapisem succeeds only when
 * WybranaWartosc is set, and then turns CzyWybrana true. CzyWybrana therefore tells whether a
 * value was accepted.
 */
using System;
using System.Windows.Input;
using System.Collections.ObjectModel;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System.Collections.Generic;
using DorvaTor.Model.COMON.ENUMS;

namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    public class WybierzWartoscEnumViewModel : UstawieniaViewModelBase
    {
        public WybierzWartoscEnumViewModel(string podpowiedz, string tytul, List<WybierzWartoscEnum> listaWartosci)
        {
            //Domyślna wartość - false
            CzyWybrana = false;
            Wiadomosc = podpowiedz;
            TytulOkna = tytul;
            // Entries are added in the order of listaWartosci; nothing is preselected, so
            // WybranaWartosc stays null until the user chooses.
            ListaWartosci = new ObservableCollection<DorvaTor.ModelSTD.COMMON.WartoscEnumZOpisem>();
            //Będziemy operować na list boxie - konieczność przekształcenia enumów na stringi
            foreach(WybierzWartoscEnum wartoscenum in listaWartosci)
            {
                // Each entry pairs the enum value with its GetOpis description.
                var enumzopisem = new ModelSTD.COMMON.WartoscEnumZOpisem(wartoscenum, wartoscenum.GetOpis());
                ListaWartosci.Add(enumzopisem);
            }
        }
        public WybierzWartoscEnumViewModel(string podpowiedz, string tytul, List<ModelSTD.COMMON.WartoscEnumZOpisem> listaWartosci)
        {
            //Domyślna wartość - false
            CzyWybrana = false;
            Wiadomosc = podpowiedz;
            TytulOkna = tytul;
            // Ready entries are taken as they come; as in the other constructor, DaneDodatkowe
            // starts null and CzyPrzyciskKopiowania starts false because neither is set.
            ListaWartosci = listaWartosci.ToObservableCollection();
        }

        private string _tytulokna;
        public string TytulOkna
        {
            get { return _tytulokna; }
            set
            {
                // Ordinal comparison: assigning an identical string raises no notification.
                if (string.Equals(_tytulokna, value, StringComparison.Ordinal))
                    return;

                _tytulokna = value;
                RaisePropertyChanged(nameof(TytulOkna));
            }
        }

        private string _wiadomosc;
        public string Wiadomosc
        {
            get { return _wiadomosc; }
            set
            {
                if (string.Equals(_wiadomosc, value, StringComparison.Ordinal))
                    return;

                _wiadomosc = value;
                // SkopiujKomunikat is notified too, so bindings re-read the command after the
                // copied text changes.
                RaisePropertyChanged(nameof(SkopiujKomunikat));
                RaisePropertyChanged(nameof(Wiadomosc));
            }
        }

        private string _daneDodatkowe;
        public string DaneDodatkowe
        {
            get { return _daneDodatkowe; }
            set
            {
                if (string.Equals(_daneDodatkowe, value, StringComparison.Ordinal))
                    return;

                _daneDodatkowe = value;
                RaisePropertyChanged(nameof(SkopiujKomunikat));
                RaisePropertyChanged(nameof(DaneDodatkowe));
            }
        }

        private bool _czyprzyciskkopiowania;
        public bool CzyPrzyciskKopiowania
        {
            get { return _czyprzyciskkopiowania; }
            set
            {
                if (_czyprzyciskkopiowania == value)
                    return;

                _czyprzyciskkopiowania = value;
                RaisePropertyChanged(nameof(CzyPrzyciskKopiowania));
            }
        }

        private ObservableCollection<ModelSTD.COMMON.WartoscEnumZOpisem> _listawartosci;
        public ObservableCollection<ModelSTD.COMMON.WartoscEnumZOpisem> ListaWartosci
        {
            get { return _listawartosci; }
            set
            {
                if (Equals(_listawartosci, value))
                    return;

                _listawartosci = value;
                RaisePropertyChanged(nameof(ListaWartosci));
            }
        }

        private ModelSTD.COMMON.WartoscEnumZOpisem _listawybranawartoscenum;
        public ModelSTD.COMMON.WartoscEnumZOpisem WybranaWartosc
        {
            get { return _listawybranawartoscenum; }
            set
            {
                if (Equals(_listawybranawartoscenum, value))
                    return;

                _listawybranawartoscenum = value;
                RaisePropertyChanged(nameof(WybranaWartosc));
            }
        }

        private bool _czywybrana;
        public bool CzyWybrana
        {
            get { return _czywybrana; }
            set
            {
                if (_czywybrana == value)
                    return;

                _czywybrana = value;
                RaisePropertyChanged(nameof(CzyWybrana));
            }
        }

        public ICommand SkopiujKomunikat
        {
            get
            {
                // CanExecute is always true, so copying is possible even with an empty message.
                return new RelayCommand(SkopiujKomunikatExecute, () => { return true; });
            }
        }

        public void SkopiujKomunikatExecute()
        {
            // Example: Wiadomosc "Error" and DaneDodatkowe "code 5" give Error, two line breaks,
            // then code 5. A blank or whitespace-only DaneDodatkowe is left out, and a null
            // Wiadomosc just yields the line breaks followed by the extra data.
            var tekst = Wiadomosc;
            if (!string.IsNullOrWhiteSpace(DaneDodatkowe))
                tekst += $"{System.Environment.NewLine}{System.Environment.NewLine}{DaneDodatkowe}";

            Schowek.Zapisz(tekst);
        }

        public override bool PrzedZapisem()
        {
            // Without a selection this returns false and leaves CzyWybrana false; with one,
            // CzyWybrana is set before returning true.
            if(WybranaWartosc != null)
            {
                CzyWybrana = true;
                return true;
            }
            else
                return false;
        }
    }

}
