/*
 * Builds the request for recovering a shipment label by its tracking number, then wraps it so it
 * can be sent as one request body.
 */
using DorvaTor.External.UpsRest.SHIPPMENT.Model;

namespace DorvaTor.External.UpsRest
{

    public static class LabelRecoveryRequestKonwerter
    {

        public static LABELRECOVERYRequestWrapper UtworzLabelRecoveryRequest(string numerListu, string wersjaMetody)
        {
            // The method version goes into the inner request header, together with the fixed
            // "Non_Validate" option.
            LabelRecoveryRequest labelRecoveryRequest = new LabelRecoveryRequest
                (
                    new LabelRecoveryRequestRequest(
                        wersjaMetody,
                        "Non_Validate")
                );
            labelRecoveryRequest.LabelSpecification = new LabelRecoveryRequestLabelSpecification(null, null, null);
            // Only the image format is set, and it is fixed to GIF; the other specification fields
            // stay null.
            labelRecoveryRequest.LabelSpecification.LabelImageFormat = new LabelSpecificationLabelImageFormat("GIF", null);
            labelRecoveryRequest.TrackingNumber = numerListu;

            return new LABELRECOVERYRequestWrapper(labelRecoveryRequest);
        }
    }

}
