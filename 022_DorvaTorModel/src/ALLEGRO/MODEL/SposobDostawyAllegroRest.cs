/*
 * REST form of a delivery method with only an id, name and payment type. It shares the contract
 * name SposobDostawyAllegro with that class, though IdAllegro is a string here.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using System.Runtime.Serialization;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    [DataContract(Name = "SposobDostawyAllegro")]
    public class SposobDostawyAllegroRest
    {
        [DataMember(Name = "IdAllegro")]
        public string IdAllegro { get; set; }
        [DataMember(Name = "Nazwa")]
        public string Nazwa { get; set; }
        [DataMember(Name = "TypPlatnosci")]
        public TypPlatnosciSposobuDostawyAllegro TypPlatnosci { get; set; }
        public SposobDostawyAllegroRest() { }
    }
}
