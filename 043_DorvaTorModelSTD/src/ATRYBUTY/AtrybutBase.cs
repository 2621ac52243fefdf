using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
    /// <summary>
    /// Podstawa dla pojedynczego atrybutu.
    /// </summary>
    [Serializable]
    public abstract class AtrybutBase
    {
        public abstract string GetNazwa();

        public AtrybutBase()
        {
            // Starts with an empty list, so a new attribute has no operations. The setter can
            // still assign null, and the service methods handle that with ?.
            this.Operacje = new List<OperacjaNaAtrybucieBase>();
        }

        /// <summary>
        /// Rodzaj atrybutu.
        /// </summary>
        public RodzajAtrybutu Rodzaj { get; set; }

        /// <summary>
        /// Operacje do wykonania na atrybucie.
        /// </summary>
        public List<OperacjaNaAtrybucieBase> Operacje { get; set; }
    }
}
