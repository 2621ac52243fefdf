namespace DorvaTor.External.Dsv.MODEL
{
    /// <summary>
    /// Pallet exchange request with count and pallet type.
    /// </summary>
    public class PalletExchange
    {
        public int quantity { get; set; }

        // VARIO, AUSTRIAN, GERMAN, MIX, BISCUIT, BENELUX, NORWEGIAN, KOLLI
        public string type { get; set; }
    }
}
