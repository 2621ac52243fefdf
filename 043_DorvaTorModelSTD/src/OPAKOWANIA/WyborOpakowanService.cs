/*
 * Resolves packaging definitions. The parameterless Pobierz and PobierzZbiorcze pass straight to
 * the packaging store, while Pobierz by barcode maps a scanned code to the simple packages it
 * stands for. The barcode path lazily caches the packaging barcode list and the packaging list in
 * instance fields. Each cache is filled on first use and refetched only while it is null or empty,
 * so data added to the stores later is not seen by this instance. Sets are looked up fresh for
 * every match.
 */
using DorvaTor.ModelSTD.KODY_KRESKOWE;
using DorvaTor.ModelSTD.KODY_KRESKOWE.ENUMS;
using DorvaTor.ModelSTD.KODY_KRESKOWE.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.OPAKOWANIA
{
    public class WyborOpakowanService : IWyborOpakowan
    {
        readonly IBazaOpakowania _bazaOpakowan;        
        readonly IBazaKodowKreskowych _bazaKodowKreskowych;

        List<KodKreskowy> _dostepneKodyKreskowe;
        List<Opakowanie> _dostepneOpakowania;
        List<ZbiorOpakowan> _dostepneOpakowaniaZbiorcze;

        public WyborOpakowanService(IBazaOpakowania bazaOpakowan, IBazaKodowKreskowych bazaKodowKreskowych)
        {
            _bazaOpakowan = bazaOpakowan;            
            _bazaKodowKreskowych = bazaKodowKreskowych;
        }

        public List<Opakowanie> Pobierz()
        {
            return _bazaOpakowan.GetOpakowania();
        }

        public ZbiorOpakowan PobierzZbiorcze(int idDefinicji)
        {
            return _bazaOpakowan.GetZbiorOpakowan(idDefinicji);
        }

        public List<Opakowanie> Pobierz(string kodKreskowyOpakowania)
        {
            if(_dostepneKodyKreskowe == null || !_dostepneKodyKreskowe.Any())
            {
                _dostepneKodyKreskowe = _bazaKodowKreskowych.PobierzKodyKreskowe(new List<TypObiektuEnum> { TypObiektuEnum.Opakowanie});
            }
            // Matching is exact and case-sensitive. Several stored codes may share one value and
            // each is resolved, so the result can hold duplicates.
            var dopasowaneKodyKreskowe = _dostepneKodyKreskowe.Where(x => x.Kod == kodKreskowyOpakowania).ToList();
            if (!dopasowaneKodyKreskowe.Any())
            {
                throw new InvalidOperationException("Nie znaleziono kodu kreskowego opakowania dla kodu: " + kodKreskowyOpakowania);
            }
            if(_dostepneOpakowania == null || !_dostepneOpakowania.Any())
            {
                _dostepneOpakowania = _bazaOpakowan.GetOpakowania();
            }
            var znalezioneOpakowania = new List<Opakowanie>();
            foreach (var kod in dopasowaneKodyKreskowe)
            {
                // A code whose IdObiektu matches no loaded definition stops the whole call with an
                // exception rather than being skipped.
                var opakowanie = _dostepneOpakowania.FirstOrDefault(x => x.IdDefinicji == kod.IdObiektu);                
                if(opakowanie == null)
                {
                    throw new InvalidOperationException($"Dla podanej wartości:'{kodKreskowyOpakowania}' odnaleziono zapisany kod o id: {kod.IdKodu} przypisany do opakowania o id: {kod.IdObiektu}, które nie istnieje");
                }
                // A simple package is returned as is. A set is expanded into its component
                // packages, each added once regardless of its Liczba. Any other Rodzaj adds
                // nothing.
                if(opakowanie.Rodzaj == RodzajOpakowaniaEnum.Proste)
                {
                    znalezioneOpakowania.Add(opakowanie);
                }
                else if (opakowanie.Rodzaj == RodzajOpakowaniaEnum.Zbiorcze)
                {
                    var zbiorOpakowan = _bazaOpakowan.GetZbiorOpakowan(opakowanie.IdDefinicji);                    
                    if (zbiorOpakowan == null)
                    {
                        throw new InvalidOperationException($"Dla podanej wartości: '{kodKreskowyOpakowania}' przypisany jest kod o id {kod.IdKodu} przypisany do zbioru opakowań, które nie istnieje: {kod.IdObiektu}");
                    }
                    var skladniki = zbiorOpakowan.Skladniki.Select(x => x.Opakowanie).ToList();
                    znalezioneOpakowania.AddRange(skladniki);
                }
            }
            return znalezioneOpakowania;
        }
    }
}
