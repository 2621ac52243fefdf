/*
 * Plain data record for one package: its own ID, a number kept as text, and the ID of the
 * transaction it belongs to.
 */
namespace DorvaTor.SELLO.MODEL
{
    public class DanePaczkiSello
    {
        //========================================================================
        public int ID { get; set; }
        //========================================================================
        public string Numer { get; set; }
        //========================================================================
        public int IdTransakcji { get; set; }
        //========================================================================		
    }
}
