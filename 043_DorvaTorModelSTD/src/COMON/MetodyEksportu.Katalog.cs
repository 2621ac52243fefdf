/*
 * Holds the catalogue of export methods as one list built once by the private constructor. The
 * constructor calls Dodaj once per method in a fixed order, and Dodaj turns each call into a
 * MetodaEksportu with the same text in all three name fields. The four lookups scan that list
 * linearly. GetMetoda takes the first entry with the given member, and GetMetody maps a sequence
 * through GetMetoda and drops misses. GetDostepneMetody filters by source and GetMetodyInterfejsu
 * by carrier interface. Each result is a new list, but it holds the catalogue's own entry objects.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.COMON
{
    public sealed partial class MetodyEksportu
    {
        /// <summary>
        /// Guards the creation of the single instance in Instance.
        /// </summary>
        private static readonly object Lock = new object();

        /// <summary>
        /// Builds the catalogue: one entry per MetodaEksportuEnum member except Brak (see
        /// MetodaEksportu.GetBrak). Spedytor is the carrier that carries the parcel; a broker with
        /// its own SpedytorEnum member (Eurohermes, Paketo24, Allegro, PostInternational,
        /// CzechLogistic, Packeta) is named itself, APaczka methods name the carrier behind them.
        /// </summary>
        private MetodyEksportu()
        {
            // The list must exist before the first Dodaj call, because Dodaj appends to it;
            // without this line the constructor would throw NullReferenceException.
            Metody = new List<MetodaEksportu>();
            // These local constants only shorten the many entries that share one carrier or
            // interface. They are compile-time values and change nothing in the entries built.
            const SpedytorEnum PP = SpedytorEnum.PocztaPolska;
            const InterfejsPrzewoznika EN = InterfejsPrzewoznika.ElektronicznyNadawca;
            const InterfejsPrzewoznika WZA = InterfejsPrzewoznika.WysylamZAllegro;

            // Call order is catalogue order. GetDostepneMetody and GetMetodyInterfejsu return
            // entries in the sequence of these calls, and GetMetoda returns the first entry for a
            // member, so a member added twice would be found only at its earlier position.
            Dodaj(MetodaEksportuEnum.FedEx, "FedEx", SpedytorEnum.FedEx, InterfejsPrzewoznika.FedEx);
            // InPostKurier and InPostAllegroKurier share InPostWebTrucker, while the locker and
            // Polecony entries use InPostPaczkomaty. The interface chosen decides which group
            // GetMetodyInterfejsu puts a method in.
            Dodaj(MetodaEksportuEnum.InPostKurier, "InPost Kurier", SpedytorEnum.InPost, InterfejsPrzewoznika.InPostWebTrucker);
            Dodaj(MetodaEksportuEnum.PocztaPoleconyEkonomiczny, "Poczta Polska - Polecony ekonomiczny", PP, EN);
            Dodaj(MetodaEksportuEnum.PocztaPoleconyPriorytetowy, "Poczta Polska - Polecony priorytetowy", PP, EN);
            Dodaj(MetodaEksportuEnum.PocztaPrzesylkaBiznesowa, "Poczta Polska - Przesyłka biznesowa", PP, EN);
            Dodaj(MetodaEksportuEnum.PocztaPrzesylkaFirmowaPolecona, "Poczta Polska - Przesyłka firmowa polecona", PP, EN);
            Dodaj(MetodaEksportuEnum.PocztaValrovia, "Poczta Polska - Valrovia", PP, EN);
            // TBA has its own SpedytorEnum member but the generic Inny interface.
            // GetMetodyInterfejsu(InterfejsPrzewoznika.Inny) therefore returns exactly TBA,
            // Zlecenie and Reczny, in that order. InnyPrzewoznik is not included, because it uses
            // the separate InnyPrzewoznik interface.
            Dodaj(MetodaEksportuEnum.TBA, "TBA", SpedytorEnum.Tba, InterfejsPrzewoznika.Inny);
            Dodaj(MetodaEksportuEnum.PocztaPaczkaMini, "Poczta Polska - Paczka mini", PP, EN);
            Dodaj(MetodaEksportuEnum.DPD, "DPD", SpedytorEnum.DPD, InterfejsPrzewoznika.Dpd);
            // Five later entries reuse InPostPaczkomaty.
            // GetMetodyInterfejsu(InterfejsPrzewoznika.InPostPaczkomaty) therefore yields six
            // entries: Paczkomaty, InPostAllegro, InPostPolecony, InPostAllegroPaczkomaty,
            // InPostAllegroMiniPaczka and NEO_LONGONE_KOMPATYBILNY.
            Dodaj(MetodaEksportuEnum.Paczkomaty, "InPost Paczkomaty", SpedytorEnum.InPost, InterfejsPrzewoznika.InPostPaczkomaty);
            Dodaj(MetodaEksportuEnum.PaczkaWRuch, "Paczka w RUCHu", SpedytorEnum.RUCH, InterfejsPrzewoznika.Ruch);
            // This is one of eight entries that pass czyNieZwracaNumeru: true, which Dodaj stores
            // in CzyNieZwracaNumeruListu. The others are the four Zwykly Poczta entries,
            // InnyPrzewoznik and the two Nierejestrowana entries. Every other entry keeps the
            // default false.
            Dodaj(MetodaEksportuEnum.Zlecenie, "Zlecenie", SpedytorEnum.Nieznany, InterfejsPrzewoznika.Inny, czyNieZwracaNumeru: true);
            Dodaj(MetodaEksportuEnum.PocztaPaczkaPocztowa, "Poczta Polska - Paczka pocztowa", PP, EN);
            Dodaj(MetodaEksportuEnum.PocztaZagranicznaPolecona, "Poczta Polska - Zagraniczna polecona", PP, EN);
            Dodaj(MetodaEksportuEnum.PatronService, "Patron Service", SpedytorEnum.PatronService, InterfejsPrzewoznika.PatronService);
            Dodaj(MetodaEksportuEnum.Suus, "SUUS", SpedytorEnum.Suus, InterfejsPrzewoznika.Suus);
            Dodaj(MetodaEksportuEnum.Gls, "GLS", SpedytorEnum.Gls, InterfejsPrzewoznika.Gls);
            Dodaj(MetodaEksportuEnum.InPostAllegro, "InPost Allegro", SpedytorEnum.InPost, InterfejsPrzewoznika.InPostPaczkomaty);
            Dodaj(MetodaEksportuEnum.Rhenus, "Rhenus", SpedytorEnum.Rhenus, InterfejsPrzewoznika.Rhenus);
            Dodaj(MetodaEksportuEnum.Dhl24, "DHL24", SpedytorEnum.Dhl, InterfejsPrzewoznika.Dhl);
            Dodaj(MetodaEksportuEnum.Raben, "Raben", SpedytorEnum.Raben, InterfejsPrzewoznika.Raben);
            // GlsCz has its own interface but keeps SpedytorEnum.Gls. Gls entries are spread over
            // the Gls, GlsCz, GlsDe and GlsHuMyGls interfaces, so grouping by spedytor and
            // grouping by interface give different sets.
            Dodaj(MetodaEksportuEnum.GlsCz, "GLS CZ", SpedytorEnum.Gls, InterfejsPrzewoznika.GlsCz);
            // This is a broker entry: the spedytor is Paketo24 and the interface is Omnisell, and
            // neither matches the carrier named in the label.
            Dodaj(MetodaEksportuEnum.OmnisellDhl, "Paketo24 - DHL", SpedytorEnum.Paketo24, InterfejsPrzewoznika.Omnisell);
            Dodaj(MetodaEksportuEnum.InPostPolecony, "InPost Polecony", SpedytorEnum.InPost, InterfejsPrzewoznika.InPostPaczkomaty);
            Dodaj(MetodaEksportuEnum.InPostAllegroPaczkomaty, "InPost Allegro Paczkomaty", SpedytorEnum.InPost, InterfejsPrzewoznika.InPostPaczkomaty);
            Dodaj(MetodaEksportuEnum.InPostAllegroMiniPaczka, "InPost Allegro MiniPaczka", SpedytorEnum.InPost, InterfejsPrzewoznika.InPostPaczkomaty);
            Dodaj(MetodaEksportuEnum.NEO_LONGONE_KOMPATYBILNY, "InPost Paczkomaty - zgodny z NEO LongOne", SpedytorEnum.InPost, InterfejsPrzewoznika.InPostPaczkomaty);
            Dodaj(MetodaEksportuEnum.InPostAllegroKurier, "InPost Allegro Kurier", SpedytorEnum.InPost, InterfejsPrzewoznika.InPostWebTrucker);
            Dodaj(MetodaEksportuEnum.PocztaZwyklyEkonomiczny, "Poczta Polska - Zwykły ekonomiczny", PP, EN, czyNieZwracaNumeru: true);
            Dodaj(MetodaEksportuEnum.PocztaZwyklyPriorytetowy, "Poczta Polska - Zwykły priorytetowy", PP, EN, czyNieZwracaNumeru: true);
            Dodaj(MetodaEksportuEnum.PocztaZwyklyFirmowyEkonomiczny, "Poczta Polska - Zwykły firmowy ekonomiczny", PP, EN, czyNieZwracaNumeru: true);
            Dodaj(MetodaEksportuEnum.PocztaZwyklyFirmowyPriorytetowy, "Poczta Polska - Zwykły firmowy priorytetowy", PP, EN, czyNieZwracaNumeru: true);
            Dodaj(MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaEkonomiczna, "Poczta Polska - Przesyłka firmowa polecona ekonomiczna", PP, EN);
            Dodaj(MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaPriorytetowa, "Poczta Polska - Przesyłka firmowa polecona priorytetowa", PP, EN);
            Dodaj(MetodaEksportuEnum.PocztaPaczka24, "Poczta Polska - Paczka24", PP, EN);
            Dodaj(MetodaEksportuEnum.PocztaPaczka48, "Poczta Polska - Paczka48", PP, EN);
            Dodaj(MetodaEksportuEnum.Pekaes, "PEKAES", SpedytorEnum.Pekaes, InterfejsPrzewoznika.Pekaes);
            Dodaj(MetodaEksportuEnum.PocztaPrzesylkaPaletowa, "Poczta Polska - Przesyłka paletowa", PP, EN);
            Dodaj(MetodaEksportuEnum.Ups, "UPS", SpedytorEnum.Ups, InterfejsPrzewoznika.Ups);
            Dodaj(MetodaEksportuEnum.PocztaPaczkaPocztowaEkonomiczna, "Poczta Polska - Paczka pocztowa ekonomiczna", PP, EN);
            Dodaj(MetodaEksportuEnum.PocztaPaczkaPocztowaPriorytetowa, "Poczta Polska - Paczka pocztowa priorytetowa", PP, EN);
            // All aPaczka entries use InterfejsPrzewoznika.Apaczka but record the carrier behind
            // them as spedytor. A search by Spedytor == SpedytorEnum.Ups therefore matches
            // APaczkaUps as well as Ups, UpsAccessPoint and AllegroUpsAccessPoint.
            Dodaj(MetodaEksportuEnum.APaczkaUps, "aPaczka - UPS", SpedytorEnum.Ups, InterfejsPrzewoznika.Apaczka);
            Dodaj(MetodaEksportuEnum.APaczkaDPD, "aPaczka - DPD", SpedytorEnum.DPD, InterfejsPrzewoznika.Apaczka);
            Dodaj(MetodaEksportuEnum.APaczkaDhl, "aPaczka - DHL", SpedytorEnum.Dhl, InterfejsPrzewoznika.Apaczka);
            // APaczkaKex is recorded with SpedytorEnum.Geis, and APaczkaValrovia two lines down
            // with the PP constant. These pairings come from the arguments, not from the labels.
            Dodaj(MetodaEksportuEnum.APaczkaKex, "aPaczka - K-EX", SpedytorEnum.Geis, InterfejsPrzewoznika.Apaczka);
            Dodaj(MetodaEksportuEnum.APaczkaFedEx, "aPaczka - FedEx", SpedytorEnum.FedEx, InterfejsPrzewoznika.Apaczka);
            Dodaj(MetodaEksportuEnum.APaczkaValrovia, "aPaczka - Valrovia", PP, InterfejsPrzewoznika.Apaczka);
            Dodaj(MetodaEksportuEnum.APaczkaTnt, "aPaczka - TNT", SpedytorEnum.Tnt, InterfejsPrzewoznika.Apaczka);
            // Dhl24AllegroWieczor and Dhl24Zwrot stay on the Dhl interface together with Dhl24.
            // DhlParcelShop gets its own DhlParcelShop interface.
            Dodaj(MetodaEksportuEnum.Dhl24AllegroWieczor, "DHL24 - Allegro wieczór", SpedytorEnum.Dhl, InterfejsPrzewoznika.Dhl);
            Dodaj(MetodaEksportuEnum.Geis, "GEIS", SpedytorEnum.Geis, InterfejsPrzewoznika.Geis);
            Dodaj(MetodaEksportuEnum.DeltaKurier, "Delta Kurier", SpedytorEnum.DeltaKurier, InterfejsPrzewoznika.DeltaKurier);
            Dodaj(MetodaEksportuEnum.InnyPrzewoznik, "Inny przewoźnik", SpedytorEnum.Nieznany, InterfejsPrzewoznika.InnyPrzewoznik, czyNieZwracaNumeru: true);
            // The two SwiatPrzesylek entries differ only in member and label; their spedytor and
            // interface are the same.
            Dodaj(MetodaEksportuEnum.SwiatPrzesylekNonRouting, "ŚwiatPrzesyłek - Non routing", SpedytorEnum.SwiatPrzesylek, InterfejsPrzewoznika.SwiatPrzesylek);
            Dodaj(MetodaEksportuEnum.SwiatPrzesylekPreRouting, "ŚwiatPrzesyłek - Pre routing", SpedytorEnum.SwiatPrzesylek, InterfejsPrzewoznika.SwiatPrzesylek);
            Dodaj(MetodaEksportuEnum.APaczkaInPostKurier, "aPaczka - InPost Kurier", SpedytorEnum.InPost, InterfejsPrzewoznika.Apaczka);
            Dodaj(MetodaEksportuEnum.PocztaGlobalExpres, "Poczta Polska - Global Expres", PP, EN);
            Dodaj(MetodaEksportuEnum.GeisCargo, "GEIS Cargo", SpedytorEnum.Geis, InterfejsPrzewoznika.Geis);
            Dodaj(MetodaEksportuEnum.DhlParcelShop, "DHL ParcelShop", SpedytorEnum.Dhl, InterfejsPrzewoznika.DhlParcelShop);
            Dodaj(MetodaEksportuEnum.PocztaPaczkaMiniPrio, "Poczta Polska - Paczka mini priorytetowa", PP, EN);
            // Six ShipX entries share InPostShipX. Together with InPostWebTrucker,
            // InPostPaczkomaty and the two Apaczka entries, methods with SpedytorEnum.InPost span
            // four interfaces.
            Dodaj(MetodaEksportuEnum.InPostShipXKurier, "InPost ShipX - Kurier", SpedytorEnum.InPost, InterfejsPrzewoznika.InPostShipX);
            Dodaj(MetodaEksportuEnum.InPostShipXPaczkomaty, "InPost ShipX - Paczkomaty", SpedytorEnum.InPost, InterfejsPrzewoznika.InPostShipX);
            Dodaj(MetodaEksportuEnum.InPostShipXAllegroPaczkomaty, "InPost ShipX - Allegro Paczkomaty", SpedytorEnum.InPost, InterfejsPrzewoznika.InPostShipX);
            Dodaj(MetodaEksportuEnum.InPostShipXAllegroPolecony, "InPost ShipX - Allegro Polecony", SpedytorEnum.InPost, InterfejsPrzewoznika.InPostShipX);
            Dodaj(MetodaEksportuEnum.InPostShipXAllegroKurier, "InPost ShipX - Allegro Kurier", SpedytorEnum.InPost, InterfejsPrzewoznika.InPostShipX);
            Dodaj(MetodaEksportuEnum.InPostShipXPaczkaZwrotnaNaPaczkomat, "InPost ShipX - Paczka zwrotna na paczkomat", SpedytorEnum.InPost, InterfejsPrzewoznika.InPostShipX);
            Dodaj(MetodaEksportuEnum.Dhl24Zwrot, "DHL24 - Zwrot", SpedytorEnum.Dhl, InterfejsPrzewoznika.Dhl);
            Dodaj(MetodaEksportuEnum.PaczkaWRuchAllegro, "Paczka w RUCHu - Allegro", SpedytorEnum.RUCH, InterfejsPrzewoznika.Ruch);
            Dodaj(MetodaEksportuEnum.SkyLogistic, "SkyLogistic", SpedytorEnum.SkyLogistic, InterfejsPrzewoznika.SkyLogistic);
            Dodaj(MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiEkon, "Poczta Polska - Paczka zagraniczna do Unii ekonomiczna", PP, EN);
            Dodaj(MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiPrio, "Poczta Polska - Paczka zagraniczna do Unii priorytetowa", PP, EN);
            Dodaj(MetodaEksportuEnum.APaczkaInPostPaczkomaty, "aPaczka - InPost Paczkomaty", SpedytorEnum.InPost, InterfejsPrzewoznika.Apaczka);
            // These seven contiguous entries, from EurohermesDhl to EurohermesDhlRetour, are
            // exactly what GetMetodyInterfejsu(InterfejsPrzewoznika.Eurohermes) returns.
            Dodaj(MetodaEksportuEnum.EurohermesDhl, "Eurohermes - DHL", SpedytorEnum.Eurohermes, InterfejsPrzewoznika.Eurohermes);
            Dodaj(MetodaEksportuEnum.EurohermesRoyalMail24Tracked, "Eurohermes - Royal Mail 24 Tracked", SpedytorEnum.Eurohermes, InterfejsPrzewoznika.Eurohermes);
            Dodaj(MetodaEksportuEnum.EurohermesRoyalMail48Tracked, "Eurohermes - Royal Mail 48 Tracked", SpedytorEnum.Eurohermes, InterfejsPrzewoznika.Eurohermes);
            Dodaj(MetodaEksportuEnum.EurohermesRoyalMail24, "Eurohermes - Royal Mail 24", SpedytorEnum.Eurohermes, InterfejsPrzewoznika.Eurohermes);
            Dodaj(MetodaEksportuEnum.EurohermesRoyalMail48, "Eurohermes - Royal Mail 48", SpedytorEnum.Eurohermes, InterfejsPrzewoznika.Eurohermes);
            Dodaj(MetodaEksportuEnum.EurohermesB2CEurope, "Eurohermes - B2C Europe", SpedytorEnum.Eurohermes, InterfejsPrzewoznika.Eurohermes);
            Dodaj(MetodaEksportuEnum.EurohermesDhlRetour, "Eurohermes - DHL Retour", SpedytorEnum.Eurohermes, InterfejsPrzewoznika.Eurohermes);
            // These four Allegro-labelled entries use the PP spedytor and the EN interface. The
            // WZA entries further down instead use SpedytorEnum.Allegro and
            // InterfejsPrzewoznika.WysylamZAllegro.
            Dodaj(MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie, "Allegro - Poczta Polska odbiór w punkcie", PP, EN);
            Dodaj(MetodaEksportuEnum.AllegroValroviaKurier48, "Allegro - Valrovia Kurier 48", PP, EN);
            Dodaj(MetodaEksportuEnum.AllegroValroviaKurier24, "Allegro - Valrovia Kurier 24", PP, EN);
            Dodaj(MetodaEksportuEnum.AllegroPrzesylkaPolecona, "Allegro - Przesyłka polecona", PP, EN);
            Dodaj(MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna, "Poczta Polska - Nierejestrowana krajowa ekonomiczna", PP, EN, czyNieZwracaNumeru: true);
            Dodaj(MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa, "Poczta Polska - Nierejestrowana krajowa priorytetowa", PP, EN, czyNieZwracaNumeru: true);
            // Access Point entries reuse the Ups interface, so that interface group holds three
            // entries: Ups, UpsAccessPoint and AllegroUpsAccessPoint.
            Dodaj(MetodaEksportuEnum.UpsAccessPoint, "UPS Access Point", SpedytorEnum.Ups, InterfejsPrzewoznika.Ups);
            Dodaj(MetodaEksportuEnum.AllegroUpsAccessPoint, "Allegro - UPS Access Point", SpedytorEnum.Ups, InterfejsPrzewoznika.Ups);
            Dodaj(MetodaEksportuEnum.JasFbg, "JAS FBG", SpedytorEnum.JasFbg, InterfejsPrzewoznika.JasFbg);
            // AllegroDpd and DpdPickUp join DPD on the Dpd interface, so
            // GetMetodyInterfejsu(InterfejsPrzewoznika.Dpd) returns DPD, AllegroDpd and DpdPickUp.
            Dodaj(MetodaEksportuEnum.AllegroDpd, "Allegro - DPD", SpedytorEnum.DPD, InterfejsPrzewoznika.Dpd);
            Dodaj(MetodaEksportuEnum.DpdPickUp, "DPD Pickup", SpedytorEnum.DPD, InterfejsPrzewoznika.Dpd);
            Dodaj(MetodaEksportuEnum.Dsv, "DSV", SpedytorEnum.Dsv, InterfejsPrzewoznika.Dsv);
            Dodaj(MetodaEksportuEnum.GlsDe, "GLS DE", SpedytorEnum.Gls, InterfejsPrzewoznika.GlsDe);
            // Every WZA entry records SpedytorEnum.Allegro, whatever carrier its label names, so
            // the carrier behind it cannot be read from Spedytor.
            Dodaj(MetodaEksportuEnum.WzAAllegroUpsDo10, "Wysyłam z Allegro - Allegro Kurier UPS", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaUps, "Wysyłam z Allegro - UPS", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegroDpd, "Wysyłam z Allegro - Allegro DPD", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaDpd, "Wysyłam z Allegro - DPD", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaFedex, "Wysyłam z Allegro - FedEx", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.SchenkerParcel, "DB Schenker - Parcel", SpedytorEnum.Schenker, InterfejsPrzewoznika.Schenker);
            Dodaj(MetodaEksportuEnum.SchenkerSystem, "DB Schenker - System", SpedytorEnum.Schenker, InterfejsPrzewoznika.Schenker);
            Dodaj(MetodaEksportuEnum.WzaAllegroPunkty, "Wysyłam z Allegro - Allegro punkty", SpedytorEnum.Allegro, WZA);
            // Three country entries share GlsHuMyGls; only the member and the label tell them
            // apart.
            Dodaj(MetodaEksportuEnum.GlsHungary, "GLS Węgry", SpedytorEnum.Gls, InterfejsPrzewoznika.GlsHuMyGls);
            Dodaj(MetodaEksportuEnum.GlsRomania, "GLS Rumunia", SpedytorEnum.Gls, InterfejsPrzewoznika.GlsHuMyGls);
            Dodaj(MetodaEksportuEnum.GlsSlovakia, "GLS Słowacja", SpedytorEnum.Gls, InterfejsPrzewoznika.GlsHuMyGls);
            // The six Post International entries share both spedytor and interface and differ only
            // in member and label.
            Dodaj(MetodaEksportuEnum.PostIntAutomatic, "Post International - Automatic", SpedytorEnum.PostInternational, InterfejsPrzewoznika.PostInternational);
            Dodaj(MetodaEksportuEnum.PostIntNovaPoczta, "Post International - Nova Poczta", SpedytorEnum.PostInternational, InterfejsPrzewoznika.PostInternational);
            Dodaj(MetodaEksportuEnum.PostIntUkrposhta, "Post International - Ukrposhta", SpedytorEnum.PostInternational, InterfejsPrzewoznika.PostInternational);
            Dodaj(MetodaEksportuEnum.PostIntInPost, "Post International - InPost", SpedytorEnum.PostInternational, InterfejsPrzewoznika.PostInternational);
            Dodaj(MetodaEksportuEnum.PostIntJustIn, "Post International - JustIn", SpedytorEnum.PostInternational, InterfejsPrzewoznika.PostInternational);
            Dodaj(MetodaEksportuEnum.PostIntSat, "Post International - SAT", SpedytorEnum.PostInternational, InterfejsPrzewoznika.PostInternational);
            // CzechLogistic entries are not contiguous. More follow at CzechLogisticFofr,
            // CzechLogisticGeis, CzechLogistic and CzechLogisticEMag, and
            // GetMetodyInterfejsu(InterfejsPrzewoznika.CzechLogistic) returns all eleven in
            // catalogue order.
            Dodaj(MetodaEksportuEnum.CzechLogisticCp, "Czech Logistic - CP", SpedytorEnum.CzechLogistic, InterfejsPrzewoznika.CzechLogistic);
            Dodaj(MetodaEksportuEnum.CzechLogisticPpl, "Czech Logistic - PPL", SpedytorEnum.CzechLogistic, InterfejsPrzewoznika.CzechLogistic);
            Dodaj(MetodaEksportuEnum.CzechLogisticSp, "Czech Logistic - SP", SpedytorEnum.CzechLogistic, InterfejsPrzewoznika.CzechLogistic);
            Dodaj(MetodaEksportuEnum.CzechLogisticGls, "Czech Logistic - GLS", SpedytorEnum.CzechLogistic, InterfejsPrzewoznika.CzechLogistic);
            Dodaj(MetodaEksportuEnum.CzechLogisticFed, "Czech Logistic - FED", SpedytorEnum.CzechLogistic, InterfejsPrzewoznika.CzechLogistic);
            Dodaj(MetodaEksportuEnum.CzechLogisticDpdRo, "Czech Logistic - DPD RO", SpedytorEnum.CzechLogistic, InterfejsPrzewoznika.CzechLogistic);
            Dodaj(MetodaEksportuEnum.CzechLogistic123Kurier, "Czech Logistic - 123 Kurier", SpedytorEnum.CzechLogistic, InterfejsPrzewoznika.CzechLogistic);
            Dodaj(MetodaEksportuEnum.WzaAllegroDpdOdbiorWPunkcie, "Wysyłam z Allegro - Allegro DPD odbiór w punkcie", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.PocztaValroviaKurier2021, "Poczta Polska - Valrovia Kurier 2021", PP, EN);
            Dodaj(MetodaEksportuEnum.PocztaValroviaKurierNaDzis, "Poczta Polska - Valrovia Kurier na dziś", PP, EN);
            // Reczny has the same unknown spedytor and Inny interface as Zlecenie. Unlike Zlecenie
            // and InnyPrzewoznik, it keeps CzyNieZwracaNumeruListu false.
            Dodaj(MetodaEksportuEnum.Reczny, "List ręczny", SpedytorEnum.Nieznany, InterfejsPrzewoznika.Inny);
            Dodaj(MetodaEksportuEnum.Doreczenie, "Poczta Polska - Doręczenie", PP, EN);
            Dodaj(MetodaEksportuEnum.DoreczenieLPAN, "Poczta Polska - Doręczenie LPAN", PP, EN);
            Dodaj(MetodaEksportuEnum.CzechLogisticFofr, "Czech Logistic - FOFR", SpedytorEnum.CzechLogistic, InterfejsPrzewoznika.CzechLogistic);
            Dodaj(MetodaEksportuEnum.CzechLogisticGeis, "Czech Logistic - GEIS", SpedytorEnum.CzechLogistic, InterfejsPrzewoznika.CzechLogistic);
            // The sixteen Packeta entries through PacketaBgSpeedy form one contiguous block on the
            // Packetery interface member.
            Dodaj(MetodaEksportuEnum.PacketaChpost, "Packeta - CH Post", SpedytorEnum.Packeta, InterfejsPrzewoznika.Packetery);
            Dodaj(MetodaEksportuEnum.PacketaChpostPriority, "Packeta - CH Post Priority", SpedytorEnum.Packeta, InterfejsPrzewoznika.Packetery);
            Dodaj(MetodaEksportuEnum.PacketaUarosan, "Packeta - UA Rosan", SpedytorEnum.Packeta, InterfejsPrzewoznika.Packetery);
            Dodaj(MetodaEksportuEnum.PacketaUanovaposhta, "Packeta - UA Nova Poshta", SpedytorEnum.Packeta, InterfejsPrzewoznika.Packetery);
            Dodaj(MetodaEksportuEnum.PacketaRupost, "Packeta - RU Post", SpedytorEnum.Packeta, InterfejsPrzewoznika.Packetery);
            Dodaj(MetodaEksportuEnum.PacketaRuposthome, "Packeta - RU Post Home", SpedytorEnum.Packeta, InterfejsPrzewoznika.Packetery);
            Dodaj(MetodaEksportuEnum.PacketaRuposthomeems, "Packeta - RU Post Home EMS", SpedytorEnum.Packeta, InterfejsPrzewoznika.Packetery);
            Dodaj(MetodaEksportuEnum.PacketaRuposteconomy, "Packeta - RU Post Economy", SpedytorEnum.Packeta, InterfejsPrzewoznika.Packetery);
            Dodaj(MetodaEksportuEnum.PacketaGbroyal24, "Packeta - GB Royal Mail 24", SpedytorEnum.Packeta, InterfejsPrzewoznika.Packetery);
            Dodaj(MetodaEksportuEnum.PacketaGbroyal48, "Packeta - GB Royal Mail 48", SpedytorEnum.Packeta, InterfejsPrzewoznika.Packetery);
            Dodaj(MetodaEksportuEnum.PacketaCzHome, "Packeta - CZ Home", SpedytorEnum.Packeta, InterfejsPrzewoznika.Packetery);
            Dodaj(MetodaEksportuEnum.PacketaSkSlovakPost, "Packeta - SK Slovak Post", SpedytorEnum.Packeta, InterfejsPrzewoznika.Packetery);
            Dodaj(MetodaEksportuEnum.PacketaSkHome, "Packeta - SK Home", SpedytorEnum.Packeta, InterfejsPrzewoznika.Packetery);
            Dodaj(MetodaEksportuEnum.PacketaHuHome, "Packeta - HU Home", SpedytorEnum.Packeta, InterfejsPrzewoznika.Packetery);
            Dodaj(MetodaEksportuEnum.PacketaRoHome, "Packeta - RO Home", SpedytorEnum.Packeta, InterfejsPrzewoznika.Packetery);
            Dodaj(MetodaEksportuEnum.PacketaBgSpeedy, "Packeta - BG Speedy", SpedytorEnum.Packeta, InterfejsPrzewoznika.Packetery);
            Dodaj(MetodaEksportuEnum.WzaAllegroDpdZaGranice, "Wysyłam z Allegro - Allegro DPD za granicę", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegroOneUps, "Wysyłam z Allegro - Allegro One (UPS)", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegroOneBoxOneKurier, "Wysyłam z Allegro - Allegro One Box (One Kurier)", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegroOnePunktOneKurier, "Wysyłam z Allegro - Allegro One Punkt (One Kurier)", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegroOneKurierXpress, "Wysyłam z Allegro - Allegro One Kurier", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie, "Wysyłam z Allegro - Allegro Odbiór w Punkcie UPS", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegroPaczkomaty, "Wysyłam z Allegro - Allegro InPost", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegro, "Wysyłam z Allegro - Allegro", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegroOneKurierJutro, "Wysyłam z Allegro - Allegro One Kurier - dostawa jutro", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegroOneKurierDzis, "Wysyłam z Allegro - Allegro One Kurier - dostawa dzisiaj", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegroOneBoxOneKurierDzis, "Wysyłam z Allegro - Allegro One Box (One Kurier) - dostawa dzisiaj", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegroKurierValrovia, "Wysyłam z Allegro - Allegro Kurier Valrovia", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegroOdbiorWPunkcieValrovia, "Wysyłam z Allegro - Allegro Odbiór w Punkcie Valrovia", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegroAutomatValrovia, "Wysyłam z Allegro - Allegro Automat Valrovia", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegroOneBox, "Wysyłam z Allegro - Allegro One Box", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegroOnePunkt, "Wysyłam z Allegro - Allegro One Punkt", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegroKurierDhl, "Wysyłam z Allegro - Allegro Kurier DHL", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WysylamZAllegro, "Wysyłam z Allegro", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.Polkurier, "Polkurier", SpedytorEnum.Polkurier, InterfejsPrzewoznika.Polkurier);
            Dodaj(MetodaEksportuEnum.Pharmalink, "PharmaLink", SpedytorEnum.Pharmalink, InterfejsPrzewoznika.Pharmalink);
            Dodaj(MetodaEksportuEnum.CzechLogistic, "Czech Logistic", SpedytorEnum.CzechLogistic, InterfejsPrzewoznika.CzechLogistic);
            Dodaj(MetodaEksportuEnum.CzechLogisticEMag, "Czech Logistic - eMag", SpedytorEnum.CzechLogistic, InterfejsPrzewoznika.CzechLogistic);
            Dodaj(MetodaEksportuEnum.OlzaLogistic, "Olza Logistic", SpedytorEnum.OlzaLogistic, InterfejsPrzewoznika.OlzaLogistic);
            // GlsPlShopDelivery uses the plain Gls interface, so GetMetodyInterfejsu returns it
            // with the GLS entry, not with GlsDe or GlsHuMyGls.
            Dodaj(MetodaEksportuEnum.GlsPlShopDelivery, "GLS - ShopDelivery", SpedytorEnum.Gls, InterfejsPrzewoznika.Gls);
            Dodaj(MetodaEksportuEnum.WzaPaxyCzechy, "Wysyłam z Allegro - Paxy Czechy", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaPaxySlowacja, "Wysyłam z Allegro - Paxy Słowacja", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaPocztaPolskaCzechy, "Wysyłam z Allegro - Poczta Polska Czechy", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaPocztaPolskaSwiat, "Wysyłam z Allegro - Poczta Polska świat", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaPocztaPolskaSlowacja, "Wysyłam z Allegro - Poczta Polska Słowacja", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegroKurier, "Wysyłam z Allegro - Allegro Kurier", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegroOnePaczkomat, "Wysyłam z Allegro - Allegro One Paczkomat", SpedytorEnum.Allegro, WZA);
            Dodaj(MetodaEksportuEnum.WzaAllegroOneInPostKurier, "Wysyłam z Allegro - Allegro One InPost Kurier", SpedytorEnum.Allegro, WZA);
            // This is the last of 173 entries. A member added after it comes last in every lookup
            // result that includes it. A member never passed to Dodaj makes GetMetoda return null.
            Dodaj(MetodaEksportuEnum.WzaAllegroOneInPostPaczkomat, "Wysyłam z Allegro - Allegro One InPost Paczkomat", SpedytorEnum.Allegro, WZA);
        }

        /// <summary>
        /// One catalogue entry. The same name serves the list, the definitions and e-mail
        /// notifications; every method is offered for every source and in the configurator.
        /// </summary>
        private void Dodaj(MetodaEksportuEnum metoda, string nazwa, SpedytorEnum spedytor, InterfejsPrzewoznika interfejs, bool czyNieZwracaNumeru = false)
        {
            // The entry goes to the end of Metody. Each call builds its own DostepneDla from
            // Enum.GetValues, so entries never share that list. The list holds every defined
            // Zrodlo member; a value outside the enum, such as a cast integer, is in none.
            Metody.Add(new MetodaEksportu
            {
                Metoda = metoda,
                Nazwa = nazwa,
                NazwaPelna = nazwa,
                NazwaDoPowiadomienEmail = nazwa,
                Spedytor = spedytor,
                Interfejs = interfejs,
                CzyNieZwracaNumeruListu = czyNieZwracaNumeru,
                CzyDostepnaWKonfiguratorze = true,
                LinkDoStronyZTypowymiBledami = string.Empty,
                DostepneDla = Enum.GetValues(typeof(Zrodlo)).Cast<Zrodlo>().ToList()
            });
        }

        /// <summary>
        /// Description of the given export method, or null when the catalogue has no such method.
        /// </summary>
        public MetodaEksportu GetMetoda(MetodaEksportuEnum metoda)
        {
            // This scans up to all 173 entries on each call. GetMetoda(MetodaEksportuEnum.Brak)
            // returns null, because no Dodaj call adds Brak.
            return Metody.FirstOrDefault(x => x.Metoda == metoda);
        }

        /// <summary>
        /// Descriptions of the given export methods, in the order given; a method the catalogue
        /// does not hold is left out.
        /// </summary>
        public List<MetodaEksportu> GetMetody(IEnumerable<MetodaEksportuEnum> metody)
        {
            // A null sequence throws ArgumentNullException from Select. Duplicates are kept: [DPD,
            // Brak, DPD] gives two references to the same DPD entry, and Brak is dropped. Each
            // element costs one scan of the catalogue.
            return metody.Select(GetMetoda).Where(x => x != null).ToList();
        }

        /// <summary>
        /// The catalogue's methods offered for the given source, in catalogue order.
        /// </summary>
        public List<MetodaEksportu> GetDostepneMetody(Zrodlo zrodlo)
        {
            // The null check skips an entry without a list instead of throwing. Since Dodaj gives
            // each entry every defined source, any defined Zrodlo returns all 173 entries while
            // nothing changes DostepneDla; an undefined value returns an empty list.
            return Metody.Where(x => x.DostepneDla != null && x.DostepneDla.Contains(zrodlo)).ToList();
        }

        /// <summary>
        /// The catalogue's methods served by the given carrier interface, in catalogue order; an
        /// empty list when none.
        /// </summary>
        public List<MetodaEksportu> GetMetodyInterfejsu(InterfejsPrzewoznika interfejs)
        {
            // The result is a fresh list, but it holds the catalogue's own MetodaEksportu objects.
            // Changing a property on one of them changes what every later lookup returns.
            return Metody.Where(x => x.Interfejs == interfejs).ToList();
        }
    }
}
