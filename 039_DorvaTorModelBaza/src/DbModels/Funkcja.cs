/*
 * Holds one record with a name, a description and an activity flag stored as a string.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class Funkcja
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string CzyAktywny { get; set; }
    }
}
