using System;
using System.Runtime.Serialization;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    /// <summary>
    /// Pozycja zamówienia Allegro odczytana z zapisanego formularza (ALLEGRO_CHECKOUTFORM_IT).
    /// </summary>
    [Serializable]
    [DataContract(Name = "PozycjaZamowieniaAllegro")]
    public class PozycjaZamowieniaAllegro
    {
        [DataMember(Name = "IdOferty")]
        public string IdOferty { get; set; }
    }
}
