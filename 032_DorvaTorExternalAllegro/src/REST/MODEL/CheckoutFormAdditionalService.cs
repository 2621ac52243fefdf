using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    /// <summary>
    /// An additional service chosen for a bought offer; the program reads none of its fields.
    /// </summary>
    [Serializable]
    public class CheckoutFormAdditionalService
    {
        public CheckoutFormAdditionalService()
        {
        }
    }
}
