namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// A document saved in Subiekt GT through the Sfera (for example the final document issued from
    /// an order): its id, full number and warehouse. Sent as JSON by the Sfera server socket.
    /// </summary>
    public class ZapisanyDokumentSubiektGt
    {
        public int Id { get; set; }
        public string Numer { get; set; }
        public int IdMagazynu { get; set; }
    }
}
