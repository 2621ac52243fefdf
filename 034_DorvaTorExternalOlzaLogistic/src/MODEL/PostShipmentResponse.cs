/*
 * Reply to a post-shipment call, shaped like the create reply: a status plus dictionaries of
 * processed and failed shipments, keyed by string and starting empty. Each processed shipment
 * holds a further dictionary of package statuses.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.External.OlzaLogistic.MODEL
{
    [System.Serializable]
    public class PostShipmentResponse
    {
        public StatusStructure status { get; set; }
        public PostShipmentResposneResponse response { get; set; }

        [Serializable]
        public class PostShipmentResposneResponse
        {
            public Dictionary<string, ProcessedShipmentStatus> list_processed { get; set; } = new Dictionary<string, ProcessedShipmentStatus>();
            public Dictionary<string, Error> list_error { get; set; } = new Dictionary<string, Error>();

            [Serializable]
            public class ProcessedShipmentStatus
            {
                /// <summary>
                /// Package statuses keyed by string; the dictionary starts empty when the object is
                /// constructed.
                /// </summary>
                public Dictionary<string, ProcessedPackageStatus> packageList { get; set; } = new Dictionary<string, ProcessedPackageStatus>();
            }

            [Serializable]
            public class Error
            {
                public string shipmentId { get; set; }
                public int responseCode { get; set; }
                public string responseDescription { get; set; }

                /// <summary>
                /// Uses the same "code: description" format as StatusStructure.ToString, so errors
                /// and the overall status print alike.
                /// </summary>
                public override string ToString()
                {
                    return $"{responseCode}: {responseDescription}";
                }
            }
        }
    }
}
