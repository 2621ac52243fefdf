/*
 * Contract pairing a settable int ID with a DaneAudytowe record.
 */
namespace DorvaTor.ModelSTD.COMMON.INTERFEJSY
{
    public interface IAudytowalny
    {
        int ID { get; set; }
        DaneAudytowe Audyt { get; set; }
    }
}
