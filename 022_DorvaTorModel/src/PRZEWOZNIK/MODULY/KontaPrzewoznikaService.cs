/*
 * Resolves carrier account settings for the current settings profile by mapping a shipping export
 * method, through a fixed switch, to a settings kind and the accounts class that setting is read
 * as. Interface lookups first ask the export-methods registry for that interface's methods and
 * then use the first one, so an interface gets whichever accounts its first method maps to. The
 * list overload repeats this for each distinct interface and pairs each result with its interface.
 * PobierzKonto then narrows one method's settings to a single account by comparing normalized
 * GUIDs. Both dependencies are injected once, and the class keeps no other state between calls.
 */
namespace DorvaTor.Model.PRZEWOZNIK.MODULY
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ModelSTD.COMMON.ENUMS;
    using ModelSTD.USTAWIENIA.ENUMS;
    using ModelSTD.USTAWIENIA.INTERFEJSY;
    using ModelSTD.COMON;
    using ModelSTD.COMON.ENUMS;
    using ModelSTD.INTERFEJSY;
    using APACZKA = Model.APACZKA;
    using DHL = ModelSTD.PRZEWOZNIK.DHL;
    using DHL_PARCELSHOP = Model.PRZEWOZNIK.DHL_PARCELSHOP;
    using DPD = Model.PRZEWOZNIK.DPD;
    using EUROHERMES = Model.PRZEWOZNIK.EUROHERMES;
    using FEDEX = ModelSTD.PRZEWOZNIK.FEDEX;
    using GEIS = ModelSTD.PRZEWOZNIK.GEIS;
    using GLS = Model.PRZEWOZNIK.GLS;
    using GLS_CZ = Model.PRZEWOZNIK.GLS_CZ;
    using GLS_DE = Model.PRZEWOZNIK.GLS_DE;
    using INPOST = ModelSTD.PRZEWOZNIK.INPOST;
    using INPOST_SHIPX = Model.PRZEWOZNIK.INPOST_SHIPX;
    using JAS = ModelSTD.PRZEWOZNIK.JAS;
    using OMNISELL = Model.PRZEWOZNIK.OMNISELL;
    using PACZKOKMATY = Model.PRZEWOZNIK.PACZKOKMATY;
    using PATRON = Model.PRZEWOZNIK.PATRON_SERVICE;
    using PEKAES = Model.PRZEWOZNIK.PEKAES;
    using POCZTAPOLSKA = Model.PRZEWOZNIK.POCZTAPOLSKA;
    using RABEN = ModelSTD.PRZEWOZNIK.RABEN;
    using RUCH = Model.PRZEWOZNIK.RUCH;
    using SCHENKER = ModelSTD.PRZEWOZNIK.SCHENKER;
    using SKY_LOGISTIC = Model.PRZEWOZNIK.SKYLOGISTIC;
    using SUUS = Model.PRZEWOZNIK.SUUS;
    using SWIET_PRZESYLEK = Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
    using UPS = Model.PRZEWOZNIK.UPS;
    using INNY_PRZEWOZNIK = Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
    using GLS_HU = Model.PRZEWOZNIK.GLS_HU;
    using WZA = ModelSTD.PRZEWOZNIK.WZA;
    using CzechLogistic = ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
    using POLKURIER = ModelSTD.PRZEWOZNIK.POLKURIER;
    using PACKETA = ModelSTD.PRZEWOZNIK.PACKETA;
    using POST_INT = Model.PRZEWOZNIK.POST_INT;
    using Pharmalink = ModelSTD.PRZEWOZNIK.PHARMALINK;
    using OLZA = ModelSTD.PRZEWOZNIK.OLZA;

    /// <summary>
    /// Every lookup goes through Pobierz(MetodaEksportuEnum). The interface-based and list-based
    /// overloads only pick a method and delegate to it, so a method missing from the switch breaks
    /// all three entry points.
    /// </summary>
    public class KontaPrzewoznikaService : INTERFEJSY.IKontaDostepowePoMetodzie
    {
        /// <summary>
        /// Settings store that every switch branch reads from, scoped by the store to the current
        /// profile.
        /// </summary>
        private readonly IBazaUstawien _bazaustawien;
        /// <summary>
        /// Registry that turns a carrier interface into its export methods, used only by
        /// Pobierz(InterfejsPrzewoznika).
        /// </summary>
        private readonly MetodyEksportu _metodyEksportu;

        public KontaPrzewoznikaService(IBazaUstawien bazaUstawien, MetodyEksportu metodyEksportu)
        {
            // Both dependencies are checked here so that later calls can dereference the fields
            // without null checks.
            if (bazaUstawien == null) throw new ArgumentNullException("bazaUstawien");
            if (metodyEksportu == null) throw new ArgumentNullException("metodyEksportu");

            _bazaustawien = bazaUstawien;
            _metodyEksportu = metodyEksportu;
        }

        /// <summary>
        /// Pobranie ustawień kont dla listy interfejsów
        /// </summary>
        /// <param name="interfejsy">Lista interfejsy kont do pobrania</param>
        public List<KontoPrzewoznikaInterfejs> Pobierz(List<InterfejsPrzewoznika> interfejsy)
        {
            // Duplicates are collapsed before any settings are read, so each interface is looked
            // up once and appears once in the result. For example, [A, B, A] yields two entries, A
            // then B, in first-occurrence order. A null list makes Distinct throw
            // ArgumentNullException.
            var interfejsyDistinct = interfejsy.Distinct().ToList();
            List<KontoPrzewoznikaInterfejs> konta = new List<KontoPrzewoznikaInterfejs>();

            foreach (var interfejs in interfejsyDistinct)
            {
                // Any exception from the single-interface lookup, such as an interface with no
                // methods or an unmapped method, propagates and aborts the whole list. No partial
                // result is returned.
                IKontaDostepowe kontoInterfejsu = Pobierz(interfejs);
                konta.Add(new KontoPrzewoznikaInterfejs { Interfejs = interfejs, Konta = kontoInterfejsu });
            }

            // An empty input list returns an empty list rather than null.
            return konta;
        }

        /// <summary>
        /// Pobranie ustawień konta na podstawie interfejsu
        /// </summary>
        public IKontaDostepowe Pobierz(InterfejsPrzewoznika interfejs)
        {
            // Every method of an interface is expected to share one accounts setting, because only
            // the first method is used below.
            List<MetodaEksportu> metody = _metodyEksportu.GetMetodyInterfejsu(interfejs);

            // Guards the FirstOrDefault below. Without this check, an interface with no methods
            // would reach the dereference of a default element and fail with a less descriptive
            // exception.
            if (!metody.Any())
            {
                throw new InvalidOperationException(string.Format("Nie znaleziono żadnych metod pasujących do interfejsu: {0}", interfejs));
            }
            // Takes the first method in the registry's order. For example, if an interface returns
            // [Gls, GlsPlShopDelivery], Gls is used, and both map to the same GlsKonta setting.
            return Pobierz(metody.FirstOrDefault().Metoda);
        }


        /// <summary>
        /// Pobranie ustawień konta na podstawie metody
        /// </summary>
        public IKontaDostepowe Pobierz(MetodaEksportuEnum metoda)
        {
            // Several export methods share one carrier's account list, so cases are grouped and
            // each group reads one settings kind. Each type argument names the class the stored
            // entry is read as. Because the result is returned as IKontaDostepowe, each of those
            // classes must be convertible to that interface. A new method value needs a case here,
            // or it falls to the default branch and throws.
            switch (metoda)
            {
                // Postal methods, including the Allegro-prefixed ones listed here, all read the
                // single PocztaPolskaKonta setting.
                case MetodaEksportuEnum.PocztaPoleconyEkonomiczny:
                case MetodaEksportuEnum.PocztaPoleconyPriorytetowy:
                case MetodaEksportuEnum.PocztaPrzesylkaBiznesowa:
                case MetodaEksportuEnum.PocztaPrzesylkaFirmowaPolecona:
                case MetodaEksportuEnum.PocztaValrovia:
                case MetodaEksportuEnum.PocztaPaczkaMini:
                case MetodaEksportuEnum.PocztaPaczkaPocztowa:
                case MetodaEksportuEnum.PocztaZagranicznaPolecona:
                case MetodaEksportuEnum.PocztaZwyklyEkonomiczny:
                case MetodaEksportuEnum.PocztaZwyklyPriorytetowy:
                case MetodaEksportuEnum.PocztaZwyklyFirmowyEkonomiczny:
                case MetodaEksportuEnum.PocztaZwyklyFirmowyPriorytetowy:
                case MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaEkonomiczna:
                case MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaPriorytetowa:
                case MetodaEksportuEnum.PocztaPaczka24:
                case MetodaEksportuEnum.PocztaPaczka48:
                case MetodaEksportuEnum.PocztaPrzesylkaPaletowa:
                case MetodaEksportuEnum.PocztaPaczkaPocztowaEkonomiczna:
                case MetodaEksportuEnum.PocztaPaczkaPocztowaPriorytetowa:
                case MetodaEksportuEnum.PocztaGlobalExpres:
                case MetodaEksportuEnum.PocztaPaczkaMiniPrio:
                case MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiEkon:
                case MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiPrio:
                case MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie:
                case MetodaEksportuEnum.AllegroValroviaKurier48:
                case MetodaEksportuEnum.AllegroValroviaKurier24:
                case MetodaEksportuEnum.AllegroPrzesylkaPolecona:
                case MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna:
                case MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa:
                case MetodaEksportuEnum.PocztaValroviaKurier2021:
                case MetodaEksportuEnum.PocztaValroviaKurierNaDzis:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<POCZTAPOLSKA.KontaPocztyPolskiej>(RodzajUstawienia.PocztaPolskaKonta);

                // The regular, evening and return DHL24 variants share one settings entry.
                // DhlParcelShop below has its own.
                case MetodaEksportuEnum.Dhl24:
                case MetodaEksportuEnum.Dhl24AllegroWieczor:
                case MetodaEksportuEnum.Dhl24Zwrot:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<DHL.UstawieniaDhl24>(RodzajUstawienia.Dhl24Konta);

                case MetodaEksportuEnum.DhlParcelShop:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<DHL_PARCELSHOP.KontaDhlParcelShop>(RodzajUstawienia.DhlParcelShopKonta);

                // DPD courier, its Allegro variant and pickup all resolve to DpdKonta.
                case MetodaEksportuEnum.DPD:
                case MetodaEksportuEnum.AllegroDpd:
                case MetodaEksportuEnum.DpdPickUp:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<DPD.KontaDPD>(RodzajUstawienia.DpdKonta);

                case MetodaEksportuEnum.FedEx:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<FEDEX.UstawieniaFedEx>(RodzajUstawienia.FedExKonta);

                case MetodaEksportuEnum.Gls:
                case MetodaEksportuEnum.GlsPlShopDelivery:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<GLS.UstawieniaGls>(RodzajUstawienia.GlsKonta);

                case MetodaEksportuEnum.GlsCz:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<GLS_CZ.UstawieniaGlsCz>(RodzajUstawienia.GlsCzechKonta);

                case MetodaEksportuEnum.GlsDe:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<GLS_DE.KontaGlsDe>(RodzajUstawienia.GlsDeKonta);

                // InPost-named methods are split across three separate settings: courier here, the
                // locker group at the next case and the ShipX group after it. A method must be
                // listed under the group whose accounts it actually uses.
                case MetodaEksportuEnum.InPostKurier:
                case MetodaEksportuEnum.InPostAllegroKurier:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<INPOST.UstawieniaInPost>(RodzajUstawienia.InPostKonta);

                // Locker and Allegro InPost methods read the InPostPaczkomaty setting, not
                // InPostKonta.
                case MetodaEksportuEnum.Paczkomaty:
                case MetodaEksportuEnum.InPostAllegro:
                case MetodaEksportuEnum.InPostPolecony:
                case MetodaEksportuEnum.InPostAllegroPaczkomaty:
                case MetodaEksportuEnum.InPostAllegroMiniPaczka:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<PACZKOKMATY.KontaPaczkomaty>(RodzajUstawienia.InPostPaczkomaty);

                // ShipX variants, including the Allegro ones, have their own InPostShipXKonta
                // entry.
                case MetodaEksportuEnum.InPostShipXKurier:
                case MetodaEksportuEnum.InPostShipXPaczkomaty:
                case MetodaEksportuEnum.InPostShipXAllegroPaczkomaty:
                case MetodaEksportuEnum.InPostShipXAllegroPolecony:
                case MetodaEksportuEnum.InPostShipXAllegroKurier:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<INPOST_SHIPX.KontaInPostShipX>(RodzajUstawienia.InPostShipXKonta);

                case MetodaEksportuEnum.JasFbg:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<JAS.KontaJas>(RodzajUstawienia.JasFbgKonta);

                case MetodaEksportuEnum.PaczkaWRuch:
                case MetodaEksportuEnum.PaczkaWRuchAllegro:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<RUCH.KontaPWR>(RodzajUstawienia.PaczkaWRuchKonta);

                case MetodaEksportuEnum.Pekaes:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<PEKAES.KontaPekaes>(RodzajUstawienia.PekaesKonta);

                case MetodaEksportuEnum.SchenkerParcel:
                case MetodaEksportuEnum.SchenkerSystem:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<SCHENKER.KontaSchenker>(RodzajUstawienia.SchenkerKonta);

                case MetodaEksportuEnum.SkyLogistic:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<SKY_LOGISTIC.KontaSkyLogistic>(RodzajUstawienia.SkyLogisticKonta);

                case MetodaEksportuEnum.SwiatPrzesylekNonRouting:
                case MetodaEksportuEnum.SwiatPrzesylekPreRouting:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<SWIET_PRZESYLEK.KontaSwiatPrzesylek>(RodzajUstawienia.SwiatPrzesylekKonta);

                case MetodaEksportuEnum.Ups:
                case MetodaEksportuEnum.UpsAccessPoint:
                case MetodaEksportuEnum.AllegroUpsAccessPoint:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<UPS.KontaUps>(RodzajUstawienia.UpsKonta);

                // Every Eurohermes service, including the Royal Mail and return variants, shares
                // one accounts entry.
                case MetodaEksportuEnum.EurohermesDhl:
                case MetodaEksportuEnum.EurohermesRoyalMail24Tracked:
                case MetodaEksportuEnum.EurohermesRoyalMail48Tracked:
                case MetodaEksportuEnum.EurohermesRoyalMail24:
                case MetodaEksportuEnum.EurohermesRoyalMail48:
                case MetodaEksportuEnum.EurohermesB2CEurope:
                case MetodaEksportuEnum.EurohermesDhlRetour:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<EUROHERMES.KontaEurohermes>(RodzajUstawienia.EurohermesKonta);

                // aPaczka methods read the aPaczka accounts regardless of the underlying carrier
                // named in the method, so UPS or DPD via aPaczka does not use UpsKonta or
                // DpdKonta.
                case MetodaEksportuEnum.APaczkaUps:
                case MetodaEksportuEnum.APaczkaDPD:
                case MetodaEksportuEnum.APaczkaDhl:
                case MetodaEksportuEnum.APaczkaKex:
                case MetodaEksportuEnum.APaczkaFedEx:
                case MetodaEksportuEnum.APaczkaValrovia:
                case MetodaEksportuEnum.APaczkaTnt:
                case MetodaEksportuEnum.APaczkaInPostKurier:
                case MetodaEksportuEnum.APaczkaInPostPaczkomaty:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<APACZKA.KontaApaczka>(RodzajUstawienia.ApaczkaKonta);

                case MetodaEksportuEnum.Geis:
                case MetodaEksportuEnum.GeisCargo:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<GEIS.KontaGeis>(RodzajUstawienia.GeisKonta);

                case MetodaEksportuEnum.Dsv:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<Model.PRZEWOZNIK.DSV.KontaDsv>(RodzajUstawienia.DsvKonta);

                case MetodaEksportuEnum.Suus:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<SUUS.UstawieniaSuus>(RodzajUstawienia.SuusKonta);

                case MetodaEksportuEnum.OmnisellDhl:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<OMNISELL.UstawieniaOmnisell>(RodzajUstawienia.OmnisellKonta);

                case MetodaEksportuEnum.PatronService:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<PATRON.KontaPatron>(RodzajUstawienia.PatronServiceKonta);

                // All WzA and WysylamZAllegro variants read the same WzaKonta entry, whatever
                // carrier or delivery option the method names.
                case MetodaEksportuEnum.WzAAllegroUpsDo10:
                case MetodaEksportuEnum.WzaUps:
                case MetodaEksportuEnum.WzaAllegroDpd:
                case MetodaEksportuEnum.WzaDpd:
                case MetodaEksportuEnum.WzaFedex:
                case MetodaEksportuEnum.WzaAllegroPunkty:
                case MetodaEksportuEnum.WzaAllegroDpdOdbiorWPunkcie:
                case MetodaEksportuEnum.WzaAllegroDpdZaGranice:
                case MetodaEksportuEnum.WzaAllegroOneUps:
                case MetodaEksportuEnum.WzaAllegroOneBoxOneKurier:
                case MetodaEksportuEnum.WzaAllegroOnePunktOneKurier:
                case MetodaEksportuEnum.WzaAllegroOneKurierXpress:
                case MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie:
                case MetodaEksportuEnum.WzaAllegroPaczkomaty:
                case MetodaEksportuEnum.WzaAllegro:
                case MetodaEksportuEnum.WzaAllegroOneKurierJutro:
                case MetodaEksportuEnum.WzaAllegroOneKurierDzis:
                case MetodaEksportuEnum.WzaAllegroOneBoxOneKurierDzis:
                case MetodaEksportuEnum.WzaAllegroKurierValrovia:
                case MetodaEksportuEnum.WzaAllegroOdbiorWPunkcieValrovia:
                case MetodaEksportuEnum.WzaAllegroAutomatValrovia:
                case MetodaEksportuEnum.WzaAllegroOneBox:
                case MetodaEksportuEnum.WzaAllegroOnePunkt:
                case MetodaEksportuEnum.WzaAllegroKurierDhl:
                case MetodaEksportuEnum.WysylamZAllegro:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<WZA.KontaWza>(RodzajUstawienia.WzaKonta);

                // Hungary, Romania and Slovakia are read as the same accounts class, but each
                // country reads its own settings kind, so their account lists stay separate.
                case MetodaEksportuEnum.GlsHungary:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<GLS_HU.KontaGlsHu>(RodzajUstawienia.GlsHuKonta);

                case MetodaEksportuEnum.GlsRomania:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<GLS_HU.KontaGlsHu>(RodzajUstawienia.GlsRoKonta);

                case MetodaEksportuEnum.GlsSlovakia:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<GLS_HU.KontaGlsHu>(RodzajUstawienia.GlsSkKonta);

                case MetodaEksportuEnum.UPSEXPRESS:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<GLS_HU.KontaGlsHu>(RodzajUstawienia.UPSExpress);

                // Every Czech Logistic sub-carrier variant reads the single CzechLogisticKonta
                // entry.
                case MetodaEksportuEnum.CzechLogistic:
                case MetodaEksportuEnum.CzechLogisticEMag:
                case MetodaEksportuEnum.CzechLogisticCp:
                case MetodaEksportuEnum.CzechLogisticPpl:
                case MetodaEksportuEnum.CzechLogisticSp:
                case MetodaEksportuEnum.CzechLogisticGls:
                case MetodaEksportuEnum.CzechLogisticFed:
                case MetodaEksportuEnum.CzechLogisticDpdRo:
                case MetodaEksportuEnum.CzechLogistic123Kurier:
                case MetodaEksportuEnum.CzechLogisticFofr:
                case MetodaEksportuEnum.CzechLogisticGeis:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<CzechLogistic.KontaCzechLogistic>(RodzajUstawienia.CzechLogisticKonta);
                // Every Packeta destination or partner variant resolves to PacketaKonta.
                case MetodaEksportuEnum.PacketaChpost:
                case MetodaEksportuEnum.PacketaChpostPriority:
                case MetodaEksportuEnum.PacketaUarosan:
                case MetodaEksportuEnum.PacketaUanovaposhta:
                case MetodaEksportuEnum.PacketaRupost:
                case MetodaEksportuEnum.PacketaRuposthome:
                case MetodaEksportuEnum.PacketaRuposthomeems:
                case MetodaEksportuEnum.PacketaRuposteconomy:
                case MetodaEksportuEnum.PacketaGbroyal24:
                case MetodaEksportuEnum.PacketaGbroyal48:
                case MetodaEksportuEnum.PacketaCzHome:
                case MetodaEksportuEnum.PacketaSkSlovakPost:
                case MetodaEksportuEnum.PacketaSkHome:
                case MetodaEksportuEnum.PacketaHuHome:
                case MetodaEksportuEnum.PacketaRoHome:
                case MetodaEksportuEnum.PacketaBgSpeedy:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<PACKETA.KontaPacketa>(RodzajUstawienia.PacketaKonta);
                // The generic other-carrier method has a dedicated accounts entry.
                case MetodaEksportuEnum.InnyPrzewoznik:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<INNY_PRZEWOZNIK.KontaInnegoPrzewoznika>(RodzajUstawienia.InnyPrzewoznikKonta);

                case MetodaEksportuEnum.Raben:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<RABEN.KontaRaben>(RodzajUstawienia.RabenKonta);

                case MetodaEksportuEnum.Polkurier:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<POLKURIER.KontaPolkurier>(RodzajUstawienia.PolkurierKonta);
                case MetodaEksportuEnum.Pharmalink:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<Pharmalink.KontaPharmalink>(RodzajUstawienia.PharmalinkKonta);
                // All PostInt variants share the PostIntKonta entry.
                case MetodaEksportuEnum.PostIntAutomatic:
                case MetodaEksportuEnum.PostIntNovaPoczta:
                case MetodaEksportuEnum.PostIntUkrposhta:
                case MetodaEksportuEnum.PostIntInPost:
                case MetodaEksportuEnum.PostIntJustIn:
                case MetodaEksportuEnum.PostIntSat:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<POST_INT.KontaPostInt>(RodzajUstawienia.PostIntKonta);
                case MetodaEksportuEnum.OlzaLogistic:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<OLZA.KontaOlza>(RodzajUstawienia.OlzaKonta);
                // Reached by any method value not listed above, including MetodaEksportuEnum.Brak.
                // PobierzKonto rejects Brak with an ArgumentException before it gets here.
                default:
                    throw new NotImplementedException(string.Format("Nie zaimplementowano funkcji pobierania ustawień dla metody: {0}", metoda));
            }
        }

        /// <summary>
        /// Pobranie konta o wskazanym guidKonta z ustawień dla metody
        /// </summary>
        public IKontoDostepowe PobierzKonto(string guidKonta, MetodaEksportuEnum metoda)
        {
            // An empty or whitespace id means "no account", so null is returned without reading
            // any settings and without validating the method.
            if (string.IsNullOrWhiteSpace(guidKonta)) { return null; }
            // Brak is rejected explicitly with an ArgumentException naming the parameter, rather
            // than the NotImplementedException the switch default would throw.
            if (metoda == MetodaEksportuEnum.Brak)
            {
                throw new ArgumentException("Nie można wyszukiwać konta dla metody: " + metoda.ToString(), "metoda");
            }
            // Both ids are parsed as GUIDs and formatted with "N" (32 lowercase hex digits, no
            // hyphens), so spelling differences do not matter. For example, "{AB12...}" and
            // "ab12..." compare equal. guidKonta is parsed inside the predicate, so an unparsable
            // id throws FormatException only when there is at least one account. With no accounts,
            // or no match, the result is null.
            return Pobierz(metoda).GetDaneKonta().FirstOrDefault(x => new Guid(x.Id).ToString("N") == new Guid(guidKonta).ToString("N"));
        }
    }

    /// <summary>
    /// Wrapper na wartość enuma InetefejsyPrzewoznika.
    /// Dodatkowo przechowuje ustwawienia konta dla wskazanego interfejsu
    /// </summary>
    public class KontoPrzewoznikaInterfejs
    {
        /// <summary>
        /// Settings object returned by Pobierz(InterfejsPrzewoznika) for this interface, that is,
        /// the accounts of its first export method.
        /// </summary>
        public IKontaDostepowe Konta { get; set; }
        /// <summary>
        /// The interface the accounts were resolved for, taken from the distinct input list.
        /// </summary>
        public InterfejsPrzewoznika Interfejs { get; set; }
    }
}
