/*
 * An abstract base giving view models helpers that open modal windows to edit or pick values. Most
 * helpers follow one pattern: clone the input through XML serialization, hand the clone to a
 * dialog view model, and show the window, either with ShowDialog or through IWindowService. When
 * CzyZapisany is true they return the edited object, otherwise the input. Because editing happens
 * on a clone, a cancelled dialog leaves the caller's object untouched. The string-list and
 * dictionary helpers pass their input without cloning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.HISTORIA.ZASTEPNIKI;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.UTILS;

using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.HISTORIA.VIEW;
using DorvaTor.View.KONFIGURACJA;
using DorvaTor.View.USTAWIENIA;

namespace DorvaTor.View.COMMON.BASE
{
    public abstract class ViewModelBase
    {
        #region Konfiguracja PropertyGrid
        /// <summary>
        /// Static, and builds the view model without a settings store or kind; it returns either
        /// the edited copy or the original reference.
        /// </summary>
        protected internal static object KonfiguracjaPropertyGrid(object obiekt, string tytulOkna, IMessageBoxService messageService)
        {
            UstawieniaWlasciwosciViewModel vm = new UstawieniaWlasciwosciViewModel(SerializacjaXml.KlonujSerializujac<object>(obiekt), messageService);
            System.Windows.Window win = new UstawieniaWlasciwosciView(vm);
            win.Title = tytulOkna;
            win.ShowDialog();
            return vm.CzyZapisany == true ? vm.Ustawienia : obiekt;
        }

        /// <summary>
        /// Gives the view model the settings store and kind along with a clone, and returns only
        /// whether it was saved; the edited object is not handed back.
        /// </summary>
        protected bool KonfiguracjaPropertyGridZapis(object obiekt, string tytulOkna, IBazaUstawien bazaUstawien, RodzajUstawienia rodzaj, IMessageBoxService messageService)
        {
            var kopia = SerializacjaXml.KlonujSerializujac<object>(obiekt);
            UstawieniaWlasciwosciViewModel vm = new UstawieniaWlasciwosciViewModel(bazaUstawien, kopia, rodzaj, messageService);
            System.Windows.Window win = new UstawieniaWlasciwosciView(vm);
            win.Title = tytulOkna;
            win.ShowDialog();
            return vm.CzyZapisany;
        }

        /// <summary>
        /// Loads the current profile's setting of the given kind and edits a clone of it. It
        /// returns the edited object cast to T, or the loaded value when not saved.
        /// </summary>
        protected T EdytujJakoPropertyGrid<T>(string tytulOkna, RodzajUstawienia rodzajUstawienia, IBazaUstawien bazaUstawien, IMessageBoxService messageService, out bool czyZapisane) where T : new()
        {
            // Set up front so every path leaves the out flag assigned, false unless the dialog was
            // saved.
            czyZapisane = false;
            T stare = bazaUstawien.PobierzUstawienieAktualnegoProfilu<T>(rodzajUstawienia);
            UstawieniaWlasciwosciViewModel vm = new UstawieniaWlasciwosciViewModel(bazaUstawien, SerializacjaXml.KlonujSerializujac(stare), rodzajUstawienia, messageService);
            System.Windows.Window win = new UstawieniaWlasciwosciView(vm);
            win.Title = tytulOkna;
            win.ShowDialog();
            if (vm.CzyZapisany)
            {
                czyZapisane = true;
                return (T)vm.Ustawienia;
            }
            return stare;
        }

        #endregion

        #region Konfiguracja wlasna
        protected object KonfiguracjaOknoGeneryczne(object obiekt, string tytulOkna, IWindowService windowService)
        {
            // Both arguments are checked before cloning, so a null never reaches the serializer or
            // the window service.
            if (obiekt == null) throw new ArgumentNullException(nameof(obiekt));
            if (windowService == null) throw new ArgumentNullException(nameof(windowService));

            GeneryczneOknoViewModel vm = new GeneryczneOknoViewModel(SerializacjaXml.KlonujSerializujac<object>(obiekt));
            windowService.ShowWindow(vm, tytulOkna);
            return vm.CzyZapisany == true ? vm.WyswietlanyObiekt : obiekt;
        }

        protected bool KonfiguracjaOknoGeneryczne(object obiekt, string tytulOkna, IWindowService windowService, out object zapisanyObiekt)
        {
            // Stays null when the dialog is cancelled, and the method then returns false.
            zapisanyObiekt = null;
            if (obiekt == null) throw new ArgumentNullException(nameof(obiekt));
            if (windowService == null) throw new ArgumentNullException(nameof(windowService));

            GeneryczneOknoViewModel vm = new GeneryczneOknoViewModel(SerializacjaXml.KlonujSerializujac<object>(obiekt));
            windowService.ShowWindow(vm, tytulOkna);
            if (vm.CzyZapisany)
            {
                zapisanyObiekt = vm.WyswietlanyObiekt;
                return true;
            }
            return false;
        }

        protected List<string> KonfiguracjaListyStringow(List<string> lista, string tytul, IWindowService windowService)
        {
            // The list is passed without cloning; on save a new list is built with ToList,
            // otherwise the same reference comes back.
            ZarzadzanieListaWartosciViewModel vm = new ZarzadzanieListaWartosciViewModel(lista);
            windowService.ShowWindow(vm, tytul);
            return vm.CzyZapisany == true ? vm.WyswietloneWartosci.ToList() : lista;
        }

        protected WartoscSlownikaNazwa WybierzWartoscSlownika(List<WartoscSlownikaNazwa> wartosciDoWyboru, string tytul, string podpowiedz, IWindowService windowService)
        {
            // An empty list is rejected because the picker would have nothing to offer.
            if (wartosciDoWyboru.Count == 0) throw new ArgumentException("Value cannot be an empty collection.", nameof(wartosciDoWyboru));

            // Wraps each value with its Nazwa as the display text, then casts to the interface the
            // picker view model takes.
            var wybor = wartosciDoWyboru.Select(x => new ObiektDoWyboru(x, x.Nazwa)).Cast<IObiektDoWyboru>().ToList();

            WybierzObiektViewModel vm = new WybierzObiektViewModel(podpowiedz, wybor);
            windowService.ShowWindow(vm, tytul);
            if (vm.CzyZapisany)
            {
                // Unwraps the chosen item back to the dictionary value; a cancelled pick returns
                // null.
                var obj = (ObiektDoWyboru)vm.WybranyObiekt;
                return (WartoscSlownikaNazwa)obj.Obiekt;
            }
            return null;
        }

        protected ZastepnikiUstawienia KonfigurujZastepnikiListu(ZastepnikiUstawienia ustawienia, IWindowService windowService)
        {
            ZastepnikiUstawieniaViewModel vm = new ZastepnikiUstawieniaViewModel(SerializacjaXml.KlonujSerializujac(ustawienia));
            windowService.ShowWindow(vm, "Konfiguracja");
            return vm.CzyZapisany == true ? vm.Ustawienia : ustawienia;
        }

        protected void WyswietlOknoZTekstem(List<string> linie, string tytul)
        {
            // The lines are joined with ZlaczStringiEnter into one text, and the middle argument
            // is an empty string.
            InformacjaTekstowaDlg.Pokaz(tytul, "", linie.ZlaczStringiEnter());
        }

        protected List<TekstNaKodNazwa> KonfigurujMapowaniaTekstNaKodNazwa(List<TekstNaKodNazwa> aktualne, List<KodNazwa> dostepneWartosci, string tytulOkna, IWindowService windowService)
        {
            // Only the current mappings are cloned; the list of available values is handed over as
            // is.
            MapowanieTekstNaKodNazwaViewModel vm = new MapowanieTekstNaKodNazwaViewModel(SerializacjaXml.KlonujSerializujac(aktualne), dostepneWartosci);
            windowService.ShowWindow(vm, tytulOkna);
            return vm.CzyZapisany == true ? vm.WyswietloneMapowania.ToList() : aktualne;
        }

        protected List<MetodaEksportuEnum> KonfigurujListeMetod(List<MetodaEksportuEnum> wybrane, IWindowService windowService)
        {
            // Delegates to WybierzMetodyEksportu, which takes the current choice and returns the
            // result.
            WybierzMetodyEksportu qs = new WybierzMetodyEksportu(windowService);
            return qs.Wybierz(wybrane);
        }
        #endregion
    }
}
