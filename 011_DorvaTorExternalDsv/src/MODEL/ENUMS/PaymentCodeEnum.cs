namespace DorvaTor.External.Dsv.MODEL.ENUMS
{
    /// <summary>
    /// See incoterms definition for implications
    /// </summary>
    public enum PaymentCodeEnum
    {
        /// <summary>
        /// Ex works. DAP with pay at Shipper
        /// </summary>
        EXW=0
        ,
        /// <summary>
        /// Free carrier. DAP with pay at Shipper
        /// </summary>
        FCA=1
        ,
        /// <summary>
        /// Free At Frontier. DAP with pay at Shipper
        /// </summary>
        DAF=2
        ,
        /// <summary>
        /// Delivered Ex Ship. DAP with pay at Receiver
        /// </summary>
        DES=3
        ,
        /// <summary>
        /// Delivered Ex Quay. Not valid any more
        /// </summary>
        DEQ=4
        ,
        /// <summary>
        /// Delivered At Place. Same as DAT but incl the execution of the DDT document
        /// </summary>
        DDU=5
        ,
        /// <summary>
        /// Delivered At Terminal. DAP with pay at Receiver
        /// </summary>
        DAT=6
        ,
        /// <summary>
        /// Delivered At Place. DAP with pay at Receiver
        /// </summary>
        DAP=7
        ,
        /// <summary>
        /// Delivered Duty Paid. DAP with pay at Receiver
        /// </summary>
        DDP=8
        ,
        /// <summary>
        /// Free Alongside Ship. EXW with pay at Shipper
        /// </summary>
        FAS=9
        ,
        /// <summary>
        /// Free On Board. EXW with pay at Shipper
        /// </summary>
        FOB=10
        ,
        /// <summary>
        /// Cost and Freight. EXW with pay at Shipper
        /// </summary>
        CFR=11
        ,
        /// <summary>
        /// Cost Insurance and freight. EXW with pay at Shipper
        /// </summary>
        CIF=12
        ,
        /// <summary>
        /// Carriage and Insurance Paid To. EXW with pay at Shipper
        /// </summary>
        CIP=13
        ,
        /// <summary>
        /// Carriage Paid To. EXW with pay at Shipper
        /// </summary>
        CPT=14
    }
}
