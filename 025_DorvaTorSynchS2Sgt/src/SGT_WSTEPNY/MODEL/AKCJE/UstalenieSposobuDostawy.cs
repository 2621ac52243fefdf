/*
 * Resolves a delivery method for a transaction and stores it in a custom field of the preliminary
 * ZK document. Wykonaj looks up the first mapping whose supplier and delivery method both equal
 * the transaction's. It then writes the mapped dictionary record's ID as text into the field
 * chosen in UstalenieSposobuDostawyUstawienia. The settings class is serializable and raises
 * PropertyChanged only when a property value actually changes.
 */
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE
{
    public class UstalenieSposobuDostawy : IAkcjaSynchronizacji
    {
        readonly private UstalenieSposobuDostawyUstawienia _ustawienia;
        readonly private ISubiektGtAktualizacjaWartosciPolaWlasnego _zapisDoPola;
        public UstalenieSposobuDostawy(UstalenieSposobuDostawyUstawienia ustawienia, ISubiektGtAktualizacjaWartosciPolaWlasnego zapisDoPola)
        {
            _ustawienia = ustawienia;
            _zapisDoPola = zapisDoPola;
        }

        public StanOperacji Wykonaj(DorvaTor.SELLO.MODEL.TransakcjaSello transakcja)
        {
            // Null or empty mappings fail early; a freshly constructed settings object has an
            // empty list, so it fails here until mappings are added.
            if(_ustawienia.Mapowania == null || !_ustawienia.Mapowania.Any())
            {
                return new StanOperacji(false, "Brak mapowań");
            }
            // Both supplier and delivery method must match; with duplicates, the first mapping in
            // list order is used.
            var mapowanieDostawy = _ustawienia.Mapowania.FirstOrDefault(x => x.Dostawca == transakcja.Dostawca && x.SposobDostawy == transakcja.SposobDostawy);
            if (mapowanieDostawy != null)
            {
                // The ID is stored as text, so record ID 5 is written as "5"; write errors are not
                // caught and reach the caller.
                _zapisDoPola.AktualizujPoleWlasne(_ustawienia.PoleDoZapisu.NazwaKolumny, _ustawienia.PoleDoZapisu.Typ, TypDokumentuSubiektGT.ZK, transakcja.IdDokumentukWstepnego, mapowanieDostawy.RekordSlownika.ID.ToString());

                return new StanOperacji(true, $"Zapisano {mapowanieDostawy.RekordSlownika.ID} - {mapowanieDostawy.RekordSlownika.Wartosc} do pola {_ustawienia.PoleDoZapisu.Nazwa}");
            }
            return new StanOperacji(false, $"Brak mapowania dla dostawcy: {transakcja.Dostawca}, sposób: {transakcja.SposobDostawy}");
        }
    }

    [Serializable]
    public class UstalenieSposobuDostawyUstawienia : IUstawienieSynchronizacji, INotifyPropertyChanged
    {
        public UstalenieSposobuDostawyUstawienia()
        {
            Mapowania = new List<MapowanieDostawyNaSlownikSubiektGt>();
        }
        private string guid;
        public string Guid
        {
            get { return this.guid; }
            set
            {
                // Ordinal comparison, so a change only in letter case still counts as a change and
                // raises the event.
                if (!string.Equals(this.guid, value, StringComparison.Ordinal))
                {
                    this.guid = value;
                    this.OnPropertyChanged(PropertyChangedArgs.Guid);
                }
            }
        }

        private PoleWlasneSubiektGT poleDoZapisu;

        public PoleWlasneSubiektGT PoleDoZapisu
        {
            get { return this.poleDoZapisu; }
            set
            {
                if (!object.Equals(this.poleDoZapisu, value))
                {
                    this.poleDoZapisu = value;
                    this.OnPropertyChanged(PropertyChangedArgs.PoleDoZapisu);
                }
            }
        }

        private List<MapowanieDostawyNaSlownikSubiektGt> mapowania;

        public List<MapowanieDostawyNaSlownikSubiektGt> Mapowania
        {
            get { return this.mapowania; }
            set
            {
                // object.Equals on a List compares references, so assigning a new list raises the
                // event, while adding items to the current list does not.
                if (!object.Equals(this.mapowania, value))
                {
                    this.mapowania = value;
                    this.OnPropertyChanged(PropertyChangedArgs.Mapowania);
                }
            }
        }

        /// <summary>
        /// The event's backing field is excluded from serialization, so subscribers are not
        /// serialized with the settings; after deserialization the field is null, which the
        /// ?.Invoke below handles.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
