/*
 * View model for the weight settings of a nexo shipment. It works on an XML-serialized copy of the
 * settings passed in, so edits made in the view do not touch the caller's object. A null argument
 * becomes a new WagaNexoUstawienia with its default values. It also exposes every value of the
 * RodzajZaokraglania enum for choosing a rounding method.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using DorvaTor.View.COMMON;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    public class WagaNexoUstawieniaViewModel : UstawieniaViewModelBase
    {
        public ObservableCollection<ModelSTD.UTILS.RodzajZaokraglania> DostepneRodzajeZaokraglenia { get; }
            = ModelSTD.ROZSZEZENIA.EnumExtension.GetObservableCollection<ModelSTD.UTILS.RodzajZaokraglania>();

        public WagaNexoUstawieniaViewModel(WagaNexoUstawienia ustawienia)
        {
            if (ustawienia == null) ustawienia = new WagaNexoUstawienia();
            Ustawienia = SerializacjaXml.KlonujSerializujac(ustawienia);
        }

        private WagaNexoUstawienia _Ustawienia;
        public WagaNexoUstawienia Ustawienia
        {
            get { return _Ustawienia; }
            set
            {
                // Assigning an equal object does nothing, so no change notification is raised.
                if (object.Equals(_Ustawienia, value)) return;
                _Ustawienia = value;
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        /// <summary>
        /// Saving is always allowed, because nothing is checked here.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
