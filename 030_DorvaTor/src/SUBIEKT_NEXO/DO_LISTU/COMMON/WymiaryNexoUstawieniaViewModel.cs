/*
 * View model for the dimension settings. Like the weight view model, it works on an XML-serialized
 * copy of the settings, replaces a null argument with new WymiaryNexoUstawienia, skips change
 * notification for an equal value, and always allows saving.
 */
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Windows.Controls;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    public class WymiaryNexoUstawieniaViewModel : UstawieniaViewModelBase
    {
        public WymiaryNexoUstawieniaViewModel(WymiaryNexoUstawienia ustawienia)
        {
            if (ustawienia == null)  ustawienia = new WymiaryNexoUstawienia();
            Ustawienia = ModelSTD.UTILS.SerializacjaXml.KlonujSerializujac(ustawienia);
        }

        private WymiaryNexoUstawienia _Ustawienia;
        public WymiaryNexoUstawienia Ustawienia
        {
            get { return _Ustawienia; }
            set
            {
                if (object.Equals(_Ustawienia, value)) return;
                _Ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
