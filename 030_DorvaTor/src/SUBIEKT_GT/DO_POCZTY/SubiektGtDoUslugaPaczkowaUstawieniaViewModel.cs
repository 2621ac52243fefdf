/*
 * Backs the settings window. The constructor reads the stored settings and fills a list of every
 * insurance kind for selection, and PrzedZapisem writes the edited settings back. Both property
 * setters raise change notification only when the new value differs by object.Equals, so
 * reassigning the same instance stays silent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    public class SubiektGtDoUslugaPaczkowaUstawieniaViewModel : UstawieniaViewModelBase
    {
        public SubiektGtDoUslugaPaczkowaUstawieniaViewModel()
        {
            Ustawienia = SubiektGtDoUslugaPaczkowaUstawienia.Odczytaj();

            // Enum.GetValues yields every defined insurance kind, ordered by underlying value, and
            // the result is wrapped in an observable collection.
            DostepenRodzajeUbezpieczenia = ((IEnumerable<RodzajUbezpieczeniaType>)Enum.GetValues(typeof(RodzajUbezpieczeniaType))).Cast<RodzajUbezpieczeniaType>().ToList().ToObservableCollection();
        }

        private SubiektGtDoUslugaPaczkowaUstawienia ustawienia;
        public SubiektGtDoUslugaPaczkowaUstawienia Ustawienia
        {
            get => ustawienia;
            set
            {
                if (object.Equals(ustawienia, value)) return;
                ustawienia = value;
                OnPropertyChanged();
            }
        }

        private ObservableCollection<RodzajUbezpieczeniaType> dostepneRodzajeUbezpieczenia;
        public ObservableCollection<RodzajUbezpieczeniaType> DostepenRodzajeUbezpieczenia
        {
            get => dostepneRodzajeUbezpieczenia;
            set
            {
                if (object.Equals(dostepneRodzajeUbezpieczenia, value)) return;
                dostepneRodzajeUbezpieczenia = value;
                OnPropertyChanged();
            }
        }

        public override bool PrzedZapisem()
        {
            // Always reports success; an exception thrown by Zapisz propagates to the caller
            // instead.
            Ustawienia.Zapisz();
            return true;
        }
    }
}
