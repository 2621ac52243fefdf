using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;

namespace DorvaTor.ModelSTD.WYDANIA.ZRODLO
{
    /// <summary>
    /// Builds the comment written back to the source program when a dispatch's state is carried
    /// over (with a flag change): who dispatched it, on which carriers, with which shipping lists.
    /// </summary>
    public class TworzenieKomentarzaService
    {
        private readonly IBazaDokumentowMagazynowych _bazaWydan;
        private readonly IUzytkownicyPoId _bazaUzytkownikow;
        private readonly IHistoriaNosniki _bazaNosnikow;

        public TworzenieKomentarzaService(IBazaDokumentowMagazynowych bazaWydan, IUzytkownicyPoId bazaUzytkownikow, IHistoriaNosniki bazaNosnikow)
        {
            _bazaWydan = bazaWydan ?? throw new ArgumentNullException(nameof(bazaWydan));
            _bazaUzytkownikow = bazaUzytkownikow ?? throw new ArgumentNullException(nameof(bazaUzytkownikow));
            _bazaNosnikow = bazaNosnikow ?? throw new ArgumentNullException(nameof(bazaNosnikow));
        }

        /// <summary>
        /// E.g. "Wydanie WZ 1/2024; operator: Jan Kowalski; nośniki: K1, K2; listy: 123456". Parts
        /// with nothing to say are left out.
        /// </summary>
        public string UtworzKomentarz(DaneDokumentu wydanie)
        {
            if (wydanie == null)
            {
                throw new ArgumentNullException(nameof(wydanie));
            }

            var czesci = new List<string> { $"Wydanie {wydanie.NumerDokumentuZrodla}" };

            if (wydanie.IdPrzypisanegoOperatora > 0)
            {
                var operatorWydania = _bazaUzytkownikow.PobierzUzytkownikaPoId(wydanie.IdPrzypisanegoOperatora);
                if (operatorWydania != null)
                {
                    czesci.Add($"operator: {operatorWydania.GetImieINazwisko()}");
                }
            }

            var nosniki = _bazaNosnikow.PobierzNosnikiPrzypisaneDoWydan(new List<long> { wydanie.Id });
            if (nosniki != null && nosniki.TryGetValue(wydanie.Id, out var nosnikiWydania) && nosnikiWydania?.Any() == true)
            {
                czesci.Add($"nośniki: {string.Join(", ", nosnikiWydania.Select(x => x.Nazwa))}");
            }

            var listy = _bazaWydan.PobierzListyDokumentu(wydanie.Id)?
                .Where(x => !string.IsNullOrWhiteSpace(x.NumerListu))
                .Select(x => x.NumerListu)
                .ToList();
            if (listy?.Any() == true)
            {
                czesci.Add($"listy: {string.Join(", ", listy)}");
            }

            return string.Join("; ", czesci);
        }
    }
}
