/*
 * The constructor copies each mapping into a new object holding only Tekst and Typ, so adding,
 * removing or editing rows never touches the caller's objects. The list of available types is
 * shown exactly as it was given. Adding needs non-blank text that no other row already has, and
 * removing acts on the selected row.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// Settings dialog mapping texts (found in the subtitle or the remarks) to fulfilling document
    /// types. It edits copies of the given mappings; the caller reads Mapowania back when
    /// CzyZapisany.
    /// </summary>
    public class TekstNaWartoscDokumentuRealizujacegoSubiektaGtViewModel : UstawieniaViewModelBase
    {
        public TekstNaWartoscDokumentuRealizujacegoSubiektaGtViewModel(List<TekstNaWartoscDokumentuRealizujacegoSubiektaGt> mapowania, List<TypDokumentuRealizujacegoSubiektGt> dostepneTypy)
        {
            // The per-item copy makes Anuluj harmless: the caller's mappings stay as they were
            // until it reads Mapowania back.
            Mapowania = (mapowania ?? new List<TekstNaWartoscDokumentuRealizujacegoSubiektaGt>())
                .Select(x => new TekstNaWartoscDokumentuRealizujacegoSubiektaGt { Tekst = x.Tekst, Typ = x.Typ })
                .ToObservableCollection();
            DostepneTypy = (dostepneTypy ?? new List<TypDokumentuRealizujacegoSubiektGt>()).ToObservableCollection();
        }

        public ObservableCollection<TekstNaWartoscDokumentuRealizujacegoSubiektaGt> Mapowania { get; }
        public ObservableCollection<TypDokumentuRealizujacegoSubiektGt> DostepneTypy { get; }

        private TekstNaWartoscDokumentuRealizujacegoSubiektaGt _wybraneMapowanie;
        public TekstNaWartoscDokumentuRealizujacegoSubiektaGt WybraneMapowanie
        {
            get => _wybraneMapowanie;
            set { if (Equals(_wybraneMapowanie, value)) return; _wybraneMapowanie = value; OnPropertyChanged(nameof(WybraneMapowanie)); }
        }

        private string _wpisanyTekst;
        public string WpisanyTekst
        {
            get => _wpisanyTekst;
            // An ordinal comparison means any change of case or spacing counts as a new value and
            // raises PropertyChanged.
            set { if (string.Equals(_wpisanyTekst, value, StringComparison.Ordinal)) return; _wpisanyTekst = value; OnPropertyChanged(nameof(WpisanyTekst)); }
        }

        private TypDokumentuRealizujacegoSubiektGt _wybranyTyp;
        public TypDokumentuRealizujacegoSubiektGt WybranyTyp
        {
            get => _wybranyTyp;
            set { if (_wybranyTyp == value) return; _wybranyTyp = value; OnPropertyChanged(nameof(WybranyTyp)); }
        }

        /// <summary>
        /// CanExecute rejects null, empty and whitespace-only text.
        /// </summary>
        public ICommand DodajMapowanie => new RelayCommand(DodajMapowanieExecute, () => !string.IsNullOrWhiteSpace(WpisanyTekst));

        /// <summary>
        /// One mapping per text: a second one for the same text is refused.
        /// </summary>
        public void DodajMapowanieExecute()
        {
            // String == is exact and case-sensitive, so "Pilne", "pilne" and " Pilne" can all be
            // added as separate rows.
            if (Mapowania.Any(x => x.Tekst == WpisanyTekst))
            {
                DXMessageBox.Show("Dla wpisanego tekstu istnieje już mapowanie", "Dodawanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // WybranyTyp is stored as it stands; nothing here checks that a type was chosen.
            Mapowania.Add(new TekstNaWartoscDokumentuRealizujacegoSubiektaGt { Tekst = WpisanyTekst, Typ = WybranyTyp });
            // Clearing the text disables Dodaj until new text is typed.
            WpisanyTekst = string.Empty;
        }

        public ICommand UsunMapowanie => new RelayCommand(UsunMapowanieExecute, () => WybraneMapowanie != null);

        public void UsunMapowanieExecute()
        {
            // This public method can be called without the command, so it checks for a selection
            // itself.
            if (WybraneMapowanie != null)
                Mapowania.Remove(WybraneMapowanie);
        }

        /// <summary>
        /// All checks happen as rows are added, so saving is never refused.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
