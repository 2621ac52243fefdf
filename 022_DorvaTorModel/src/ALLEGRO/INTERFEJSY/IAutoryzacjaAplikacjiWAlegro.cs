/*
 * Supplies a string code through its single parameterless method, PobierzKod.
 */
namespace DorvaTor.Model.ALLEGRO.INTERFEJSY
{
    public interface IAutoryzacjaAplikacjiWAlegro
    {
        string PobierzKod();
    }
}
