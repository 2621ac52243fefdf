/*
 * Backs the settings screen that links Subiekt GT to DHL ParcelShop. It holds the settings object
 * and offers the package types for selection. It also lets the user choose which Subiekt GT text
 * custom fields carry the ParcelShop number. The command reads field definitions through the
 * injected subiekt and edits a copy of the current choice in a modal dialog. It writes the choice
 * back only when the dialog reports a save.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.VIEW;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.DO_DHL_PARCELSHOP
{
    public class SubiektGtDoDhlParcelShopUstawieniaViewModel : UstawieniaViewModelBase
    {
        
        private IDefinicjePolWlasnychSubiektGt _subiekt;
        private SubiektGtDoDhlParcelShopUstawienia _ustawienia;



        private ObservableCollection<TypPaczkiDhlParcelShop> _dostepneTypyPaczek;

        public SubiektGtDoDhlParcelShopUstawieniaViewModel(SubiektGtDoDhlParcelShopUstawienia ustawienia, IDefinicjePolWlasnychSubiektGt subiekt)
        {
            Ustawienia = ustawienia;
            DostepneTypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiDhlParcelShop>();
            _subiekt = subiekt;
        }


        public SubiektGtDoDhlParcelShopUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                    return;
                _ustawienia = value;
                OnPropertyChanged();
                // Also raises a change for the command property, so bindings read it again when
                // the settings object is replaced.
                OnPropertyChanged(nameof(KonfiguracjaPolWlasnychDoWybieraniaNumeruParcelShop));
            }
        }

        public ObservableCollection<TypPaczkiDhlParcelShop> DostepneTypyPaczek
        {
            get => _dostepneTypyPaczek;
            set
            {
                if (Equals(_dostepneTypyPaczek, value))
                    return;
                _dostepneTypyPaczek = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Each read returns a new RelayCommand whose can-execute check always returns true.
        /// </summary>
        public ICommand KonfiguracjaPolWlasnychDoWybieraniaNumeruParcelShop => new RelayCommand(KonfiguracjaPolWlasnychDoWybieraniaNumeruParcelShopExecute,
            () => true);

        public void KonfiguracjaPolWlasnychDoWybieraniaNumeruParcelShopExecute()
        {
            // The subiekt passed to the constructor may be null, so the command stops with a
            // message before any query.
            if(_subiekt == null)
                throw new KomunikatException("Brak połączenia do Subiekta GT. Upewnij się że konfiguracja została zapisana i sprawdź ponownie");

            // Only text custom field definitions for the Other document type are offered; a null
            // or empty result stops the command.
            var listaPolWlasnychSubiektGt = _subiekt.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Tekstowe);
            if (listaPolWlasnychSubiektGt == null || !listaPolWlasnychSubiektGt.Any())
            {
                throw new KomunikatException("Nie istnieją żadne pola własne (tekstowe) - dodaj definicję pola w Subiekcie GT");
            }

            // The dialog edits a separate list that spans every saved field, so closing it without
            // saving leaves the settings unchanged.
            var wybranePola = new List<PoleWlasneSubiektGT>(Ustawienia.PolaWlasneZNumeremParcelShop.GetRange(0, Ustawienia.PolaWlasneZNumeremParcelShop.Count));

            var konfiguracja = new KonfiguracjaPolWlasnychSubiektGtViewModel(listaPolWlasnychSubiektGt, wybranePola);
            new KonfiguracjaPolWlasnychSubiektGtView(konfiguracja).ShowDialog();
            // Only a saved dialog stores its selection, copied into a new list.
            if (konfiguracja.CzyZapisany)
            {
                Ustawienia.PolaWlasneZNumeremParcelShop = konfiguracja.WybranePola.ToList();
            }
        }

        /// <summary>
        /// No checks run before saving, so a save is always allowed.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
