/*
 * Reads a getpackstatus XML reply into a status text and a status date, and copes with either
 * element being absent.
 */
using System;
using System.Globalization;
using System.Xml.Linq;

namespace DorvaTor.External.InPost.Manager.API
{
    /// <summary>
    /// Current status of one parcel as getpackstatus returns it.
    /// </summary>
    public class GetPackStatusResponse
    {
        public string status { get; set; }

        public DateTime dataStanu { get; set; }

        public static GetPackStatusResponse Parse(string xml)
        {
            XElement root = XDocument.Parse(xml).Root;
            var result = new GetPackStatusResponse();
            result.status = root.Element("status")?.Value ?? string.Empty;
            string data = root.Element("statusDate")?.Value;
            DateTime dataStanu;
            // A missing or unparseable statusDate leaves dataStanu at DateTime.MinValue instead of
            // throwing; parsing uses the invariant culture, so the result does not depend on the
            // machine's locale.
            if (DateTime.TryParse(data, CultureInfo.InvariantCulture, DateTimeStyles.None, out dataStanu))
            {
                result.dataStanu = dataStanu;
            }
            return result;
        }
    }
}
