/*
 * Edits text-to-Kod/Nazwa mappings against a fixed list of Kod/Nazwa values. New rows are empty
 * mappings appended to the list, and removal takes the selected row. The save step accepts any
 * state, so what the caller reads is exactly what the rows hold.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.USTAWIENIA
{
    /// <summary>
    /// Edycja mapowań tekstu na wartość Kod/Nazwa wybieraną z podanych dostępnych wartości.
    /// Wywołujący odbiera WyswietloneMapowania, gdy CzyZapisany.
    /// </summary>
    public class MapowanieTekstNaKodNazwaViewModel : UstawieniaViewModelBase
    {
        public MapowanieTekstNaKodNazwaViewModel(List<TekstNaKodNazwa> mapowania, List<KodNazwa> dostepneWartosci)
        {
            // A null list starts the editor empty. Otherwise the items go into a new collection,
            // but the mapping objects stay shared with the caller's list, so field edits reach
            // them directly.
            WyswietloneMapowania = new ObservableCollection<TekstNaKodNazwa>(mapowania ?? new List<TekstNaKodNazwa>());
            // Unlike the mappings, a null list of values is not replaced, and the collection
            // constructor throws on it.
            DostepneWartosci = new ObservableCollection<KodNazwa>(dostepneWartosci);
        }

        public ObservableCollection<TekstNaKodNazwa> WyswietloneMapowania { get; }

        public ObservableCollection<KodNazwa> DostepneWartosci { get; }

        private TekstNaKodNazwa _wybraneMapowanie;
        public TekstNaKodNazwa WybraneMapowanie
        {
            get => _wybraneMapowanie;
            set
            {
                if (Equals(_wybraneMapowanie, value))
                    return;

                _wybraneMapowanie = value;
                RaisePropertyChanged(nameof(WybraneMapowanie));
            }
        }

        public ICommand DodajMapowanie => new RelayCommand(() => WyswietloneMapowania.Add(new TekstNaKodNazwa()));

        public ICommand UsunMapowanie => new RelayCommand(() => WyswietloneMapowania.Remove(WybraneMapowanie), () => WybraneMapowanie != null);

        /// <summary>
        /// Accepts every state, including rows with empty text or no value chosen.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
