/*
 * View model for the settings of the pickup-point parcel conversion. The constructor loads the
 * settings object from its file through the settings store and fills the size-class and
 * insurance-type lists from enum names for the view to bind to. Each property raises a change
 * notice only when its value really changes, and PrzedZapisem writes the current settings back
 * through the same store.
 */
using System;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.WFMAG.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// Inherits the save flow from UstawieniaViewModelBase, which calls the PrzedZapisem override.
    /// </summary>
    public class WfMagDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// The file-backed store used both to read the settings at construction and to write them
        /// in PrzedZapisem.
        /// </summary>
        IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private WfMagDoAllegroPocztaOdbiorWPunkcieUstawienia ustawienia;
        private ObservableCollection<string> rodzajeGabarytow;
        private ObservableCollection<string> rodzajeUbezpieczen;
        private ObservableCollection<string> dostepneFormyPlatnosci;

        public WfMagDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel(IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            // Reads the settings object stored under NAZWA_PLIKU. The view edits this instance
            // directly.
            this.Ustawienia = _bazaUstawienPlikowych.ZPliku<WfMagDoAllegroPocztaOdbiorWPunkcieUstawienia>(WfMagDoAllegroPocztaOdbiorWPunkcieUstawienia.NAZWA_PLIKU);
            // Option lists hold the enum member names as strings, in declaration order.
            this.RodzajeGabarytow = new ObservableCollection<string>(Enum.GetNames(typeof(GabarytBiznesowaType)));
            this.RodzajeUbezpieczen = new ObservableCollection<string>(Enum.GetNames(typeof(RodzajUbezpieczeniaType)));
        }

        public WfMagDoAllegroPocztaOdbiorWPunkcieUstawienia Ustawienia
        {
            get
            {
                return ustawienia;
            }

            set
            {
                // object.Equals skips the notice when the same or an equal instance is assigned,
                // including null replacing null.
                if (object.Equals(ustawienia, value))
                    return;
                ustawienia = value;
                RaisePropertyChanged(() => this.Ustawienia);
            }
        }

        public ObservableCollection<string> RodzajeGabarytow
        {
            get
            {
                return rodzajeGabarytow;
            }

            set
            {
                if (object.Equals(rodzajeGabarytow, value))
                    return;
                rodzajeGabarytow = value;
                RaisePropertyChanged(() => this.RodzajeGabarytow);
            }
        }

        public ObservableCollection<string> RodzajeUbezpieczen
        {
            get
            {
                return rodzajeUbezpieczen;
            }

            set
            {
                if (object.Equals(rodzajeUbezpieczen, value))
                    return;
                rodzajeUbezpieczen = value;
                RaisePropertyChanged(() => this.RodzajeUbezpieczen);
            }
        }

        public ObservableCollection<string> DostepneFormyPlatnosci
        {
            get
            {
                return dostepneFormyPlatnosci;
            }

            set
            {
                if (object.Equals(dostepneFormyPlatnosci, value))
                    return;
                dostepneFormyPlatnosci = value;
                RaisePropertyChanged(() => this.DostepneFormyPlatnosci);
            }
        }

        /// <summary>
        /// Writes the edited settings to the file and returns true to let the save go on.
        /// </summary>
        public override bool PrzedZapisem()
        {
            _bazaUstawienPlikowych.DoPliku(this.Ustawienia);
            return true;
        }
    }
}
