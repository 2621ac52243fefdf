/*
 * Converts the DSV package list into package DTOs, including each package's nested dangerous-goods
 * entries. Numeric zeros in the source are treated as "not given" and sent as null for several
 * optional fields. Every enum (package type, ADR weight unit, ADR type, ADR packing kind) is
 * mapped by matching name. Any unlisted value throws InvalidOperationException, which aborts the
 * whole package list.
 */
using DorvaTor.External.Dsv.MODEL;
using DorvaTor.External.Dsv.MODEL.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Dsv.KONWERTERY
{
    public class PackagesKonwerter
    {
        /// <summary>
        /// Unlike the reference and dangerous-goods converters, this method has no null or empty
        /// guard. A null paczki throws NullReferenceException at the foreach, while an empty list
        /// gives an empty array.
        /// </summary>
        public static PackageDto[] Go(List<PaczkaDsv> paczki)
        {
            var packages = new List<PackageDto>();

            foreach (var p in paczki)
            {
                // Null packages are skipped, so the output keeps the order of the non-null input
                // items only.
                if (p != null)
                {
                    PackageDto pack = Konwertuj(p);
                    packages.Add(pack);
                }
            }

            return packages.ToArray();
        }

        /// <summary>
        /// Zero acts as the "absent" marker for container number, loading meters and pallet spaces,
        /// so a real value of 0 can never be sent. Temperatures are sent only as a pair: if either
        /// bound is zero, both become null. For example, Min=-5 and Max=0 gives null/null, while
        /// Min=2 and Max=8 gives 2/8. Because of this, a range with a genuine 0 °C bound cannot be
        /// expressed. Other numeric fields, and the stackable and dangerous flags, are copied as
        /// they are.
        /// </summary>
        private static PackageDto Konwertuj(PaczkaDsv paczka)
        {
            return new PackageDto
            {
                containerNo = paczka.NumerKontenera == 0 ? null : (int?)paczka.NumerKontenera,
                isDangerous = paczka.CzyNiebezpieczna,
                dangerous = KonwertujTowaryNiebezpieczne( paczka.TowarNiebezpieczny),
                description = paczka.Opis,
                height = paczka.Wysokosc,
                length = paczka.Dlugosc,
                width = paczka.Szerokosc,
                loadingMeters = paczka.MetryLadowne == 0 ? null : (decimal?)paczka.MetryLadowne,
                netWeight = paczka.WagaNetto,
                totalVolume = paczka.ObjetoscCalkowita,
                totalWeight = paczka.WagaCalkowita,
                packageType = KonwertujTypPaczki( paczka.TypPaczki),
                quantity = paczka.Liczba,
                shippingMark = paczka.Oznaczenie,
                stackable = paczka.Pietrowanie,
                temperatureMin = paczka.TemperaturaMin == 0 || paczka.TemperaturaMax == 0 ? null : (int?)paczka.TemperaturaMin,
                temperatureMax = paczka.TemperaturaMin == 0 || paczka.TemperaturaMax == 0 ? null : (int?)paczka.TemperaturaMax,
                palletSpace = paczka.MiejscPaletowych == 0 ? null : (int?)paczka.MiejscPaletowych,
            };
        }

        /// <summary>
        /// Maps each of the seventeen DSV package type codes to the outgoing member of the same
        /// name.
        /// </summary>
        private static PackageTypeEnum KonwertujTypPaczki(Model.PRZEWOZNIK.DSV.ENUMS.TypPaczkiDsvEnum typ)
        {
            switch (typ)
            {
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPaczkiDsvEnum.BAG:
                    return PackageTypeEnum.BAG;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPaczkiDsvEnum.CAS:
                    return PackageTypeEnum.CAS;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPaczkiDsvEnum.CLL:
                    return PackageTypeEnum.CLL;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPaczkiDsvEnum.CRT:
                    return PackageTypeEnum.CRT;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPaczkiDsvEnum.CTN:
                    return PackageTypeEnum.CTN;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPaczkiDsvEnum.DRM:
                    return PackageTypeEnum.DRM;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPaczkiDsvEnum.EUP:
                    return PackageTypeEnum.EUP;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPaczkiDsvEnum.EUR:
                    return PackageTypeEnum.EUR;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPaczkiDsvEnum.GIB:
                    return PackageTypeEnum.GIB;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPaczkiDsvEnum.HPL:
                    return PackageTypeEnum.HPL;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPaczkiDsvEnum.IBC:
                    return PackageTypeEnum.IBC;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPaczkiDsvEnum.IPL:
                    return PackageTypeEnum.IPL;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPaczkiDsvEnum.JCN:
                    return PackageTypeEnum.JCN;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPaczkiDsvEnum.KPL:
                    return PackageTypeEnum.KPL;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPaczkiDsvEnum.PLT:
                    return PackageTypeEnum.PLT;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPaczkiDsvEnum.PXL:
                    return PackageTypeEnum.PXL;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypPaczkiDsvEnum.UPL:
                    return PackageTypeEnum.UPL;
                // Any value not among the seventeen cases throws, and the message includes the
                // offending value.
                default:
                    throw new InvalidOperationException($"Brak konwersji typu paczki: {typ}");

            }
        }

        /// <summary>
        /// A null or empty list yields an empty array rather than null, so packages without
        /// dangerous goods still carry a non-null dangerous array.
        /// </summary>
        private static DangerousGoodsDto[] KonwertujTowaryNiebezpieczne(List<AdrDsv> towaryNiebezpieczne)
        {
            if (towaryNiebezpieczne is null || !towaryNiebezpieczne.Any())
            {
                return new DangerousGoodsDto[] { };
            }

            var goods = new List<DangerousGoodsDto>();

            foreach (var t in towaryNiebezpieczne)
            {
                // Null entries are dropped, so the array length equals the number of non-null
                // entries.
                if (t != null)
                {
                    DangerousGoodsDto toward = KonwertujTowarNiebezpieczny(t);
                    goods.Add(toward);
                }
            }

            return goods.ToArray();
        }

        /// <summary>
        /// Copies the ADR fields one-to-one and converts only the two weight units, the packing
        /// kind and the regulation type through the enum mappers below. A failure in any of them
        /// throws for the whole package list.
        /// </summary>
        private static DangerousGoodsDto KonwertujTowarNiebezpieczny(AdrDsv towar)
        {
            return new DangerousGoodsDto
            {
                className = towar.Klasa,
                flashPoint = towar.TemperaturaZaplonu,
                grossQuantity = towar.WagaBrutto,
                grossQuantityUnit =KonwertujJednostkeWagiAdr( towar.WagaBruttoJednostka),
                limitedQuantity = towar.LimitIlosci,
                marinePollutant = towar.ZanieczyszczeniaMorskie,
                netQuantity = towar.WagaNetto,
                netQuantityUnit = KonwertujJednostkeWagiAdr( towar.WagaNettoJednostka),
                packagesCount = towar.LiczbaPaczek,
                packingGroup = towar.GrupaOpakowan,
                packingKind = KonwertujRodzajPaczkiAdr( towar.RodzajPaczki),
                properShippingName = towar.NazwaPrzewozowa,
                subRisk = towar.Ryzyko,
                technicalNam = towar.NazwaTechniczna,
                temperatureFrom = towar.TemperaturaOd,
                temperatureTo = towar.TemperaturaDo,
                tunnelCode = towar.KodTunelu,
                type = KonwertujTypAdr( towar.Typ),
                unCode = towar.KodUn,
            };
        }

        /// <summary>
        /// Both KG and LTR map into WeightUnitEnum, so the same mapper serves the gross and net
        /// quantity units.
        /// </summary>
        private static WeightUnitEnum KonwertujJednostkeWagiAdr(Model.PRZEWOZNIK.DSV.ENUMS.WagaAdrJmDsv jm)
        {
            switch (jm)
            {
                case Model.PRZEWOZNIK.DSV.ENUMS.WagaAdrJmDsv.KG:
                    return WeightUnitEnum.KG;
                case Model.PRZEWOZNIK.DSV.ENUMS.WagaAdrJmDsv.LTR:
                    return WeightUnitEnum.LTR;
                default:
                    throw new InvalidOperationException($"Brak metody konwersji jednostki: {jm}");
            }
        }

        /// <summary>
        /// Maps the three dangerous-goods regulation types (ADR, IMDG, IATA) by name. Any other
        /// value throws.
        /// </summary>
        private static DangerrousTypeEnum KonwertujTypAdr(Model.PRZEWOZNIK.DSV.ENUMS.TypAdrDsvEnum typ)
        {
            switch (typ)
            {
                case Model.PRZEWOZNIK.DSV.ENUMS.TypAdrDsvEnum.ADR:
                    return DangerrousTypeEnum.ADR;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypAdrDsvEnum.IMDG:
                    return DangerrousTypeEnum.IMDG;
                case Model.PRZEWOZNIK.DSV.ENUMS.TypAdrDsvEnum.IATA:
                    return DangerrousTypeEnum.IATA;
                default:
                    throw new InvalidOperationException($"Brak metody konwertowania typu paczki ADR: {typ}");
            }
        }

        /// <summary>
        /// Maps six packing kinds by name. Any other value reaches the default branch and throws.
        /// </summary>
        private static DangerrousKindEnum KonwertujRodzajPaczkiAdr(Model.PRZEWOZNIK.DSV.ENUMS.RodzajPaczkiAdrDsvEnum rodzaj)
        {
            switch (rodzaj)
            {
                case Model.PRZEWOZNIK.DSV.ENUMS.RodzajPaczkiAdrDsvEnum.BAG:
                    return DangerrousKindEnum.BAG;
                case Model.PRZEWOZNIK.DSV.ENUMS.RodzajPaczkiAdrDsvEnum.BOX:
                    return DangerrousKindEnum.BOX;
                case Model.PRZEWOZNIK.DSV.ENUMS.RodzajPaczkiAdrDsvEnum.CAN:
                    return DangerrousKindEnum.CAN;
                case Model.PRZEWOZNIK.DSV.ENUMS.RodzajPaczkiAdrDsvEnum.DRUM:
                    return DangerrousKindEnum.DRUM;
                case Model.PRZEWOZNIK.DSV.ENUMS.RodzajPaczkiAdrDsvEnum.IBC:
                    return DangerrousKindEnum.IBC;
                case Model.PRZEWOZNIK.DSV.ENUMS.RodzajPaczkiAdrDsvEnum.JERRY:
                    return DangerrousKindEnum.JERRY;
                default:
                    throw new InvalidOperationException($"Brak metody konwertującej rodzaj paczki ADR: {rodzaj}");
            }

        }
    }
}
