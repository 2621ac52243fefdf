/*
 * Parses the carrier's XML reply to a parcel-creation call into plain strings. It reads either a
 * pack element with the result codes or a root-level error element.
 */
using System;
using System.Xml.Linq;

namespace DorvaTor.External.InPost.Manager.API
{
    public class CreateParcelResponse
    {
        public CreateParcelResponse()
        {
        }

        /// <summary>
        /// When pack exists and has children, it reads id, packcode, customerdeliveringcode and any
        /// error inside pack, and each absent one becomes an empty string. Otherwise only a
        /// root-level error is read, and id, packcode and customerdeliveringcode stay null. An
        /// error element must carry a key attribute, since its Value is taken without a check.
        /// </summary>
        public CreateParcelResponse(XDocument res)
        {
            var pack = res.Root.Element("pack");

            if (pack != null && pack.HasElements)
            {

                var id = pack.Element("id");
                var packcode = pack.Element("packcode");
                var customerdeliveringcode = pack.Element("customerdeliveringcode");
                var error = pack.Element("error");
                this.id = id != null ? id.Value : String.Empty;
                this.customerdeliveringcode = customerdeliveringcode != null ? customerdeliveringcode.Value : String.Empty;
                this.packcode = packcode != null ? packcode.Value : String.Empty;
                this.errorKey = error != null ? error.Attribute("key").Value : String.Empty;
                this.errorDesc = error != null ? error.Value : String.Empty;
            }
            else
            {
                var error = res.Root.Element("error");
                this.errorKey = error != null ? error.Attribute("key").Value : String.Empty;
                this.errorDesc = error != null ? error.Value : String.Empty;
            }

        }
           

        public string id { get; set; }

        public string packcode { get; set; }

        public string customerdeliveringcode { get; set; }

        public string errorKey { get; set; }

        public string errorDesc { get; set; }


    }
}
