/*
 * Client type with only a parameterless constructor; each DeltaService creates one.
 */
namespace DorvaTor.View.PRZEWOZNIK.DELTAKURIER
{
    class IklServiceClient
    {
        public IklServiceClient()
        {
        }
    }
}
