/*
 * Maps the model's document-return option for parcel shipments onto the e-Nadawca enum value of
 * the same name. Brak has no counterpart of its own and is sent as LIST_ZWYKLY_EKONOMICZNY. Any
 * unlisted value throws NotImplementedException.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using ENadawca = DorvaTor.External.PocztaPolska.ENadawcaService;
using System;

namespace DorvaTor.External.PocztaPolska.KONWERTERY {
    static class ZwrotDokumentowPaczkowaTypeKonwertuj {

        public static ENadawca.zwrotDokumentowPaczkowaType Konwertuj(DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.ZwrotDokumentowPaczkowaType zwrot) {
            switch (zwrot) {
                case ZwrotDokumentowPaczkowaType.EKSPRES24: return ENadawca.zwrotDokumentowPaczkowaType.EKSPRES24;
                case ZwrotDokumentowPaczkowaType.PACZKA_EKSTRA_24: return ENadawca.zwrotDokumentowPaczkowaType.PACZKA_EKSTRA_24;
                case ZwrotDokumentowPaczkowaType.PACZKA_24: return ENadawca.zwrotDokumentowPaczkowaType.PACZKA_24;
                case ZwrotDokumentowPaczkowaType.PACZKA_48: return ENadawca.zwrotDokumentowPaczkowaType.PACZKA_48;
                case ZwrotDokumentowPaczkowaType.LIST_ZWYKLY_PRIORYTETOWY: return ENadawca.zwrotDokumentowPaczkowaType.LIST_ZWYKLY_PRIORYTETOWY;
                case ZwrotDokumentowPaczkowaType.LIST_ZWYKLY_EKONOMICZNY: return ENadawca.zwrotDokumentowPaczkowaType.LIST_ZWYKLY_EKONOMICZNY;
                case ZwrotDokumentowPaczkowaType.LIST_POLECONY_PRIORYTETOWY: return ENadawca.zwrotDokumentowPaczkowaType.LIST_POLECONY_PRIORYTETOWY;
                case ZwrotDokumentowPaczkowaType.LIST_POLECONY_EKONOMICZNY: return ENadawca.zwrotDokumentowPaczkowaType.LIST_POLECONY_EKONOMICZNY;
                // Because Brak becomes a real return type, the result alone cannot tell an economy
                // letter chosen on purpose from no return. Whether it is sent at all depends on
                // the caller's own flag.
                case ZwrotDokumentowPaczkowaType.Brak: return ENadawca.zwrotDokumentowPaczkowaType.LIST_ZWYKLY_EKONOMICZNY; //w przypadku gdyby wyswietlanoe to co przychodzi z opcji, które nie mają zaimplementowanego zwrotu
                // A new model member needs a case here, or converting any shipment that carries it
                // fails.
                default: throw new NotImplementedException($"Brak metody konwersji zwortu: {zwrot}");
            }
        }


    }
}
