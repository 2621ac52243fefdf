/*
 * Edits the document-realization settings of the current profile. The constructor reads them from
 * the settings store, points the saved fiscal printer at the matching entry of the supplied device
 * list and fills a fixed list of document types. Bindings then change the settings object in
 * place, and PrzedZapisem serializes it back to the store under the same setting kind.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.URZADZENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class UstawieniaRealizacjiDokumentuSubiektNexoViewModel : UstawieniaZBazyViewModelBase
    {
        public UstawieniaRealizacjiDokumentuSubiektNexoViewModel(IBazaUstawien baza, List<UrzadzenieNexo> dostepneUrzadzenia)
        {
            Baza = baza;
            Ustawienia = Baza.PobierzUstawienieAktualnegoProfilu<UstawieniaRealizacjiDokumentuSubiektNexo>(RodzajUstawienia.SubiektNexoRealizacja);

            DostepneUrzadzenia = dostepneUrzadzenia.ToObservableCollection();

            // The saved printer is replaced by the list entry with the same Id, so a selection
            // bound to DostepneUrzadzenia refers to one of that list's own items. If no device has
            // that Id, FirstOrDefault sets the printer to null.
            if (Ustawienia.DrukarkaFiskalna != null)
            {
                Ustawienia.DrukarkaFiskalna = DostepneUrzadzenia.FirstOrDefault(x => x.Id == Ustawienia.DrukarkaFiskalna.Id);
            }

            // Holds the names of the three enum values FS, PA and PAR as strings, not the enum
            // values themselves.
            DostepneTypyDokumentow = new ObservableCollection<string>() 
            {
                SymbolDokumentu.FS.ToString(),
                SymbolDokumentu.PA.ToString(),
                SymbolDokumentu.PAR.ToString()
            };
        }

        UstawieniaRealizacjiDokumentuSubiektNexo ustawienia;
        public UstawieniaRealizacjiDokumentuSubiektNexo Ustawienia
        {
            get { return ustawienia; }
            set
            {
                if (Equals(ustawienia, value)) return;
                ustawienia = value;
                OnPropertyChanged("Ustawienia");
            }
        }

        /// <summary>
        /// Backing field of DostepneTypyDokumentow, despite its different name.
        /// </summary>
        ObservableCollection<string> dostepneSymbolDokumentuBazowego;
        public ObservableCollection<string> DostepneTypyDokumentow
        {
            get { return dostepneSymbolDokumentuBazowego; }
            set
            {
                if (Equals(dostepneSymbolDokumentuBazowego, value)) return;

                dostepneSymbolDokumentuBazowego = value;
                OnPropertyChanged("DostepneTypyDokumentow");

            }
        }

        ObservableCollection<UrzadzenieNexo> dostepneUrzadzenia;
        public ObservableCollection<UrzadzenieNexo> DostepneUrzadzenia
        {
            get { return dostepneUrzadzenia; }
            set
            {
                if (Equals(dostepneUrzadzenia, value)) return;

                dostepneUrzadzenia = value;
                OnPropertyChanged("DostepneUrzadzenia");

            }
        }

        public override bool PrzedZapisem()
        {
            // The whole settings object is stored as one serialized string under the realization
            // setting kind, and the method returns true after writing.
            Baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektNexoRealizacja, Ustawienia.SerializeObjectToString());
            return true;
        }
    }
}
