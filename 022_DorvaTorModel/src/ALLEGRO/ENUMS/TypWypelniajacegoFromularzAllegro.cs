/*
 * Two-way choice; Kupujacy is 0 and is therefore the default of an unset value.
 */
namespace DorvaTor.Model.ALLEGRO.ENUMS
{
    public enum TypWypelniajacegoFromularzAllegro
    {
        Kupujacy = 0,
        Sprzedajacy = 1
    }
}
