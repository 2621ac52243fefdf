using System;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    /// <summary>
    /// Formularz zamówienia, którego nie udało się pobrać lub zapisać, z wyjątkiem, który to przerwał.
    /// </summary>
    public class NiepobranyFormularz
    {
        public string idFormularza { get; set; }
        public Exception Wyjatek { get; set; }
    }
}
