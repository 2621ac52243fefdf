/*
 * Holds a pair of int ids, IdGrupy and IdFunkcji, of the same type as Grupa.Id and Funkcja.Id.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class Grupa2Funkcja
    {
        public int Id { get; set; }
        public int IdGrupy { get; set; }
        public int IdFunkcji { get; set; }
    }
}
