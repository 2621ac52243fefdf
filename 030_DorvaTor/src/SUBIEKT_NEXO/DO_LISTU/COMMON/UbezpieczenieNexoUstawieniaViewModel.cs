/*
 * View model that edits an XML-serialization clone of UbezpieczenieNexoUstawienia, using a fresh
 * settings object when none is given.
 */
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    public class UbezpieczenieNexoUstawieniaViewModel: UstawieniaViewModelBase
    {
        public UbezpieczenieNexoUstawieniaViewModel(UbezpieczenieNexoUstawienia ustawienia)
        {
            if (ustawienia == null) ustawienia = new UbezpieczenieNexoUstawienia();
            Ustawienia = ModelSTD.UTILS.SerializacjaXml.KlonujSerializujac(ustawienia);
        }

        private UbezpieczenieNexoUstawienia _Ustawienia;
        public UbezpieczenieNexoUstawienia Ustawienia
        {
            get
            {
                return this._Ustawienia;
            }
            set
            {
                // Assigning the same instance or an equal one raises no notification.
                if (object.Equals(this._Ustawienia, value)) return;
                this._Ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }


        /// <summary>
        /// No validation, so the save is never blocked.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
