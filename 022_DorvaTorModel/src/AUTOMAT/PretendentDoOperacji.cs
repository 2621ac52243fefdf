using System;

namespace DorvaTor.Model.AUTOMAT
{
    /// <summary>
    /// An order waiting to be handled by the background loop; its id and number are used in error
    /// reports.
    /// </summary>
    public class PretendentDoOperacji
    {
        public PretendentDoOperacji()
        {

        }

        /// <summary>
        /// Guid w bazie danych
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// numer listu
        /// </summary>
        public string Numer { get; set; }

        /// <summary>
        /// Referencja zlecenia
        /// </summary>
        public string Referencja { get; set; }
    }
}
