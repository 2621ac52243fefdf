using Newtonsoft.Json.Converters;

namespace DorvaTor.External.UpsRest.SHIPPMENT.Client
{
    /// <summary>
    /// Formatter for 'date' OpenAPI formats as defined by full-date - RFC3339
    /// </summary>
    public class OpenAPIDateConverter : IsoDateTimeConverter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OpenAPIDateConverter" /> class.
        /// </summary>
        public OpenAPIDateConverter()
        {
            // full-date   = date-fullyear "-" date-month "-" date-mday
            DateTimeFormat = "yyyy-MM-dd";
        }
    }
}
