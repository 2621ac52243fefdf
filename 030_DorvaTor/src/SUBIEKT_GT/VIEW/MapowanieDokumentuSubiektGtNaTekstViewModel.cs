/*
 * Edits a list of mappings from document type to a text value, holding at most one mapping per
 * type. The caller supplies the existing mappings and the suggested values. The user picks a type
 * and types a text, then adds it, or selects an existing mapping and removes it. All edits act on
 * WyswietloneMapowania directly. Setters raise notifications for the command properties so that
 * their enabled state follows the current type, text and selection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public class MapowanieDokumentuSubiektGtNaTekstViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Leaves every collection empty and the selection and text unset.
        /// </summary>
        public MapowanieDokumentuSubiektGtNaTekstViewModel()
        {
            Inicjalizacja();
        }

        public MapowanieDokumentuSubiektGtNaTekstViewModel(List<MapowanieDokumentuSubiektGtNaTekst> mapowania, List<string> mozliweWartosci)
        {
            Inicjalizacja();

            // Built with the ToObservableCollection extension; removals and additions below act on
            // this collection.
            WyswietloneMapowania = mapowania.ToObservableCollection();
            // Offers every enum value, including Other, which DodajMapowanie refuses.
            DostepneTypyDokumentow = ((TypDokumentuSubiektGT[])Enum.GetValues(typeof(TypDokumentuSubiektGT))).ToList().ToObservableCollection();
            // A null list of values gives an empty collection rather than null.
            DostepneWartosci = mozliweWartosci?.ToObservableCollection() ?? new ObservableCollection<string>();
        }

        private void Inicjalizacja()
        {
            WyswietloneMapowania = new ObservableCollection<MapowanieDokumentuSubiektGtNaTekst>();
            DostepneTypyDokumentow = new ObservableCollection<TypDokumentuSubiektGT>();
            DostepneWartosci = new ObservableCollection<string>();
        }

        private ObservableCollection<MapowanieDokumentuSubiektGtNaTekst> _wyswietloneMapowania;
        public ObservableCollection<MapowanieDokumentuSubiektGtNaTekst> WyswietloneMapowania
        {
            get => _wyswietloneMapowania;
            set
            {
                if (Equals(_wyswietloneMapowania, value))
                    return;

                _wyswietloneMapowania = value;
                // Both commands depend on this collection, so replacing it makes bindings fetch
                // fresh commands and re-check their can-execute rules.
                Notify(nameof(UsunMapowanie));
                Notify(nameof(DodajMapowanie));
                Notify(nameof(WyswietloneMapowania));
            }
        }

        private MapowanieDokumentuSubiektGtNaTekst _wybraneMapowanie;
        public MapowanieDokumentuSubiektGtNaTekst WybraneMapowanie
        {
            get => _wybraneMapowanie;
            set
            {
                if (Equals(_wybraneMapowanie, value))
                    return;

                _wybraneMapowanie = value;
                // UsunMapowanie is enabled only while a mapping is selected.
                Notify(nameof(UsunMapowanie));
                Notify(nameof(WybraneMapowanie));
            }
        }

        private ObservableCollection<TypDokumentuSubiektGT> _dostepneTypyDokumentow;
        public ObservableCollection<TypDokumentuSubiektGT> DostepneTypyDokumentow
        {
            get => _dostepneTypyDokumentow;
            set
            {
                if (Equals(_dostepneTypyDokumentow, value))
                    return;

                _dostepneTypyDokumentow = value;
                Notify(nameof(DostepneTypyDokumentow));
            }
        }

        private TypDokumentuSubiektGT _wybranyTypDokumentu;
        public TypDokumentuSubiektGT WybranyTypDokumentu
        {
            get => _wybranyTypDokumentu;
            set
            {
                if (_wybranyTypDokumentu == value)
                    return;

                _wybranyTypDokumentu = value;
                // DodajMapowanie refuses Other, so it is re-checked whenever the type changes.
                Notify(nameof(DodajMapowanie));
                Notify(nameof(WybranyTypDokumentu));
            }
        }

        private ObservableCollection<string> _dostepneWartosci;
        public ObservableCollection<string> DostepneWartosci
        {
            get => _dostepneWartosci;
            set
            {
                if (Equals(_dostepneWartosci, value))
                    return;

                _dostepneWartosci = value;
                Notify(nameof(DostepneWartosci));
            }
        }

        private string _wpisanyTekst;
        public string WpisanyTekst
        {
            get => _wpisanyTekst;
            set
            {
                // Ordinal comparison means a change in letter case alone still counts as a change
                // and notifies.
                if (string.Equals(_wpisanyTekst, value, StringComparison.Ordinal))
                    return;

                _wpisanyTekst = value;
                Notify(nameof(DodajMapowanie));
                Notify(nameof(WpisanyTekst));
            }
        }

        #region Komendy

        public ICommand UsunMapowanie => new RelayCommand(UsunMapowanieExecute, CanUsunMapowanieExecute);
        public bool CanUsunMapowanieExecute()
        {
            return WybraneMapowanie != null;
        }

        public void UsunMapowanieExecute()
        {
            // Checked again because Execute can be called without going through CanExecute.
            if (WybraneMapowanie != null)
                WyswietloneMapowania.Remove(WybraneMapowanie);
        }

        public ICommand DodajMapowanie => new RelayCommand(DodajMapowanieExecute, CanDodajMapowanieExecute);
        public bool CanDodajMapowanieExecute()
        {
            // Text made only of whitespace, such as "  ", counts as empty and keeps the command
            // disabled.
            return WybranyTypDokumentu != TypDokumentuSubiektGT.Other &&
                   !string.IsNullOrWhiteSpace(WpisanyTekst);
        }

        public void DodajMapowanieExecute()
        {
            // Enforces one mapping per type. If a mapping for the chosen type already exists,
            // nothing is added, the typed text is kept and a message is shown.
            if (WyswietloneMapowania.Count(x => x.TypDokumentu == WybranyTypDokumentu) == 0)
            {
                WyswietloneMapowania.Add(new MapowanieDokumentuSubiektGtNaTekst(WybranyTypDokumentu, WpisanyTekst));
                // Clearing the text goes through the setter, which re-notifies DodajMapowanie;
                // since empty text fails its check, the command becomes disabled until new text is
                // typed.
                WpisanyTekst = string.Empty;
            }
            else
            {
                DXMessageBox.Show("Dla wybranego typu dokumentu istnieje już mapowanie", "Dodawanie", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        #endregion

        /// <summary>
        /// Lets saving go ahead unconditionally, since this view model adds no check of its own.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
