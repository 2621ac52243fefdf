/*
 * Base for GLS HU print settings that adds a change-notifying label format. Its constructor
 * defaults to thermal labels, one copy and printing on export, and subclasses supply the file
 * name.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Xml.Serialization;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_HU
{
    [Serializable]
    public abstract class UstawieniaWydrukuGlsHuBase : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
    {
        private FormatEtykietyGlsHu formatEtykiety;

        public UstawieniaWydrukuGlsHuBase()
        {
            this.FormatEtykiety = FormatEtykietyGlsHu.Thermo;
            this.LiczbaKopiiDpp = 1;
            this.DrukujEtykietePrzyEksporcie = true;
        }


        public FormatEtykietyGlsHu FormatEtykiety
        {
            get => formatEtykiety;
            set
            {
                // Equal enum values return early, so re-selecting the current format raises no
                // notification.
                if (formatEtykiety == value) return;

                formatEtykiety = value;
                OnPropertyChanged(        jq.FormatEtykiety                    );
            }
        }

        public abstract string GetNazwaPliku();
    }
}
