/*
 * Builds one instance of each known attribute operation and hands out those whose input attribute
 * kind matches a requested kind.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
    public class OperacjaNaAtrybucieGenerator
    {
        private readonly List<OperacjaNaAtrybucieBase> _operacje;

        public OperacjaNaAtrybucieGenerator()
        {
            // The list is created once per generator, so every Get call returns the same
            // instances. Settings made on one of them, such as a Tekst, are seen by later callers
            // of this generator.
            _operacje = Get();
        }

        private List<OperacjaNaAtrybucieBase> Get()
        {
            return new List<OperacjaNaAtrybucieBase>()
            {
                new OperacjaNaAtrybucieDodajTekst(),
                new OperacjaNaAtrybucieUsunTekst(),
                new OperacjaNaAtrybucieRegex(),
                new OperacjaNaAtryucieRzutujNaLiczbeCalkowita(),
                new OperacjaNaAtryucieRzutujNaLiczbeRzeczywista(),
                new OperacjaNaAtrybucieDodajCalkowita(),
                new OperacjaNaAtrybucieDodajRzeczywista(),
                new OperacjaNaAtryucieZaokraglij(),
                new OperacjaNaAtryucieZaokraglijWGore(),
                new OperacjaNaAtryucieZaokraglijWDol(),
                new OperacjaNaAtryucieRzutujRzeczywistaNaLiczbeCalkowita(),
            };
        }

        public List<OperacjaNaAtrybucieBase> Get(RodzajAtrybutu rodzajAtrybutu)
        {
            // Only OperacjaZ is compared; the output kind plays no part. Each call builds a new
            // list, but the items in it are shared.
            return _operacje.Where(x => x.OperacjaZ == rodzajAtrybutu).ToList();
        }
    }
}
