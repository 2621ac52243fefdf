using System;

namespace DorvaTor.SUBIEKT_NEXO
{
    /// <summary>
    /// An active payment form of Subiekt nexo (ModelDanychContainer.FormyPlatnosci), as chosen for
    /// cash-on-delivery detection in the import parameters.
    /// </summary>
    [Serializable]
    public class FormaPlatnosciNexo
    {
        public FormaPlatnosciNexo()
        {
        }

        public int Id { get; set; }

        public string Nazwa { get; set; }

        public override string ToString()
        {
            return Nazwa;
        }
    }
}
