/*
 * Describes a picking line grouping several items of one product: DodajPozycje adds quantity,
 * Skompletuj works by one, by an amount or on the whole group, Odejmij by one or an amount,
 * Resetuj clears, and GetDoZapisu builds a ZapisanaPozycjaKompletacji.
 */
using DorvaTor.Model.KOMPLETACJA;
using System.Collections.Generic;
using System.Windows.Media;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IZgrupowanaPozycjaKompletacji
    {
        string Id { get; set; }
        string IdAsortymentu { get; set; }
        string Symbol { get; set; }
        string Nazwa { get; set; }
        string Kod { get; set; }
        string OpisPozycji { get; set; }
        string OpisTowaru { get; set; }
        List<string> DodatkoweKody { get; set; }
        string JednostkaMiary { get; set; }
        bool CzyDrobnica { get; set; }
        string Lokalizacja { get; set; }
        /// <summary>
        /// The to-pick, picked and remaining quantities each have their own setter, so nothing in
        /// the contract ties them together.
        /// </summary>
        decimal IloscTowarowDoKompletacji { get; set; }
        decimal IloscSkompletowanychTowarow { get; set; }
        decimal IloscPozostalaTowarow { get; set; }
        /// <summary>
        /// Get-only here, while Miniatura on IPozycjaDoKompletacji is settable.
        /// </summary>
        ImageSource Miniatura { get; }
        bool Grupowalna { get; set; }

        void DodajPozycje(decimal ilosc, string opisPozycji);
        void SkompletujJedna();

        void SkompletujKilka(decimal ilosc);

        void SkompletujGrupe();

        void OdejmijJedna();

        void OdejmijKilka(decimal ilosc);

        void Resetuj();

        bool CzyPrzypisanyKodKreskowy();

        ZapisanaPozycjaKompletacji GetDoZapisu();
    }
}
