namespace DorvaTor.External.Dsv.MODEL
{
    using System;

    /// <summary>
    /// Carrier product; containers belong with FCL container mode.
    /// </summary>
    [Serializable]
    public class Product
    {
        // produkt
        public string name { get; set; }

        // bool include drop off i nie zaznaczone ustaw false
        public bool dropOff { get; set; }

        public string billOfLading { get; set; }

        // NONE, FCL, LTL, CY, CFS, DR
        // dodanie kontenerów gdy FCL 
        public string containerMode { get; set; }

        public ContainerData[] containers { get; set; }
    }
}
