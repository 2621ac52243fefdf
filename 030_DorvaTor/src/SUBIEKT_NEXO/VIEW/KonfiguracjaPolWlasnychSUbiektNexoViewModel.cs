/*
 * Lets the user choose a document table by its display text, list the custom fields stored for
 * exactly that table, and build the saved field list. Table choices are the strings
 * GetOpisAlboWartosc makes from each TabelaPolWlasnychSubiektNexo member. GetWartosc turns the
 * chosen string back into a member before the private full field list is filtered. Selection
 * setters notify the dependent commands; because each command getter returns a new RelayCommand,
 * bindings pick up a fresh command that checks the current selections. The add and remove commands
 * edit the saved collection in place.
 */
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.Model.SubiektNexo.ENUMS;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class KonfiguracjaPolWlasnychSUbiektNexoViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Never modified; it is only the source for the per-table filter.
        /// </summary>
        private List<PoleWlasneSubiektNexo> _dostepnePola;

        public KonfiguracjaPolWlasnychSUbiektNexoViewModel(
            List<PoleWlasneSubiektNexo> dostepnePola,
            List<PoleWlasneSubiektNexo> wybranePola)
        {
            ZapisanePola = wybranePola.ToObservableCollection();
            _dostepnePola = dostepnePola;
            // Enum.GetValues returns members sorted by their underlying values, so the choices
            // follow that order.
            DostepneTypyDokumentow = Enum.GetValues(typeof(TabelaPolWlasnychSubiektNexo)).Cast<TabelaPolWlasnychSubiektNexo>().Select(x => x.GetOpisAlboWartosc()).ToObservableCollection();
        }

        private ObservableCollection<string> _DostepneTypyDokumentow;
        public ObservableCollection<string> DostepneTypyDokumentow
        {
            get { return _DostepneTypyDokumentow; }
            set
            {
                if (Equals(_DostepneTypyDokumentow, value))
                    return;
                _DostepneTypyDokumentow = value;
                ZmienilaSieWlasciowsc(() => DostepneTypyDokumentow);
            }
        }

        /// <summary>
        /// This holds one of the display strings, not an enum member. The member is recovered only
        /// when the show command runs.
        /// </summary>
        private string _WybranyTypDokumentu;
        public string WybranyTypDokumentu
        {
            get { return _WybranyTypDokumentu; }
            set
            {
                // The static string.Equals compares ordinally, so a change only in letter case
                // counts as a new selection and raises the notifications.
                if (string.Equals(_WybranyTypDokumentu, value))
                    return;
                _WybranyTypDokumentu = value;
                ZmienilaSieWlasciowsc(() => WyswietlPolaDlaDokumentu);
                ZmienilaSieWlasciowsc(() => DodajPoleDoZapisanych);
                ZmienilaSieWlasciowsc(() => WybranyTypDokumentu);
            }
        }

        private ObservableCollection<PoleWlasneSubiektNexo> _PolaDlaDokumentu;
        public ObservableCollection<PoleWlasneSubiektNexo> PolaDlaDokumentu
        {
            get { return _PolaDlaDokumentu; }
            set
            {
                if (Equals(_PolaDlaDokumentu, value))
                    return;
                _PolaDlaDokumentu = value;
                ZmienilaSieWlasciowsc(() => PolaDlaDokumentu);
            }
        }

        private PoleWlasneSubiektNexo _WybranePole;
        public PoleWlasneSubiektNexo WybranePole
        {
            get { return _WybranePole; }
            set
            {
                if (Equals(_WybranePole, value))
                    return;
                _WybranePole = value;
                ZmienilaSieWlasciowsc(() => DodajPoleDoZapisanych);
                ZmienilaSieWlasciowsc(() => WybranePole);

            }
        }

        /// <summary>
        /// Add and Remove bypass this setter. Its notifications fire only when the collection
        /// itself is replaced, as happens in the constructor.
        /// </summary>
        private ObservableCollection<PoleWlasneSubiektNexo> _ZapisanePola;
        public ObservableCollection<PoleWlasneSubiektNexo> ZapisanePola
        {
            get { return _ZapisanePola; }
            set
            {
                if (Equals(_ZapisanePola, value))
                    return;
                _ZapisanePola = value;
                ZmienilaSieWlasciowsc(() => DodajPoleDoZapisanych);
                ZmienilaSieWlasciowsc(() => UsunPoleZZapisanych);
                ZmienilaSieWlasciowsc(() => ZapisanePola);
            }
        }

        private PoleWlasneSubiektNexo _WybraneZapisanePole;
        public PoleWlasneSubiektNexo WybraneZapisanePole
        {
            get { return _WybraneZapisanePole; }
            set
            {
                if (Equals(_WybraneZapisanePole, value))
                    return;
                _WybraneZapisanePole = value;
                ZmienilaSieWlasciowsc(() => UsunPoleZZapisanych);
                ZmienilaSieWlasciowsc(() => WybraneZapisanePole);
            }
        }

        public ICommand WyswietlPolaDlaDokumentu
        {
            get { return new RelayCommand(WyswietlPolaDlaDokumentuExecute, CanWyswietlPolaDlaDokumentuExecute); }
        }

        public bool CanWyswietlPolaDlaDokumentuExecute()
        {
            // Whitespace-only text counts as no selection, the same test the add command applies.
            return !string.IsNullOrWhiteSpace(WybranyTypDokumentu);
        }

        public void WyswietlPolaDlaDokumentuExecute()
        {
            // This depends on GetWartosc mapping the display string back to the member it came
            // from. If two members shared one description, one string could yield only one of
            // them.
            var tabela = WybranyTypDokumentu.GetWartosc<TabelaPolWlasnychSubiektNexo>();
            // This compares enum values exactly, so only fields whose NazwaTabeli equals the
            // chosen member are listed.
            PolaDlaDokumentu = _dostepnePola.Where(x => x.NazwaTabeli == tabela).ToObservableCollection();
        }

        public ICommand DodajPoleDoZapisanych
        {
            get { return new RelayCommand(DodajPoleDoZapisanychExecute, CanDodajPoleDoZapisanychExecute); }
        }

        public bool CanDodajPoleDoZapisanychExecute()
        {
            return !string.IsNullOrWhiteSpace(WybranyTypDokumentu) && WybranePole != null;
        }

        public void DodajPoleDoZapisanychExecute()
        {
            // Appends without looking for an existing entry, so repeated adds produce duplicates.
            ZapisanePola.Add(WybranePole);
        }

        public ICommand UsunPoleZZapisanych
        {
            get { return new RelayCommand(UsunPoleZZapisanychExecute, CanUsunPoleZZapisanychExecute); }
        }

        public bool CanUsunPoleZZapisanychExecute()
        {
            return WybraneZapisanePole != null;
        }

        public void UsunPoleZZapisanychExecute()
        {
            // ObservableCollection.Remove drops only the first equal entry; with duplicates, each
            // press removes one copy.
            ZapisanePola.Remove(WybraneZapisanePole);
        }

        /// <summary>
        /// Raises PropertyChanged for the property the expression names (the base's OnPropertyChanged).
        /// </summary>
        private void ZmienilaSieWlasciowsc<T>(System.Linq.Expressions.Expression<System.Func<T>> wlasciwosc)
        {
            OnPropertyChanged(wlasciwosc);
        }

        public override bool PrzedZapisem()
        {
            // Returns true in every state, so this override never stops the save.
            return true;
        }
    }
}
