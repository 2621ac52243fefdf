/*
 * Holds the points a Locator search found, each read by GetPlacowka.
 */
using System.Collections.Generic;

namespace DorvaTor.External.Ups.Locator
{
    public class LocatorSearchResults
    {
        public List<DropLocation> DropLocation { get; set; }
    }
}
