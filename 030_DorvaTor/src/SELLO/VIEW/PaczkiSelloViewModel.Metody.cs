/*
 * Part of PaczkiSelloViewModel that holds the backing fields of its filter and list properties and
 * a set of change notices, one per bindable member. Each ZmianaCzlonu pairs the view model with
 * one member name, and ZglosZmiane raises OnPropertyChanged with that name. PowiadomieniaMetod
 * creates all these notices at once in its constructor. Metody builds that object on its first
 * read and keeps it in _metody, so every later read returns the same notices bound to the same
 * view model. A change can thus be raised as Metody.SymbolTowaru.ZglosZmiane() instead of by
 * passing a string, and nameof keeps each name checked against the real member at compile time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.MAGAZYN;
using DorvaTor.SELLO.ENUMS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;

namespace DorvaTor.SELLO.VIEW
{
    public partial class PaczkiSelloViewModel
    {
        #region Pola właściwości filtrów i list

        /// <summary>Backing field of SymbolTowaru.</summary>
        private string _symbolTowaru;
        /// <summary>Backing field of NumerZamowienia.</summary>
        private string _numerZamowienia;
        /// <summary>Backing field of NumerKoncowy.</summary>
        private string _numerKoncowy;
        /// <summary>Backing field of NumerListyMagazynowejWstepny.</summary>
        private string _numerListyMagazynowejWstepny;
        /// <summary>Backing field of NumerListyMagazynowejWstepnyLiczbaWczytanych.</summary>
        private int _numerListyMagazynowejWstepnyLiczbaWczytanych;
        /// <summary>Backing field of NumerListyMagazynowejKoncowy.</summary>
        private string _numerListyMagazynowejKoncowy;
        /// <summary>Backing field of NumerListyMagazynowejKoncowyLiczbaWczytanych.</summary>
        private int _numerListyMagazynowejKoncowyLiczbaWczytanych;
        /// <summary>Backing field of KodNosnikaDokumentKoncowy.</summary>
        private string _kodNosnikaDokumentKoncowy;
        /// <summary>Backing field of KodNosnikaDokumentKoncowyLiczbaWczytanych.</summary>
        private int _kodNosnikaDokumentKoncowyLiczbaWczytanych;
        /// <summary>Backing field of NumerPaczkiOd.</summary>
        private int _numerPaczkiOd;
        /// <summary>Backing field of NumerPaczkiDo.</summary>
        private int _numerPaczkiDo;
        /// <summary>Backing field of IdPaczki.</summary>
        private int _idPaczki;
        /// <summary>Backing field of IdTransakcji.</summary>
        private int _idTransakcji;
        /// <summary>Backing field of ListaDostawcow.</summary>
        private ObservableCollection<string> _listaDostawcow;
        /// <summary>Backing field of ListaSposobowWysylki.</summary>
        private ObservableCollection<string> _listaSposobowWysylki;
        /// <summary>Backing field of DostepneMetodyEksportu.</summary>
        private ObservableCollection<MetodaEksportu> _dostepneMetodyEksportu;
        /// <summary>Backing field of RodzajeUruchomienEksportu.</summary>
        private ObservableCollection<string> _rodzajeUruchomienEksportu;
        /// <summary>Backing field of SymbolPaczkiDoKompletacji.</summary>
        private string _symbolPaczkiDoKompletacji;
        /// <summary>Backing field of NumerListuDoKompletacji.</summary>
        private string _numerListuDoKompletacji;
        /// <summary>Backing field of WiadomoscDoKompletacji.</summary>
        private string _wiadomoscDoKompletacji;
        /// <summary>Backing field of MetodyMenuKontekstowego.</summary>
        private MetodyMenuKontekstowego _metodyMenuKontekstowego;

        #endregion

        /// <summary>
        /// Cache behind Metody. It stays null until Metody is first read, then holds the one
        /// PowiadomieniaMetod instance for the life of this view model.
        /// </summary>
        private PowiadomieniaMetod _metody;

        /// <summary>
        /// Change notices of the members (mostly commands) whose value or availability depends on a
        /// filter; each notice raises PropertyChanged for its member, so bindings read it again.
        /// </summary>
        private PowiadomieniaMetod Metody => _metody ?? (_metody = new PowiadomieniaMetod(this));

        /// <summary>
        /// A reusable notice for one member of the view model. It keeps no state beyond the view
        /// model and the name, so each call to ZglosZmiane raises the event again, even if nothing
        /// changed since the last call.
        /// </summary>
        private sealed class ZmianaCzlonu
        {
            /// <summary>
            /// The view model whose OnPropertyChanged is called. Every notice created by
            /// PowiadomieniaMetod gets the same instance that Metody passed in.
            /// </summary>
            private readonly PaczkiSelloViewModel _vm;
            /// <summary>
            /// Passed unchanged as the property name of the change event. It comes from nameof, so
            /// it matches the property's name exactly, which a binding needs in order to recognise
            /// the change and read the value again.
            /// </summary>
            private readonly string _nazwa;

            /// <summary>
            /// Nothing is checked here. A null vm is only noticed when ZglosZmiane runs, where it
            /// causes a NullReferenceException.
            /// </summary>
            public ZmianaCzlonu(PaczkiSelloViewModel vm, string nazwa)
            {
                _vm = vm;
                _nazwa = nazwa;
            }

            /// <summary>
            /// Lets a caller raise the change for one member without repeating its name. For
            /// example, the notice built for IdPaczki calls vm.OnPropertyChanged("IdPaczki").
            /// </summary>
            public void ZglosZmiane()
            {
                _vm.OnPropertyChanged(_nazwa);
            }
        }

        /// <summary>
        /// Holds 40 notices, one per listed member of the view model, created eagerly in the
        /// constructor. Adding a member takes three matching edits: a line in the constructor, a
        /// get-only property here, and a member of the same name on PaczkiSelloViewModel, without
        /// which the nameof does not compile.
        /// </summary>
        private sealed class PowiadomieniaMetod
        {
            /// <summary>
            /// Each property here is given the name of the view model member that shares its name,
            /// so Metody.X always raises the change for X. Keep that pairing when adding or
            /// renaming members, because nothing else ties a property here to the name it reports.
            /// </summary>
            public PowiadomieniaMetod(PaczkiSelloViewModel vm)
            {
                // The notices for the lists the view offers for choice, such as the export
                // methods, suppliers and shipping methods, are mixed with those for commands and
                // filter values in one alphabetical sequence.
                DostepneMetodyEksportu = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.DostepneMetodyEksportu));
                EksportPaczkiPoSymbolu = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.EksportPaczkiPoSymbolu));
                EksportWybranego = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.EksportWybranego));
                EksportWybranegoEdycja = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.EksportWybranegoEdycja));
                EksportujPaczkiZListyWysylkowej = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.EksportujPaczkiZListyWysylkowej));
                // The identifiers and the numeric filter values (IdPaczki, IdTransakcji and the
                // parcel number range further down) are int fields, so they start at 0 until set.
                IdPaczki = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.IdPaczki));
                IdTransakcji = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.IdTransakcji));
                KodNosnikaDokumentKoncowy = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.KodNosnikaDokumentKoncowy));
                // Each "LiczbaWczytanych" notice belongs to a counter that sits next to a code or
                // number field: the carrier code here, and the final and preliminary warehouse
                // list numbers below.
                KodNosnikaDokumentKoncowyLiczbaWczytanych = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.KodNosnikaDokumentKoncowyLiczbaWczytanych));
                KonfiguracjaMetod = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.KonfiguracjaMetod));
                ListaDostawcow = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.ListaDostawcow));
                ListaSposobowWysylki = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.ListaSposobowWysylki));
                MapowanieSposoboWysylki = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.MapowanieSposoboWysylki));
                MetodyMenuKontekstowego = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.MetodyMenuKontekstowego));
                NumerKoncowy = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.NumerKoncowy));
                NumerListuDoKompletacji = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.NumerListuDoKompletacji));
                NumerListyMagazynowejKoncowy = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.NumerListyMagazynowejKoncowy));
                NumerListyMagazynowejKoncowyLiczbaWczytanych = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.NumerListyMagazynowejKoncowyLiczbaWczytanych));
                NumerListyMagazynowejWstepny = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.NumerListyMagazynowejWstepny));
                NumerListyMagazynowejWstepnyLiczbaWczytanych = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.NumerListyMagazynowejWstepnyLiczbaWczytanych));
                NumerPaczkiDo = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.NumerPaczkiDo));
                NumerPaczkiOd = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.NumerPaczkiOd));
                NumerZamowienia = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.NumerZamowienia));
                // The Pobierz... members come in pairs, a plain one and a "Wyswietl" one, for the
                // final-document warehouse list, the preliminary one and the carrier. Each member
                // of a pair has its own notice, so raising one leaves the other's binding
                // untouched.
                PobierzInformacjeOLiscieMagazynowejDokKoncowy = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.PobierzInformacjeOLiscieMagazynowejDokKoncowy));
                PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl));
                PobierzInformacjeOLiscieMagazynowejDokWstepny = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.PobierzInformacjeOLiscieMagazynowejDokWstepny));
                PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl));
                PobierzInformacjeONosnikuDokKoncowy = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.PobierzInformacjeONosnikuDokKoncowy));
                PobierzInformacjeONosnikuDokKoncowyWyswietl = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.PobierzInformacjeONosnikuDokKoncowyWyswietl));
                PobierzPaczki = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.PobierzPaczki));
                PrzygotujListPoSymboluTowaru = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.PrzygotujListPoSymboluTowaru));
                PrzygotujListyZbiorczo = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.PrzygotujListyZbiorczo));
                RodzajeUruchomienEksportu = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.RodzajeUruchomienEksportu));
                SymbolPaczkiDoKompletacji = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.SymbolPaczkiDoKompletacji));
                SymbolTowaru = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.SymbolTowaru));
                // The three picking members each have their own notice, separate from those of the
                // symbol, list number and message they sit beside.
                UruchomKompletacje = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.UruchomKompletacje));
                UruchomKompletacjeZeSkanuNrListu = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.UruchomKompletacjeZeSkanuNrListu));
                UruchomKompletacjeZeSkanuSymbolu = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.UruchomKompletacjeZeSkanuSymbolu));
                WiadomoscDoKompletacji = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.WiadomoscDoKompletacji));
                WyczyscNosnik = new ZmianaCzlonu(vm, nameof(PaczkiSelloViewModel.WyczyscNosnik));
            }

            /// <summary>
            /// All notices are get-only and set once in the constructor, so the set that Metody
            /// hands out cannot be swapped or set to null afterwards.
            /// </summary>
            public ZmianaCzlonu DostepneMetodyEksportu { get; }
            public ZmianaCzlonu EksportPaczkiPoSymbolu { get; }
            public ZmianaCzlonu EksportWybranego { get; }
            public ZmianaCzlonu EksportWybranegoEdycja { get; }
            public ZmianaCzlonu EksportujPaczkiZListyWysylkowej { get; }
            public ZmianaCzlonu IdPaczki { get; }
            public ZmianaCzlonu IdTransakcji { get; }
            public ZmianaCzlonu KodNosnikaDokumentKoncowy { get; }
            public ZmianaCzlonu KodNosnikaDokumentKoncowyLiczbaWczytanych { get; }
            public ZmianaCzlonu KonfiguracjaMetod { get; }
            public ZmianaCzlonu ListaDostawcow { get; }
            public ZmianaCzlonu ListaSposobowWysylki { get; }
            public ZmianaCzlonu MapowanieSposoboWysylki { get; }
            public ZmianaCzlonu MetodyMenuKontekstowego { get; }
            public ZmianaCzlonu NumerKoncowy { get; }
            public ZmianaCzlonu NumerListuDoKompletacji { get; }
            public ZmianaCzlonu NumerListyMagazynowejKoncowy { get; }
            public ZmianaCzlonu NumerListyMagazynowejKoncowyLiczbaWczytanych { get; }
            public ZmianaCzlonu NumerListyMagazynowejWstepny { get; }
            public ZmianaCzlonu NumerListyMagazynowejWstepnyLiczbaWczytanych { get; }
            public ZmianaCzlonu NumerPaczkiDo { get; }
            public ZmianaCzlonu NumerPaczkiOd { get; }
            public ZmianaCzlonu NumerZamowienia { get; }
            public ZmianaCzlonu PobierzInformacjeOLiscieMagazynowejDokKoncowy { get; }
            public ZmianaCzlonu PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl { get; }
            public ZmianaCzlonu PobierzInformacjeOLiscieMagazynowejDokWstepny { get; }
            public ZmianaCzlonu PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl { get; }
            public ZmianaCzlonu PobierzInformacjeONosnikuDokKoncowy { get; }
            public ZmianaCzlonu PobierzInformacjeONosnikuDokKoncowyWyswietl { get; }
            public ZmianaCzlonu PobierzPaczki { get; }
            public ZmianaCzlonu PrzygotujListPoSymboluTowaru { get; }
            public ZmianaCzlonu PrzygotujListyZbiorczo { get; }
            public ZmianaCzlonu RodzajeUruchomienEksportu { get; }
            public ZmianaCzlonu SymbolPaczkiDoKompletacji { get; }
            public ZmianaCzlonu SymbolTowaru { get; }
            public ZmianaCzlonu UruchomKompletacje { get; }
            public ZmianaCzlonu UruchomKompletacjeZeSkanuNrListu { get; }
            public ZmianaCzlonu UruchomKompletacjeZeSkanuSymbolu { get; }
            public ZmianaCzlonu WiadomoscDoKompletacji { get; }
            public ZmianaCzlonu WyczyscNosnik { get; }
        }
    }
}
