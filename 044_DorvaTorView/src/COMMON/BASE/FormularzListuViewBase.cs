/*
 * Base class for a parcel form view. A derived view registers its scan field, package table and
 * first sender, recipient, service and message editors through PrzypiszPolaFormularza.
 * PrzypiszSkroty then reads the shortcut assignments from the FormularzListuViewModelBase in
 * DataContext and adds a key binding for each one it finds. Each binding runs either a view-model
 * command or one of this class's focus commands. The event handlers pass table edits, items-source
 * changes and Return in the scan field on to the same view model. Every method that casts
 * DataContext needs it to be that view-model type.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.View.PRZEWOZNIK.COMON;

namespace DorvaTor.View.COMMON.BASE
{
    public abstract class FormularzListuViewBase : UserControl
    {
        public FormularzListuViewBase()
        {
            Loaded += Zaladowano;
        }

        private void Zaladowano(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Stores the editors that the focus commands read when they run, so these can be assigned
        /// before or after PrzypiszSkroty. This overload does not touch PoleKomunikatu or
        /// WyswietlonyRekord. Unless the seven-argument overload has run, the go-to-message command
        /// cannot execute.
        /// </summary>
        protected void PrzypiszPolaFormularza(TextEdit kodAkcji, TableView tabelaPaczek, TextEdit poleNadawcy, TextEdit poleOdbiorcy, TextEdit poleUslug)
        {
            PoleSkanowaniaKoduAkcji = kodAkcji;
            TabelaPaczek = tabelaPaczek;
            PierwszePoleNadawcy = poleNadawcy;
            PierwszePoleOdbiorcy = poleOdbiorcy;
            PierwszePoleUslug = poleUslug;
        }

        /// <summary>
        /// Also registers the message field (target of the go-to-message shortcut) and the record
        /// the form displays.
        /// </summary>
        protected void PrzypiszPolaFormularza(TextEdit kodAkcji, TableView tabelaPaczek, TextEdit poleNadawcy, TextEdit poleOdbiorcy, TextEdit poleUslug, TextEdit poleKomunikatu, RekordNadaniaBase wyswietlonyRekord)
        {
            // Sets the five shared editors first, then the message field and the displayed record.
            PrzypiszPolaFormularza(kodAkcji, tabelaPaczek, poleNadawcy, poleOdbiorcy, poleUslug);
            PoleKomunikatu = poleKomunikatu;
            WyswietlonyRekord = wyswietlonyRekord;
        }

        /// <summary>
        /// All of these are set only through PrzypiszPolaFormularza. Each stays null until then,
        /// which disables the matching focus command.
        /// </summary>
        public TextEdit PoleKomunikatu { get; private set; }
        public RekordNadaniaBase WyswietlonyRekord { get; private set; }
        public TextEdit PoleSkanowaniaKoduAkcji { get; private set; }
        public TableView TabelaPaczek { get; private set; }
        public TextEdit PierwszePoleNadawcy { get; private set; }
        public TextEdit PierwszePoleOdbiorcy { get; private set; }
        public TextEdit PierwszePoleUslug { get; private set; }

        /// <summary>
        /// Does nothing when the product feature OknoListuSkrotyKlawiaturowe is off or no shortcuts
        /// are assigned. For each supported function, only the first matching assignment is used,
        /// and later duplicates are ignored. Every call appends to InputBindings, so a second call
        /// adds a second set of bindings.
        /// </summary>
        public void PrzypiszSkroty()
        {
            // A DataContext of another type makes this cast throw InvalidCastException. A null
            // DataContext makes the next line throw NullReferenceException.
            var vm = (FormularzListuViewModelBase)DataContext;
            if (!vm.FunkcjeProduktu.OknoListuSkrotyKlawiaturowe)
            {
                return;
            }

            var skroty = vm.PobierzPrzypisaneSkroty();
            if (skroty == null || !skroty.Any())
            {
                return;
            }

            // These first six bindings run commands owned by the view model.
            var dodaj = skroty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.OknoListuWyborOpakowania);
            if (dodaj != null)
            {
                // The key and modifiers come from the stored assignment. WPF's KeyGesture throws
                // NotSupportedException for combinations it rejects, such as a letter key without
                // a modifier.
                InputBindings.Add(new KeyBinding(vm.WyswietlOpakowaniaDoDodania, new KeyGesture(dodaj.Skrot.Klawisz, dodaj.Skrot.Modyfikatory)));
            }

            var usun = skroty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.OknoListuUsunWybranaPaczke);
            if (usun != null)
            {
                InputBindings.Add(new KeyBinding(vm.UsunWybranaPaczkeZWyswietlonych, new KeyGesture(usun.Skrot.Klawisz, usun.Skrot.Modyfikatory)));
            }

            var usunOstatnia = skroty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.OknoListuUsunOstatniaPaczke);
            if (usunOstatnia != null)
            {
                InputBindings.Add(new KeyBinding(vm.UsunOstatniaPaczkeZWyswietlonych, new KeyGesture(usunOstatnia.Skrot.Klawisz, usunOstatnia.Skrot.Modyfikatory)));
            }
            
            var usunWszystkie = skroty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.OknoListuUsunWszystkiePaczki);
            if (usunWszystkie != null)
            {
                InputBindings.Add(new KeyBinding(vm.UsunWszystkieWyswietlonePaczki, new KeyGesture(usunWszystkie.Skrot.Klawisz, usunWszystkie.Skrot.Modyfikatory)));
            }

            var kopia = skroty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.OknoListuDuplikujWybranaPaczke);
            if (kopia != null)
            {
                InputBindings.Add(new KeyBinding(vm.DuplikujPodpaczke, new KeyGesture(kopia.Skrot.Klawisz, kopia.Skrot.Modyfikatory)));
            }

            var slownik = skroty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.OknoListuWybierzPaczkeZeSlownika);
            if (slownik != null)
            {
                InputBindings.Add(new KeyBinding(vm.WybierzZeSlownikaPaczek, new KeyGesture(slownik.Skrot.Klawisz, slownik.Skrot.Modyfikatory)));
            }

            // From here on, the bindings target this control's own focus commands instead of
            // view-model commands.
            var skanowanielistej = skroty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.OknoListuPrzejdzDoTabeliPaczek);
            if (skanowanielistej != null)
            {
                InputBindings.Add(new KeyBinding(PrzejdzDoTabeliPaczek, new KeyGesture(skanowanielistej.Skrot.Klawisz, skanowanielistej.Skrot.Modyfikatory)));
            }

            var skanowanie = skroty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.OknoListuPrzejdzDoPolaKoduAkcji);
            if (skanowanie != null)
            {
                InputBindings.Add(new KeyBinding(PrzejdzDoPolaSkanowaniaKoduAkcji, new KeyGesture(skanowanie.Skrot.Klawisz, skanowanie.Skrot.Modyfikatory)));
            }

            var nadawca = skroty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.OknoListuPrzejdzDoNadawcy);
            if (nadawca != null)
            {
                InputBindings.Add(new KeyBinding(PrzejdzDoNadawcy, new KeyGesture(nadawca.Skrot.Klawisz, nadawca.Skrot.Modyfikatory)));
            }

            var odbiorca = skroty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.OknoListuPrzejdzDoOdbiorcy);
            if (odbiorca != null)
            {
                InputBindings.Add(new KeyBinding(PrzejdzDoOdbiorcy, new KeyGesture(odbiorca.Skrot.Klawisz, odbiorca.Skrot.Modyfikatory)));
            }

            var uslugi = skroty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.OknoListuPrzejdzDoUslug);
            if (uslugi != null)
            {
                InputBindings.Add(new KeyBinding(PrzejdzDoUslug, new KeyGesture(uslugi.Skrot.Klawisz, uslugi.Skrot.Modyfikatory)));
            }

            var komunikat = skroty.FirstOrDefault(x => x.Funkcja == FunkcjaSkrotu.OknoListuPrzejdzDoKomunikatu);
            if (komunikat != null)
            {
                InputBindings.Add(new KeyBinding(PrzejdzDoKomunikatu, new KeyGesture(komunikat.Skrot.Klawisz, komunikat.Skrot.Modyfikatory)));
            }
        }

        /// <summary>
        /// Each read builds a new command. The action reads the field at run time, and the second
        /// lambda stops the command from running while the target editor is unregistered.
        /// </summary>
        public ICommand PrzejdzDoTabeliPaczek => new RelayCommand(() => { TabelaPaczek.Focus(); }, () => TabelaPaczek != null);

        public ICommand PrzejdzDoPolaSkanowaniaKoduAkcji => new RelayCommand(() => { PoleSkanowaniaKoduAkcji.Focus(); }, () => PoleSkanowaniaKoduAkcji != null);

        public ICommand PrzejdzDoNadawcy => new RelayCommand(() => { PierwszePoleNadawcy.Focus(); }, () => PierwszePoleNadawcy != null);

        public ICommand PrzejdzDoOdbiorcy => new RelayCommand(() => { PierwszePoleOdbiorcy.Focus(); }, () => PierwszePoleOdbiorcy != null);

        public ICommand PrzejdzDoKomunikatu => new RelayCommand(() => { PoleKomunikatu.Focus(); }, () => PoleKomunikatu != null);

        public ICommand PrzejdzDoUslug => new RelayCommand(() => { PierwszePoleUslug.Focus(); }, () => PierwszePoleUslug != null);

        /// <summary>
        /// An edited cell refreshes package information only when the view model allows it.
        /// </summary>
        protected void TabelaPaczekTableView_OnCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var viewmodel = (FormularzListuViewModelBase)DataContext;
            if (viewmodel.CanOdswierzInformacjeOPaczkachExecute())
            {
                viewmodel.OdswierzInformacjeOPaczkachExecute();
            }
        }

        /// <summary>
        /// Unlike the cell handler, this refreshes without asking the view model's Can check first.
        /// </summary>
        public void TabelaPaczek_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            var vm = (FormularzListuViewModelBase)DataContext;
            vm.OdswierzInformacjeOPaczkachExecute();
        }

        /// <summary>
        /// Return finishes a scan: the view model processes the entered action code, and focus goes
        /// back to the scan field for the next code. PoleSkanowaniaKoduAkcji must already be
        /// registered, or Focus throws.
        /// </summary>
        protected void TxtKodOpakowania_OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                var vm = (FormularzListuViewModelBase)DataContext;
                vm.ProcesuKodAkcji();
                PoleSkanowaniaKoduAkcji.Focus();
            }
        }
    }
}
