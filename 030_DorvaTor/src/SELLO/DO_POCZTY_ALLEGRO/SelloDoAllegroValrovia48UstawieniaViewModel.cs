/*
 * Supplies the settings screen for the Valrovia48 service. On construction it reads the stored
 * Valrovia48 settings and exposes the names of the size and insurance enums as string collections
 * for selection lists. Each property setter raises change notification only when the assigned
 * value differs, and PrzedZapisem saves the settings object before reporting success.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;
using System.Collections.ObjectModel;

namespace DorvaTor.SELLO.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// Settings screen for the Valrovia48 service; apart from the settings type it mirrors the
    /// pickup-point screen, so changes usually belong in both.
    /// </summary>
    public class SelloDoAllegroValrovia48UstawieniaViewModel : View.COMMON.BASE.UstawieniaViewModelBase
    {

        public SelloDoAllegroValrovia48UstawieniaViewModel() : base()
        {
            // Loaded once here; the view edits this instance in place, so nothing is written until
            // PrzedZapisem calls Zapisz.
            this.Ustawienia = SelloDoAllegroValrovia48Ustawienia.Odczytaj();

            var g = Enum.GetNames(typeof(GabarytBiznesowaType));
            this.Gabaryty = new ObservableCollection<string>(g);

            // Built the same way as the size list: member names in order of underlying value,
            // bound as plain strings.
            var r = Enum.GetNames(typeof(RodzajUbezpieczeniaType));
            this.RodzajeUbezpieczenia = new ObservableCollection<string>(r);

        }

        
        private SelloDoAllegroValrovia48Ustawienia ustawienia;
        public SelloDoAllegroValrovia48Ustawienia Ustawienia
        {
            get
            {
                return this.ustawienia;
            }
            set
            {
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
                // Assigning the current collection again raises no notification, because
                // object.Equals treats it as unchanged.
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
            // Throws if Ustawienia is null; any exception from Zapisz escapes rather than
            // producing false.
            this.Ustawienia.Zapisz();
            return true;
        }
    }
}
