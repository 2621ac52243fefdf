/*
 * Pairs IdUzytkownika with IdGrupy as plain ints. Nothing here prevents the same pair from being
 * stored twice.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public class Uzytkownik2Grupa
    {
        public int Id { get; set; }
        public int IdUzytkownika { get; set; }
        public int IdGrupy { get; set; }
    }
}
