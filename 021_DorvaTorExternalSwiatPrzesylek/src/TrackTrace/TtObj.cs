/*
 * Describes one tracking entry: id, result text, integer error_code and current_stat_id, and two
 * history arrays typed from API.Common. @ref is also included, where the @ lets the keyword ref
 * serve as the name.
 */
using DorvaTor.External.SwiatPrzesylek.API.Common;

namespace DorvaTor.External.SwiatPrzesylek.TrackTrace
{
    public class TtObj
    {
        public string id { get; set; }
        public string result { get; set; }
        public int error_code { get; set; }
        public int current_stat_id { get; set; }
        public StatIdHistoryObj[] stat_id_history { get; set; }
        public StatHistoryObj[] stat_history { get; set; }
        public string @ref { get; set; }
    }
}
