/*
 * Holds the severity, code and description of a failed Locator request.
 */
namespace DorvaTor.External.Ups.Locator
{
    public class LocatorError
    {
        public string ErrorSeverity { get; set; }

        public string ErrorCode { get; set; }

        public string ErrorDescription { get; set; }
    }
}
