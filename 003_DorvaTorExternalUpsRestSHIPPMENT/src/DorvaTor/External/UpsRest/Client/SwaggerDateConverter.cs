using Newtonsoft.Json.Converters;

namespace DorvaTor.External.UpsRest.Client
{
    /// <summary>
    /// Formatter for 'date' swagger formats as defined by full-date - RFC3339
    /// </summary>
    public class SwaggerDateConverter : IsoDateTimeConverter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SwaggerDateConverter" /> class.
        /// </summary>
        public SwaggerDateConverter()
        {
            // full-date   = date-fullyear "-" date-month "-" date-mday
            DateTimeFormat = "yyyy-MM-dd";
        }
    }
}
