/*
 * Body of the Locator reply: request status plus the points found.
 */
namespace DorvaTor.External.Ups.Locator
{
    public class LocatorResponse
    {
        public LocatorResponseStatus Response { get; set; }

        public LocatorSearchResults SearchResults { get; set; }
    }
}
