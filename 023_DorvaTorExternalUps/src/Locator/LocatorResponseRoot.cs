namespace DorvaTor.External.Ups.Locator
{
    /// <summary>
    /// The Locator service's JSON reply; property names are the service's member names.
    /// </summary>
    public class LocatorResponseRoot
    {
        public LocatorResponse LocatorResponse { get; set; }
    }
}
