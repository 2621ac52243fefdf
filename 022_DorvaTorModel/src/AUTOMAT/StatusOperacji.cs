/*
 * Result of one automat pass: whether it was done, a comment, and the object's id, number and
 * reference.
 */
namespace DorvaTor.Model.AUTOMAT
{
    public class StatusOperacji
    {
        public StatusOperacji()
        {

        }

        public bool CzyWykonana { get; set; }

        public string Komentarz { get; set; }

        public string idObiektu { get; set; }
        public string NumerObiektu { get; set; }
        public string Referencja { get; set; }
    }
}
