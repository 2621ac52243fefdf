/*
 * Backs a settings screen for the Sello-to-Pekaes options. The constructor loads the saved
 * SelloDoPekaesUstawienia from a file through the given store and fills the choice lists with
 * package symbol names and the KategoriaPekaes values. PrzedZapisem writes the edited settings
 * back through the same store.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using DevExpress.Mvvm;
using DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SELLO.DO_PEKAES
{
    public class SelloDoPekaesUstawieniaViewModel : UstawieniaZBazyViewModelBase
    {
        IBazaUstawienPlikowych _baza;

        public SelloDoPekaesUstawieniaViewModel(IBazaUstawienPlikowych baza, List<WartoscSlownika> symboleOpakowan)
        {
            _baza = baza;

            // Loaded once here; later edits change this object, and PrzedZapisem saves whichever
            // object Ustawienia holds at that moment.
            this.Ustawienia = baza.ZPliku<SelloDoPekaesUstawienia>(SelloDoPekaesUstawienia.NAZWA_PLIKU);

            // A null list gives an empty choice list instead of failing.
            this.DostepneSymboleOpakowan = symboleOpakowan != null ? symboleOpakowan.Select(x => x.Nazwa).ToList().ToObservableCollection() : new ObservableCollection<string>();

            // One entry per defined enum constant, so a new KategoriaPekaes value becomes
            // selectable with no change here.
            var constants = Enum.GetValues(typeof(KategoriaPekaes)).Cast<KategoriaPekaes>().ToList();
            this.DostepneKategorie = new ObservableCollection<KategoriaPekaes>(constants);
        }

        ObservableCollection<KategoriaPekaes> _dostepneKategorie;
        ObservableCollection<string> _dostepneSymboleOpakowan;
        SelloDoPekaesUstawienia _ustawienia;

        /// <summary>
        /// For these collections object.Equals compares references, so reassigning the same
        /// instance raises no notification.
        /// </summary>
        public ObservableCollection<KategoriaPekaes> DostepneKategorie { get { return _dostepneKategorie; } set { if (object.Equals(_dostepneKategorie, value)) { return; } _dostepneKategorie = value; RaisePropertyChanged(() => DostepneKategorie); } }
        public ObservableCollection<string> DostepneSymboleOpakowan { get { return _dostepneSymboleOpakowan; } set { if (object.Equals(_dostepneSymboleOpakowan, value)) { return; } _dostepneSymboleOpakowan = value; RaisePropertyChanged(() => DostepneSymboleOpakowan); } }
        public SelloDoPekaesUstawienia Ustawienia { get { return _ustawienia; } set { if (object.Equals(_ustawienia, value)) { return; } _ustawienia = value; RaisePropertyChanged(() => Ustawienia); } }

        public override bool PrzedZapisem()
        {
            _baza.DoPliku(Ustawienia);

            // The method always returns true, so saving continues; if DoPliku throws, the
            // exception leaves this method and false is never returned.
            return true;
        }
    }
}
