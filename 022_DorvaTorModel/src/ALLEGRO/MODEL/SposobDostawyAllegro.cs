/*
 * Data contract for an Allegro delivery method: a numeric id, name, payment type, a delivery time
 * range, a country id and a 64-bit version number.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using System.Runtime.Serialization;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    [DataContract(Name = "SposobDostawyAllegro")]
    public class SposobDostawyAllegro
    {
        [DataMember(Name = "IdAllegro")]
        public int IdAllegro { get; set; }
        [DataMember(Name = "Nazwa")]
        public string Nazwa {  get; set; }
        [DataMember(Name = "TypPlatnosci")]
        public TypPlatnosciSposobuDostawyAllegro TypPlatnosci { get; set; }
        /// <summary>
        /// CzasDostawyOd and CzasDostawyDo are two independent ints, and nothing in this class
        /// relates or checks them.
        /// </summary>
        [DataMember(Name = "CzasDostawyOd")]
        public int CzasDostawyOd { get; set; }
        [DataMember(Name = "CzasDostawyDo")]
        public int CzasDostawyDo { get; set; }
        [DataMember(Name = "IdKraju")]
        public int IdKraju { get; set; }
        [DataMember(Name = "Wersja")]
        public long Wersja { get; set; }
        public SposobDostawyAllegro() { }

    }
}
