/*
 * View model behind the transaction-data copy settings editor. It holds the settings object being
 * edited, the custom fields that may be chosen, and the content placeholders offered for insertion
 * into the text. Its one command opens a field-configuration dialog on a copy of the fields to
 * save. It writes the selection back only when the dialog reports it was saved.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.Synch.S2Sgt.ENUMS;
using DorvaTor.Synch.S2Sgt.SGT_KONCOWY.MODEL.AKCJE;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.Synch.S2Sgt.SGT_KONCOWY.VIEWMODEL
{
    public class PrzeniesienieDanychTransakcjiSgtKoncowyUstawieniaViewModel : UstawieniaViewModelBase
    {
        private readonly List<PoleWlasneSubiektGT> _dostepnePola;

        public PrzeniesienieDanychTransakcjiSgtKoncowyUstawieniaViewModel(
              PrzeniesienieDanychTransakcjiSgtKoncowyUstawienia ustawienia,
              List<PoleWlasneSubiektGT> dostepnePola)
        {
            Ustawienia = ustawienia;
            _dostepnePola = dostepnePola;
            // The placeholder list is built from the values of the placeholder enum.
            ZastepnikiTresci = EnumExtension.GetObservableCollection<ZastepnikiDanychTransakcjiSello>();
        }

        private PrzeniesienieDanychTransakcjiSgtKoncowyUstawienia _ustawienia;
        public PrzeniesienieDanychTransakcjiSgtKoncowyUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                // The command property creates a new RelayCommand on every read, and its
                // CanExecute reads Ustawienia. Raising a change for it makes bindings fetch a
                // command that reflects the new settings.
                OnPropertyChanged(nameof(KonfiguracjaPol));
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        // --- Dane widoku --- //
        private ObservableCollection<ZastepnikiDanychTransakcjiSello> _zastepnikiTresci;
        public ObservableCollection<ZastepnikiDanychTransakcjiSello> ZastepnikiTresci
        {
            get { return _zastepnikiTresci; }
            set
            {
                if (Equals(_zastepnikiTresci, value))
                    return;
                _zastepnikiTresci = value;
                OnPropertyChanged(nameof(ZastepnikiTresci));
            }
        }

        private ZastepnikiDanychTransakcjiSello _wybranyZastepnik;
        public ZastepnikiDanychTransakcjiSello WybranyZastepnik
        {
            get { return _wybranyZastepnik; }
            set
            {
                if (_wybranyZastepnik == value)
                    return;
                _wybranyZastepnik = value;
                OnPropertyChanged(nameof(WybranyZastepnik));
            }
        }

        // --- Polecenia --- //
        public ICommand KonfiguracjaPol => new RelayCommand(KonfiguracjaPolExecute, CanKonfiguracjaPolExecute);
        /// <summary>
        /// The field dialog is available only when saving to a text field is switched on in the
        /// settings.
        /// </summary>
        public bool CanKonfiguracjaPolExecute()
        {
            return Ustawienia.ZapiszWPoluTekstowym;
        }
        public void KonfiguracjaPolExecute()
        {
            // GetRange(0, Count) returns a new list with the same elements. The dialog therefore
            // edits a separate list, and a cancelled dialog leaves PolaDoZapisu unchanged.
            var wproadzaneDane = Ustawienia.PolaDoZapisu.GetRange(0, Ustawienia.PolaDoZapisu.Count);
            var vm = new KonfiguracjaPolWlasnychSubiektGtViewModel(_dostepnePola, wproadzaneDane);
            new KonfiguracjaPolWlasnychSubiektGtView(vm).ShowDialog();
            // Only a dialog closed with save replaces the fields. Closing it any other way keeps
            // the old list.
            if (vm.CzyZapisany)
            {
                // ToList stores a fresh list rather than the dialog's own collection.
                Ustawienia.PolaDoZapisu = vm.WybranePola.ToList();
            }
        }

        // --- Metody --- //
        public override bool PrzedZapisem()
        {
            // This editor has nothing to check before saving, so it always allows the save.
            return true;
        }
    }
}
