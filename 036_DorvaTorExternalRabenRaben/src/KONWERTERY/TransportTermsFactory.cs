/*
 * Builds logistic-service entries for transport instruction terms. Each method wraps the given
 * value in a requirement code, and the two methods differ only in the type code they set,
 * "parameters" or "service".
 */
using DorvaTor.External.Raben.Raben.TmsApi;

namespace DorvaTor.External.Raben.Raben.KONWERTERY
{
    internal class TransportTermsFactory
    {
        public static TransportInstructionTermsTypeLogisticService GetParameters(string wartosc)
        {
            // The value is stored as given, so null or empty text produces an entry with that
            // value.
            return new TransportInstructionTermsTypeLogisticService()
            {
                logisticServiceRequirementCode = new LogisticServiceRequirementCodeType()
                {
                    logisticServiceTypeCode = "parameters",
                    Value = wartosc
                }
            };
        }

        public static TransportInstructionTermsTypeLogisticService GetService(string wartosc)
        {
            return new TransportInstructionTermsTypeLogisticService()
            {
                logisticServiceRequirementCode = new LogisticServiceRequirementCodeType()
                {
                    logisticServiceTypeCode = "service",
                    Value = wartosc
                }
            };
        }
    }
}
