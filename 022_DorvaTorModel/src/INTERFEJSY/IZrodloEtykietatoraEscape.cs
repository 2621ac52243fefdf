/*
 * Declares a single operation that takes text and returns its escaped form.
 */
namespace DorvaTor.Model.INTERFEJSY
{
    public interface IZrodloEtykietatoraEscape
    {
        string Escape(string tekst);
    }
}
