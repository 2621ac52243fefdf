using System;
// ReSharper disable VirtualMemberCallInConstructor

// ReSharper disable once CheckNamespace
namespace DorvaTor.Model.PRZEWOZNIK.GLS
{
    /// <summary>
    /// Zestaw kodów i opisów definiujących status przesyłki.
    /// </summary>
    public class StatusGls
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StatusGls" /> class.
        /// </summary>
        /// <param name="kod">The kod.</param>
        /// <param name="opis">The opis.</param>
        /// <param name="opisEn">The opis en.</param>
        /// <param name="czyKonczacy">if set to <c>true</c> [czy konczacy].</param>
        public StatusGls(int kod, string opis, string opisEn, bool czyKonczacy)
        {
            // Kod is stored as given, with no range check.
            this.Kod = kod;
            // Descriptions are trimmed and null becomes empty, so right after construction Opis
            // and OpisEn are never null; " Delivered " is stored as "Delivered". The public
            // setters skip this normalisation.
            this.Opis = opis?.Trim() ?? string.Empty;
            this.OpisEn = opisEn?.Trim() ?? string.Empty;
            this.CzyKonczacy = czyKonczacy;
        }

        /// <summary>
        /// Flaga wskazująca czy został przekroczony umówiony punkt procesu wysyłki
        /// </summary>
        public bool CzyKonczacy { get; set; }

        /// <summary>
        /// UDT_StatusCode:Kod opisujący status przesyłki.
        /// </summary>
        /// <value>
        /// Liczba całkowita (na tym etapie nie jest ustalony podzbiór liczb stosowany przez WWW).
        /// </value>
        public int Kod { get; set; }

        /// <summary>
        /// UDT_StatusCode:Opis statusu w języku polskim
        /// </summary>
        /// <value>
        /// Humanitarny opis statusu wysyłki w języku polskim.
        /// </value>
        public string Opis { get; set; }

        /// <summary>
        /// UDT_StatusCode:Opis statusu w języku angielskim
        /// </summary>
        /// <value>
        /// Humanitarny opis statusu wysyłki w języku angielskim.
        /// </value>
        public string OpisEn { get; set; }
    }
}
