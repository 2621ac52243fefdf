/*
 * Holds one delivery method row with a string method id, a name and a nullable short payment type.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    public partial class AllegroDeliveryMethod
    {
        public long Id { get; set; }
        public string IdMetody { get; set; }
        public string Nazwa { get; set; }
        public short? TypPlatnosci { get; set; }
    }
}
