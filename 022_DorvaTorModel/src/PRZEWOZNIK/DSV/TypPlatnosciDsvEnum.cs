namespace DorvaTor.Model.PRZEWOZNIK.DSV
{
    /// <summary>
    /// DSV payment terms named after Incoterms codes; the numeric values are fixed from 1, so new
    /// codes must be added at the end. This enum is declared in the parent DSV namespace, not in
    /// the ENUMS one, so code using it needs the DSV namespace.
    /// </summary>
    public enum TypPlatnosciDsvEnum
    {

        /// <summary>   
        /// Nadawca na ramp nadawcy
        /// </summary>
        EXW = 1,

        /// <summary>
        /// Free Carrier
        /// </summary>
        FCA = 2,

        /// <summary>
        /// Carriage Paid To
        /// </summary>
        CPT = 3,

        /// <summary>
        /// Carriage And Insurance Paid To
        /// </summary>
        CIP = 4,

        /// <summary>
        /// Delivered At Frontier
        /// </summary>
        DAF = 5,

        /// <summary>
        /// Delivered Ex-Ship
        /// </summary>
        DES = 6,

        /// <summary>
        /// Delivered Ex-Quay
        /// </summary>
        DEQ = 7,

        /// <summary>
        /// Delivered Duty Unpaid
        /// </summary>
        DDU = 8,

        /// <summary>
        /// Delivered At Terminal
        /// </summary>
        DAT = 9,

        /// <summary>
        /// Delivered At Place
        /// </summary>
        DAP = 10,

        /// <summary>
        /// Delivered Duty Paid
        /// </summary>
        DDP = 11,

        /// <summary>
        /// Free Alongside Ship
        /// </summary>
        FAS = 12,

        /// <summary>
        /// Free On Board
        /// </summary>
        FOB = 13,

        /// <summary>
        /// Cost and Freight
        /// </summary>
        CFR = 14,

        /// <summary>
        /// Cost, Insurance and Freight
        /// </summary>
        CIF = 15
    }
}
