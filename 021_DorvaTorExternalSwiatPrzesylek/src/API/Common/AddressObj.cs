/*
 * Address shape used for both sender and receiver of a CreateRequest; nothing is validated here,
 * so null or empty values go out as set.
 */
namespace DorvaTor.External.SwiatPrzesylek.API.Common
{
    public class AddressObj
    {
        public string name { get; set; }
        public string company { get; set; }
        public string address_line_1 { get; set; }
        public string address_line_2 { get; set; }
        public string zip_code { get; set; }
        public string city { get; set; }
        public string country { get; set; }
        public string tel { get; set; }
        public string email { get; set; }
    }
}
