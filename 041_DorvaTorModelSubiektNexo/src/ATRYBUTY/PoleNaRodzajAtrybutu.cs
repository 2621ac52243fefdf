/*
 * Maps the type of a v2 custom field to a general attribute kind. Guid fields are handled as text,
 * and any unlisted type throws InvalidOperationException.
 */
namespace DorvaTor.Model.SubiektNexo.ATRYBUTY
{
    using DorvaTor.Model.SubiektNexo.ENUMS;
    using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;

    public static class PoleNaRodzajAtrybutu
    {
        public static RodzajAtrybutu Wyznacz(TypPola2NexoEnum typPola)
        {
            switch (typPola)
            {
                case TypPola2NexoEnum.Data:
                    return RodzajAtrybutu.Data;
                // A Guid has no kind of its own here, so its values are treated like text.
                case TypPola2NexoEnum.Guid:
                    return RodzajAtrybutu.Tekst;
                case TypPola2NexoEnum.Tekst:
                    return RodzajAtrybutu.Tekst;
                case TypPola2NexoEnum.LiczbaCalkowita:
                    return RodzajAtrybutu.LiczbaCalkowita;
                case TypPola2NexoEnum.LiczbaRzeczywista:
                    return RodzajAtrybutu.LiczbaRzeczywista;
                default:
                {
                    throw new System.InvalidOperationException($"Brak możliwości wyznaczenia rodzaju atrybutu dla typu pola własnego v2 Subiekta nexo: {typPola}");
                }
            }
        }
    }
}
