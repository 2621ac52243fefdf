/*
 * Backs the InPost courier settings screen for the Subiekt nexo export. The constructor reads the
 * saved settings, fills the lists of courier services and parcel types to choose from, and links
 * the default service to the matching list item. PrzedZapisem writes the settings back.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_NEXO.DO_INPOST
{
    public class SubiektNexoDoInpostKurierUstawieniaViewModel : UstawieniaViewModelBase
    {
        SubiektNexoDoInpostKurierUstawienia _ustawienia;

        public SubiektNexoDoInpostKurierUstawieniaViewModel()
        {
            Ustawienia = SubiektNexoDoInpostKurierUstawienia.Odczytaj();
            DostepneSerwisy = SerwisInPost.GetUslugiKurierskie().ToObservableCollection();
            // Replaces the stored default service with the instance from DostepneSerwisy that has
            // the same ID, so a selection bound to the list matches it by reference. If no ID
            // matches, the default becomes null. This step needs DostepneSerwisy filled first and
            // a non-null stored default.
            Ustawienia.DomyslnySerwis = DostepneSerwisy.FirstOrDefault(x => x.ID == Ustawienia.DomyslnySerwis.ID);

            // Every value of RodzajPaczkiInPost is offered as a parcel type.
            var rodzaje = Enum.GetValues(typeof(RodzajPaczkiInPost)).Cast<RodzajPaczkiInPost>().ToList();
            DostepneRodzajePaczeki = rodzaje.ToObservableCollection();
        }

        public SubiektNexoDoInpostKurierUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // Skips the change notification when the same object is assigned again.
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged();
            }
        }
    

        ObservableCollection<SerwisInPost> _dostepneSerwisy;
        public ObservableCollection<SerwisInPost> DostepneSerwisy
        {
            get => _dostepneSerwisy;
            set
            {
                if (Equals(_dostepneSerwisy, value)) return;
                _dostepneSerwisy = value;
                OnPropertyChanged();
            }
        }

        ObservableCollection<RodzajPaczkiInPost> _dostepneRodzajePaczeki;
        public ObservableCollection<RodzajPaczkiInPost> DostepneRodzajePaczeki
        {
            get => _dostepneRodzajePaczeki;
            set
            {
                if (Equals(_dostepneRodzajePaczeki, value)) return;
                _dostepneRodzajePaczeki = value;
                OnPropertyChanged();
            }
        }

        public override bool PrzedZapisem()
        {
            // Saves the settings and always returns true, so the save is never blocked here.
            Ustawienia.Zapisz();
            return true;
        }
    }
}
