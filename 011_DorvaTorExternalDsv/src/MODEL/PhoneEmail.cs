/*
 * Phone and email pair, used for the pre-advice and B2C services.
 */
namespace DorvaTor.External.Dsv.MODEL
{
    public class PhoneEmail
    {
        public string phone { get; set; }

        public string email { get; set; }
    }
}
