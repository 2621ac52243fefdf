using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using DorvaTor.WFMAG.ENUMS;

namespace DorvaTor.WFMAG.VIEW
{
    /// <summary>
    /// The window of the WF-Mag download settings (PobieraneDokumenty) over
    /// KonfiguracjaPobieranychDokumentowVM. The cash-on-delivery amount field is offered by its
    /// description and the cash-on-delivery payment forms as a multi-selection list; both are
    /// written back to the settings here as the user picks them. Zapisz saves through the view
    /// model and closes the window.
    /// </summary>
    public partial class KonfiguracjaPobieranychDokumentowV : DevExpress.Xpf.Core.DXWindow
    {
        private readonly KonfiguracjaPobieranychDokumentowVM _vm;
        private readonly List<PoleKwotyPobraniaWfMag> _pola = Enum.GetValues(typeof(PoleKwotyPobraniaWfMag)).Cast<PoleKwotyPobraniaWfMag>().ToList();
        private bool _wczytywanie;

        public KonfiguracjaPobieranychDokumentowV(KonfiguracjaPobieranychDokumentowVM vm)
        {
            _vm = vm ?? throw new ArgumentNullException(nameof(vm));
            InitializeComponent();
            DataContext = vm;
            Wczytaj();
        }

        /// <summary>Shows the saved amount field and selects the saved payment forms.</summary>
        private void Wczytaj()
        {
            _wczytywanie = true;
            try
            {
                PoleKwotyPobrania.SelectedItem = _vm.DostepnePolaKwotyPobrania.ElementAtOrDefault(_pola.IndexOf(_vm.Ustawienia.PoleKwotyPobrania));
                List<string> wybrane = _vm.Ustawienia.FormyPlatnosciDoPobrania ?? new List<string>();
                foreach (string forma in _vm.DostepneFormyPlatnosci.Where(f => wybrane.Contains(f)))
                {
                    FormyPlatnosci.SelectedItems.Add(forma);
                }
            }
            finally
            {
                _wczytywanie = false;
            }
        }

        private void PoleKwotyPobrania_EditValueChanged(object sender, DevExpress.Xpf.Editors.EditValueChangedEventArgs e)
        {
            int i = _vm.DostepnePolaKwotyPobrania.IndexOf(PoleKwotyPobrania.SelectedItem as string);
            if (!_wczytywanie && i >= 0 && i < _pola.Count)
            {
                _vm.Ustawienia.PoleKwotyPobrania = _pola[i];
            }
        }

        private void FormyPlatnosci_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!_wczytywanie)
            {
                _vm.Ustawienia.FormyPlatnosciDoPobrania = FormyPlatnosci.SelectedItems.Cast<string>().ToList();
            }
        }
    }
}
