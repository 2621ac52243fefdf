using DorvaTor.ModelSTD.COMMON;
using System;

namespace DorvaTor.ModelSTD.OPAKOWANIA
{
    /// <summary>
    /// Package data in its saved form.
    /// </summary>
    [Serializable]
    public class OpakowanieZapis : OpakowanieBase
    {
        public OpakowanieZapis()
        {
            // Wymiary is never null after construction, but the setter still accepts null.
            Wymiary = new Wymiary();
        }
        /// <summary>
        /// Weight, shown in kg by Opakowanie.ToString.
        /// </summary>
        public decimal Waga { get; set; }
        /// <summary>
        /// Id rodzaju opakowania: np. koperta, paleta
        /// </summary>
        public int IdRodzajuOpakowania { get; set; }
        /// <summary>
        /// Wymiary opakowania
        /// </summary>
        public Wymiary Wymiary { get; set; }
        /// <summary>
        /// true jeżeli jest to opakowanie "określ wymiary" dodane na potrzeby wystawień dla statycznych szablonów, nieprzypisanych do zdefiniowanych opakowań
        /// </summary>
        public bool CzyNiestandard { get; set; }
    }
}
