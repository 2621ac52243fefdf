namespace DorvaTor.External.Dsv.MODEL
{
    using System;

    /// <summary>
    ///   If individual items in the goodsList require units other than the default, specify the units here.
    ///   If no value is specified, the default product, weight, dimension and volume units will apply.
    /// </summary>
    [Serializable]
    public class Units
    {
        //  inch (IN) Or centimeter (CM) 
        public string dimension { get; set; }

        // kg, pound (lb)
        public string weight { get; set; }

        // cubic feet (ft3) or cubic meter (m3) 
        public string volume { get; set; }

        // Loading meter for FTL Products or Euro Pallet for Freight products ( only LM and EP can be entered here. PAL can be used on Goods list level). 
        public string loadingSpace { get; set; }

        // celcius(C) or fahrenheit (F ) for reefer temperature
        public string temperature { get; set; }
    }
}
