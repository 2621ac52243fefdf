/*
 * Abstract base for the per-carrier package types. It holds the InterfejsPrzewoznika value that
 * each type belongs to and raises PropertyChanged. The XmlInclude attributes list the eleven
 * derived types that XmlSerializer may meet behind a base-typed reference. This lets a list of
 * RodzajPaczkiInterfejsuBase be written and read back with each item's concrete type. A derived
 * type without its own XmlInclude here fails when serialized through the base type.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;

namespace DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ
{
    [Serializable]
    [XmlInclude(typeof(RodzajPaczkiInterfejsuGeis))]
    [XmlInclude(typeof(RodzajPaczkiInterfejsuDhl24))]
    [XmlInclude(typeof(RodzajPaczkiInterfejsuFedEx))]
    [XmlInclude(typeof(RodzajPaczkiInterfejsuInPostWebTrucker))]
    [XmlInclude(typeof(RodzajPaczkiInterfejsuSchenker))]
    [XmlInclude(typeof(RodzajPaczkiInterfejsuJas))]
    [XmlInclude(typeof(RodzajPaczkiInterfejsuWza))]
    [XmlInclude(typeof(RodzajPaczkiInterfejsuRaben))]
    [XmlInclude(typeof(RodzajPaczkiInterfejsuPolkurier))]
    [XmlInclude(typeof(RodzajPaczkiInterfejsuPharmalink))]
    [XmlInclude(typeof(RodzajPaczkiInterfejsuUps))]
    public abstract class RodzajPaczkiInterfejsuBase : INotifyPropertyChanged
    {
        private InterfejsPrzewoznika _Api;
        /// <summary>
        /// The mapping service filters by this value, and MapowanieRodzajuPaczkiUstawienia sorts
        /// and removes by it, so each entry for one dictionary value should carry a distinct Api.
        /// </summary>
        public InterfejsPrzewoznika Api
        {
            get
            {
                return _Api;
            }
            set
            {
                if (_Api == value)
                {
                    return;
                }

                _Api = value;
                this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Api)));
            }
        }

        #region  INotifyPropertyChanged

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }

        /// <summary>
        /// An alias for NotifyPropertyChanged, offered to derived classes together with
        /// RaisePropertyChanged.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            NotifyPropertyChanged(eventArgs);
        }

        /// <summary>
        /// With no argument, CallerMemberName fills in the name of the calling member, so a call
        /// from a derived property's setter raises the change under that property's name.
        /// </summary>
        protected void RaisePropertyChanged([CallerMemberName] string nazwaWlasciwosci = null)
        {
            NotifyPropertyChanged(new PropertyChangedEventArgs(nazwaWlasciwosci));
        }

        #endregion

    }
}
