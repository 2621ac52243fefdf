/*
 * Edit view model for Sello dimension settings that works on an XML-serialized clone, so changes
 * made through Ustawienia do not touch the object passed in.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO;
using DorvaTor.View.COMMON.BASE;
using System;

namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    public class WymiarySelloUstawieniaViewModel : UstawieniaViewModelBase
    {
        public WymiarySelloUstawieniaViewModel(WymiarySelloUstawienia ustawienia)
        {
            // A null argument is replaced with new default settings before cloning.
            if (ustawienia == null)
            {
                ustawienia = new WymiarySelloUstawienia();
            }
            this.Ustawienia = SerializacjaXml.KlonujSerializujac(ustawienia);
        }

        private WymiarySelloUstawienia __ustawienia;
        public WymiarySelloUstawienia Ustawienia
        {
            get { return __ustawienia; }
            set
            {
                if (Object.Equals(__ustawienia, value))
                    return;
                __ustawienia = value;
                OnPropertyChanged(nameof(this.Ustawienia));
            }
        }

        /// <summary>
        /// Saves nothing itself and always allows the save; the edited copy remains available
        /// through Ustawienia.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
