using System;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    /// <summary>
    /// Punkt odbioru wybrany przez kupującego w zamówieniu Allegro.
    /// </summary>
    [Serializable]
    public class PunktOdbioruAllegro
    {
        public string Id { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string KodPocztowy { get; set; }
        public string Miejscowosc { get; set; }
        public string Ulica { get; set; }
    }
}
