/*
 * Pairs a dispatch office with an optional pickup point and exposes its id and a description.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    using System;
    using System.Xml.Serialization;

    [Serializable()]
    public class UrzadNadaniaZAdresem
    {
        public UrzadNadaniaZAdresem()
        {
        }

        public UrzadNadaniaZAdresem(UrzadNadaniaFullType urzad)
        {
            this.UrzadNadania = urzad;
            // Dereferences urzad, so this constructor needs a non-null office.
            this.Id = urzad.urzadNadania;
        }

        public UrzadNadaniaFullType UrzadNadania { get; private set; }
        public int Id { get; private set; }
        public PlacowkaOdbioruPrzesylkiPoczty PlacowkaOdbioru { get; set; }

        public string Opis
        {
            get
            {
                // The pickup point's description wins. Otherwise the office's is used, or an empty
                // string when the office is null, as after the parameterless constructor.
                if (PlacowkaOdbioru != null)
                    return PlacowkaOdbioru.Opis;

                return UrzadNadania?.Opis ?? string.Empty;
            }
        }
    }
}
