/*
 * Describes a grouped surplus product line with one quantity that DodajPozycje and UsunPozycje
 * take amounts for, and GetDoZapisu turns into the same ZapisanaPozycjaKompletacji record used by
 * grouped picking lines.
 */
using DorvaTor.Model.KOMPLETACJA;
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IZgrupowanaPozycjaNadmiarowa
    {
        string Id { get; set; }
        string IdAsortymentu { get; set; }
        string Symbol { get; set; }
        string Nazwa { get; set; }
        string Kod { get; set; }
        List<string> DodatkoweKody { get; set; }
        string JednostkaMiary { get; set; }
        decimal IloscTowarow { get; set; }

        void DodajPozycje(decimal ilosc);    

        void UsunPozycje(decimal ilosc);

        ZapisanaPozycjaKompletacji GetDoZapisu();
    }
}
