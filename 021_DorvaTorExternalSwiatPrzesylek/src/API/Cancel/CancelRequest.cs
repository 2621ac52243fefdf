/*
 * Request body for a cancel call, listing the ids to cancel.
 */
using System.Collections.Generic;

namespace DorvaTor.External.SwiatPrzesylek.API.Cancel
{
    public class CancelRequest
    {
        public List<string> id { get; set; }
    }
}
