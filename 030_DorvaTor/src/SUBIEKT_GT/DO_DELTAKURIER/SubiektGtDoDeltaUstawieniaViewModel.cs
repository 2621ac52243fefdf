/*
 * Backs the Delta Kurier settings screen. The constructor loads settings through Odczytaj and
 * lists every RodzajPaczkiDelta value as the package-type choices, and PrzedZapisem writes the
 * settings back and returns true.
 */
using System.Linq;
using DorvaTor.Model;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.ObjectModel;

namespace DorvaTor.SUBIEKT_GT.DO_DELTAKURIER
{
    [Serializable]
    public class SubiektGtDoDeltaUstawieniaViewModel : UstawieniaViewModelBase
    {
        public SubiektGtDoDeltaUstawieniaViewModel()
        {
            Ustawienia = SubiektGtDoDeltaUstawienia.Odczytaj();

            // Enum.GetValues orders the values by their underlying number, not by name.
            DostepneRodzajePaczek = Enum.GetValues(typeof(RodzajPaczkiDelta)).Cast<RodzajPaczkiDelta>().ToList().ToObservableCollection();
        }

        public SubiektGtDoDeltaUstawienia Ustawienia { get; set; }
        public ObservableCollection<RodzajPaczkiDelta> DostepneRodzajePaczek { get; set; }

        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
