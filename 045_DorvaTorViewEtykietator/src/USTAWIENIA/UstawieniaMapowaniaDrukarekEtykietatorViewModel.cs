/*
 * Edits a list of operator-to-printer mappings kept in a settings file. The constructor reads the
 * current profile's data-source configuration and the file-based parameters. It copies any stored
 * mappings into WyswietloneMapowania and fills the printer choices. The operator list is filled
 * only when PobierzOperatorow runs the configured query against that source. DodajMapowanie and
 * UsunMapowanie change only the displayed collection, and PrzedZapisem copies that collection back
 * into the parameters and writes the file, so edits persist only when it runs.
 */
namespace DorvaTor.View.Etykietator.USTAWIENIA
{
    using DevExpress.Xpf.CodeView;
    using DorvaTor.Model.Etykietator;
    using DorvaTor.Model.Etykietator.PARAMETRY;
    using DorvaTor.Model.Etykietator.USTAWIENIA;
    using DorvaTor.Model.Etykietator.ZRODLA;
    using DorvaTor.Model.WYDRUKI;
    using DorvaTor.ModelSTD.ROZSZEZENIA;
    using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
    using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
    using DorvaTor.ModelSTD.WYJATKI;
    using DorvaTor.View.COMMON;
    using DorvaTor.View.COMMON.BASE;
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;

    public class UstawieniaMapowaniaDrukarekEtykietatorViewModel : UstawieniaZBazyViewModelBase
    {
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private ParametryAlternatywneEtykietatora ustawienia;
        private KonfiguracjaZrodla zrodloDanych;
        private ObservableCollection<string> dostepniOperatorzy;
        private string wybranyOperator;
        private ObservableCollection<string> dostepneDrukarki;
        private string wybranaDrukarka;
        /// <summary>
        /// Free-text printer name; when non-empty it takes precedence over wybranaDrukarka in
        /// DodajMapowanieExecute.
        /// </summary>
        private string wpisanaDrukarka;
        private ObservableCollection<OperatorNaDrukarke> wyswietloneMapowania;
        private OperatorNaDrukarke wybraneMapowanie;

        public UstawieniaMapowaniaDrukarekEtykietatorViewModel(IBazaUstawien bazaUstawien, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            Baza = bazaUstawien;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            // This connection configuration is the source that PobierzOperatorowExecute passes to
            // WykonajZapytanie.
            zrodlo = Baza.PobierzUstawienieAktualnegoProfilu<KonfiguracjaZrodla>(RodzajUstawienia.EtykietatorPolaczenie);

            Ustawienia = bazaUstawienPlikowych.ZPliku<ParametryAlternatywneEtykietatora>(ParametryAlternatywneEtykietatora.NAZWA_PLIKU);

            // A null or empty stored list yields a new empty collection, so the commands and
            // PrzedZapisem can work on WyswietloneMapowania directly.
            if (Ustawienia.Mapowania != null && Ustawienia.Mapowania.Any())
            {
                WyswietloneMapowania = Ustawienia.Mapowania.ToObservableCollection();
            }
            else
            {
                WyswietloneMapowania = new ObservableCollection<OperatorNaDrukarke>();
            }

            DostepniOperatorzy = new ObservableCollection<string>();
            // The list starts with one empty entry, placed ahead of the installed printers
            // appended below.
            DostepneDrukarki = new ObservableCollection<string> { string.Empty };
            var zainstalowaneDrukarki = DrukarkiService.GetZainstalowaneZPustym().ToObservableCollection();
            DostepneDrukarki.AddRange(zainstalowaneDrukarki);
        }

        public ParametryAlternatywneEtykietatora Ustawienia
        {
            get => ustawienia;
            set
            {
                if (Equals(ustawienia, value))
                {
                    return;
                }

                ustawienia = value;
                // Command properties build a new RelayCommand on each read, so raising a change
                // for PobierzOperatorow makes bindings fetch a fresh command and re-query
                // CanPobierzOperatorowExecute against the new parameters.
                RaisePropertyChanged(nameof(PobierzOperatorow));
                RaisePropertyChanged();
            }
        }

        public KonfiguracjaZrodla zrodlo
        {
            get => zrodloDanych;
            set
            {
                if (Equals(zrodloDanych, value))
                {
                    return;
                }

                zrodloDanych = value;
                RaisePropertyChanged(nameof(PobierzOperatorow));
                RaisePropertyChanged();
            }
        }

        public ObservableCollection<string> DostepniOperatorzy
        {
            get => dostepniOperatorzy;
            set
            {
                if (Equals(dostepniOperatorzy, value))
                {
                    return;
                }

                dostepniOperatorzy = value;
                RaisePropertyChanged(nameof(PobierzOperatorow));
                RaisePropertyChanged();
            }
        }

        public string WybranyOperator
        {
            get => wybranyOperator;
            set
            {
                if (string.Equals(wybranyOperator, value, StringComparison.Ordinal))
                {
                    return;
                }

                wybranyOperator = value;
                // Refreshes DodajMapowanie so its enabled state follows the new value.
                RaisePropertyChanged(nameof(DodajMapowanie));
                RaisePropertyChanged();
            }
        }

        public ObservableCollection<string> DostepneDrukarki
        {
            get => dostepneDrukarki;
            set
            {
                if (Equals(dostepneDrukarki, value))
                {
                    return;
                }

                dostepneDrukarki = value;
                RaisePropertyChanged();
            }
        }

        public string WybranaDrukarka
        {
            get => wybranaDrukarka;
            set
            {
                if (string.Equals(wybranaDrukarka, value, StringComparison.Ordinal))
                {
                    return;
                }

                wybranaDrukarka = value;
                RaisePropertyChanged(nameof(DodajMapowanie));
                RaisePropertyChanged();
            }
        }

        public string WpisanaDrukarka
        {
            get => wpisanaDrukarka;
            set
            {
                if (string.Equals(wpisanaDrukarka, value, StringComparison.Ordinal))
                {
                    return;
                }

                wpisanaDrukarka = value;
                RaisePropertyChanged(nameof(DodajMapowanie));
                RaisePropertyChanged();
            }
        }

        public ObservableCollection<OperatorNaDrukarke> WyswietloneMapowania
        {
            get => wyswietloneMapowania;
            set
            {
                if (Equals(wyswietloneMapowania, value))
                {
                    return;
                }

                wyswietloneMapowania = value;
                RaisePropertyChanged(nameof(DodajMapowanie));
                RaisePropertyChanged(nameof(UsunMapowanie));
                RaisePropertyChanged();
            }
        }

        public OperatorNaDrukarke WybraneMapowanie
        {
            get => wybraneMapowanie;
            set
            {
                if (Equals(wybraneMapowanie, value))
                {
                    return;
                }

                wybraneMapowanie = value;

                // Refreshes UsunMapowanie so removal is enabled only while an entry is selected.
                RaisePropertyChanged(nameof(UsunMapowanie));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Each read creates a new command instance, which is why the setters above raise this name
        /// to rebind it.
        /// </summary>
        public ICommand PobierzOperatorow => new RelayCommand(PobierzOperatorowExecute, CanPobierzOperatorowExecute);

        public bool CanPobierzOperatorowExecute()
        {
            // Enabled only when the parameters hold a non-blank operator query.
            if (Ustawienia.ZapytanieOOperatorow == null || string.IsNullOrWhiteSpace(Ustawienia.ZapytanieOOperatorow))
            {
                return false;
            }

            return true;
        }

        public void PobierzOperatorowExecute()
        {
            // The list is cleared before the query runs, so a failing or rejected query leaves it
            // empty rather than showing earlier operators.
            DostepniOperatorzy.Clear();
            var rezultat = WykonajZapytanie.Wykonaj(Ustawienia.ZapytanieOOperatorow, zrodlo);

            // A null result is reported to the user as a KomunikatException asking for the query
            // to be corrected.
            if (rezultat == null)
            {
                throw new KomunikatException("Zapytanie nie zwróciło wyników. Popraw swoje zapytanie.");
            }

            var kolumny = new System.Collections.Generic.List<string>() { };
            foreach (System.Data.DataColumn kolumna in rezultat.Columns)
            {
                kolumny.Add(kolumna.ColumnName);
            }

            // Exactly one column is accepted, and any other count, including zero, ends in the
            // exception below. For a single column with 3 rows, 3 operator strings are added in
            // row order.
            if (kolumny.Count == 1)
            {
                var nazwaKolumny = kolumny.FirstOrDefault();
                foreach (System.Data.DataRow wiersz in rezultat.Rows)
                {
                    // Each cell is converted with ToString, so a database null becomes an
                    // empty-string entry.
                    DostepniOperatorzy.Add(wiersz[nazwaKolumny ?? ""].ToString());
                }
            }
            else
            {
                throw new KomunikatException("Zapytanie zawiera więcej, niż jedną kolumnę. Popraw zapytanie, aby zwracało jedną kolumnę z identyfikatorem operatora.");
            }
        }

        public ICommand DodajMapowanie => new RelayCommand(DodajMapowanieExecute, CanDodajMapowanieExecute);

        public bool CanDodajMapowanieExecute()
        {
            // Enabled when either printer value is non-null, and an empty string counts as set;
            // the operator selection plays no part here.
            return WybranaDrukarka != null || WpisanaDrukarka != null;
        }

        public void DodajMapowanieExecute()
        {
            // Operators are compared with string equality, so a second mapping for an operator
            // already in the list is refused with a KomunikatException.
            var czyIstniejeOperator = WyswietloneMapowania.FirstOrDefault(x => x.Operator == WybranyOperator);
            if (czyIstniejeOperator != null)
            {
                throw new KomunikatException("Ten operator posiada już ustawione mapowanie. Usuń mapowanie dla tego operatora i spróbuj ponownie.");
            }

            var mapowanie = new OperatorNaDrukarke();
            mapowanie.Operator = WybranyOperator;
            // The typed name wins when it is non-empty. For example, WpisanaDrukarka "" with
            // WybranaDrukarka "P1" stores "P1", while WpisanaDrukarka "P2" stores "P2" whatever is
            // selected.
            if (!String.IsNullOrEmpty(WpisanaDrukarka))
            {
                mapowanie.Drukarka = WpisanaDrukarka;
            }
            else
            {
                mapowanie.Drukarka = WybranaDrukarka;
            }
            // Only the displayed collection changes here; the file is written later by
            // PrzedZapisem.
            WyswietloneMapowania.Add(mapowanie);
        }

        public ICommand UsunMapowanie => new RelayCommand(UsunMapowanieExecute, CanUsunMapowanieExecute);

        public bool CanUsunMapowanieExecute()
        {
            return WybraneMapowanie != null;
        }

        public void UsunMapowanieExecute()
        {
            // Removes the selected instance from the collection; the command is enabled only while
            // something is selected.
            WyswietloneMapowania.Remove(WybraneMapowanie);
        }

        public override bool PrzedZapisem()
        {
            // Replaces the stored mappings with a list copy of the displayed ones, then writes the
            // whole parameters object to its file and reports success.
            Ustawienia.Mapowania = WyswietloneMapowania.ToList();
            _bazaUstawienPlikowych.DoPliku(Ustawienia);
            return true;
        }
    }
}
