/*
 * Declares a settable decimal KwotaPobrania amount paired with a CzyPobraniowy flag.
 */
namespace DorvaTor.Model.INTERFEJSY
{
    public interface IPobraniowy
    {
        decimal KwotaPobrania { get; set; }
        bool CzyPobraniowy { get; set; }
    }
}
