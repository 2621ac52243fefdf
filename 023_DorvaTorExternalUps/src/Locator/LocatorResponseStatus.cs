namespace DorvaTor.External.Ups.Locator
{
    /// <summary>
    /// ResponseStatusCode "1" means success; otherwise Error says why.
    /// </summary>
    public class LocatorResponseStatus
    {
        public string ResponseStatusCode { get; set; }

        public LocatorError Error { get; set; }
    }
}
