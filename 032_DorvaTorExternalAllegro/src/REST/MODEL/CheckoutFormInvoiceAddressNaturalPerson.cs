/*
 * Private-person data on an invoice; missing first or last name become empty strings.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class CheckoutFormInvoiceAddressNaturalPerson
    {
        public CheckoutFormInvoiceAddressNaturalPerson()
        {
        }

        public string firstName { get; set; }

        public string lastName { get; set; }
    }
}
