/*
 * Settings window for converting Subiekt Nexo documents for Apaczka, plus the view model it binds
 * to. The window class only loads its XAML. The view model reads the stored settings once when
 * created and fills the lists of pickup hours and package types. It writes the settings back in
 * PrzedZapisem.
 */
using DevExpress.Xpf.Core;
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.APACZKA.ENUMS;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace DorvaTor.SUBIEKT_NEXO.DO_APACZKA
{
    /// <summary>
    /// Lógica interna para SubiektNexoDoApaczkaUstawieniaView.xaml
    /// </summary>
    public partial class SubiektNexoDoApaczkaUstawieniaView : DXWindow
    {
        public SubiektNexoDoApaczkaUstawieniaView()
        {
            InitializeComponent();
        }
    }


    /// <summary>
    /// Each property setter skips a value equal to the current one, so bound controls get a change
    /// notification only when the value really changes.
    /// </summary>
    public class SubiektNexoDoApaczkaUstawieniaViewModel : UstawieniaViewModelBase
    {
        SubiektNexoDoApaczkaUstawienia _Ustawienia;
        public SubiektNexoDoApaczkaUstawienia Ustawienia
        {
            get { return _Ustawienia; }
            set
            {
                if (object.Equals(_Ustawienia, value))
                    return;
                _Ustawienia = value;
                OnPropertyChanged(() => Ustawienia);
            }
        }
        ObservableCollection<string> _DostepneGodzinyOdbioru;
        public ObservableCollection<string> DostepneGodzinyOdbioru
        {
            get { return _DostepneGodzinyOdbioru; }
            set
            {
                if (object.Equals(_DostepneGodzinyOdbioru, value))
                    return;
                _DostepneGodzinyOdbioru = value;
                OnPropertyChanged(() => DostepneGodzinyOdbioru);
            }
        }
        ObservableCollection<TypPaczkiApaczka> _DostepneTypyPaczki;
        public ObservableCollection<TypPaczkiApaczka> DostepneTypyPaczki
        {
            get { return _DostepneTypyPaczki; }
            set
            {
                if (object.Equals(_DostepneTypyPaczki, value))
                    return;
                _DostepneTypyPaczki = value;
                OnPropertyChanged(() => DostepneTypyPaczki);
            }
        }

        public SubiektNexoDoApaczkaUstawieniaViewModel()
        {
            // Settings are read once at construction. Edits made in the window change this object
            // and reach storage only through PrzedZapisem.
            Ustawienia = SubiektNexoDoApaczkaUstawienia.Odczytaj();
            // The pickup hours are copied into a new list before wrapping, so the observable
            // collection is separate from the sequence GodzinyOdbioru.Get returns.
            DostepneGodzinyOdbioru = new List<string>(DorvaTor.Model.APACZKA.GodzinyOdbioru.Get()).ToObservableCollection();
            // Every value of the TypPaczkiApaczka enum is offered, ordered by underlying value as
            // Enum.GetValues returns them.
            DostepneTypyPaczki = ((TypPaczkiApaczka[])Enum.GetValues(typeof(TypPaczkiApaczka))).Cast<TypPaczkiApaczka>().ToList().ToObservableCollection();
        }
        /// <summary>
        /// Saves the settings and always returns true, so saving is never refused from this view
        /// model.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
