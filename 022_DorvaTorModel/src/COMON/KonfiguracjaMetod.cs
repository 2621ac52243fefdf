/*
 * Keeps per-module settings for shipping export methods as one flat list of records, each keyed by
 * a module (Zrodlo) and a method (MetodaEksportuEnum), and reports the file name the settings are
 * stored under. Reads go through a module filter that treats MojaPaczka, AllegroOneShipment and
 * OneShipment as one module sharing MojaPaczka's records. GetKonfiguracjaMetodKontekstowych builds
 * on that filter: it looks up one record per method and copies its two menu flags into a
 * MetodyMenuKontekstowego only when the record is enabled. SetKonfiguracjeDlaModulu writes by key,
 * replacing existing records that have the same module and method. All lookups and updates share
 * the Rekordy list and need it to be non-null, which the constructor ensures for a new instance.
 */
using DorvaTor.Model;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.COMON
{
    /// <summary>
    /// The class implements IUstawienieZapisywalneDoPliku and IKonfiguracjaMetodDlaModulu;
    /// GetNazwaPliku supplies the file name, and the lookup and update methods below work on the
    /// same Rekordy list. The Serializable attribute lets runtime formatters serialize instance
    /// fields, which here means the backing field of Rekordy; the static NAZWA_PLIKU belongs to no
    /// instance and is not serialized with one.
    /// </summary>
    [Serializable]
    public class KonfiguracjaMetod : IUstawienieZapisywalneDoPliku, IKonfiguracjaMetodDlaModulu
    {
        /// <summary>
        /// Starting with an empty list rather than null lets the getters and
        /// SetKonfiguracjeDlaModulu run on a brand-new instance: the getters then return an empty
        /// list, an untouched MetodyMenuKontekstowego or null, and the setter has nothing to
        /// replace.
        /// </summary>
        public KonfiguracjaMetod()
        {
            // The getters and SetKonfiguracjeDlaModulu dereference Rekordy without a null check,
            // so the list must stay non-null; because the property has a public setter, assigning
            // null to it later makes the next call to any of them throw a NullReferenceException.
            this.Rekordy = new List<RekordKonfiguracjiMetody>();
        }
        /// <summary>
        /// Declared public static and neither const nor readonly, so one value is shared by every
        /// instance and any code can reassign it; GetNazwaPliku reads it at call time, so a
        /// reassignment changes the name reported by all instances from then on. The value is a
        /// bare file name with no directory part.
        /// </summary>
        public static string NAZWA_PLIKU = "konfiguracja_metod.xml";

        /// <summary>
        /// The only instance state the class holds. Records are matched by the pair Modul and
        /// Metoda; SetKonfiguracjeDlaModulu leaves at most one record per pair it writes, but items
        /// added to the list directly can create duplicates, and the lookups below then use the
        /// first match in list order.
        /// </summary>
        public List<RekordKonfiguracjiMetody> Rekordy { get; set; }
        /// <summary>
        /// Returns a new list built by ToList, so adding or removing items in the result leaves
        /// Rekordy unchanged. The three modules named in the condition share one set of records: a
        /// call with any of them returns exactly the records stored with Modul equal to MojaPaczka,
        /// in their order within Rekordy.
        /// </summary>
        public List<RekordKonfiguracjiMetody> GetKonfiguracjeDlaModulu(Zrodlo modul)
        {
            // Example: modul = AllegroOneShipment becomes MojaPaczka before filtering, so records
            // stored with Modul = AllegroOneShipment are not returned here. Listing MojaPaczka in
            // the test assigns it to itself and changes nothing; any module not named keeps its
            // own value.
            if (modul == Zrodlo.MojaPaczka || modul == Zrodlo.AllegroOneShipment || modul == Zrodlo.OneShipment)
                modul = Zrodlo.MojaPaczka;
            // The order of Rekordy is kept, which matters because
            // GetKonfiguracjaMetodKontekstowych takes the first record per method from this list.
            // A module with no records gives an empty list, not null.
            return Rekordy.Where(k => k.Modul == modul).ToList();

        }

        /// <summary>
        /// Turns the module's records into one flag pair per carrier service: whether it appears in
        /// the right-click menu and whether it appears in the menu's edit variant. Each block
        /// writes its own distinct properties, so the blocks can be reordered, and a new block can
        /// be added anywhere without affecting the others. Example: Rekordy holds (MojaPaczka,
        /// FedEx, Wlaczona=true, menu=true, edit=false). A call with OneShipment gives Fedex=true
        /// and FedexEdycja=false.
        /// </summary>
        public MetodyMenuKontekstowego GetKonfiguracjaMetodKontekstowych(Zrodlo modul)
        {
            // Built fresh on each call; any property that no block below writes keeps whatever
            // value a newly constructed MetodyMenuKontekstowego has, and the same holds for every
            // method whose record is missing or disabled.
            var result = new MetodyMenuKontekstowego();
            // Filtering by module once here means the many searches below each scan only this
            // module's records instead of the whole of Rekordy; with r records for the module and
            // one block per method, the cost is roughly the number of blocks times r comparisons.
            var konfiguracja = this.GetKonfiguracjeDlaModulu(modul);
            // If the module holds two records for FedEx, only the first in list order is used. The
            // blocks mix Where(...).FirstOrDefault() and FirstOrDefault(predicate); both return
            // the first matching element or null, so the two forms behave the same.
            var k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.FedEx).FirstOrDefault();
            // Wlaczona acts as the master switch. With no record, k?.Wlaczona evaluates to null
            // and null == true is false; with Wlaczona = false the test is false too. Example: a
            // record with Wlaczona = false and WlaczonaWMenuKontekstowym = true leaves Fedex
            // untouched, so disabling a method overrides its menu flags.
            if (k?.Wlaczona == true)
            {
                // The two flags are copied independently of each other. Example: Wlaczona = true,
                // WlaczonaWMenuKontekstowym = false and WlaczonaWMenuKontekstowymEdycja = true
                // give Fedex = false and FedexEdycja = true, so a method can appear only in the
                // edit variant of the menu.
                result.Fedex = k.WlaczonaWMenuKontekstowym;
                result.FedexEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // The variable k is reassigned before every test, so a record found by an earlier
            // block is not tested again in a later one; a block copied without its own assignment
            // line would reuse the previous method's record.
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.TBA).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.Tba = k.WlaczonaWMenuKontekstowym;
                result.TbaEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // AllegroPrzesylkaPolecona fills properties with the same name as its enum value,
            // which is not the case for every block below, so check both the enum name and the
            // property name when adding or renaming a method.
            k = konfiguracja.FirstOrDefault(m => m.Metoda == MetodaEksportuEnum.AllegroPrzesylkaPolecona);
            if (k?.Wlaczona == true)
            {
                result.AllegroPrzesylkaPolecona = k.WlaczonaWMenuKontekstowym;
                result.AllegroPrzesylkaPoleconaEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(m => m.Metoda == MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie);
            if (k?.Wlaczona == true)
            {
                result.AllegroPocztaPolskaOdbiorWPunkcie = k.WlaczonaWMenuKontekstowym;
                result.AllegroPocztaPolskaOdbiorWPunkcieEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // The 48 and 24 variants are separate enum values with separate result properties;
            // enabling AllegroValroviaKurier48 says nothing about AllegroValroviaKurier24, and
            // each needs its own record for the module.
            k = konfiguracja.FirstOrDefault(m => m.Metoda == MetodaEksportuEnum.AllegroValroviaKurier48);
            if (k?.Wlaczona == true)
            {
                result.AllegroValroviaKurier48 = k.WlaczonaWMenuKontekstowym;
                result.AllegroValroviaKurier48Edycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(m => m.Metoda == MetodaEksportuEnum.AllegroValroviaKurier24);
            if (k?.Wlaczona == true)
            {
                result.AllegroValroviaKurier24 = k.WlaczonaWMenuKontekstowym;
                result.AllegroValroviaKurier24Edycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // Enum and property names differ here: PocztaZwyklyEkonomiczny fills
            // PocztaListZwyklyEkonomiczny. The same insertion of List holds for
            // PocztaZwyklyPriorytetowy, PocztaZwyklyFirmowyEkonomiczny and
            // PocztaZwyklyFirmowyPriorytetowy below, so a text search for the enum name alone will
            // not find where these properties are set.
            k = konfiguracja.FirstOrDefault(m => m.Metoda == MetodaEksportuEnum.PocztaZwyklyEkonomiczny);
            if (k?.Wlaczona == true)
            {
                result.PocztaListZwyklyEkonomiczny = k.WlaczonaWMenuKontekstowym;
                result.PocztaListZwyklyEkonomicznyEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // The two Nierejestrowana blocks keep the enum name unchanged in their result
            // properties, unlike the PocztaZwykly blocks around them.
            k = konfiguracja.FirstOrDefault(m => m.Metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna);
            if (k?.Wlaczona == true)
            {
                result.PocztaNierejestrowanaKrajowaEkonomiczna = k.WlaczonaWMenuKontekstowym;
                result.PocztaNierejestrowanaKrajowaEkonomicznaEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(m => m.Metoda == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa);
            if (k?.Wlaczona == true)
            {
                result.PocztaNierejestrowanaKrajowaPriorytetowa = k.WlaczonaWMenuKontekstowym;
                result.PocztaNierejestrowanaKrajowaPriorytetowaEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(m => m.Metoda == MetodaEksportuEnum.PocztaZwyklyPriorytetowy);
            if (k?.Wlaczona == true)
            {
                result.PocztaListZwyklyPriorytetowy = k.WlaczonaWMenuKontekstowym;
                result.PocztaListZwyklyPriorytetowyEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(m => m.Metoda == MetodaEksportuEnum.PocztaZwyklyFirmowyEkonomiczny);
            if (k?.Wlaczona == true)
            {
                result.PocztaListZwyklyFirmowyEkonomiczny = k.WlaczonaWMenuKontekstowym;
                result.PocztaListZwyklyFirmowyEkonomicznyEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(m => m.Metoda == MetodaEksportuEnum.PocztaZwyklyFirmowyPriorytetowy);
            if (k?.Wlaczona == true)
            {
                result.PocztaListZwyklyFirmowyPriorytetowy = k.WlaczonaWMenuKontekstowym;
                result.PocztaListZwyklyFirmowyPriorytetowyEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // PocztaValrovia and the PocztaValroviaKurier2021 value below are distinct enum
            // values, so each is enabled and flagged by its own record.
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.PocztaValrovia).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.PocztaValrovia = k.WlaczonaWMenuKontekstowym;
                result.PocztaValroviaEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // ValroviaSameDayPlus2021 fills the PocztaValroviaKurier2021 pair.
            k = konfiguracja.FirstOrDefault(m => m.Metoda == MetodaEksportuEnum.PocztaValroviaKurier2021);
            if (k?.Wlaczona == true)
            {
                result.PocztaValroviaKurier2021 = k.WlaczonaWMenuKontekstowym;
                result.PocztaValroviaKurier2021Edycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // Names differ again: PocztaPrzesylkaBiznesowa fills PocztaBiznesowa, dropping
            // Przesylka; the three PocztaPrzesylkaFirmowaPolecona blocks below drop it too, and
            // the last two also shorten Ekonomiczna and Priorytetowa to Eko and Prio.
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.PocztaPrzesylkaBiznesowa).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.PocztaBiznesowa = k.WlaczonaWMenuKontekstowym;
                result.PocztaBiznesowaEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPolecona).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.PocztaFirmowaPolecona = k.WlaczonaWMenuKontekstowym;
                result.PocztaFirmowaPoleconaEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(m => m.Metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaEkonomiczna);
            if (k?.Wlaczona == true)
            {
                result.PocztaFirmowaPoleconaEko = k.WlaczonaWMenuKontekstowym;
                result.PocztaFirmowaPoleconaEkoEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(m => m.Metoda == MetodaEksportuEnum.PocztaPrzesylkaFirmowaPoleconaPriorytetowa);
            if (k?.Wlaczona == true)
            {
                result.PocztaFirmowaPoleconaPrio = k.WlaczonaWMenuKontekstowym;
                result.PocztaFirmowaPoleconaPrioEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // PocztaPoleconyPriorytetowy fills PocztaPoleconaPrio, and the next block maps
            // PocztaPoleconyEkonomiczny to PocztaPoleconaEko, so the property changes Polecony to
            // Polecona as well as shortening the ending.
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.PocztaPoleconyPriorytetowy).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.PocztaPoleconaPrio = k.WlaczonaWMenuKontekstowym;
                result.PocztaPoleconaPrioEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.PocztaPoleconyEkonomiczny).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.PocztaPoleconaEko = k.WlaczonaWMenuKontekstowym;
                result.PocztaPoleconaEkoEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // Only the menu flag is copied for PocztaPaczkaMini; the record's
            // WlaczonaWMenuKontekstowymEdycja is not read, so that setting has no effect on what
            // this method returns. The same holds for PocztaPaczkaMiniPrio below.
            k = konfiguracja.FirstOrDefault(m => m.Metoda == MetodaEksportuEnum.PocztaPaczkaMini);
            if (k?.Wlaczona == true)
            {
                result.PocztaPaczkaMini = k.WlaczonaWMenuKontekstowym;
            }
            k = konfiguracja.FirstOrDefault(m => m.Metoda == MetodaEksportuEnum.PocztaPaczkaMiniPrio);
            if (k?.Wlaczona == true)
            {
                result.PocztaPaczkaMiniPrio = k.WlaczonaWMenuKontekstowym;
            }
            // PocztaPaczkaPocztowa fills PaczkaPocztowa without the Poczta prefix, while its
            // Ekonomiczna and Priorytetowa variants below keep the prefix and become
            // PocztaPaczkaPocztowaEko and PocztaPaczkaPocztowaPrio.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.PocztaPaczkaPocztowa);
            if (k?.Wlaczona == true)
            {
                result.PaczkaPocztowa = k.WlaczonaWMenuKontekstowym;
                result.PaczkaPocztowaEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.PocztaPaczkaPocztowaEkonomiczna);
            if (k?.Wlaczona == true)
            {
                result.PocztaPaczkaPocztowaEko = k.WlaczonaWMenuKontekstowym;
                result.PocztaPaczkaPocztowaEkoEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.PocztaPaczkaPocztowaPriorytetowa);
            if (k?.Wlaczona == true)
            {
                result.PocztaPaczkaPocztowaPrio = k.WlaczonaWMenuKontekstowym;
                result.PocztaPaczkaPocztowaPrioEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // PocztaPaczka24 and PocztaPaczka48 are independent; each block fills only the pair
            // carrying its own number.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.PocztaPaczka24);
            if (k?.Wlaczona == true)
            {
                result.PocztaPaczka24 = k.WlaczonaWMenuKontekstowym;
                result.PocztaPaczka24Edycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.PocztaPaczka48);
            if (k?.Wlaczona == true)
            {
                result.PocztaPaczka48 = k.WlaczonaWMenuKontekstowym;
                result.PocztaPaczka48Edycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // PocztaZagranicznaPolecona fills ZagranicznaPolecona, dropping the Poczta prefix,
            // whereas PocztaGlobalExpres in the next block keeps it.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.PocztaZagranicznaPolecona);
            if (k?.Wlaczona == true)
            {
                result.ZagranicznaPolecona = k.WlaczonaWMenuKontekstowym;
                result.ZagranicznaPoleconaEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.PocztaGlobalExpres);
            if (k?.Wlaczona == true)
            {
                result.PocztaGlobalExpres = k.WlaczonaWMenuKontekstowym;
                result.PocztaGlobalExpresEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // The enum value ends in Ekon but the properties end in Eko; the Prio variant below
            // uses the same spelling in enum and property.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiEkon);
            if (k?.Wlaczona == true)
            {
                result.PocztaPaczkaZagranicznaDoUniiEko = k.WlaczonaWMenuKontekstowym;
                result.PocztaPaczkaZagranicznaDoUniiEkoEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiPrio);
            if (k?.Wlaczona == true)
            {
                result.PocztaPaczkaZagranicznaDoUniiPrio = k.WlaczonaWMenuKontekstowym;
                result.PocztaPaczkaZagranicznaDoUniiPrioEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.PocztaPrzesylkaPaletowa);
            if (k?.Wlaczona == true)
            {
                result.PocztaPrzesylkaPaletowa = k.WlaczonaWMenuKontekstowym;
                result.PocztaPrzesylkaPaletowaEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // InPostKurier and InPostPolecony are separate from the ShipX and Allegro InPost
            // values further down; each of them needs its own enabled record, and enabling one
            // does not carry over to another.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.InPostKurier);
            if (k?.Wlaczona == true)
            {
                result.InPostKurier = k.WlaczonaWMenuKontekstowym;
                result.InPostKurierEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.InPostPolecony);
            if (k?.Wlaczona == true)
            {
                result.InPostPolecony = k.WlaczonaWMenuKontekstowym;
                result.InPostPoleconyEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // Paczkomaty, InPostAllegroPaczkomaty and InPostShipXPaczkomaty are three distinct
            // enum values with three distinct result pairs.
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.Paczkomaty).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.Paczkomaty = k.WlaczonaWMenuKontekstowym;
                result.PaczkomatyEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.InPostAllegro).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.InPostAllegro = k.WlaczonaWMenuKontekstowym;
                result.InPostAllegroEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.InPostAllegroPaczkomaty).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.InPostAllegroPaczkomaty = k.WlaczonaWMenuKontekstowym;
                result.InPostAllegroPaczkomatyEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.InPostAllegroMiniPaczka).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.InPostAllegroMiniPaczka = k.WlaczonaWMenuKontekstowym;
                result.InPostAllegroMiniPaczkaEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.InPostAllegroKurier).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.InPostAllegroKurier = k.WlaczonaWMenuKontekstowym;
                result.InPostAllegroKurierEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // The ShipX blocks resemble the InPost and InPostAllegro blocks above but read
            // different enum values, so a module configured only for InPostKurier leaves
            // InPostShipXKurier unset.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.InPostShipXKurier);
            if (k?.Wlaczona == true)
            {
                result.InPostShipXKurier = k.WlaczonaWMenuKontekstowym;
                result.InPostShipXKurierEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.InPostShipXPaczkomaty);
            if (k?.Wlaczona == true)
            {
                result.InPostShipXPaczkomaty = k.WlaczonaWMenuKontekstowym;
                result.InPostShipXPaczkomatyEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.InPostShipXAllegroPaczkomaty);
            if (k?.Wlaczona == true)
            {
                result.InPostShipXAllegroPaczkomaty = k.WlaczonaWMenuKontekstowym;
                result.InPostShipXAllegroPaczkomatyEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.InPostShipXAllegroPolecony);
            if (k?.Wlaczona == true)
            {
                result.InPostShipXAllegroPolecony = k.WlaczonaWMenuKontekstowym;
                result.InPostShipXAllegroPoleconyEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.InPostShipXAllegroKurier);
            if (k?.Wlaczona == true)
            {
                result.InPostShipXAllegroKurier = k.WlaczonaWMenuKontekstowym;
                result.InPostShipXAllegroKurierEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // The property uses a lowercase w, PaczkawRuch, while the enum value is PaczkaWRuch;
            // the Allegro variant in the next block keeps the name PaczkaWRuchAllegro and copies
            // only the menu flag, leaving its record's edit flag unread.
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.PaczkaWRuch).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.PaczkawRuch = k.WlaczonaWMenuKontekstowym;
                result.PaczkawRuchEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.PaczkaWRuchAllegro).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.PaczkaWRuchAllegro = k.WlaczonaWMenuKontekstowym;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.DeltaKurier);
            if (k?.Wlaczona == true)
            {
                result.DeltaKurier = k.WlaczonaWMenuKontekstowym;
                result.DeltaKurierEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // SchenkerParcel and SchenkerSystem are handled as two separate methods, each with its
            // own record and pair.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.SchenkerParcel);
            if (k?.Wlaczona == true)
            {
                result.SchenkerParcel = k.WlaczonaWMenuKontekstowym;
                result.SchenkerParcelEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.SchenkerSystem);
            if (k?.Wlaczona == true)
            {
                result.SchenkerSystem = k.WlaczonaWMenuKontekstowym;
                result.SchenkerSystemEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // AllegroDpd, DPD and DpdPickUp are three separate values; the DPD value is written in
            // capitals in the enum but fills Dpd and DpdEdycja on the result.
            k = konfiguracja.FirstOrDefault(m => m.Metoda == MetodaEksportuEnum.AllegroDpd);
            if (k?.Wlaczona == true)
            {
                result.AllegroDpd = k.WlaczonaWMenuKontekstowym;
                result.AllegroDpdEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.DPD).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.Dpd = k.WlaczonaWMenuKontekstowym;
                result.DpdEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(m => m.Metoda == MetodaEksportuEnum.DpdPickUp);
            if (k?.Wlaczona == true)
            {
                result.DpdPickUp = k.WlaczonaWMenuKontekstowym;
                result.DpdPickUpEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(m => m.Metoda == MetodaEksportuEnum.Dsv);
            if (k?.Wlaczona == true)
            {
                result.Dsv = k.WlaczonaWMenuKontekstowym;
                result.DsvEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(m => m.Metoda == MetodaEksportuEnum.Zlecenie);
            if (k?.Wlaczona == true)
            {
                result.Zlecenie = k.WlaczonaWMenuKontekstowym;
                result.ZlecenieEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.PatronService);
            if (k?.Wlaczona == true)
            {
                result.PatronService = k.WlaczonaWMenuKontekstowym;
                result.PatronServiceEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.Suus);
            if (k?.Wlaczona == true)
            {
                result.Suus = k.WlaczonaWMenuKontekstowym;
                result.SuusEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // The enum value Geis fills GeisParcel, while GeisCargo in the next block keeps its
            // name; code looking for the result of the Geis value has to read GeisParcel.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.Geis);
            if (k?.Wlaczona == true)
            {
                result.GeisParcel = k.WlaczonaWMenuKontekstowym;
                result.GeisParcelEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.GeisCargo);
            if (k?.Wlaczona == true)
            {
                result.GeisCargo = k.WlaczonaWMenuKontekstowym;
                result.GeisCargoEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // The seven Gls blocks, from Gls to GlsSlovakia, each read their own enum value; there
            // is no fallback from a country variant to plain Gls, so GlsDe stays unset unless
            // GlsDe itself has an enabled record.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.Gls);
            if (k?.Wlaczona == true)
            {
                result.Gls = k.WlaczonaWMenuKontekstowym;
                result.GlsEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.GlsPlShopDelivery);
            if (k?.Wlaczona == true)
            {
                result.GlsPlShopDelivery = k.WlaczonaWMenuKontekstowym;
                result.GlsPlShopDeliveryEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.GlsDe);
            if (k?.Wlaczona == true)
            {
                result.GlsDe = k.WlaczonaWMenuKontekstowym;
                result.GlsDeEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.GlsCz);
            if (k?.Wlaczona == true)
            {
                result.GlsCz = k.WlaczonaWMenuKontekstowym;
                result.GlsCzEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.GlsHungary);
            if (k?.Wlaczona == true)
            {
                result.GlsHungary = k.WlaczonaWMenuKontekstowym;
                result.GlsHungaryEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.GlsRomania);
            if (k?.Wlaczona == true)
            {
                result.GlsRomania = k.WlaczonaWMenuKontekstowym;
                result.GlsRomaniaEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.GlsSlovakia);
            if (k?.Wlaczona == true)
            {
                result.GlsSlovakia = k.WlaczonaWMenuKontekstowym;
                result.GlsSlovakiaEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.JasFbg);
            if (k?.Wlaczona == true)
            {
                result.JasFbg = k.WlaczonaWMenuKontekstowym;
                result.JasFbgEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.Rhenus);
            if (k?.Wlaczona == true)
            {
                result.Rhenus = k.WlaczonaWMenuKontekstowym;
                result.RhenusEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // CzechLogistic and its eight suffixed variants below are independent methods; a
            // module with only CzechLogistic enabled leaves CzechLogisticGls and the others at
            // their initial values.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.CzechLogistic);
            if (k?.Wlaczona == true)
            {
                result.CzechLogistic = k.WlaczonaWMenuKontekstowym;
                result.CzechLogisticEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.CzechLogisticEMag);
            if (k?.Wlaczona == true)
            {
                result.CzechLogisticEMag = k.WlaczonaWMenuKontekstowym;
                result.CzechLogisticEMagEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.CzechLogisticCp);
            if (k?.Wlaczona == true)
            {
                result.CzechLogisticCp = k.WlaczonaWMenuKontekstowym;
                result.CzechLogisticCpEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.CzechLogisticGls);
            if (k?.Wlaczona == true)
            {
                result.CzechLogisticGls = k.WlaczonaWMenuKontekstowym;
                result.CzechLogisticGlsEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.CzechLogisticFofr);
            if (k?.Wlaczona == true)
            {
                result.CzechLogisticFofr = k.WlaczonaWMenuKontekstowym;
                result.CzechLogisticFofrEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.CzechLogisticGeis);
            if (k?.Wlaczona == true)
            {
                result.CzechLogisticGeis = k.WlaczonaWMenuKontekstowym;
                result.CzechLogisticGeisEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.CzechLogisticSp);
            if (k?.Wlaczona == true)
            {
                result.CzechLogisticSp = k.WlaczonaWMenuKontekstowym;
                result.CzechLogisticSpEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.CzechLogistic123Kurier);
            if (k?.Wlaczona == true)
            {
                result.CzechLogistic123Kurier = k.WlaczonaWMenuKontekstowym;
                result.CzechLogistic123KurierEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.CzechLogisticDpdRo);
            if (k?.Wlaczona == true)
            {
                result.CzechLogisticDpdRo = k.WlaczonaWMenuKontekstowym;
                result.CzechLogisticDpdRoEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // Dhl24, Dhl24Zwrot, DhlParcelShop and Dhl24AllegroWieczor are separate values, each
            // read by its own block, with OlzaLogistic placed between them.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.Dhl24);
            if (k?.Wlaczona == true)
            {
                result.Dhl24 = k.WlaczonaWMenuKontekstowym;
                result.Dhl24Edycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.OlzaLogistic);
            if (k?.Wlaczona == true)
            {
                result.OlzaLogistic = k.WlaczonaWMenuKontekstowym;
                result.OlzaLogisticEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.Dhl24Zwrot);
            if (k?.Wlaczona == true)
            {
                result.Dhl24Zwrot = k.WlaczonaWMenuKontekstowym;
                result.Dhl24ZwrotEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.DhlParcelShop);
            if (k?.Wlaczona == true)
            {
                result.DhlParcelShop = k.WlaczonaWMenuKontekstowym;
                result.DhlParcelShopEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.Dhl24AllegroWieczor);
            if (k?.Wlaczona == true)
            {
                result.Dhl24AllegroWieczor = k.WlaczonaWMenuKontekstowym;
                result.Dhl24AllegroWieczorEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // OmnisellDhl is its own enum value and is not affected by the Dhl24 records above.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.OmnisellDhl);
            if (k?.Wlaczona == true)
            {
                result.OmnisellDhl = k.WlaczonaWMenuKontekstowym;
                result.OmnisellDhlEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.Pekaes);
            if (k?.Wlaczona == true)
            {
                result.Pekaes = k.WlaczonaWMenuKontekstowym;
                result.PekaesEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.Polkurier);
            if (k?.Wlaczona == true)
            {
                result.Polkurier = k.WlaczonaWMenuKontekstowym;
                result.PolkurierEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.Pharmalink);
            if (k?.Wlaczona == true)
            {
                result.Pharmalink = k.WlaczonaWMenuKontekstowym;
                result.PharmalinkEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // The six PostInt blocks each map one enum value to the pair with the identical name.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.PostIntAutomatic);
            if (k?.Wlaczona == true)
            {
                result.PostIntAutomatic = k.WlaczonaWMenuKontekstowym;
                result.PostIntAutomaticEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.PostIntNovaPoczta);
            if (k?.Wlaczona == true)
            {
                result.PostIntNovaPoczta = k.WlaczonaWMenuKontekstowym;
                result.PostIntNovaPocztaEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.PostIntUkrposhta);
            if (k?.Wlaczona == true)
            {
                result.PostIntUkrposhta = k.WlaczonaWMenuKontekstowym;
                result.PostIntUkrposhtaEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.PostIntInPost);
            if (k?.Wlaczona == true)
            {
                result.PostIntInPost = k.WlaczonaWMenuKontekstowym;
                result.PostIntInPostEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.PostIntJustIn);
            if (k?.Wlaczona == true)
            {
                result.PostIntJustIn = k.WlaczonaWMenuKontekstowym;
                result.PostIntJustInEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.PostIntSat);
            if (k?.Wlaczona == true)
            {
                result.PostIntSat = k.WlaczonaWMenuKontekstowym;
                result.PostIntSatEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.SkyLogistic);
            if (k?.Wlaczona == true)
            {
                result.SkyLogistic = k.WlaczonaWMenuKontekstowym;
                result.SkyLogisticEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.Raben);
            if (k?.Wlaczona == true)
            {
                result.Raben = k.WlaczonaWMenuKontekstowym;
                result.RabenEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // Ups, UpsAccessPoint and AllegroUpsAccessPoint are matched separately, as are the Wza
            // UPS values below; none of these blocks reads another's record.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.Ups);
            if (k?.Wlaczona == true)
            {
                result.Ups = k.WlaczonaWMenuKontekstowym;
                result.UpsEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.UpsAccessPoint);
            if (k?.Wlaczona == true)
            {
                result.UpsAccessPoint = k.WlaczonaWMenuKontekstowym;
                result.UpsAccessPointEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.AllegroUpsAccessPoint);
            if (k?.Wlaczona == true)
            {
                result.AllegroUpsAccessPoint = k.WlaczonaWMenuKontekstowym;
                result.AllegroUpsAccessPointEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // WzAAllegroUpsDo10 spells the prefix with a capital A, while the following Wza blocks
            // use a lowercase a; enum member and property share the spelling in each case, so a
            // new block must copy the exact casing of its enum value.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzAAllegroUpsDo10);
            if (k?.Wlaczona == true)
            {
                result.WzAAllegroUpsDo10 = k.WlaczonaWMenuKontekstowym;
                result.WzAAllegroUpsDo10Edycja = k.WlaczonaWMenuKontekstowymEdycja;
            }


            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie);
            if (k?.Wlaczona == true)
            {
                result.WzaAllegroUpsOdbiorWPunkcie = k.WlaczonaWMenuKontekstowym;
                result.WzaAllegroUpsOdbiorWPunkcieEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaUps);
            if (k?.Wlaczona == true)
            {
                result.WzaUps = k.WlaczonaWMenuKontekstowym;
                result.WzaUpsEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaAllegroKurierDhl);
            if (k?.Wlaczona == true)
            {
                result.WzaAllegroKurierDhl = k.WlaczonaWMenuKontekstowym;
                result.WzaAllegroKurierDhlEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaAllegroDpd);
            if (k?.Wlaczona == true)
            {
                result.WzaAllegroDpd = k.WlaczonaWMenuKontekstowym;
                result.WzaAllegroDpdEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaAllegroDpdZaGranice);
            if (k?.Wlaczona == true)
            {
                result.WzaAllegroDpdZaGranice = k.WlaczonaWMenuKontekstowym;
                result.WzaAllegroDpdZaGraniceEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaDpd);
            if (k?.Wlaczona == true)
            {
                result.WzaDpd = k.WlaczonaWMenuKontekstowym;
                result.WzaDpdEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaFedex);
            if (k?.Wlaczona == true)
            {
                result.WzaFedex = k.WlaczonaWMenuKontekstowym;
                result.WzaFedexEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // WysylamZAllegro and the WzaAllegroOne values below are distinct methods, each
            // needing its own enabled record.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WysylamZAllegro);
            if (k?.Wlaczona == true)
            {
                result.WysylamZAllegro = k.WlaczonaWMenuKontekstowym;
                result.WysylamZAllegroEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaAllegroPunkty);
            if (k?.Wlaczona == true)
            {
                result.WzaAllegroPunkty = k.WlaczonaWMenuKontekstowym;
                result.WzaAllegroPunktyEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaAllegroOneUps);
            if (k?.Wlaczona == true)
            {
                result.WzaAllegroOneUps = k.WlaczonaWMenuKontekstowym;
                result.WzaAllegroOneUpsEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaAllegroOneBox);
            if (k?.Wlaczona == true)
            {
                result.WzaAllegroOneBox = k.WlaczonaWMenuKontekstowym;
                result.WzaAllegroOneBoxEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaAllegroOnePunkt);
            if (k?.Wlaczona == true)
            {
                result.WzaAllegroOnePunkt = k.WlaczonaWMenuKontekstowym;
                result.WzaAllegroOnePunktEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // Combined values such as WzaAllegroOneBoxOneKurier are their own enum members; their
            // flags come only from their own record, not from the records of the simpler values
            // above.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaAllegroOneBoxOneKurier);
            if (k?.Wlaczona == true)
            {
                result.WzaAllegroOneBoxOneKurier = k.WlaczonaWMenuKontekstowym;
                result.WzaAllegroOneBoxOneKurierEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaAllegroOnePunktOneKurier);
            if (k?.Wlaczona == true)
            {
                result.WzaAllegroOnePunktOneKurier = k.WlaczonaWMenuKontekstowym;
                result.WzaAllegroOnePunktOneKurierEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaAllegroOneKurierXpress);
            if (k?.Wlaczona == true)
            {
                result.WzaAllegroOneKurierXpress = k.WlaczonaWMenuKontekstowym;
                result.WzaAllegroOneKurierXpressEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaAllegroOneKurierJutro);
            if (k?.Wlaczona == true)
            {
                result.WzaAllegroOneKurierJutro = k.WlaczonaWMenuKontekstowym;
                result.WzaAllegroOneKurierJutroEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaAllegroOneKurierDzis);
            if (k?.Wlaczona == true)
            {
                result.WzaAllegroOneKurierDzis = k.WlaczonaWMenuKontekstowym;
                result.WzaAllegroOneKurierDzisEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaAllegroOneBoxOneKurierDzis);
            if (k?.Wlaczona == true)
            {
                result.WzaAllegroOneBoxOneKurierDzis = k.WlaczonaWMenuKontekstowym;
                result.WzaAllegroOneBoxOneKurierDzisEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // WzA_AllegroOneKurierValrovia fills the WzaAllegroKurierValrovia pair.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaAllegroKurierValrovia);
            if (k?.Wlaczona == true)
            {
                result.WzaAllegroKurierValrovia = k.WlaczonaWMenuKontekstowym;
                result.WzaAllegroKurierValroviaEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // WzA_AllegroOneValrovia fills the WzaAllegroOdbiorWPunkcieValrovia pair. The automat
            // variant fills WzaAllegroAutomatValrovia.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaAllegroOdbiorWPunkcieValrovia);
            if (k?.Wlaczona == true)
            {
                result.WzaAllegroOdbiorWPunkcieValrovia = k.WlaczonaWMenuKontekstowym;
                result.WzaAllegroOdbiorWPunkcieValroviaEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaAllegroAutomatValrovia);
            if (k?.Wlaczona == true)
            {
                result.WzaAllegroAutomatValrovia = k.WlaczonaWMenuKontekstowym;
                result.WzaAllegroAutomatValroviaEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // WzaAllegroPaczkomaty is separate from both InPostAllegroPaczkomaty and
            // InPostShipXAllegroPaczkomaty above, despite the similar names.
            k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaAllegroPaczkomaty);
            if (k?.Wlaczona == true)
            {
                result.WzaAllegroPaczkomaty = k.WlaczonaWMenuKontekstowym;
                result.WzaAllegroPaczkomatyEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
           k = konfiguracja.FirstOrDefault(x => x.Metoda == MetodaEksportuEnum.WzaAllegroDpdOdbiorWPunkcie);
            if (k?.Wlaczona == true)
            {
                result.WzaAllegroDpdOdbiorWPunkcie = k.WlaczonaWMenuKontekstowym;
                result.WzaAllegroDpdOdbiorWPunkcieEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }

            // The nine APaczka blocks each read their own value; APaczkaDPD is spelled in capitals
            // in both enum and properties, unlike Dpd for the plain DPD value above.
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.APaczkaDhl).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.APaczkaDhl = k.WlaczonaWMenuKontekstowym;
                result.APaczkaDhlEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.APaczkaDPD).FirstOrDefault();
            if(k?.Wlaczona == true)
            {
                result.APaczkaDPD = k.WlaczonaWMenuKontekstowym;
                result.APaczkaDPDEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.APaczkaKex).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.APaczkaKex = k.WlaczonaWMenuKontekstowym;
                result.APaczkaKexEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.APaczkaInPostKurier).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.APaczkaInPostKurier = k.WlaczonaWMenuKontekstowym;
                result.APaczkaInPostKurierEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.APaczkaInPostPaczkomaty).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.APaczkaInPostPaczkomaty = k.WlaczonaWMenuKontekstowym;
                result.APaczkaInPostPaczkomatyEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.APaczkaFedEx).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.APaczkaFedEx = k.WlaczonaWMenuKontekstowym;
                result.APaczkaFedExEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.APaczkaValrovia).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.APaczkaValrovia = k.WlaczonaWMenuKontekstowym;
                result.APaczkaValroviaEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.APaczkaUps).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.APaczkaUps = k.WlaczonaWMenuKontekstowym;
                result.APaczkaUpsEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.APaczkaTnt).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.APaczkaTnt = k.WlaczonaWMenuKontekstowym;
                result.APaczkaTntEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }


            // NonRouting and PreRouting are two separate SwiatPrzesylek values, each with its own
            // pair.
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.SwiatPrzesylekNonRouting).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.SwiatPrzesylekNonRouting = k.WlaczonaWMenuKontekstowym;
                result.SwiatPrzesylekNonRoutingEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.SwiatPrzesylekPreRouting).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.SwiatPrzesylekPreRouting = k.WlaczonaWMenuKontekstowym;
                result.SwiatPrzesylekPreRoutingEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.EurohermesDhl).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.EurohermesDhl = k.WlaczonaWMenuKontekstowym;
                result.EurohermesDhlEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // Only the edit flag is copied for InnyPrzewoznik; the record's
            // WlaczonaWMenuKontekstowym is not read, so for this method the result carries the
            // edit-menu setting alone.
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.InnyPrzewoznik).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.InnyPrzewoznikEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }

            // The Packeta blocks rename their values: PacketaCzHome fills PacketaHomeCz,
            // PacketaSkHome fills PacketaHomeSk, PacketaSkSlovakPost fills PacketaSlovakPostHd,
            // and the Hu and Ro home values fill properties ending in HomeDelivery; only
            // PacketaBgSpeedy keeps its name.
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.PacketaCzHome).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.PacketaHomeCz = k.WlaczonaWMenuKontekstowym;
                result.PacketaHomeCzEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.PacketaSkHome).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.PacketaHomeSk = k.WlaczonaWMenuKontekstowym;
                result.PacketaHomeSkEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.PacketaSkSlovakPost).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.PacketaSlovakPostHd = k.WlaczonaWMenuKontekstowym;
                result.PacketaSlovakPostHdEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.PacketaHuHome).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.PacketaHuHomeDelivery = k.WlaczonaWMenuKontekstowym;
                result.PacketaHuHomeDeliveryEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.PacketaRoHome).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.PacketaRoHomeDelivery = k.WlaczonaWMenuKontekstowym;
                result.PacketaRoHomeDeliveryEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            k = konfiguracja.Where(m => m.Metoda == MetodaEksportuEnum.PacketaBgSpeedy).FirstOrDefault();
            if (k?.Wlaczona == true)
            {
                result.PacketaBgSpeedy = k.WlaczonaWMenuKontekstowym;
                result.PacketaBgSpeedyEdycja = k.WlaczonaWMenuKontekstowymEdycja;
            }
            // The flags are read at call time; changing Rekordy later does not change an object
            // already returned, so callers that need updated menus call this method again.
            return result;
        }

        /// <summary>
        /// Returns the single record for a module and method, or null when none exists. Unlike the
        /// menu builder it does not test Wlaczona, so a disabled record is returned as it is and
        /// the caller decides what a disabled record means.
        /// </summary>
        public RekordKonfiguracjiMetody GetKonfiguracjeDlaModulu(Zrodlo modul, MetodaEksportuEnum metoda)
        {
            // Same grouping as the list overload: AllegroOneShipment and OneShipment read
            // MojaPaczka's records, and MojaPaczka needs no test because it already maps to
            // itself. Example: (OneShipment, Dsv) returns the record stored as (MojaPaczka, Dsv).
            if (modul == Zrodlo.AllegroOneShipment || modul == Zrodlo.OneShipment)
                modul = Zrodlo.MojaPaczka;
            // If the pair has duplicates, the first one in Rekordy is returned.
            return Rekordy.Where(k => k.Modul == modul && k.Metoda==metoda).FirstOrDefault();
        }

        /// <summary>
        /// Upserts records by the pair Modul and Metoda: every existing record with the same pair
        /// is removed and the new one added. Records for pairs not in the argument stay as they
        /// are, so passing a partial list for a module does not clear its other methods. No module
        /// grouping is applied, so a record passed with Modul = OneShipment is stored under
        /// OneShipment, where the two getters above do not look.
        /// </summary>
        public void SetKonfiguracjeDlaModulu(List<RekordKonfiguracjiMetody> rekordy)
        {
            // Records are applied in order, so if two in the argument share a pair, the later one
            // removes the earlier one just added and wins. Example: [(MojaPaczka, Dsv, enabled),
            // (MojaPaczka, Dsv, disabled)] leaves only the disabled one. Passing Rekordy itself
            // modifies the list being enumerated, and the List enumerator then throws
            // InvalidOperationException; the new list from GetKonfiguracjeDlaModulu does not have
            // that problem.
            foreach (var rekord in rekordy)
            {
                // The scan covers the whole list rather than stopping at the first match, so all
                // duplicates already present for the pair are removed.
                for (int i = 0; i < this.Rekordy.Count; i++)
                {
                    if (this.Rekordy[i].Modul == rekord.Modul && this.Rekordy[i].Metoda == rekord.Metoda)
                    {
                        this.Rekordy.RemoveAt(i);
                        // RemoveAt shifts later items left by one, so the decrement makes the loop
                        // re-check index i. Example: [X, X2, Y] where X and X2 match: removing
                        // index 0 gives [X2, Y]; i goes to -1, then back to 0, and X2 is removed
                        // too. Without the decrement i would move to 1, test Y, and X2 would stay.
                        i--;
                    }
                }
                // Appending puts the new record at the end, so a replaced record moves from its
                // old position to the last one; position only affects lookups when duplicates
                // exist, and this method removes them for the pairs it writes.
                this.Rekordy.Add(rekord);
            }

        }

        /// <summary>
        /// Returns the current value of the static NAZWA_PLIKU, so every instance reports the same
        /// name; the method itself does no file access.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
