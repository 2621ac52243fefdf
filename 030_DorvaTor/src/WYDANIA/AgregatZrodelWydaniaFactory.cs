/*
 * Builds one aggregate of warehouse-document sources from the release-source settings stored for
 * the current profile. For each stored entry, Get reads the source kind and deserializes the
 * entry's XML into the settings type for that kind. It then reads that system's connection
 * configuration and wraps everything, together with the entry's source data and priority, in a
 * source object added to the aggregate in list order. A kind other than SubiektNexo or SubiektGT
 * throws, so a single unsupported entry means no aggregate is returned at all.
 */
using System;

using DorvaTor.Model.SubiektNexo.USTAWIENIA;

using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;

using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.WYDANIA;

using DorvaTor.SUBIEKT_NEXO.WYDANIA;

using DorvaTor.ModelSTD.WYDANIA.ZRODLO;

namespace DorvaTor.WYDANIA
{

    public class AgregatZrodelWydaniaFactory
    {
        public AgregatZrodelWydaniaFactory(IBazaUstawien bazaUstawien)
        {

        }

     
        public static AgregatZrodelDokumentowMagazynowych Get(IBazaUstawien bazaUstawien)
        {

            // Settings are read from the store on every call, so sources saved through
            // ZarzadzanieZrodlamiDokumentow take effect the next time GetAgregat asks for an
            // aggregate.
            var ustawieniaWydan = bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaZrodelWydan>(RodzajUstawienia.WydaniaZrodla);

            var agregatZrodelDokumentow = new AgregatZrodelDokumentowMagazynowych();

            foreach (var ustawienieZrodlaWydan in ustawieniaWydan.Ustawienia)
            {
                var rodzajZrodla = ustawienieZrodlaWydan.DaneZrodla.RodzajZrodla;

                if (rodzajZrodla == Zrodlo.SubiektNexo)
                {
                    // The XML carries no kind of its own; it must deserialize as the type matching
                    // RodzajZrodla, which is the type the editing view model writes for this kind.
                    var ustawieniaNexo = SerializacjaXml.DeSerializeObjectFromString<UstawieniaWydanSubiektNexo>(ustawienieZrodlaWydan.UstawieniaWXml);
                    // The connection configuration is read again for each Nexo entry, and each
                    // entry gets its own Baza built from it.
                    var konfiguracjaPolaczeniaDb = KonfiguracjaPolaczeniaDoSubiektNexo.Odczytaj();
                    var baza = new SUBIEKT_NEXO.Baza(konfiguracjaPolaczeniaDb);
                    var zrodloDokumentow = new ZrodloDokumentowMagazynowychSubiektNexo(ustawieniaNexo, konfiguracjaPolaczeniaDb, baza, ustawienieZrodlaWydan.DaneZrodla, ustawienieZrodlaWydan.Priorytet);
                    agregatZrodelDokumentow.Dodaj(zrodloDokumentow);
                    continue;
                }

                if (rodzajZrodla == Zrodlo.SubiektGT)
                {
                    var ustawieniaGt = SerializacjaXml.DeSerializeObjectFromString<UstawieniaWydanSubiektGt>(ustawienieZrodlaWydan.UstawieniaWXml);

                    var konfiguracjaBazySubiektGt = KonfiguracjaBazySubiektGT.Odczytaj();
                    var ustawieniaSubiektGt = UstawieniaSubiektGT.Odczytaj();

                    var usluga = new SubiektGTService(konfiguracjaBazySubiektGt);

                    // Besides the per-entry settings, the GT source also receives the Sfera value
                    // from the general Subiekt GT settings read above.
                    var zrodloDokumentow = new ZrodloDokumentowMagazynowychSubiektGt(ustawieniaGt, usluga, konfiguracjaBazySubiektGt,ustawienieZrodlaWydan.DaneZrodla, ustawienieZrodlaWydan.Priorytet, ustawieniaSubiektGt.Sfera);
                    agregatZrodelDokumentow.Dodaj(zrodloDokumentow);
                    continue;
                }

                // Reached only by kinds other than the two above, since both handled branches end
                // in continue; the message names the kind and the source id.
                throw new Exception($"Nieobslugiwany rodzaj źródła wydań: {ustawienieZrodlaWydan.DaneZrodla.RodzajZrodla}: {ustawienieZrodlaWydan.DaneZrodla.IdZrodla}");
            }

            return agregatZrodelDokumentow;
        }

     
    }
}
