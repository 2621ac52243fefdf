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
    /// Loads the current profile's courier account settings by export method or by carrier
    /// interface, and finds one account by its identifier. The service itself holds no state beyond
    /// the two dependencies given to the constructor.
    /// </summary>
    public class KontaPrzewoznikaService : INTERFEJSY.IKontaDostepowePoMetodzie
    {
        private readonly IBazaUstawien _bazaustawien;
        private readonly MetodyEksportu _metodyEksportu;

        public KontaPrzewoznikaService(IBazaUstawien bazaUstawien, MetodyEksportu metodyEksportu)
        {
            // Both dependencies are required, since every lookup goes through them. A missing one
            // fails here and not at the first call.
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
            // Duplicates are dropped so each interface loads its settings once and appears once in
            // the result. For example [DPD, GLS, DPD] gives two entries, DPD then GLS, keeping the
            // order of first appearance. Distinct uses the default equality of
            // InterfejsPrzewoznika. A null list throws ArgumentNullException from Distinct, and an
            // empty list returns an empty result.
            var interfejsyDistinct = interfejsy.Distinct().ToList();
            List<KontoPrzewoznikaInterfejs> konta = new List<KontoPrzewoznikaInterfejs>();

            foreach (var interfejs in interfejsyDistinct)
            {
                // Every interface is resolved through its first export method. A single interface
                // with no methods or no mapped settings throws, and the whole call fails with no
                // partial list.
                IKontaDostepowe kontoInterfejsu = Pobierz(interfejs);
                konta.Add(new KontoPrzewoznikaInterfejs { Interfejs = interfejs, Konta = kontoInterfejsu });
            }

            return konta;
        }

        /// <summary>
        /// Pobranie ustawień konta na podstawie interfejsu
        /// </summary>
        public IKontaDostepowe Pobierz(InterfejsPrzewoznika interfejs)
        {
            List<MetodaEksportu> metody = _metodyEksportu.GetMetodyInterfejsu(interfejs);

            // An interface with no export methods is treated as a configuration error and throws,
            // rather than returning null settings.
            if (!metody.Any())
            {
                throw new InvalidOperationException(string.Format("Nie znaleziono żadnych metod pasujących do interfejsu: {0}", interfejs));
            }
            // Only the first method of the interface decides which settings are loaded, so every
            // method returned for one interface has to map to the same settings type in
            // Pobierz(MetodaEksportuEnum). Otherwise the result depends on the order
            // GetMetodyInterfejsu returns them in.
            return Pobierz(metody.FirstOrDefault().Metoda);
        }


        /// <summary>
        /// Pobranie ustawień konta na podstawie metody
        /// </summary>
        public IKontaDostepowe Pobierz(MetodaEksportuEnum metoda)
        {
            // Maps an export method to the setting kind and settings type of the current profile.
            // Several methods share one case when they use the same saved accounts, and the call
            // reads the settings at the time it is made. The result is whatever
            // PobierzUstawienieAktualnegoProfilu returns for that kind.
            switch (metoda)
            {
                case MetodaEksportuEnum.POCZTA_POLSKA_ADRES:
                case MetodaEksportuEnum.POCZTA_POLSKA_PACZKA:
                case MetodaEksportuEnum.POCZTA_POLSKA_PRIORYTET:
                case MetodaEksportuEnum.POCZTA_POLSKA_POBRANIE_KURIER:
                case MetodaEksportuEnum.POCZTA_POLSKA_POBRANIE_ODBIOR_W_PLACOWCE:
                case MetodaEksportuEnum.POCZTA_POLSKA_POBRANIE_PACZKA_W_RUCHU:
                case MetodaEksportuEnum.POCZTA_POLSKA_ECONOMIC:
                case MetodaEksportuEnum.POCZTA_POLSKA_BUSINESS_COURIER:
                case MetodaEksportuEnum.POCZTA_POLSKA_ADRES_ALLEGRO:
                case MetodaEksportuEnum.POCZTA_POLSKA_ADRES_EBAY:
                case MetodaEksportuEnum.POCZTA_POLSKA_ADRES_ALLEGROLOKALNIE:
                case MetodaEksportuEnum.POCZTA_POLSKA_PACZKA_EBAY:
                case MetodaEksportuEnum.POCZTA_POLSKA_PACZKA_ALLEGRO:
                case MetodaEksportuEnum.POCZTA_POLSKA_PACZKA_ALLEGROLOKALNIE:
                case MetodaEksportuEnum.POCZTA_POLSKA_POBRANIE_KURIER_ALLEGRO:
                case MetodaEksportuEnum.POCZTA_POLSKA_POBRANIE_KURIER_ALLEGROLOKALNIE:
                case MetodaEksportuEnum.POCZTA_POLSKA_POBRANIE_KURIER_EBAY:
                case MetodaEksportuEnum.POCZTA_POLSKA_POBRANIE_ODBIOR_W_PLACOWCE_ALLEGRO:
                case MetodaEksportuEnum.POCZTA_POLSKA_POBRANIE_ODBIOR_W_PLACOWCE_ALLEGROLOKALNIE:
                case MetodaEksportuEnum.POCZTA_POLSKA_POBRANIE_ODBIOR_W_PLACOWCE_EBAY:
                case MetodaEksportuEnum.POCZTA_POLSKA_POBRANIE_PACZKA_W_RUCHU_ALLEGRO:
                case MetodaEksportuEnum.POCZTA_POLSKA_POBRANIE_PACZKA_W_RUCHU_ALLEGROLOKALNIE:
                case MetodaEksportuEnum.POCZTA_POLSKA_POBRANIE_PACZKA_W_RUCHU_EBAY:
                case MetodaEksportuEnum.POCZTA_POLSKA_DUZE_GABARYTY:
                case MetodaEksportuEnum.PP_DUZE_GABARYTY_POWROT:
                case MetodaEksportuEnum.POCZTA_POLSKA_VALROVIA:
                case MetodaEksportuEnum.POCZTA_POLSKA_VALROVIA_POBRANIE:
                case MetodaEksportuEnum.POCZTA_POLSKA_POLECONY:
                case MetodaEksportuEnum.POCZTA_POLSKA_PACZKA_ZAGRANICZNA:
                case MetodaEksportuEnum.POCZTA_POLSKA_POBRANIE:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<POCZTAPOLSKA.KontaPocztyPolskiej>(RodzajUstawienia.POCZTA_POLSKA);

                case MetodaEksportuEnum.DHL24_PACZKA_D2D_SOBOTA: //DHL24
                case MetodaEksportuEnum.DHL24_TELEKOM_PL: //DHL24
                case MetodaEksportuEnum.DHL24_PRZESYLKA_GABARYTOWA_D2D_12:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<DHL.UstawieniaDhl24>(RodzajUstawienia.DHL_24);

                case MetodaEksportuEnum.DHL_PARCELSHOP: //DHL parcelshop
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<DHL_PARCELSHOP.KontaDhlParcelShop>(RodzajUstawienia.DHL_PARCELSHOP);

                case MetodaEksportuEnum.DPD_DELISPACK:
                case MetodaEksportuEnum.DPD_DELISONE: //DPD
                case MetodaEksportuEnum.DPD_POINTDELIVERY:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<DPD.KontaDPD>(RodzajUstawienia.DPD);

                case MetodaEksportuEnum.FEDEX: //FedEx
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<FEDEX.UstawieniaFedEx>(RodzajUstawienia.FEDEX);

                case MetodaEksportuEnum.GLS_DOMOWA:
                case MetodaEksportuEnum.GLSAMERIKADOMOWA: //GLS
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<GLS.UstawieniaGls>(RodzajUstawienia.GLS);

                case MetodaEksportuEnum.GLS_DOMOWA_CZ: //GLS_CZ
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<GLS_CZ.UstawieniaGlsCz>(RodzajUstawienia.GLS_CZ);

                case MetodaEksportuEnum.GLS_DE: //GLS_DE
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<GLS_DE.KontaGlsDe>(RodzajUstawienia.GLS_DE);

                case MetodaEksportuEnum.INPOST:
                case MetodaEksportuEnum.INPOST_NIESTD: //Inpost
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<INPOST.UstawieniaInPost>(RodzajUstawienia.INPOST);

                case MetodaEksportuEnum.PACZKOMATY:
                case MetodaEksportuEnum.PACZKOMATYPANELOWE:
                case MetodaEksportuEnum.PACZKOMATY_POBRANIE:
                case MetodaEksportuEnum.PACZKOMATY_KONWERTER:
                case MetodaEksportuEnum.PACZKOMATY_KONWERTER_POBRANIE: //Paczkomaty
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<PACZKOKMATY.KontaPaczkomaty>(RodzajUstawienia.Paczkomaty);

                // These InPost methods read INPOST_SHIPX settings. INPOST and INPOST_NIESTD above
                // read the separate UstawieniaInPost setting, and the Paczkomaty methods read a
                // third one.
                case MetodaEksportuEnum.INPOST_DOBIERZ_KURIERA:
                case MetodaEksportuEnum.INPOST_SHIPX_KURIER_STANDARD:
                case MetodaEksportuEnum.INPOST_SHIPX_PACZKOMAT_STANDARD:
                case MetodaEksportuEnum.INPOST_SHIPX_KURIER_POBRANIE:
                case MetodaEksportuEnum.INPOST_SHIPX_PACZKOMAT_POBRANIE:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<INPOST_SHIPX.KontaInPostShipX>(RodzajUstawienia.INPOST_SHIPX);

                case MetodaEksportuEnum.JASTRANSPORT:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<JAS.KontaJas>(RodzajUstawienia.JAS);

                case MetodaEksportuEnum.RUCHPUDO:
                case MetodaEksportuEnum.RUCH_PACZKA_W_RUCHU: //RUCH
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<RUCH.KontaPWR>(RodzajUstawienia.RUCH);

                case MetodaEksportuEnum.PEKAES_PUDO: //Pekaes
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<PEKAES.KontaPekaes>(RodzajUstawienia.Pekaes);

                case MetodaEksportuEnum.SCHENKER:
                case MetodaEksportuEnum.SCHENKER_DC:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<SCHENKER.KontaSchenker>(RodzajUstawienia.Schenker);

                case MetodaEksportuEnum.SKYLOGISTIC:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<SKY_LOGISTIC.KontaSkyLogistic>(RodzajUstawienia.SkyLogistic);

                case MetodaEksportuEnum.SWIAT_PRZESYLEK_2_7kg:
                case MetodaEksportuEnum.SWIAT_PRZESYLEK_powyzej_2_7kg: //Swiat Przesyłek
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<SWIET_PRZESYLEK.KontaSwiatPrzesylek>(RodzajUstawienia.SwiatPrzesylek);

                case MetodaEksportuEnum.UPS:
                case MetodaEksportuEnum.UPSMIEDZYNARODOWY:
                case MetodaEksportuEnum.UPSMIEDZYNARODOWY_GABARYT: //UPS
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<UPS.KontaUps>(RodzajUstawienia.UPS);

                case MetodaEksportuEnum.EUROHERMES_STANDARD:
                case MetodaEksportuEnum.EUROHERMES_STANDARD_POBRANIE:
                case MetodaEksportuEnum.EUROHERMES_EXPRESS_0900:
                case MetodaEksportuEnum.EUROHERMES_EXPRESS_POBRANIE_0900:
                case MetodaEksportuEnum.EUROHERMES_EXPRESS_1000:
                case MetodaEksportuEnum.EUROHERMES_EXPRESS_POBRANIE_1000: //EuroHermes
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<EUROHERMES.KontaEurohermes>(RodzajUstawienia.Eurohermes);

                // Every Apaczka method, whatever courier it ships with, uses the single Apaczka
                // account set and not the settings of that courier.
                case MetodaEksportuEnum.APACZKA_INPOST: //Apaczka inPost
                case MetodaEksportuEnum.APACZKA_DHL_POLSKA: //Apaczka DHL
                case MetodaEksportuEnum.APACZKA_DPD_POLSKA:  //Apaczka DPD
                case MetodaEksportuEnum.APACZKA_POCZTA_POLSKA: //Apaczka PP
                case MetodaEksportuEnum.APACZKA_UPS: //Apaczka UPS
                case MetodaEksportuEnum.APACZKA_SWSD: //Apaczaka Świat Przesyłek
                case MetodaEksportuEnum.APACZKA_FEDEX: //Apaczka FedEx
                case MetodaEksportuEnum.APACZKA_VALROVIA: //Apaczka Valrovia
                case MetodaEksportuEnum.APACZKA_GLS://Apaczka GLS
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<APACZKA.KontaApaczka>(RodzajUstawienia.Apaczka);

                case MetodaEksportuEnum.GEIS_PUDO: //Geis
                case MetodaEksportuEnum.GEIS_DELIVERY: //Geis
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<GEIS.KontaGeis>(RodzajUstawienia.Geis);

                case MetodaEksportuEnum.DSV: //DSV
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<Model.PRZEWOZNIK.DSV.KontaDsv>(RodzajUstawienia.DSV);

                case MetodaEksportuEnum.SUUS_PFTO_H: //suus
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<SUUS.UstawieniaSuus>(RodzajUstawienia.SUUS);

                case MetodaEksportuEnum.OMNISELL:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<OMNISELL.UstawieniaOmnisell>(RodzajUstawienia.Omnisell);

                case MetodaEksportuEnum.PATRON:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<PATRON.KontaPatron>(RodzajUstawienia.Patron);

                case MetodaEksportuEnum.WZA_BEZ_AUT:
                case MetodaEksportuEnum.WZA_BEZ_BUS:
                case MetodaEksportuEnum.WZA_BEZ_BUS_PS:
                case MetodaEksportuEnum.WZA_BEZ_COL:
                case MetodaEksportuEnum.WZA_BEZ_COM:
                case MetodaEksportuEnum.WZA_BEZ_GAB:
                case MetodaEksportuEnum.WZA_BEZ_GAB_150kg:
                case MetodaEksportuEnum.WZA_BEZ_GAB_Ps:
                case MetodaEksportuEnum.WZA_BEZ_GOV:
                case MetodaEksportuEnum.WZA_BEZ_MED:
                case MetodaEksportuEnum.WZA_BEZ_MED_PS:
                case MetodaEksportuEnum.WZA_BEZ_SA3_CYT:
                case MetodaEksportuEnum.WZA_BEZ_SOB:
                case MetodaEksportuEnum.WZA_BEZ_SOB_PBF:
                case MetodaEksportuEnum.WZA_BEZ_SOB_PS:
                case MetodaEksportuEnum.WZA_BEZ_STD:
                case MetodaEksportuEnum.WZA_BEZ_STD_PAL:
                case MetodaEksportuEnum.WZA_BEZ_STD_PBF:
                case MetodaEksportuEnum.WZA_BEZ_STD_PS:
                case MetodaEksportuEnum.WZA_BEZ_STD_PS_PAL:
                case MetodaEksportuEnum.WZA_BEZ_STD_SPED:
                case MetodaEksportuEnum.WZA_BEZ_SDD:
                case MetodaEksportuEnum.WZA_BEZ_SDD_PS:
                case MetodaEksportuEnum.WZA_BEZ_PUDO:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<WZA.KontaWza>(RodzajUstawienia.WZA);

                // The next three methods all read the same KontaGlsHu type but with different
                // RodzajUstawienia keys, so each is stored as a separate setting. They share a
                // type, not their saved data.
                case MetodaEksportuEnum.GLSEXPRESS18:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<GLS_HU.KontaGlsHu>(RodzajUstawienia.GLSExpress18);

                case MetodaEksportuEnum.GLS18:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<GLS_HU.KontaGlsHu>(RodzajUstawienia.GLSNormal18);

                // UPSEXPRESS reads KontaGlsHu under the UPSExpress key, not the UPS.KontaUps type
                // used by the UPS methods above.
                case MetodaEksportuEnum.UPSEXPRESS:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<GLS_HU.KontaGlsHu>(RodzajUstawienia.UPSExpress);

                case MetodaEksportuEnum.Elogis:
                case MetodaEksportuEnum.Elogis_NokExpress_Cargo_12:
                case MetodaEksportuEnum.Elogis_NokExpress_Cargo_18:
                case MetodaEksportuEnum.Elogis_NokExpress_Cargo_20:
                case MetodaEksportuEnum.Elogis_NokExpress_Plus_12:
                case MetodaEksportuEnum.Elogis_NokExpress_Plus_18:
                case MetodaEksportuEnum.Elogis_NokExpress_Plus_20:
                case MetodaEksportuEnum.Elogis_NokExpress_Plus_8:
                case MetodaEksportuEnum.Elogis_NokExpress_Plus_Return_Package:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<CzechLogistic.KontaCzechLogistic>(RodzajUstawienia.CzechLogistic);
                case MetodaEksportuEnum.Packeta:
                case MetodaEksportuEnum.Packeta_PPblpp:
                case MetodaEksportuEnum.Packeta_ZPblpp:
                case MetodaEksportuEnum.Packeta_ZPblzp:
                case MetodaEksportuEnum.Packeta_ZPbppbl:
                case MetodaEksportuEnum.Packeta_ZPbppzp:
                case MetodaEksportuEnum.Packeta_PPbppzp:
                case MetodaEksportuEnum.Packeta_PPbppbl:
                case MetodaEksportuEnum.Packeta_ZPblbfrozen:
                case MetodaEksportuEnum.Packeta_ZPbfrozenbl:
                case MetodaEksportuEnum.Packeta_ZPbfrozenzp:
                case MetodaEksportuEnum.Packeta_ZPbldiesel:
                case MetodaEksportuEnum.Packeta_ZPblioil:
                case MetodaEksportuEnum.Packeta_ZPblmahala:
                case MetodaEksportuEnum.Packeta_PPblbl:
                case MetodaEksportuEnum.Packeta_ZPblpb:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<PACKETA.KontaPacketa>(RodzajUstawienia.Packeta);
                case MetodaEksportuEnum.INNY_PRZEWOZNIK: //inny przewoźnik
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<INNY_PRZEWOZNIK.KontaInnegoPrzewoznika>(RodzajUstawienia.InnyPrzewoznik);

                case MetodaEksportuEnum.RABEN:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<RABEN.KontaRaben>(RodzajUstawienia.Raben);

                case MetodaEksportuEnum.PolKurier:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<POLKURIER.KontaPolkurier>(RodzajUstawienia.Polkurier);
                case MetodaEksportuEnum.PharmaLink:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<Pharmalink.KontaPharmalink>(RodzajUstawienia.Pharmalink);
                case MetodaEksportuEnum.PostInt:
                case MetodaEksportuEnum.PostInt_Polecony:
                case MetodaEksportuEnum.PostInt_Priorytet:
                case MetodaEksportuEnum.PostInt_Paczka:
                case MetodaEksportuEnum.PostInt_Paczka_Priorytet:
                case MetodaEksportuEnum.PostInt_Ekonomiczny:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<POST_INT.KontaPostInt>(RodzajUstawienia.PostInt);
                case MetodaEksportuEnum.Olza:
                    return _bazaustawien.PobierzUstawienieAktualnegoProfilu<OLZA.KontaOlza>(RodzajUstawienia.Olza);
                // Any method without a case, including NONE and values added to the enum later,
                // throws here. A new carrier method needs its own case, or it fails at run time
                // rather than at compile time.
                default:
                    throw new NotImplementedException(string.Format("Nie zaimplementowano funkcji pobierania ustawień dla metody: {0}", metoda));
            }
        }

        /// <summary>
        /// Pobranie konta o wskazanym guidKonta z ustawień dla metody
        /// </summary>
        public IKontoDostepowe PobierzKonto(string guidKonta, MetodaEksportuEnum metoda)
        {
            // A null, empty or whitespace identifier means no account was chosen, so null is
            // returned before any settings are loaded or the method is checked.
            if (string.IsNullOrWhiteSpace(guidKonta)) { return null; }
            // NONE has no case in the switch below and would end in NotImplementedException; here
            // the caller gets an ArgumentException naming the parameter instead.
            if (metoda == MetodaEksportuEnum.NONE)
            {
                throw new ArgumentException("Nie można wyszukiwać konta dla metody: " + metoda.ToString(), "metoda");
            }
            // Both identifiers are parsed as Guid and compared in "N" form (32 hex digits, no
            // hyphens, lower case), so "{A1B2...}" and "a1b2-..." match the same account. Either
            // value that is not a valid Guid makes new Guid throw FormatException rather than
            // return null; an account Id of null throws ArgumentNullException.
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
        /// The settings loaded for Interfejs through its first export method, as filled in by
        /// Pobierz(List&lt;InterfejsPrzewoznika&gt;).
        /// </summary>
        public IKontaDostepowe Konta { get; set; }
        public InterfejsPrzewoznika Interfejs { get; set; }
    }
}
