/*
 * Pairs an emagId with a country. The empty constructor allows creation without arguments; the
 * other constructor sets both values.
 */
namespace DorvaTor.External.CzechLogistic.MODEL
{
    /// <summary>
    /// Obiekt paczki zwracany przez API emag
    /// </summary>
    public class ParcelEMag
    {
        public ParcelEMag()
        {

        }
        public ParcelEMag(string emagId, string country)
        {
            this.emagId = emagId;
            this.country = country;
        }
        public string emagId { get; set; }

        public string country { get; set; }
    }
}
