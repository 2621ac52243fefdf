namespace DorvaTor.External.SwiatPrzesylek.API.Create
{
    /// <summary>
    /// Options shared by both kinds of order: cash on delivery and the number of parcels.
    /// </summary>
    public abstract class OptionsServiceObj
    {
        public decimal cod { get; set; }
        public string cod_currency { get; set; }
        public string cod_bank_account { get; set; }
        public int number { get; set; }
    }
}
