/*
 * Backs the settings screen for the pickup-point shipping option. The constructor loads the stored
 * settings object and fills two string lists with the member names of the size and insurance enums
 * for the view to offer. PrzedZapisem writes the settings object back, and each property notifies
 * the view only when a different value is assigned.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;
using System.Collections.ObjectModel;

namespace DorvaTor.SELLO.DO_POCZTY_ALLEGRO
{
    public class SelloDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel : View.COMMON.BASE.UstawieniaViewModelBase
    {

        public SelloDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel() : base()
        {
            // Settings are read once, when the view model is built; edits made through the view
            // change this same object until PrzedZapisem persists it.
            this.Ustawienia = SelloDoAllegroPocztaOdbiorWPunkcieUstawienia.Odczytaj();

            // Enum.GetNames yields member names ordered by underlying value, so the list holds
            // strings, not enum values.
            var g = Enum.GetNames(typeof(GabarytBiznesowaType));
            this.Gabaryty = new ObservableCollection<string>(g);

            var r = Enum.GetNames(typeof(RodzajUbezpieczeniaType));
            this.RodzajeUbezpieczenia = new ObservableCollection<string>(r);

        }


        private SelloDoAllegroPocztaOdbiorWPunkcieUstawienia ustawienia;
        public SelloDoAllegroPocztaOdbiorWPunkcieUstawienia Ustawienia
        {
            get
            {
                return this.ustawienia;
            }
            set
            {
                // object.Equals lets a repeated assignment of the same instance, or null over
                // null, return without raising PropertyChanged.
                if(object.Equals(ustawienia, value))
                {
                    return;
                }

                this.ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        private ObservableCollection<string> gabaryty;
        public ObservableCollection<string> Gabaryty
        {
            get
            {
                return this.gabaryty;
            }
            set
            {
                if(object.Equals(gabaryty, value))
                {
                    return;
                }

                this.gabaryty = value;
                RaisePropertyChanged(nameof(Gabaryty));
            }
        }

        private ObservableCollection<string> rodzajeUbezpieczenia;
        public ObservableCollection<string> RodzajeUbezpieczenia
        {
            get
            {
                return this.rodzajeUbezpieczenia;
            }
            set
            {
                if(object.Equals(rodzajeUbezpieczenia, value))
                {
                    return;
                }

                this.rodzajeUbezpieczenia = value;
                RaisePropertyChanged(nameof(RodzajeUbezpieczenia));
            }
        }

        public override bool PrzedZapisem()
        {
            // Ustawienia must be non-null here; true comes back whenever Zapisz completes, while
            // any exception from it propagates.
            this.Ustawienia.Zapisz();
            return true;
        }
    }
}
