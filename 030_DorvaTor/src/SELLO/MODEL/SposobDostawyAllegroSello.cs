/*
 * Pairs an integer delivery-method id with a delivery-method id from another system, which is held
 * as a string.
 */
namespace DorvaTor.SELLO.MODEL
{
    using System;

    [Serializable]
    public class SposobDostawyAllegroSello
    {
        public SposobDostawyAllegroSello()
        {
        }

        public int IdSposobuDostawySello { get; set; }

        public string IdSposobuDostawyAllegro { get; set; }
    
    }
}
