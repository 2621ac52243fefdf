/*
 * Backs a dialog for choosing custom fields per document type. The caller passes all available
 * fields and the currently chosen ones; the user picks a document type, shows its fields, then
 * adds or removes chosen fields. Adding and removing go through a KonfiguracjaPolWlasnychHelper
 * built from the same two lists. After each accepted change, WybranePola is rebuilt from the
 * helper's ZwrocWybranePola, so the helper holds the working state and the bound collection
 * mirrors it. Setters of the selections raise notifications for the command properties that depend
 * on them, so buttons re-check whether they are enabled.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public class KonfiguracjaPolWlasnychSubiektGtViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Set only by the two-argument constructor, and DodajPoleExecute and UsunPoleExecute call
        /// it, so both need that constructor.
        /// </summary>
        private KonfiguracjaPolWlasnychHelper _helper;
        /// <summary>
        /// Full list from which DostepnePola is filtered by document type; like _helper, only the
        /// two-argument constructor sets it.
        /// </summary>
        private List<PoleWlasneSubiektGT> _wszystkiePola;

        /// <summary>
        /// Leaves _helper and _wszystkiePola null and all three collections empty.
        /// </summary>
        public KonfiguracjaPolWlasnychSubiektGtViewModel()
        {
            Inicjalizacja();
        }

        public KonfiguracjaPolWlasnychSubiektGtViewModel(List<PoleWlasneSubiektGT> dostepnePola, List<PoleWlasneSubiektGT> wybranePola)
        {
            // Runs first so every collection is non-null, even though two of them are replaced
            // just below. DostepnePola stays empty until WyswietlPolaDlaDokumentuExecute runs.
            Inicjalizacja();

            _wszystkiePola = dostepnePola;
            // Takes every value of the enum, including Other, which the commands refuse as a
            // selection.
            IEnumerable<TypDokumentuSubiektGT> dostepneTypyDokumentow = ((TypDokumentuSubiektGT[])System.Enum.GetValues(typeof(TypDokumentuSubiektGT))).Cast<TypDokumentuSubiektGT>();
            DostepneTypyDokumentow = new ObservableCollection<TypDokumentuSubiektGT>(dostepneTypyDokumentow);
            // A separate collection from the list handed to the helper, so later changes reach it
            // only through the rebuild after add or remove.
            WybranePola = new ObservableCollection<PoleWlasneSubiektGT>(wybranePola);
            _helper = new KonfiguracjaPolWlasnychHelper(dostepnePola, wybranePola);
        }

        private void Inicjalizacja()
        {
            DostepneTypyDokumentow = new ObservableCollection<TypDokumentuSubiektGT>();
            DostepnePola = new ObservableCollection<PoleWlasneSubiektGT>();
            WybranePola = new ObservableCollection<PoleWlasneSubiektGT>();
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
                // Each command property builds a new RelayCommand on every read. Raising its name
                // makes bindings fetch a fresh command and re-check its can-execute rule, which
                // here depends on whether the type is Other.
                Notify(nameof(WyswietlPolaDlaDokumentu));
                Notify(nameof(DodajPole));
                Notify(nameof(WybranyTypDokumentu));
            }
        }

        private ObservableCollection<PoleWlasneSubiektGT> _dostepnePola;
        public ObservableCollection<PoleWlasneSubiektGT> DostepnePola
        {
            get => _dostepnePola;
            set
            {
                if (Equals(_dostepnePola, value))
                    return;

                _dostepnePola = value;
                Notify(nameof(DostepnePola));
            }
        }

        private PoleWlasneSubiektGT _wybranePoleZDostepnych;
        public PoleWlasneSubiektGT WybranePoleZDostepnych
        {
            get => _wybranePoleZDostepnych;
            set
            {
                if (Equals(_wybranePoleZDostepnych, value))
                    return;

                _wybranePoleZDostepnych = value;
                // DodajPole also needs a selected available field, so its enabled state changes
                // with this selection.
                Notify(nameof(DodajPole));
                Notify(nameof(WybranePoleZDostepnych));
            }
        }

        private ObservableCollection<PoleWlasneSubiektGT> _wybranePola;
        public ObservableCollection<PoleWlasneSubiektGT> WybranePola
        {
            get => _wybranePola;
            set
            {
                if (Equals(_wybranePola, value))
                    return;

                _wybranePola = value;
                Notify(nameof(WybranePola));
            }
        }

        private PoleWlasneSubiektGT _wybranePoleZWybranych;
        public PoleWlasneSubiektGT WybranePoleZWybranych
        {
            get => _wybranePoleZWybranych;
            set
            {
                if (Equals(_wybranePoleZWybranych, value))
                    return;

                _wybranePoleZWybranych = value;
                // UsunPole is enabled only while a chosen field is selected.
                Notify(nameof(UsunPole));
                Notify(nameof(WybranePoleZWybranych));
            }
        }

        #region Komendy

        public ICommand WyswietlPolaDlaDokumentu => new RelayCommand(WyswietlPolaDlaDokumentuExecute, CanWyswietlPolaDlaDokumentuExecute);
        public bool CanWyswietlPolaDlaDokumentuExecute()
        {
            return WybranyTypDokumentu != TypDokumentuSubiektGT.Other;
        }

        public void WyswietlPolaDlaDokumentuExecute()
        {
            // Replaces the whole collection through the setter, which notifies the view. For
            // example, a type that no field in _wszystkiePola carries yields an empty list.
            DostepnePola = new ObservableCollection<PoleWlasneSubiektGT>(_wszystkiePola.Where(x => x.TypDokumentu == WybranyTypDokumentu));
        }

        public ICommand DodajPole => new RelayCommand(DodajPoleExecute, CanDodajPoleExecute);
        public bool CanDodajPoleExecute()
        {
            return WybranyTypDokumentu != TypDokumentuSubiektGT.Other &&
                   WybranePoleZDostepnych != null;
        }

        public void DodajPoleExecute()
        {
            // The helper decides whether the field is accepted; when it returns false, the bound
            // list is left as it was.
            if (_helper.DodajPole(WybranyTypDokumentu, WybranePoleZDostepnych))
                WybranePola = new ObservableCollection<PoleWlasneSubiektGT>(_helper.ZwrocWybranePola());
        }

        public ICommand UsunPole => new RelayCommand(UsunPoleExecute, CanUsunPoleExecute);
        public bool CanUsunPoleExecute()
        {
            return WybranePoleZWybranych != null;
        }

        public void UsunPoleExecute()
        {
            // Only the selected field's document type is passed, so which entries get removed for
            // that type is up to the helper.
            if (_helper.UsunPoleDlaDokumentu(WybranePoleZWybranych.TypDokumentu))
                WybranePola = new ObservableCollection<PoleWlasneSubiektGT>(_helper.ZwrocWybranePola());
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
