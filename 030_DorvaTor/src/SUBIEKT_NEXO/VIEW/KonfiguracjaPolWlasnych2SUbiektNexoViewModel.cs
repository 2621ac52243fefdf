/*
 * Lets the user choose a document table, list the custom fields whose table name contains that
 * table's name, and move fields into or out of a saved list. The constructor wraps the already
 * chosen fields and fills the table choices from the enum's values with descriptions, while the
 * full field list is only ever filtered. Selection setters raise notifications for the commands
 * that depend on them. Each command getter builds a new RelayCommand, so a notified binding reads
 * a fresh command and re-evaluates its can-execute check. The add and remove commands edit the
 * saved collection in place.
 */
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class KonfiguracjaPolWlasnych2SUbiektNexoViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// This is the full set of candidate fields. It is never modified here, only filtered into
        /// PolaDlaDokumentu.
        /// </summary>
        private List<PoleWlasne2Nexo> _dostepnePola;

        public KonfiguracjaPolWlasnych2SUbiektNexoViewModel(
            List<PoleWlasne2Nexo> dostepnePola,
            List<PoleWlasne2Nexo> wybranePola)
        {
            // ZapisanePola is assigned through its setter, so the initial list also raises
            // notifications for both list commands.
            ZapisanePola = wybranePola.ToObservableCollection();
            _dostepnePola = dostepnePola;
            DostepneTypyDokumentow = EnumExtension.GetWartosciZOpisem<TabelaPolWlasnych2SubiektNexo>().ToObservableCollection();
        }

        private ObservableCollection<WartoscEnumZOpisem> _DostepneTypyDokumentow;
        public ObservableCollection<WartoscEnumZOpisem> DostepneTypyDokumentow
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
        /// A new table choice only updates the enabled state of the show and add commands.
        /// PolaDlaDokumentu keeps the previous table's fields until the show command runs again.
        /// </summary>
        private WartoscEnumZOpisem _WybranyTypDokumentu;
        public WartoscEnumZOpisem WybranyTypDokumentu
        {
            get { return _WybranyTypDokumentu; }
            set
            {
                if (Equals(_WybranyTypDokumentu, value))
                    return;
                _WybranyTypDokumentu = value;
                ZmienilaSieWlasciowsc(() => WyswietlPolaDlaDokumentu);
                ZmienilaSieWlasciowsc(() => DodajPoleDoZapisanych);
                ZmienilaSieWlasciowsc(() => WybranyTypDokumentu);
            }
        }

        private ObservableCollection<PoleWlasne2Nexo> _PolaDlaDokumentu;
        public ObservableCollection<PoleWlasne2Nexo> PolaDlaDokumentu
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

        private PoleWlasne2Nexo _WybranePole;
        public PoleWlasne2Nexo WybranePole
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
        /// Add and Remove change the contents without going through this setter. Its command
        /// notifications fire only when the whole collection is replaced.
        /// </summary>
        private ObservableCollection<PoleWlasne2Nexo> _ZapisanePola;
        public ObservableCollection<PoleWlasne2Nexo> ZapisanePola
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

        private PoleWlasne2Nexo _WybraneZapisanePole;
        public PoleWlasne2Nexo WybraneZapisanePole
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
            get { return new RelayCommand(WyswietlPolaDlaDokumentuExecute,CanWyswietlPolaDlaDokumentuExecute); }
        }

        public bool CanWyswietlPolaDlaDokumentuExecute()
        {
            return WybranyTypDokumentu != null;
        }
        
        public void WyswietlPolaDlaDokumentuExecute()
        {
            // The cast relies on EnumValue holding a TabelaPolWlasnych2SubiektNexo member, which
            // is true for the entries built in the constructor.
            var tabela = (TabelaPolWlasnych2SubiektNexo)WybranyTypDokumentu.EnumValue;
            // This is a substring match on the member's name. A member named Foo selects every
            // field whose NazwaTabeli contains Foo, for example both Foo and FooLine.
            PolaDlaDokumentu = _dostepnePola.Where(x => x.NazwaTabeli.Contains(tabela.ToString())).ToObservableCollection();
        }

        public ICommand DodajPoleDoZapisanych
        {
            get { return new RelayCommand(DodajPoleDoZapisanychExecute, CanDodajPoleDoZapisanychExecute); }
        }

        public bool CanDodajPoleDoZapisanychExecute()
        {
            // A table choice is required here even though the add itself uses only WybranePole.
            return WybranyTypDokumentu != null&&WybranePole!=null;
        }

        public void DodajPoleDoZapisanychExecute()
        {
            // There is no duplicate check, so adding the same selected field twice stores it
            // twice.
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
            // Only the first entry equal to the selection is removed, so a field added twice needs
            // two removals.
            ZapisanePola.Remove(WybraneZapisanePole);
        }

        /// <summary>
        /// Raises PropertyChanged for the property the expression names (the base's OnPropertyChanged).
        /// </summary>
        private void ZmienilaSieWlasciowsc<T>(System.Linq.Expressions.Expression<System.Func<T>> wlasciwosc)
        {
            OnPropertyChanged(wlasciwosc);
        }

        /// <summary>
        /// Returns true for every selection and list content, so this override never blocks the
        /// save.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
