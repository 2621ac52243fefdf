/*
 * Links a mapping entry to one OpakowanieSchenker, with Api fixed to InterfejsPrzewoznika.Schenker
 * by the constructor; PaczkaSchenkerKonwerter reads Opakowanie.Kod from it.
 */
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    [Serializable]
    public class RodzajPaczkiInterfejsuSchenker : RodzajPaczkiInterfejsuBase
    {
        private OpakowanieSchenker opakowanie;

        public RodzajPaczkiInterfejsuSchenker()
        {
            Api = InterfejsPrzewoznika.Schenker;
        }

        public OpakowanieSchenker Opakowanie
        {
            get
            {
                return opakowanie;
            }
            set
            {
                if (Equals(this.opakowanie, value)) return;
                this.opakowanie = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Opakowanie)));
            }
        }

        /// <summary>
        /// Joins the description of Api with OpisPP from Opakowanie; a null Opakowanie throws
        /// NullReferenceException here.
        /// </summary>
        public override string ToString()
        {
            return Api.GetOpisAlboWartosc() + " - " + Opakowanie.ToString();
        }
    }
}
