/*
 * Maps a courier pickup order onto the CreatePickUp request, passing the caller's header object
 * through unchanged.
 */
using DorvaTor.External.Geis.API;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;

namespace DorvaTor.External.Geis.KONWERTERY
{
    /// <summary>
    /// Builds the CreatePickUp request for a courier order under the given header.
    /// </summary>
    internal static class ZamowienieKurieraGeisDoRequest
    {
        public static RequestOfPickUpRequestHUsxwOXq Go(ZamowienieKurieraGeis zamowienie, RequestHeader naglowek)
        {
            // A Contact is always built. When DaneKontaktowe is null, its three members are null
            // rather than the contact being left out. The channel enum is sent as its integer
            // value.
            return new RequestOfPickUpRequestHUsxwOXq
            {
                Header = naglowek,
                RequestObject = new PickUpRequest
                {
                    DistributionChannel = (int)zamowienie.Kanal,
                    DateFrom = zamowienie.PodjecieOd,
                    DateTo = zamowienie.PodjecieDo,
                    CountItems = zamowienie.LiczbaOpakowan,
                    TotalWeight = zamowienie.CalkowitaWaga,
                    Note = zamowienie.Uwagi,
                    Contact = new Contact
                    {
                        FullName = zamowienie.DaneKontaktowe?.Nazwa,
                        Email = zamowienie.DaneKontaktowe?.Email,
                        Phone = zamowienie.DaneKontaktowe?.Telefon
                    }
                }
            };
        }
    }
}
