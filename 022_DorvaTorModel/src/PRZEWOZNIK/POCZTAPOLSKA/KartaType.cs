/*
 * Plain settable data for one card: id, description and active flag.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class KartaType
    {
        public int idKarta { get; set; }
        public string opis { get; set; }
        public bool aktywna { get; set; }
    }
}
