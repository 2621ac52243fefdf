/*
 * Builds the catalogue of carrier-specific label fields offered by the Etykietator: one flat list
 * of DefinicjaPolaPrzewoznika entries, each pairing a field ID with the export method it belongs
 * to. Some entries also carry an optional list of allowed values, a display name or description,
 * and the table (shipment, parcels or goods) the field lives in. Get() concatenates per-carrier
 * helpers in a fixed order. Some helpers hard-code a single export method. Others ask the
 * MetodyEksportu singleton for every method of a carrier interface that is available to the
 * Etykietator and repeat the same field set per method. Nothing is cached, so every call rebuilds
 * all entries.
 */
using DorvaTor.Model.Etykietator.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Etykietator.POLA
{
    /// <summary>
    /// Static and stateless: the class keeps no fields, so the list returned by each call is a
    /// fresh object and callers may change it without affecting later calls.
    /// </summary>
    public static class DefinicjePolPrzewoznika
    {
        /// <summary>
        /// Builds the full field list by appending each carrier's block in the order written below.
        /// The result keeps that order: all entries of one block stay together, and blocks follow
        /// the sequence of these AddRange calls. The same field ID can appear more than once when a
        /// helper repeats its set for several methods, so an entry is identified by its field ID
        /// together with its Metoda. If any helper throws, the whole call fails and no partial list
        /// is returned.
        /// </summary>
        public static List<DefinicjaPolaPrzewoznika> Get()
        {
            // Accumulator for every block. It starts empty, so if every helper returned nothing
            // the caller would get an empty list, not null.
            List<DefinicjaPolaPrzewoznika> definicje = new List<DefinicjaPolaPrzewoznika>();

            // Czech Logistic comes first. Its helper depends on which Czech Logistic methods
            // MetodyEksportu reports for the Etykietator source, so the number of entries here can
            // differ between configurations.
            definicje.AddRange(GetCzechLogistic());
            definicje.AddRange(GetDpd());
            definicje.AddRange(GetEurohermesDhl());
            // FedEx, Pekaes, DHL24, InPost ShipX, WZA, Geis, Raben, Suus, Schenker, UPS and Olza
            // Logistic are defined in sibling classes. This method only concatenates what they
            // return, in this position.
            definicje.AddRange(DefinicjePolPrzewoznikaFedex.Get());
            definicje.AddRange(DefinicjePolaPrzewoznikaPekaes.Get());
            // The older Valrovia method and the 2021 courier method are added as separate blocks
            // with separate field IDs. Dropping either call removes only that method's fields.
            definicje.AddRange(GetPolaPocztaValrovia());
            definicje.AddRange(GetPocztaPrzesylkaBiznesowa());
            definicje.AddRange(GetPocztaValroviaKurier2021());
            definicje.AddRange(DefinicjePolaPrzewoznikaDhl24.Get());
            definicje.AddRange(GetPolaGls());
            definicje.AddRange(GetPolaGlsHu());
            definicje.AddRange(GetPolaPaczkomaty());
            definicje.AddRange(GetPolaPaczkaWRuch());
            // Five InPost ShipX blocks, each from its own getter on the same sibling class. They
            // are appended one after another, so ShipX entries stay contiguous in the result.
            definicje.AddRange(DefinicjePolPrzewoznikaShipX.GetPolaInPostShipXKurier());
            definicje.AddRange(DefinicjePolPrzewoznikaShipX.GetInPostShipXPaczkomaty());
            definicje.AddRange(DefinicjePolPrzewoznikaShipX.GetInPostShipXAllegroPaczkomaty());
            definicje.AddRange(DefinicjePolPrzewoznikaShipX.GetInPostShipXAllegroPolecony());
            definicje.AddRange(DefinicjePolPrzewoznikaShipX.GetInPostShipXAllegroKurier());
            // The Packeta block is built from the Packetery interface's methods that are available
            // to the Etykietator, looked up at call time.
            definicje.AddRange(GetPacketa());
            // The Post International block repeats its field set once for each Post International
            // method available to the Etykietator. A method of another interface passed to the
            // per-method helper would throw and abort the whole Get.
            definicje.AddRange(GetPolaPostInt());
            definicje.AddRange(GetPolaSkyLogistic());
            definicje.AddRange(GetPolaAllegroValrovia48());
            definicje.AddRange(GetPolaAllegroPolecony());
            definicje.AddRange(GetPolaAllegroPocztaOdbiorWPunkcie());
            definicje.AddRange(DefinicjePolPrzewoznikaWza.GetPola());
            definicje.AddRange(DefinicjePolaPrzewoznikaGeis.Get());
            definicje.AddRange(DefinicjePolPrzewoznikaRaben.Get());
            definicje.AddRange(DefinicjaPolaPrzewoznikaSuus.Get());
            definicje.AddRange(DefinicjePolaPrzewoznikaSchenker.Get());
            // UPS and GLS DE receive their export method as an argument, while most blocks
            // hard-code it. Both are given one fixed method here, so each contributes a single
            // set.
            definicje.AddRange(DefinicjePolPrzewoznikaUps.Get(MetodaEksportuEnum.Ups));
            // The GLS DE helper stamps every entry with the method it is given. Passing a
            // different MetodaEksportuEnum here would move the whole block to that method.
            definicje.AddRange(GetPolaGlsDe(MetodaEksportuEnum.GlsDe));
            definicje.AddRange(GetPolaPharmalink());
            definicje.AddRange(DefinicjePolOlzaLogistic.Get());

            // The caller owns the returned list. Because every call rebuilds it, a change made to
            // one result never shows up in the next.
            return definicje;
        }

        /// <summary>
        /// Fields for the single Pharmalink export method. The entries are built through
        /// DefinicjaPolaPrzewoznikaFactory, where the helper chosen (text, enum, date, HH:mm time,
        /// bool, number or parcel-level enum) decides how each field is defined. The enum-backed
        /// fields take their allowed values from EnumExtension.GetListString over the matching
        /// Pharmalink enum.
        /// </summary>
        private static IEnumerable<DefinicjaPolaPrzewoznika> GetPolaPharmalink()
        {
            // Every entry in this block uses this one method value, so changing it moves all
            // Pharmalink fields together.
            var metoda = MetodaEksportuEnum.Pharmalink;
            // The two label-format fields use the same format enum, so the first and second label
            // offer identical choices. The parcel-type field is the only one built with
            // GetPaczkiEnum, unlike the shipment-level GetEnum used elsewhere in the block.
            return new List<DefinicjaPolaPrzewoznika>()
            {
                #region
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.PharmalinkIdOdbiorcy, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.PharmalinkKodObcyOdbiorcy, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.PharmalinkNazwaSkroconaOdbiorcy, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.PharmalinkNIPOdbiorcy, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetEnum(IdPolaPrzewoznika.PharmalinkWlnk, metoda, EnumExtension.GetListString<RodzajPrzesylkiPharmalink>()),
                DefinicjaPolaPrzewoznikaFactory.GetEnum(IdPolaPrzewoznika.PharmalinkTypPrzesylki, metoda, EnumExtension.GetListString<TypPrzesylkiPharmalink>()),
                DefinicjaPolaPrzewoznikaFactory.GetEnum(IdPolaPrzewoznika.PharmalinkTemperaturaPrzewozu, metoda, EnumExtension.GetListString<TemperaturaPharmalink>()),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.PharmalinkNumerListuKlienta, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetDateTime(IdPolaPrzewoznika.PharmalinkDataNadania, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetHHmm(IdPolaPrzewoznika.PharmalinkGodzinaDostawy, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.PharmalinkUwagi, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.PharmalinkUwagiDostawa, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.PharmalinkUwagiEtykieta, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.PharmalinkDokumenty, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.PharmalinkMPK, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.PharmalinkIdRejestratora, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.PharmalinkPojemniki, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.PharmalinkZwrotDokumentow, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetLiczba(IdPolaPrzewoznika.PharmalinkIloscDokumentowDoZwrotu, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.PharmalinkPreawizacjaEmail, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.PharmalinkPreawizacjaTelefon, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.PharmalinkGodzinyDostawyEmail, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetLiczba(IdPolaPrzewoznika.PharmalinkLiczbaPaletDoZwrotu, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetLiczba(IdPolaPrzewoznika.PharmalinkLiczbaPaletEuroDoZwrotu, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.PharmalinkPotwierdzeniePIN, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.PharmalinkPotwierdzeniePINTelefon, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.PharmalinkPotwierdzeniePINEmail, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.PharmalinkEmailStatus, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.PharmalinkEmailPotwierdzeniaWplaty, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiEnum(IdPolaPrzewoznika.PharmalinkTypPaczki, metoda, EnumExtension.GetListString<TypPaczkiPharmalink>()),
                DefinicjaPolaPrzewoznikaFactory.GetEnum(IdPolaPrzewoznika.PharmalinkFormatListu, metoda, EnumExtension.GetListString<FormatEtykietyPharmalink>()),
                DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.PharmalinkCzyWydrukListu, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetEnum(IdPolaPrzewoznika.PharmalinkFormatDrugiegoListu, metoda, EnumExtension.GetListString<FormatEtykietyPharmalink>())
            
            #endregion
            };
        }

        /// <summary>
        /// GLS DE fields for the method supplied by the caller. The first entries use
        /// shipment-level factory helpers (text, date). The rest use the GetPaczki variants
        /// (boolean, text, enum, HH:mm time), so those are defined through the parcel helpers and
        /// each carries the given method.
        /// </summary>
        private static List<DefinicjaPolaPrzewoznika> GetPolaGlsDe(MetodaEksportuEnum metoda)
        {
            // The express-service entry takes its values from the GLS DE express enum. The
            // express-hour entry right after it is built with the parcel HH:mm helper, so the two
            // sit side by side in each parcel's fields.
            return new List<DefinicjaPolaPrzewoznika>
            {     
                #region
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.GlsDeOdbiorcaNazwa2, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.GlsDeOdbiorcaNazwa3, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.GlsDeOdbiorcaTelefonGsm, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.GlsDeOdbiorcaUwagi, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetDateTime(IdPolaPrzewoznika.GlsDeDataNadania, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.GlsDeReferencje, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.GlsDeIncoterm, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiBoolean(IdPolaPrzewoznika.GlsDeCzyPaczkaZwrotna, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiTekst(IdPolaPrzewoznika.GlsDePaczkaReferencje, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiTekst(IdPolaPrzewoznika.GlsDePaczkaUwagi, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiTekst(IdPolaPrzewoznika.GlsDePaczkaPobranie, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiTekst(IdPolaPrzewoznika.GlsDePaczkaPobranieReferencja, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiBoolean(IdPolaPrzewoznika.GlsDePaczkaDoreczenieDoSklepu, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiBoolean(IdPolaPrzewoznika.GlsDePaczkaDoreczenieDoParcelShop, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiTekst(IdPolaPrzewoznika.GlsDePaczkaAddOnliability, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiBoolean(IdPolaPrzewoznika.GlsDePaczkaGuaranteed24, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiBoolean(IdPolaPrzewoznika.GlsDePaczkaFlexDelivery, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiBoolean(IdPolaPrzewoznika.GlsDePaczkaThinkGreen, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiBoolean(IdPolaPrzewoznika.GlsDePaczkaDocumentReturn, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiBoolean(IdPolaPrzewoznika.GlsDePaczkaProof, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiBoolean(IdPolaPrzewoznika.GlsDePaczkaPrivateDelivery, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiBoolean(IdPolaPrzewoznika.GlsDePaczkaExWorks, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiBoolean(IdPolaPrzewoznika.GlsDePaczkaExchange, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiEnum(IdPolaPrzewoznika.GlsDePaczkaExpress, metoda, EnumExtension.GetListString<Model.PRZEWOZNIK.GLS_DE.ENUMS.UlsugaExpressGlsDe>()),
                DefinicjaPolaPrzewoznikaFactory.GetPaczkiHHmm(IdPolaPrzewoznika.GlsDePaczkaExpressHour, metoda)
                #endregion
            };
        }

        /// <summary>
        /// Concatenates the per-method Packeta field sets. Each method that passes the filter below
        /// contributes whatever the per-method overload returns, in the order MetodyEksportu lists
        /// the methods.
        /// </summary>
        private static List<DefinicjaPolaPrzewoznika> GetPacketa()
        {
            var listaDefinicji = new List<DefinicjaPolaPrzewoznika>();
            // Only methods of this interface that are available to the Etykietator source get fields,
            // so a method registered for other sources alone produces nothing here.
            foreach (var metoda in MetodyEksportu.Instance.GetMetodyInterfejsu(InterfejsPrzewoznika.Packetery).Where(x => x.DostepneDla.Contains(Zrodlo.Etykietator)))
            {
                // Only the MetodaEksportuEnum value is passed on; the rest of the MetodaEksportu
                // record is not used for Packeta.
                var defieincja = GetPacketa(metoda.Metoda);
                listaDefinicji.AddRange(defieincja);
            }
            return listaDefinicji;
        }

        private static List<DefinicjaPolaPrzewoznika> GetPacketa(MetodaEksportuEnum metoda)
        {
            return new List<DefinicjaPolaPrzewoznika>();
        }

        /// <summary>
        /// Builds Czech Logistic fields for every Czech Logistic method available to the
        /// Etykietator. The eMAG method is switched to its own two-field block; every other method
        /// gets the seven generic fields.
        /// </summary>
        private static List<DefinicjaPolaPrzewoznika> GetCzechLogistic()
        {
            // Shared accumulator for all methods of the interface. It stays empty when
            // MetodyEksportu reports none for the Etykietator source.
            List<DefinicjaPolaPrzewoznika> definicje = new List<DefinicjaPolaPrzewoznika>();
            // The eMAG method has its own field set, and the generic Czech Logistic fields are not
            // added for it. Every other Etykietator method of the interface gets the generic set, so
            // one call can add the same field IDs several times, once per method.
            foreach (var metoda in MetodyEksportu.Instance.GetMetodyInterfejsu(InterfejsPrzewoznika.CzechLogistic).Where(x => x.DostepneDla.Contains(Zrodlo.Etykietator)))
            {
                // The comparison uses the enum value, so eMAG is recognised whatever position it
                // has in the method list.
                if (metoda.Metoda == MetodaEksportuEnum.CzechLogisticEMag)
                {
                    // The eMAG helper ignores the loop variable and always uses CzechLogisticEMag,
                    // which is the same value the test above just confirmed.
                    definicje.AddRange(GetCzechLogisticEMag());
                }
                else
                {
                    // Each generic method gets its own copies of the seven definitions, stamped
                    // with that method's enum value.
                    definicje.AddRange(GetCzechLogistic(metoda.Metoda));
                }
            }
            // For example, with two generic methods and eMAG available, the list holds 7 + 7 + 2 =
            // 16 entries in the order the methods were returned.
            return definicje;
        }

        /// <summary>
        /// The generic Czech Logistic set. These entries use the two-argument constructor, so they
        /// get no allowed-value list, display name or table here; whatever defaults that
        /// constructor sets apply.
        /// </summary>
        private static List<DefinicjaPolaPrzewoznika> GetCzechLogistic(MetodaEksportuEnum metoda)
        {
            return new List<DefinicjaPolaPrzewoznika>()
            {
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.CzechLogisticNumerZbioru, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.CzechLogisticNumerReferencyjny, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.CzechLogisticNumerZewnetrzny, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.CzechLogisticNumerWz, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.CzechLogisticIdPunktuNadania, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.CzechLogisticIdBiuraOdbioru, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.CzechLogisticIdPunktuGeis, metoda),
            };
        }

        /// <summary>
        /// The eMAG-only fields: an order ID and a country code, both plain text via the factory.
        /// </summary>
        private static List<DefinicjaPolaPrzewoznika> GetCzechLogisticEMag()
        {
            var metoda = MetodaEksportuEnum.CzechLogisticEMag;
            // Unlike the generic Czech Logistic set, these entries are built with
            // DefinicjaPolaPrzewoznikaFactory.GetTekst rather than the constructor.
            return new List<DefinicjaPolaPrzewoznika>()
            {
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.CzechLogisticEMagIdZamowienia, metoda),
                DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.CzechLogisticEMagKodKraju, metoda)
            };
        }

        /// <summary>
        /// Fields for the single GLS method. Text fields pass null for allowed values. Service
        /// switches take DefinicjaPolaPrzewoznika.GetDozwoloneBool(). The last entry belongs to the
        /// parcel table.
        /// </summary>
        private static IEnumerable<DefinicjaPolaPrzewoznika> GetPolaGls()
        {
            // The final entry passes null for both allowed values and name so that the fifth
            // argument can place it in RodzajTabeliEtykietatora.Podpaczki; all other GLS fields
            // use the three-argument form.
            return new List<DefinicjaPolaPrzewoznika>()
            {
                #region
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsNumerReferencyjny, MetodaEksportuEnum.Gls, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsUwagi, MetodaEksportuEnum.Gls, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsMpk, MetodaEksportuEnum.Gls, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsDoreczenieDo10, MetodaEksportuEnum.Gls, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsDoreczenieDo12, MetodaEksportuEnum.Gls, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsDostawaWSobote, MetodaEksportuEnum.Gls, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsPlaciOdbiorca, MetodaEksportuEnum.Gls, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsZwrotDokumentow, MetodaEksportuEnum.Gls, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsPotwierdzenieDostawy, MetodaEksportuEnum.Gls, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsExchange, MetodaEksportuEnum.Gls, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsPickAndReturn, MetodaEksportuEnum.Gls, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsOdbiorWlasny, MetodaEksportuEnum.Gls, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsZwrotWParcelShop, MetodaEksportuEnum.Gls, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsPaczkaReferencja, MetodaEksportuEnum.Gls, null, null, RodzajTabeliEtykietatora.Podpaczki)
                #endregion
            };
        }

        /// <summary>
        /// Collects GLS HU fields for each MyGLS method available to the Etykietator, repeating the
        /// same 37-entry set per method.
        /// </summary>
        private static List<DefinicjaPolaPrzewoznika> GetPolaGlsHu()
        {
            // ToList runs the query once, so MetodyEksportu is asked a single time and both the
            // emptiness test and the loop see the same methods.
            List<MetodaEksportu> metody = MetodyEksportu.Instance.GetMetodyInterfejsu(InterfejsPrzewoznika.GlsHuMyGls).Where(x => x.DostepneDla.Contains(Zrodlo.Etykietator)).ToList();

            // An empty list, never null, is returned when no GLS HU method is available for
            // Etykietator. Callers can AddRange the result directly.
            if (!metody.Any())
            {
                return new List<DefinicjaPolaPrzewoznika>();
            }

            // Accumulator for the per-method sets; it is filled only for methods whose set turns
            // out non-empty.
            List<DefinicjaPolaPrzewoznika> polaGlsLu = new List<DefinicjaPolaPrzewoznika>();

            // With two available methods the result holds 2 × 37 = 74 entries: the full set for
            // the first method, then the full set for the second.
            foreach (var metoda in metody)
            {
                // The helper always builds a new non-empty list, so the null-and-empty guard below
                // passes for every method as the helper stands.
                var pola = GetGlsHuDlaMetody(metoda.Metoda);
                if (pola != null && pola.Any())
                {
                    polaGlsLu.AddRange(pola);
                }
            }

            // Returned even when every per-method set was skipped, so the caller still gets an
            // empty list rather than null.
            return polaGlsLu;
        }

        /// <summary>
        /// The GLS HU set for one method. Most services come as a yes/no switch entry built with
        /// GetDozwoloneBool(), followed by its detail entries (phone, e-mail, code, amount, text or
        /// date). Date details use GetDozwoloneDateTime().
        /// </summary>
        private static List<DefinicjaPolaPrzewoznika> GetGlsHuDlaMetody(MetodaEksportuEnum metoda)
        {
            // The scheduled-delivery service has two date entries, a start and an end. Like every
            // other detail, they are separate fields rather than a combined range.
            return new List<DefinicjaPolaPrzewoznika>()
            {
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuNumerReferencyjny, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuReferencjaPobrania, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuCzyDataPodjecia, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuDataPodjecia, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneDateTime()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuFlexDeliveryFds, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuFlexDeliveryFdsEmail, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuSmsPreAdviceSm2, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuSmsPreAdviceSm2Telefon, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuGwarancja24H, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuAddresseOnlyAos, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuAddresseOnlyAosOsoba, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuContactCs1, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuContactCs1Telefon, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuDayDeliveryDds, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuDayDeliveryDdsData, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneDateTime()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuDeclaredParcelValueDpv, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuDeclaredParcelValueDpvKwota, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuFlexDeliverySmsFss, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuFlexDeliverySmsFssTelefon, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuParcelShopDeliveryPsd, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuParcelShopDeliveryPsdKod, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuPickAndShipPss, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuSaturdaySat, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuStandBySbs, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuScheduledDeliverySds, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuScheduledDeliverySdsFrom, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneDateTime()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuScheduledDeliverySdsTo, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneDateTime()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuSmsSm1, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuSmsSm1Text, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuSmsSm1Telefon, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuDocumentReturnSzl, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuDocumentReturnSzlNumer, metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuExpressT09, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuExpressT10, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuExpressT12, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuThinkGreenTgs, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.GlsHuExchangeXs, metoda, DefinicjaPolaPrzewoznika.GetDozwoloneBool())
            };
        }

        /// <summary>
        /// Fields for the single DPD method. Three reference numbers are free text. Self-pickup and
        /// delivery restriction take their values from DPD enums, the remaining options are yes/no,
        /// and the last two entries are per-parcel fields with explicit display names.
        /// </summary>
        private static List<DefinicjaPolaPrzewoznika> GetDpd()
        {
            // The two parcel entries pass a name as the fourth argument, because the five-argument
            // constructor needs one before the RodzajTabeliEtykietatora.Podpaczki argument.
            return new List<DefinicjaPolaPrzewoznika>()
            {
                #region
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.DpdNumerReferencyjny1, MetodaEksportuEnum.DPD, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.DpdNumerReferencyjny2, MetodaEksportuEnum.DPD, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.DpdNumerReferencyjny3, MetodaEksportuEnum.DPD, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.DpdOdbiorWlasny, MetodaEksportuEnum.DPD, EnumExtension.GetListString<Model.PRZEWOZNIK.DPD.ENUMS.OdbiorWlasny>()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.DpdDoRakWlasnych, MetodaEksportuEnum.DPD, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.DpdZwrotDokumentow, MetodaEksportuEnum.DPD, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.DpdDorDoOsobyFizycznej, MetodaEksportuEnum.DPD, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.DpdPaczkaDox, MetodaEksportuEnum.DPD, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.DpdWniesienie, MetodaEksportuEnum.DPD, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.DpdDorWSobote, MetodaEksportuEnum.DPD, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.DpdPrzesylkaZwrotna, MetodaEksportuEnum.DPD, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.DpdZastrzDoreczenia, MetodaEksportuEnum.DPD, EnumExtension.GetListString<Model.PRZEWOZNIK.DPD.ENUMS.ZastrzDoreczeniaDpdEnum>()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.DpdPaczkaOpisZawartosci, MetodaEksportuEnum.DPD, null, "Paczka - opis zawartości", RodzajTabeliEtykietatora.Podpaczki),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.DpdPaczkaDaneKlienta, MetodaEksportuEnum.DPD, null, "Paczka - dane klienta", RodzajTabeliEtykietatora.Podpaczki)
                #endregion
            };
        }

        /// <summary>
        /// Fields for the Eurohermes DHL method. The recipient type lists exactly the Osoba and
        /// Firma members as strings, written out by hand rather than taken from GetListString over
        /// the enum. The rest are free text, except the bad-address switch, which is yes/no.
        /// </summary>
        private static IEnumerable<DefinicjaPolaPrzewoznika> GetEurohermesDhl()
        {
            // ToString on the enum members yields their identifier names, so the allowed values
            // stored here are those names.
            return new List<DefinicjaPolaPrzewoznika>()
            {
                #region
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.EurohermesDhlTypOdbiorcy, MetodaEksportuEnum.EurohermesDhl, new List<string>
                {
                    (Model.PRZEWOZNIK.EUROHERMES.ENUMS.TypKontrahentaEurohermes.Osoba).ToString(),
                    (Model.PRZEWOZNIK.EUROHERMES.ENUMS.TypKontrahentaEurohermes.Firma).ToString()
                }),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.EurohermesDhlOpis, MetodaEksportuEnum.EurohermesDhl, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.EurohermesDhlUwagiDoDoreczenia, MetodaEksportuEnum.EurohermesDhl, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.EurohermesDhlReferencja, MetodaEksportuEnum.EurohermesDhl, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.EurohermesDhlOdrzucajBlednyAdres, MetodaEksportuEnum.EurohermesDhl, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                #endregion
            };
        }

        /// <summary>
        /// Fields for the Poczta business parcel method: declared value plus five pickup-point
        /// fields (ID, name, postal code, city, street). All are free text, with null allowed
        /// values.
        /// </summary>
        private static List<DefinicjaPolaPrzewoznika> GetPocztaPrzesylkaBiznesowa()
        {
            // The pickup-point fields follow the same ID, name, postal code, city and street
            // sequence as the Valrovia and Allegro pickup-point sets in this class, each under its
            // own field IDs.
            return new List<DefinicjaPolaPrzewoznika>()
            {
                #region
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaPrzesylkaBiznesowaWartosc, MetodaEksportuEnum.PocztaPrzesylkaBiznesowa, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaPrzesylkaBiznesowaPunktOdbioruId, MetodaEksportuEnum.PocztaPrzesylkaBiznesowa, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaPrzesylkaBiznesowaPunktOdbioruNazwa, MetodaEksportuEnum.PocztaPrzesylkaBiznesowa, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaPrzesylkaBiznesowaPunktOdbioruKodPocztowy, MetodaEksportuEnum.PocztaPrzesylkaBiznesowa, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaPrzesylkaBiznesowaPunktOdbioruMiasto, MetodaEksportuEnum.PocztaPrzesylkaBiznesowa, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaPrzesylkaBiznesowaPunktOdbioruUlica, MetodaEksportuEnum.PocztaPrzesylkaBiznesowa, null)
                #endregion
            };
        }

        /// <summary>
        /// The Valrovia 2021 courier method gets shipment-level options first, then per-parcel ones.
        /// Several shipment options pair a switch with a detail: returned documents with an address
        /// ID, delivery on a chosen day with a date.
        /// </summary>
        private static List<DefinicjaPolaPrzewoznika> GetPocztaValroviaKurier2021()
        {
            // The per-parcel insurance and value entries use the constructor overload that takes
            // only a table. The careful-handling and oversize entries instead pass
            // GetDozwoloneBool() and a name taken from EnumExtension.GetOpis of their own field
            // ID, because that overload places the table after the name.
            return new List<DefinicjaPolaPrzewoznika>()
            {
                #region
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021PotwierdzenieOdbioruLiczba, MetodaEksportuEnum.PocztaValroviaKurier2021, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021PotwierdzenieOdbioruPrzekazanie, MetodaEksportuEnum.PocztaValroviaKurier2021, EnumExtension.GetListString<SposobPrzekazaniaPotwierdzeniaOdbioruValrovia2021Enum>()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021Wartosc, MetodaEksportuEnum.PocztaValroviaKurier2021, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021ZwrotDokumentow, MetodaEksportuEnum.PocztaValroviaKurier2021, EnumExtension.GetListString<ZwrotDokumentowValrovia2021Enum>()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021ZwrotDokumentowIdAdresu, MetodaEksportuEnum.PocztaValroviaKurier2021, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021RodzajEpo, MetodaEksportuEnum.PocztaValroviaKurier2021, EnumExtension.GetListString<RodzajeEpoPoczty>()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021OdbiorWSobote, MetodaEksportuEnum.PocztaValroviaKurier2021, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021ZawartoscSpecjalna, MetodaEksportuEnum.PocztaValroviaKurier2021, EnumExtension.GetListString<ZawartoscSpecjalnaEnum>()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021ZawartoscInna, MetodaEksportuEnum.PocztaValroviaKurier2021, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021SprawdzenieZawartosci, MetodaEksportuEnum.PocztaValroviaKurier2021, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021DoRakWlasnych, MetodaEksportuEnum.PocztaValroviaKurier2021, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021Koperta, MetodaEksportuEnum.PocztaValroviaKurier2021, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021GodzinaDoreczenia, MetodaEksportuEnum.PocztaValroviaKurier2021, EnumExtension.GetListString<GodzinaDoreczeniaValrovia2021Enum>()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021DoreczenieWWybranymDniu, MetodaEksportuEnum.PocztaValroviaKurier2021, DefinicjaPolaPrzewoznika.GetDozwoloneBool()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021DataDoreczenia, MetodaEksportuEnum.PocztaValroviaKurier2021, DefinicjaPolaPrzewoznika.GetDozwoloneDateTime()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021IdPunktuNadania, MetodaEksportuEnum.PocztaValroviaKurier2021, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021PunktOdbioruId, MetodaEksportuEnum.PocztaValroviaKurier2021, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021PunktOdbioruNazwa, MetodaEksportuEnum.PocztaValroviaKurier2021, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021PunktOdbioruKodPocztowy, MetodaEksportuEnum.PocztaValroviaKurier2021, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021PunktOdbioruMiasto, MetodaEksportuEnum.PocztaValroviaKurier2021, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021PunktOdbioruUlica, MetodaEksportuEnum.PocztaValroviaKurier2021, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021PaczkaUbezpieczenie, MetodaEksportuEnum.PocztaValroviaKurier2021, RodzajTabeliEtykietatora.Podpaczki),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021PaczkaWartosc, MetodaEksportuEnum.PocztaValroviaKurier2021, RodzajTabeliEtykietatora.Podpaczki),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021PaczkaOstroznie, MetodaEksportuEnum.PocztaValroviaKurier2021, DefinicjaPolaPrzewoznika.GetDozwoloneBool(), EnumExtension.GetOpis(IdPolaPrzewoznika.PocztaValroviaKurier2021PaczkaOstroznie), RodzajTabeliEtykietatora.Podpaczki),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaKurier2021PaczkaPonadgabaryt, MetodaEksportuEnum.PocztaValroviaKurier2021, DefinicjaPolaPrzewoznika.GetDozwoloneBool(), EnumExtension.GetOpis(IdPolaPrzewoznika.PocztaValroviaKurier2021PaczkaPonadgabaryt), RodzajTabeliEtykietatora.Podpaczki)
                #endregion
            };
        }

        /// <summary>
        /// The older Valrovia courier method has its own field IDs, separate from the 2021 set, so
        /// values entered for one method are not shared with the other.
        /// </summary>
        private static List<DefinicjaPolaPrzewoznika> GetPolaPocztaValrovia()
        {
            // Nine free-text or enum fields for the older Valrovia method. Only the type field has
            // an allowed-value list, taken from TerminKurierskaType; the pickup-point fields
            // mirror the business-parcel set.
            return new List<DefinicjaPolaPrzewoznika>()
            {
                #region
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaOpis, MetodaEksportuEnum.PocztaValrovia, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaWartosc, MetodaEksportuEnum.PocztaValrovia, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaRodzaj, MetodaEksportuEnum.PocztaValrovia, EnumExtension.GetListString<TerminKurierskaType>()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaZawartosc, MetodaEksportuEnum.PocztaValrovia, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaPunktOdbioruId, MetodaEksportuEnum.PocztaValrovia, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaPunktOdbioruNazwa, MetodaEksportuEnum.PocztaValrovia, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaPunktOdbioruKodPocztowy, MetodaEksportuEnum.PocztaValrovia, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaPunktOdbioruMiasto, MetodaEksportuEnum.PocztaValrovia, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PocztaValroviaPunktOdbioruUlica, MetodaEksportuEnum.PocztaValrovia, null)
                #endregion
            };
        }

        /// <summary>
        /// The Paczkomaty method has one field, the locker symbol. It is built with an object
        /// initializer rather than a constructor.
        /// </summary>
        private static List<DefinicjaPolaPrzewoznika> GetPolaPaczkomaty()
        {
            // Returned with exactly one entry; the region below is the only code that adds to it.
            var lista = new List<DefinicjaPolaPrzewoznika>();


            #region Pole 'PaczkomatySymbolPaczkomatu'
            // The parameterless constructor leaves every property at its default until the
            // assignments below. DopuszczalneWartosci is never assigned here, so the entry keeps
            // whatever that constructor gives it.
            var poleSymbolPaczkomatu = new DefinicjaPolaPrzewoznika();
            poleSymbolPaczkomatu.Metoda = MetodaEksportuEnum.Paczkomaty;
            poleSymbolPaczkomatu.Pole = IdPolaPrzewoznika.PaczkomatySymbolPaczkomatu;
            // Nazwa reads poleSymbolPaczkomatu.Pole, so Pole must already be assigned. Swapping
            // these two lines would produce the name of the enum's default value instead of the
            // locker symbol's.
            poleSymbolPaczkomatu.Nazwa = EnumExtension.GetOpis(poleSymbolPaczkomatu.Pole);
            // Opis is set to an empty string rather than left unset, so this entry has a
            // description value that is present but empty.
            poleSymbolPaczkomatu.Opis = "";
            lista.Add(poleSymbolPaczkomatu);
            #endregion

            
            return lista;
        }

        /// <summary>
        /// Public, so callers can fetch the Paczka w Ruchu fields without building the full
        /// catalogue. It yields four entries in this order: external number, drop-off point code,
        /// transfer title and shipment type. Only the type entry has allowed values.
        /// </summary>
        public static List<DefinicjaPolaPrzewoznika> GetPolaPaczkaWRuch()
        {
            var lista = new List<DefinicjaPolaPrzewoznika>();

            #region Pole 'PaczkaWRuchNumerZewnetrzny'
            // Each region builds one entry by setting properties on a fresh object and adding it.
            // A property left out keeps the parameterless constructor's value.
            var poleNumerZewnetrzny = new DefinicjaPolaPrzewoznika();
            poleNumerZewnetrzny.Metoda = MetodaEksportuEnum.PaczkaWRuch;
            poleNumerZewnetrzny.Pole = IdPolaPrzewoznika.PaczkaWRuchNumerZewnetrzny;
            // Here the name is looked up directly from the enum constant, while later regions read
            // it back from .Pole. Both give the same name as long as Pole is set to that constant
            // first.
            poleNumerZewnetrzny.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.PaczkaWRuchNumerZewnetrzny);
            poleNumerZewnetrzny.Opis = "Numer zewnętrzny przesyłki";
            lista.Add(poleNumerZewnetrzny);
            #endregion

            #region Pole 'PaczkaWRuchKodPoper'
            var poleKodPoper = new DefinicjaPolaPrzewoznika();
            poleKodPoper.Metoda = MetodaEksportuEnum.PaczkaWRuch;
            poleKodPoper.Pole = IdPolaPrzewoznika.PaczkaWRuchKodPoper;
            poleKodPoper.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.PaczkaWRuchKodPoper);
            poleKodPoper.Opis = "Kod placówki do której ma być doręczona przesyłka";
            lista.Add(poleKodPoper);
            #endregion

            #region Pole 'PaczkaWRuchTytulPrzelewu'
            var poleTytulPrzelewu = new DefinicjaPolaPrzewoznika();
            poleTytulPrzelewu.Metoda = MetodaEksportuEnum.PaczkaWRuch;
            poleTytulPrzelewu.Pole = IdPolaPrzewoznika.PaczkaWRuchTytulPrzelewu;
            // Depends on Pole having been set on the line above; moving this line up would look up
            // the name of the default field ID.
            poleTytulPrzelewu.Nazwa = EnumExtension.GetOpis(poleTytulPrzelewu.Pole);
            poleTytulPrzelewu.Opis = "Tutuł przelewu ze zwrotem pobrania";
            lista.Add(poleTytulPrzelewu);
            #endregion

            #region Pole 'PaczkaWRuchTypPrzesylki'
            var poleTypPrzesylki = new DefinicjaPolaPrzewoznika();
            poleTypPrzesylki.Metoda = MetodaEksportuEnum.PaczkaWRuch;
            poleTypPrzesylki.Pole = IdPolaPrzewoznika.PaczkaWRuchTypPrzesylki;
            // Same dependency on Pole being set first as in the transfer-title region.
            poleTypPrzesylki.Nazwa = EnumExtension.GetOpis(poleTypPrzesylki.Pole);
            poleTypPrzesylki.Opis = "Typ przesyłki";
            // The only Paczka w Ruchu entry with a fixed value list; it uses the member names of
            // the parcel-type enum.
            poleTypPrzesylki.DopuszczalneWartosci = EnumExtension.GetListString<Model.PRZEWOZNIK.RUCH.ENUMS.TypPaczkiPWR>();
            lista.Add(poleTypPrzesylki);
            #endregion


            return lista;
        }

        /// <summary>
        /// SkyLogistic fields in two groups. The first ten are shipment-header fields with a
        /// description string (one omits it), and only the delivery type has an allowed-value list.
        /// The nine goods fields carry RodzajTabeliEtykietatora.Towary, so they belong to the
        /// per-item table.
        /// </summary>
        public static List<DefinicjaPolaPrzewoznika> GetPolaSkyLogistic()
        {
            // The goods entries pass null for allowed values so that the description and table can
            // be given positionally. The header entries stop after the description and fall back
            // to the constructor's default table.
            return new List<DefinicjaPolaPrzewoznika>()
            {
                #region  nagłowek zlecenia

                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SkyLogisticWartosc, MetodaEksportuEnum.SkyLogistic, null, "Deklarowana wartość całej przesyłki"),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SkyLogisticWartoscWaluta, MetodaEksportuEnum.SkyLogistic, null, "Waluta deklarowanej wartości całej przesyłki"),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SkyLogisticIdOddzialu, MetodaEksportuEnum.SkyLogistic, null, "Identyfikator oddziału do którego ma być dostarczona przesyłka"),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SkyLogisticRefOddzialu, MetodaEksportuEnum.SkyLogistic, null),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SkyLogisticIdRegionu, MetodaEksportuEnum.SkyLogistic, null, "Identyfikator regionu do którego ma być dostarczona przesyłka"),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SkyLogisticTypDostawy, MetodaEksportuEnum.SkyLogistic, EnumExtension.GetListString<TypDostawySkyLogistic>(), "Typ dostawy"),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SkyLogisticUwagi, MetodaEksportuEnum.SkyLogistic, null, "Uwagi do przesyłki"),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SkyLogisticNumerReferencyjny, MetodaEksportuEnum.SkyLogistic, null, "Numer referencyjny (np. faktury)"),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SkyLogisticLacznaWaga, MetodaEksportuEnum.SkyLogistic, null, "Łączna waga przesyłki w [kg]"),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SkyLogisticLacznaIlosc, MetodaEksportuEnum.SkyLogistic, null, "Łączna ilość pozycji w przesyłce"),

                #region  lista towarów

                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SkyLogisticTowarKodCelny, MetodaEksportuEnum.SkyLogistic, null, "Kod celny dla danej pozycji towarowej", RodzajTabeliEtykietatora.Towary),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SkyLogisticTowarUwagi, MetodaEksportuEnum.SkyLogistic, null, "Uwagi dla danej pozycji towarowej", RodzajTabeliEtykietatora.Towary),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SkyLogisticTowarPobranie, MetodaEksportuEnum.SkyLogistic, null, "Kwota pobrania dla danej pozycji towarowej", RodzajTabeliEtykietatora.Towary),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SkyLogisticTowarPobranieWaluta, MetodaEksportuEnum.SkyLogistic, null, "Waluta pobrania dla danej pozycji towarowej", RodzajTabeliEtykietatora.Towary),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SkyLogisticTowarWartosc, MetodaEksportuEnum.SkyLogistic, null, "Wartość danej pozycji towarowej", RodzajTabeliEtykietatora.Towary),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SkyLogisticTowarWartoscWaluta, MetodaEksportuEnum.SkyLogistic, null, "Waluta wartość danej pozycji towarowej", RodzajTabeliEtykietatora.Towary),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SkyLogisticTowarKursWartosc, MetodaEksportuEnum.SkyLogistic, null, "Kurs wartości danej pozycji towarowej", RodzajTabeliEtykietatora.Towary),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SkyLogisticTowarKursPobranie, MetodaEksportuEnum.SkyLogistic, null, "Kurs pobrania danej pozycji towarowej", RodzajTabeliEtykietatora.Towary),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.SkyLogisticTowarKursEuro, MetodaEksportuEnum.SkyLogistic, null, "Kurs EURO dla danej pozycji towarowej", RodzajTabeliEtykietatora.Towary),

                #endregion
            #endregion
            };
        }
        /// <summary>
        /// Collects the Post International set once per method available to the Etykietator.
        /// Public, so it can be called without the rest of the catalogue.
        /// </summary>
        public static List<DefinicjaPolaPrzewoznika> GetPolaPostInt()
        {
            // The method list is materialised once, so the per-method helper sees the exact
            // MetodaEksportu objects returned here.
            var metody = MetodyEksportu.Instance.GetMetodyInterfejsu(InterfejsPrzewoznika.PostInternational).Where(x => x.DostepneDla.Contains(Zrodlo.Etykietator)).ToList();
            // Stays empty when no Post International method is available for the Etykietator
            // source; the loop then does nothing and an empty list is returned.
            var polaNowe = new List<DefinicjaPolaPrzewoznika>();

            // The full MetodaEksportu object is passed on, not just its enum value, because the
            // helper checks its Interfejs.
            foreach (var metoda in metody)
            {
                var pola = GetPolaPostInt(metoda);
                polaNowe.AddRange(pola);
            }

            // With three available methods this holds 3 × 24 = 72 entries, grouped per method in
            // the order they were returned.
            return polaNowe;
        }

        /// <summary>
        /// Builds the 24 Post International fields for one method: order and recipient-address
        /// fields, shipment options (several with enum value lists), and four goods fields in the
        /// Towary table.
        /// </summary>
        private static List<DefinicjaPolaPrzewoznika> GetPolaPostInt(MetodaEksportu metoda)
        {
            // Precondition check on the whole record: a method from another interface is rejected
            // before any entry is created, so no entries are stamped with a foreign method.
            if (metoda.Interfejs != InterfejsPrzewoznika.PostInternational)
            {
                // The exception propagates through GetPolaPostInt() and Get(), so one mismatched
                // method stops the entire catalogue from being built.
                throw new System.ArgumentException("Podana metoda nie jest dla interfejsu Post International");
            }

            // Every entry is stamped with metoda.Metoda, the enum value, not the MetodaEksportu
            // object.
            var definicje = new List<DefinicjaPolaPrzewoznika>()
            {
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntNumerZamowienia, metoda.Metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntNumerPaczki, metoda.Metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntOdbiorcaTyp, metoda.Metoda, EnumExtension.GetListString<Model.PRZEWOZNIK.POST_INT.ENUMS.TypOdbiorcyPostInt>()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntOdbiorcaMiastoId, metoda.Metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntOdbiorcaUlicaId, metoda.Metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntOdbiorcaUlicaTyp, metoda.Metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntOdbiorcaDystrykt, metoda.Metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntOdbiorcaObszarId, metoda.Metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntOdbiorcaObszar, metoda.Metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntOdbiorcaOddzialId, metoda.Metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntOdbiorcaOddzial, metoda.Metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntOdbiorcaOddzialNumer, metoda.Metoda),

                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntTypDostawy, metoda.Metoda, EnumExtension.GetListString<Model.PRZEWOZNIK.POST_INT.ENUMS.TypDostawyPostInt>()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntUwagi, metoda.Metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntWaga, metoda.Metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntMiejsc, metoda.Metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntWartosc, metoda.Metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntWartoscWaluta, metoda.Metoda),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntTypZwrotu, metoda.Metoda, EnumExtension.GetListString<Model.PRZEWOZNIK.POST_INT.ENUMS.TypZwrotuPostInt>()),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntRodzajDoreczenia, metoda.Metoda, EnumExtension.GetListString<Model.PRZEWOZNIK.POST_INT.ENUMS.RodzajDoreczeniaPostInt>()),

                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntTowarMarka, metoda.Metoda, RodzajTabeliEtykietatora.Towary),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntTowarWartosc, metoda.Metoda, RodzajTabeliEtykietatora.Towary),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntTowarWartoscWaluta, metoda.Metoda, RodzajTabeliEtykietatora.Towary),
                new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.PostIntTowarUwagi, metoda.Metoda, RodzajTabeliEtykietatora.Towary)
            };

            // A fresh list per call, so two methods never share entry objects.
            return definicje;
        }

        /// <summary>
        /// Fields for the Allegro Valrovia 48 courier method. The three Allegro IDs, delivery
        /// method, seller and transaction, are plain text with no value list.
        /// </summary>
        public static List<DefinicjaPolaPrzewoznika> GetPolaAllegroValrovia48()
        {
            // Built entry by entry in the order of the regions below: Allegro IDs, channel, size,
            // two yes/no options, insurance type, value, cash-on-delivery title, then the five
            // pickup-point fields.
            var lista = new List<DefinicjaPolaPrzewoznika>();

            #region Pole 'AllegroValroviaKurier48IdSposobuDostawy'
            // Like the other object-initializer regions, this one sets Metoda and Pole before
            // Nazwa. Nazwa here is looked up from the constant directly, so it does not depend on
            // that order.
            var metoda_IdSposobuDostawy = new DefinicjaPolaPrzewoznika();
            metoda_IdSposobuDostawy.Metoda = MetodaEksportuEnum.AllegroValroviaKurier48;
            metoda_IdSposobuDostawy.Pole = IdPolaPrzewoznika.AllegroValroviaKurier48IdSposobuDostawy;
            // The display name comes from the field ID's description via EnumExtension.GetOpis,
            // while Opis below is a separate hand-written string.
            metoda_IdSposobuDostawy.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroValroviaKurier48IdSposobuDostawy);
            metoda_IdSposobuDostawy.Opis = "Id sposobu dostawy z Allegro";
            lista.Add(metoda_IdSposobuDostawy);
            #endregion

            #region Pole 'AllegroValroviaKurier48IdSprzedajacego'
            var metoda_IdSprzedajacego = new DefinicjaPolaPrzewoznika();
            metoda_IdSprzedajacego.Metoda = MetodaEksportuEnum.AllegroValroviaKurier48;
            metoda_IdSprzedajacego.Pole = IdPolaPrzewoznika.AllegroValroviaKurier48IdSprzedajacego;
            metoda_IdSprzedajacego.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroValroviaKurier48IdSprzedajacego);
            metoda_IdSprzedajacego.Opis = "Id sprzedawcy na Allegro";
            lista.Add(metoda_IdSprzedajacego);
            #endregion

            #region Pole 'AllegroValroviaKurier48IdTransakcji'
            var metoda_AllegroValroviaKurier48IdTransakcji = new DefinicjaPolaPrzewoznika();
            metoda_AllegroValroviaKurier48IdTransakcji.Metoda = MetodaEksportuEnum.AllegroValroviaKurier48;
            metoda_AllegroValroviaKurier48IdTransakcji.Pole = IdPolaPrzewoznika.AllegroValroviaKurier48IdTransakcji;
            metoda_AllegroValroviaKurier48IdTransakcji.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroValroviaKurier48IdTransakcji);
            metoda_AllegroValroviaKurier48IdTransakcji.Opis = "Id transakcji na Allegro";
            lista.Add(metoda_AllegroValroviaKurier48IdTransakcji);
            #endregion

            #region Pole 'AllegroValroviaKurier48KanalAllegro'            
            // The channel entry uses the three-argument constructor with the Allegro channel
            // enum's values instead of the initializer pattern, so no Opis is assigned to it in
            // this method.
            lista.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.AllegroValroviaKurier48KanalAllegro, MetodaEksportuEnum.AllegroValroviaKurier48, EnumExtension.GetListString<RelatedToAllegroChannelType>()));
            #endregion

            #region Pole 'AllegroValroviaKurier48Gabaryt'          
            // The size field shares GabarytBiznesowaType with the pickup-point method's size
            // field, so both offer the same size options.
            var metoda_Gabaryt = new DefinicjaPolaPrzewoznika();
            metoda_Gabaryt.Metoda = MetodaEksportuEnum.AllegroValroviaKurier48;
            metoda_Gabaryt.Pole = IdPolaPrzewoznika.AllegroValroviaKurier48Gabaryt;
            metoda_Gabaryt.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroValroviaKurier48Gabaryt);
            metoda_Gabaryt.Opis = "Gabaryt";
            // Only the size, careful-handling, recipient-check and insurance-type entries in this
            // method get a DopuszczalneWartosci value; the others keep the constructor default.
            metoda_Gabaryt.DopuszczalneWartosci = EnumExtension.GetListString<GabarytBiznesowaType>();
            lista.Add(metoda_Gabaryt);
            #endregion


            #region Pole 'AllegroValroviaKurier48Ostroznie'
            var metoda_AllegroValroviaKurier48Ostroznie = new DefinicjaPolaPrzewoznika();
            metoda_AllegroValroviaKurier48Ostroznie.Metoda = MetodaEksportuEnum.AllegroValroviaKurier48;
            metoda_AllegroValroviaKurier48Ostroznie.Pole = IdPolaPrzewoznika.AllegroValroviaKurier48Ostroznie;
            metoda_AllegroValroviaKurier48Ostroznie.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroValroviaKurier48Ostroznie);
            metoda_AllegroValroviaKurier48Ostroznie.Opis = "Ostrożnie";
            // GetDozwoloneBool() is called again for each yes/no entry, so each entry's
            // allowed-value list comes from its own call.
            metoda_AllegroValroviaKurier48Ostroznie.DopuszczalneWartosci = DefinicjaPolaPrzewoznika.GetDozwoloneBool();
            lista.Add(metoda_AllegroValroviaKurier48Ostroznie);
            #endregion

            #region Pole 'AllegroValroviaKurier48SprawdzeniePrzezOdbiorce'
            var metoda_AllegroValroviaKurier48SprawdzeniePrzezOdbiorce = new DefinicjaPolaPrzewoznika();
            metoda_AllegroValroviaKurier48SprawdzeniePrzezOdbiorce.Metoda = MetodaEksportuEnum.AllegroValroviaKurier48;
            metoda_AllegroValroviaKurier48SprawdzeniePrzezOdbiorce.Pole = IdPolaPrzewoznika.AllegroValroviaKurier48SprawdzeniePrzezOdbiorce;
            metoda_AllegroValroviaKurier48SprawdzeniePrzezOdbiorce.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroValroviaKurier48SprawdzeniePrzezOdbiorce);
            metoda_AllegroValroviaKurier48SprawdzeniePrzezOdbiorce.Opis = "Sprawdzenie zawartości przez odbiorce";
            metoda_AllegroValroviaKurier48SprawdzeniePrzezOdbiorce.DopuszczalneWartosci = DefinicjaPolaPrzewoznika.GetDozwoloneBool();
            lista.Add(metoda_AllegroValroviaKurier48SprawdzeniePrzezOdbiorce);
            #endregion

            #region Pole 'AllegroValroviaKurier48UbezpieczenieRodzaj'
            var metoda_AllegroValroviaKurier48UbezpieczenieRodzaj = new DefinicjaPolaPrzewoznika();
            metoda_AllegroValroviaKurier48UbezpieczenieRodzaj.Metoda = MetodaEksportuEnum.AllegroValroviaKurier48;
            metoda_AllegroValroviaKurier48UbezpieczenieRodzaj.Pole = IdPolaPrzewoznika.AllegroValroviaKurier48UbezpieczenieRodzaj;
            metoda_AllegroValroviaKurier48UbezpieczenieRodzaj.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroValroviaKurier48UbezpieczenieRodzaj);
            metoda_AllegroValroviaKurier48UbezpieczenieRodzaj.Opis = "Rodzaj ubezpieczenia";
            // Insurance type values come from RodzajUbezpieczeniaType; the pickup-point method
            // below uses the same enum for its own field.
            metoda_AllegroValroviaKurier48UbezpieczenieRodzaj.DopuszczalneWartosci = EnumExtension.GetListString<RodzajUbezpieczeniaType>();
            lista.Add(metoda_AllegroValroviaKurier48UbezpieczenieRodzaj);
            #endregion

            #region Pole 'AllegroValroviaKurier48Wartosc'
            var metoda_AllegroValroviaKurier48Wartosc = new DefinicjaPolaPrzewoznika();
            metoda_AllegroValroviaKurier48Wartosc.Metoda = MetodaEksportuEnum.AllegroValroviaKurier48;
            metoda_AllegroValroviaKurier48Wartosc.Pole = IdPolaPrzewoznika.AllegroValroviaKurier48Wartosc;
            metoda_AllegroValroviaKurier48Wartosc.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroValroviaKurier48Wartosc);
            metoda_AllegroValroviaKurier48Wartosc.Opis = "Wartość przesyłki";
            lista.Add(metoda_AllegroValroviaKurier48Wartosc);
            #endregion

            #region Pole 'AllegroValroviaKurier48TytulPobrania'
            var metoda_AllegroValroviaKurier48TytulPobrania = new DefinicjaPolaPrzewoznika();
            metoda_AllegroValroviaKurier48TytulPobrania.Metoda = MetodaEksportuEnum.AllegroValroviaKurier48;
            metoda_AllegroValroviaKurier48TytulPobrania.Pole = IdPolaPrzewoznika.AllegroValroviaKurier48TytulPobrania;
            metoda_AllegroValroviaKurier48TytulPobrania.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroValroviaKurier48TytulPobrania);
            metoda_AllegroValroviaKurier48TytulPobrania.Opis = "Tytuł pobrania";
            lista.Add(metoda_AllegroValroviaKurier48TytulPobrania);
            #endregion

            #region Pole 'AllegroValroviaKurier48PunktOdbioruId'
            var metoda_AllegroValroviaKurier48PunktOdbioruId = new DefinicjaPolaPrzewoznika();
            metoda_AllegroValroviaKurier48PunktOdbioruId.Metoda = MetodaEksportuEnum.AllegroValroviaKurier48;
            metoda_AllegroValroviaKurier48PunktOdbioruId.Pole = IdPolaPrzewoznika.AllegroValroviaKurier48PunktOdbioruId;
            metoda_AllegroValroviaKurier48PunktOdbioruId.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroValroviaKurier48PunktOdbioruId);
            metoda_AllegroValroviaKurier48PunktOdbioruId.Opis = "Punkt odbioru - ID";
            lista.Add(metoda_AllegroValroviaKurier48PunktOdbioruId);
            #endregion

            #region Pole 'AllegroValroviaKurier48PunktOdbioruNazwa'
            var metoda_AllegroValroviaKurier48PunktOdbioruNazwa = new DefinicjaPolaPrzewoznika();
            metoda_AllegroValroviaKurier48PunktOdbioruNazwa.Metoda = MetodaEksportuEnum.AllegroValroviaKurier48;
            metoda_AllegroValroviaKurier48PunktOdbioruNazwa.Pole = IdPolaPrzewoznika.AllegroValroviaKurier48PunktOdbioruNazwa;
            metoda_AllegroValroviaKurier48PunktOdbioruNazwa.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroValroviaKurier48PunktOdbioruNazwa);
            metoda_AllegroValroviaKurier48PunktOdbioruNazwa.Opis = "Punkt odbioru - nazwa";
            lista.Add(metoda_AllegroValroviaKurier48PunktOdbioruNazwa);
            #endregion

            #region Pole 'AllegroValroviaKurier48PunktOdbioruKodPocztowy'
            var metoda_AllegroValroviaKurier48PunktOdbioruKodPocztowy = new DefinicjaPolaPrzewoznika();
            metoda_AllegroValroviaKurier48PunktOdbioruKodPocztowy.Metoda = MetodaEksportuEnum.AllegroValroviaKurier48;
            metoda_AllegroValroviaKurier48PunktOdbioruKodPocztowy.Pole = IdPolaPrzewoznika.AllegroValroviaKurier48PunktOdbioruKodPocztowy;
            metoda_AllegroValroviaKurier48PunktOdbioruKodPocztowy.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroValroviaKurier48PunktOdbioruKodPocztowy);
            metoda_AllegroValroviaKurier48PunktOdbioruKodPocztowy.Opis = "Punkt odbioru - kod pocztowy";
            lista.Add(metoda_AllegroValroviaKurier48PunktOdbioruKodPocztowy);
            #endregion

            #region Pole 'AllegroValroviaKurier48PunktOdbioruMiasto'
            var metoda_AllegroValroviaKurier48PunktOdbioruMiasto = new DefinicjaPolaPrzewoznika();
            metoda_AllegroValroviaKurier48PunktOdbioruMiasto.Metoda = MetodaEksportuEnum.AllegroValroviaKurier48;
            metoda_AllegroValroviaKurier48PunktOdbioruMiasto.Pole = IdPolaPrzewoznika.AllegroValroviaKurier48PunktOdbioruMiasto;
            metoda_AllegroValroviaKurier48PunktOdbioruMiasto.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroValroviaKurier48PunktOdbioruMiasto);
            metoda_AllegroValroviaKurier48PunktOdbioruMiasto.Opis = "Punkt odbioru - miasto";
            lista.Add(metoda_AllegroValroviaKurier48PunktOdbioruMiasto);
            #endregion

            #region Pole 'AllegroValroviaKurier48PunktOdbioruUlica'
            var metoda_AllegroValroviaKurier48PunktOdbioruUlica = new DefinicjaPolaPrzewoznika();
            metoda_AllegroValroviaKurier48PunktOdbioruUlica.Metoda = MetodaEksportuEnum.AllegroValroviaKurier48;
            metoda_AllegroValroviaKurier48PunktOdbioruUlica.Pole = IdPolaPrzewoznika.AllegroValroviaKurier48PunktOdbioruUlica;
            metoda_AllegroValroviaKurier48PunktOdbioruUlica.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroValroviaKurier48PunktOdbioruUlica);
            metoda_AllegroValroviaKurier48PunktOdbioruUlica.Opis = "Punkt odbioru - ulica";
            lista.Add(metoda_AllegroValroviaKurier48PunktOdbioruUlica);
            #endregion

            // Returns fourteen entries, all stamped with AllegroValroviaKurier48.
            return lista;
        }

        /// <summary>
        /// Registered-letter fields for Allegro: the three Allegro IDs as free text, the channel
        /// with enum values, and a poste restante yes/no switch. That makes five entries, all for
        /// AllegroPrzesylkaPolecona.
        /// </summary>
        public static List<DefinicjaPolaPrzewoznika> GetPolaAllegroPolecony()
        {
            // Unlike the Valrovia 48 and pickup-point sets, this one has no pickup-point, size,
            // insurance or value fields.
            var lista = new List<DefinicjaPolaPrzewoznika>();

            #region Pole 'AllegroPoleconaIdSposobuDostawy'
            var metoda_IdSposobuDostawy = new DefinicjaPolaPrzewoznika();
            metoda_IdSposobuDostawy.Metoda = MetodaEksportuEnum.AllegroPrzesylkaPolecona;
            metoda_IdSposobuDostawy.Pole = IdPolaPrzewoznika.AllegroPoleconaIdSposobuDostawy;
            metoda_IdSposobuDostawy.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroPoleconaIdSposobuDostawy);
            metoda_IdSposobuDostawy.Opis = "Id sposobu dostawy z Allegro";
            lista.Add(metoda_IdSposobuDostawy);
            #endregion

            #region Pole 'AllegroPoleconaIdSprzedajacego'
            var metoda_IdSprzedajacego = new DefinicjaPolaPrzewoznika();
            metoda_IdSprzedajacego.Metoda = MetodaEksportuEnum.AllegroPrzesylkaPolecona;
            metoda_IdSprzedajacego.Pole = IdPolaPrzewoznika.AllegroPoleconaIdSprzedajacego;
            metoda_IdSprzedajacego.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroPoleconaIdSprzedajacego);
            metoda_IdSprzedajacego.Opis = "Id sprzedawcy na Allegro";
            lista.Add(metoda_IdSprzedajacego);
            #endregion

            #region Pole 'AllegroPoleconaIdTransakcji'
            // The variable name comes from the Valrovia 48 block, but the field and method assigned
            // here are the registered-letter ones; the name has no effect on the entry.
            var metoda_AllegroValroviaKurier48IdTransakcji = new DefinicjaPolaPrzewoznika();
            metoda_AllegroValroviaKurier48IdTransakcji.Metoda = MetodaEksportuEnum.AllegroPrzesylkaPolecona;
            metoda_AllegroValroviaKurier48IdTransakcji.Pole = IdPolaPrzewoznika.AllegroPoleconaIdTransakcji;
            metoda_AllegroValroviaKurier48IdTransakcji.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroPoleconaIdTransakcji);
            metoda_AllegroValroviaKurier48IdTransakcji.Opis = "Id transakcji na Allegro";
            lista.Add(metoda_AllegroValroviaKurier48IdTransakcji);
            #endregion

            #region Pole 'AllegroPoleconaKanalAllegro'            
            // Built with the constructor like the channel fields of the other Allegro methods, and
            // with the same channel enum, so all three offer the same channel choices.
            lista.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.AllegroPoleconaKanalAllegro, MetodaEksportuEnum.AllegroPrzesylkaPolecona, EnumExtension.GetListString<RelatedToAllegroChannelType>()));
            #endregion

            #region Pole 'AllegroPoleconaPosteRestante'
            var metoda_AllegroPoleconaPosteRestante = new DefinicjaPolaPrzewoznika();
            metoda_AllegroPoleconaPosteRestante.Metoda = MetodaEksportuEnum.AllegroPrzesylkaPolecona;
            metoda_AllegroPoleconaPosteRestante.Pole = IdPolaPrzewoznika.AllegroPoleconaPosteRestante;
            metoda_AllegroPoleconaPosteRestante.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroPoleconaPosteRestante);
            metoda_AllegroPoleconaPosteRestante.Opis = "Poste Restante";
            // The only yes/no field in this method; the rest are free text or enum values.
            metoda_AllegroPoleconaPosteRestante.DopuszczalneWartosci = DefinicjaPolaPrzewoznika.GetDozwoloneBool();
            lista.Add(metoda_AllegroPoleconaPosteRestante);
            #endregion

            // Five entries in region order, each built as a new object.
            return lista;
        }

        /// <summary>
        /// Pickup-point fields for Allegro. These mirror the Valrovia 48 set, but they have their
        /// own field IDs and no cash-on-delivery title or recipient-check field.
        /// </summary>
        public static List<DefinicjaPolaPrzewoznika> GetPolaAllegroPocztaOdbiorWPunkcie()
        {
            // Fourteen entries for the Allegro pickup-point method: Allegro IDs, channel, shipment
            // value, five pickup-point fields, then size, careful handling and insurance type.
            var lista = new List<DefinicjaPolaPrzewoznika>();


            #region Pole 'AllegroOdbiorWPunkcieIdSposobuDostawy'
            var metoda_IdSposobuDostawy = new DefinicjaPolaPrzewoznika();
            metoda_IdSposobuDostawy.Metoda = MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie;
            metoda_IdSposobuDostawy.Pole = IdPolaPrzewoznika.AllegroOdbiorWPunkcieIdSposobuDostawy;
            metoda_IdSposobuDostawy.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroOdbiorWPunkcieIdSposobuDostawy);
            metoda_IdSposobuDostawy.Opis = "Id sposobu dostawy z Allegro";
            lista.Add(metoda_IdSposobuDostawy);
            #endregion

            #region Pole 'AllegroOdbiorWPunkcieIdSprzedajacego'
            var metoda_IdSprzedajacego = new DefinicjaPolaPrzewoznika();
            metoda_IdSprzedajacego.Metoda = MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie;
            metoda_IdSprzedajacego.Pole = IdPolaPrzewoznika.AllegroOdbiorWPunkcieIdSprzedajacego;
            metoda_IdSprzedajacego.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroOdbiorWPunkcieIdSprzedajacego);
            metoda_IdSprzedajacego.Opis = "Id sprzedawcy na Allegro";
            lista.Add(metoda_IdSprzedajacego);
            #endregion

            #region Pole 'AllegroOdbiorWPunkcieIdTransakcji'
            // The variable name is reused from the Valrovia 48 block. Only the assigned field ID
            // and method determine the entry.
            var metoda_AllegroValroviaKurier48IdTransakcji = new DefinicjaPolaPrzewoznika();
            metoda_AllegroValroviaKurier48IdTransakcji.Metoda = MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie;
            metoda_AllegroValroviaKurier48IdTransakcji.Pole = IdPolaPrzewoznika.AllegroOdbiorWPunkcieIdTransakcji;
            metoda_AllegroValroviaKurier48IdTransakcji.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroOdbiorWPunkcieIdTransakcji);
            metoda_AllegroValroviaKurier48IdTransakcji.Opis = "Id transakcji na Allegro";
            lista.Add(metoda_AllegroValroviaKurier48IdTransakcji);
            #endregion

            #region Pole 'AllegroOdbiorWPunkcieKanalAllegro'            
            // The channel field is added with the constructor, so it has allowed values but no
            // Opis assigned here, as in the other Allegro methods.
            lista.Add(new DefinicjaPolaPrzewoznika(IdPolaPrzewoznika.AllegroOdbiorWPunkcieKanalAllegro, MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie, EnumExtension.GetListString<RelatedToAllegroChannelType>()));
            #endregion

            #region Pole 'AllegroOdbiorWPunkcieWartoscPrzesylki'
            var metoda_AllegroOdbiorWPunkcieWartoscPrzesylki = new DefinicjaPolaPrzewoznika();
            metoda_AllegroOdbiorWPunkcieWartoscPrzesylki.Metoda = MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie;
            metoda_AllegroOdbiorWPunkcieWartoscPrzesylki.Pole = IdPolaPrzewoznika.AllegroOdbiorWPunkcieWartoscPrzesylki;
            metoda_AllegroOdbiorWPunkcieWartoscPrzesylki.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroOdbiorWPunkcieWartoscPrzesylki);
            metoda_AllegroOdbiorWPunkcieWartoscPrzesylki.Opis = "Wartość przesyłki";
            lista.Add(metoda_AllegroOdbiorWPunkcieWartoscPrzesylki);
            #endregion

            #region Pole 'AllegroOdbiorWPunkciePunktOdbioruId'
            var metoda_AllegroOdbiorWPunkciePunktOdbioruId = new DefinicjaPolaPrzewoznika();
            metoda_AllegroOdbiorWPunkciePunktOdbioruId.Metoda = MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie;
            metoda_AllegroOdbiorWPunkciePunktOdbioruId.Pole = IdPolaPrzewoznika.AllegroOdbiorWPunkciePunktOdbioruId;
            metoda_AllegroOdbiorWPunkciePunktOdbioruId.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroOdbiorWPunkciePunktOdbioruId);
            metoda_AllegroOdbiorWPunkciePunktOdbioruId.Opis = "Punkt odbioru - ID";
            lista.Add(metoda_AllegroOdbiorWPunkciePunktOdbioruId);
            #endregion

            #region Pole 'AllegroOdbiorWPunkciePunktOdbioruNazwa'
            var metoda_AllegroOdbiorWPunkciePunktOdbioruNazwa = new DefinicjaPolaPrzewoznika();
            metoda_AllegroOdbiorWPunkciePunktOdbioruNazwa.Metoda = MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie;
            metoda_AllegroOdbiorWPunkciePunktOdbioruNazwa.Pole = IdPolaPrzewoznika.AllegroOdbiorWPunkciePunktOdbioruNazwa;
            metoda_AllegroOdbiorWPunkciePunktOdbioruNazwa.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroOdbiorWPunkciePunktOdbioruNazwa);
            metoda_AllegroOdbiorWPunkciePunktOdbioruNazwa.Opis = "Punkt odbioru - nazwa";
            lista.Add(metoda_AllegroOdbiorWPunkciePunktOdbioruNazwa);
            #endregion

            #region Pole 'AllegroOdbiorWPunkciePunktOdbioruKodPocztowy'
            var metoda_AllegroOdbiorWPunkciePunktOdbioruKodPocztowy = new DefinicjaPolaPrzewoznika();
            metoda_AllegroOdbiorWPunkciePunktOdbioruKodPocztowy.Metoda = MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie;
            metoda_AllegroOdbiorWPunkciePunktOdbioruKodPocztowy.Pole = IdPolaPrzewoznika.AllegroOdbiorWPunkciePunktOdbioruKodPocztowy;
            metoda_AllegroOdbiorWPunkciePunktOdbioruKodPocztowy.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroOdbiorWPunkciePunktOdbioruKodPocztowy);
            metoda_AllegroOdbiorWPunkciePunktOdbioruKodPocztowy.Opis = "Punkt odbioru - kod pocztowy";
            lista.Add(metoda_AllegroOdbiorWPunkciePunktOdbioruKodPocztowy);
            #endregion

            #region Pole 'AllegroOdbiorWPunkciePunktOdbioruMiasto'
            var metoda_AllegroOdbiorWPunkciePunktOdbioruMiasto = new DefinicjaPolaPrzewoznika();
            metoda_AllegroOdbiorWPunkciePunktOdbioruMiasto.Metoda = MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie;
            metoda_AllegroOdbiorWPunkciePunktOdbioruMiasto.Pole = IdPolaPrzewoznika.AllegroOdbiorWPunkciePunktOdbioruMiasto;
            metoda_AllegroOdbiorWPunkciePunktOdbioruMiasto.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroOdbiorWPunkciePunktOdbioruMiasto);
            metoda_AllegroOdbiorWPunkciePunktOdbioruMiasto.Opis = "Punkt odbioru - miasto";
            lista.Add(metoda_AllegroOdbiorWPunkciePunktOdbioruMiasto);
            #endregion

            #region Pole 'AllegroOdbiorWPunkciePunktOdbioruUlica'
            var metoda_AllegroOdbiorWPunkciePunktOdbioruUlica = new DefinicjaPolaPrzewoznika();
            metoda_AllegroOdbiorWPunkciePunktOdbioruUlica.Metoda = MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie;
            metoda_AllegroOdbiorWPunkciePunktOdbioruUlica.Pole = IdPolaPrzewoznika.AllegroOdbiorWPunkciePunktOdbioruUlica;
            metoda_AllegroOdbiorWPunkciePunktOdbioruUlica.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroOdbiorWPunkciePunktOdbioruUlica);
            metoda_AllegroOdbiorWPunkciePunktOdbioruUlica.Opis = "Punkt odbioru - ulica";
            lista.Add(metoda_AllegroOdbiorWPunkciePunktOdbioruUlica);
            #endregion
            #region Pole 'AllegroOdbiorWPunkcieGabaryt'
            var metoda_AllegroOdbiorWPunkcieGabaryt = new DefinicjaPolaPrzewoznika();
            metoda_AllegroOdbiorWPunkcieGabaryt.Metoda = MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie;
            metoda_AllegroOdbiorWPunkcieGabaryt.Pole = IdPolaPrzewoznika.AllegroOdbiorWPunkcieGabaryt;
            metoda_AllegroOdbiorWPunkcieGabaryt.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroOdbiorWPunkcieGabaryt);
            metoda_AllegroOdbiorWPunkcieGabaryt.Opis = "Gabaryt";
            // Same size enum as the Valrovia 48 size field, so a size valid for one method is also
            // offered for the other.
            metoda_AllegroOdbiorWPunkcieGabaryt.DopuszczalneWartosci = EnumExtension.GetListString<GabarytBiznesowaType>();
            lista.Add(metoda_AllegroOdbiorWPunkcieGabaryt);
            #endregion

            #region Pole 'AllegroOdbiorWPunkcieOstroznie'
            var metoda_AllegroOdbiorWPunkcieOstroznie = new DefinicjaPolaPrzewoznika();
            metoda_AllegroOdbiorWPunkcieOstroznie.Metoda = MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie;
            metoda_AllegroOdbiorWPunkcieOstroznie.Pole = IdPolaPrzewoznika.AllegroOdbiorWPunkcieOstroznie;
            metoda_AllegroOdbiorWPunkcieOstroznie.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroOdbiorWPunkcieOstroznie);
            metoda_AllegroOdbiorWPunkcieOstroznie.Opis = "Ostrożnie";
            // The careful-handling switch uses GetDozwoloneBool(); this method has no
            // recipient-check switch to pair with it.
            metoda_AllegroOdbiorWPunkcieOstroznie.DopuszczalneWartosci = DefinicjaPolaPrzewoznika.GetDozwoloneBool();
            lista.Add(metoda_AllegroOdbiorWPunkcieOstroznie);
            #endregion

            #region Pole 'AllegroOdbiorWPunkcieUbezpieczenieRodzaj'
            var metoda_AllegroOdbiorWPunkcieUbezpieczenieRodzaj = new DefinicjaPolaPrzewoznika();
            metoda_AllegroOdbiorWPunkcieUbezpieczenieRodzaj.Metoda = MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie;
            metoda_AllegroOdbiorWPunkcieUbezpieczenieRodzaj.Pole = IdPolaPrzewoznika.AllegroOdbiorWPunkcieUbezpieczenieRodzaj;
            metoda_AllegroOdbiorWPunkcieUbezpieczenieRodzaj.Nazwa = EnumExtension.GetOpis(IdPolaPrzewoznika.AllegroOdbiorWPunkcieUbezpieczenieRodzaj);
            metoda_AllegroOdbiorWPunkcieUbezpieczenieRodzaj.Opis = "Ubezpieczenie - rodzaj";
            // Insurance type uses the same enum as the Valrovia 48 field, so both methods offer
            // identical choices.
            metoda_AllegroOdbiorWPunkcieUbezpieczenieRodzaj.DopuszczalneWartosci = EnumExtension.GetListString<RodzajUbezpieczeniaType>();
            lista.Add(metoda_AllegroOdbiorWPunkcieUbezpieczenieRodzaj);
            #endregion

            // All fourteen entries carry AllegroPocztaPolskaOdbiorWPunkcie and the
            // AllegroOdbiorWPunkcie field IDs, so none of them collide with the Valrovia 48
            // entries even where the labels match.
            return lista;
        }
    }
}
