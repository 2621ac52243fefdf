/*
 * Plain record of one measure of an item, with no change notification: ids, unit text, three
 * flags, and decimal weight, volume and dimensions with their unit strings. GetPrzelicznik reads
 * only IdTowaru, which must be a single value equal to the requested item, and IdMiary, which must
 * contain each conversion's IdMiaryPodrzednej.
 */
namespace DorvaTor.Model.SubiektNexo.TOWARY
{
    public class MiaraAsortymentuNexo
    {
        public long IdMiary { get; set; }
        public long IdTowaru { get; set; }
        public int IdJm { get; set; }
        public string Jm { get; set; }
        public string KodKreskowy { get; set; }

        public bool CzyJmMagazynowa { get; set; }
        public bool CzyJmPodstawowa { get; set; }
        public bool CzyJmPorownawcza { get; set; }

        public decimal Waga { get; set; }
        public string WagaJm { get; set; }

        public decimal Objetosc { get; set; }
        public string ObjetoscJm { get; set; }

        public decimal Dlugosc { get; set; }
        public decimal Szerokosc { get; set; }
        public decimal Wysokosc { get; set; }
        public string WymiaryJm { get; set; }
    }
}
