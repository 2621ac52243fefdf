/*
 * Whole order for CreateService; options takes either derived options object, since its declared
 * type is abstract.
 */
using DorvaTor.External.SwiatPrzesylek.API.Common;

namespace DorvaTor.External.SwiatPrzesylek.API.Create
{
    public class CreateRequest
    {
        public PackageObj package { get; set; }
        public AddressObj sender { get; set; }
        public AddressObj receiver { get; set; }
        public OptionsServiceObj options { get; set; }
    }
}
