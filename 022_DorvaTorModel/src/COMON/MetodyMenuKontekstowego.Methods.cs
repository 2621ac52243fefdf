/*
 * Holds a flat set of boolean switches, most of them in pairs of a flag and its Edycja
 * counterpart, and reports every change through INotifyPropertyChanged so that bound views can
 * refresh. Each setter compares the incoming value with its backing field, stores it only when it
 * differs, and then calls OnPropertyChanged with no argument, so the compiler supplies the
 * property's own name. That call goes to the overload taking PropertyChangedEventArgs, which
 * copies the PropertyChanged delegate and invokes it with this instance as sender. No flag reads
 * or writes another, so any combination of values is allowed, and every flag starts as false until
 * it is assigned.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.Model.COMON
{
    public class MetodyMenuKontekstowego : INotifyPropertyChanged
    {
        #region Zmienne czytane z pliku ustawień 

        /// <summary>
        /// Backing value for Fedex. A new instance starts with false here, so the flag stays off
        /// until something assigns true through the setter.
        /// </summary>
        bool fedex;
        /// <summary>
        /// Public wrapper around fedex. Reading it never raises an event. Only a write that changes
        /// the value notifies, and that notification carries the name "Fedex".
        /// </summary>
        public bool Fedex
        {
            get { return fedex; }
            set
            {
                // The guard keeps repeated assignments silent. If Fedex is already true, setting
                // true again neither writes nor raises an event, so only real transitions reach
                // listeners.
                if (fedex != value)
                {
                    // The field is written before the notification, so a handler that reads Fedex
                    // inside its callback already sees the new value.
                    fedex = value;
                    // No name is passed here. The compiler fills in "Fedex" through
                    // CallerMemberName on OnPropertyChanged, so a rename of this property changes
                    // the string that listeners receive.
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds FedexEdycja, which this class never links to fedex. Either one can be true while
        /// the other is false, so any coupling between them has to live in the calling code.
        /// </summary>
        bool fedexEdycja;
        public bool FedexEdycja
        {
            get { return fedexEdycja; }
            set
            {
                if (fedexEdycja != value)
                {
                    fedexEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores Tba. A change raises PropertyChanged with exactly "Tba", so a listener that
        /// compares against "TBA" or "tba" would never match.
        /// </summary>
        bool tba;
        public bool Tba
        {
            get { return tba; }
            set
            {
                if (tba != value)
                {
                    tba = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// TbaEdycja is announced under its own name, separately from Tba, so a view bound to both
        /// refreshes each one on its own.
        /// </summary>
        bool tbaEdycja;
        public bool TbaEdycja
        {
            get { return tbaEdycja; }
            set
            {
                if (tbaEdycja != value)
                {
                    tbaEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Backing field for SchenkerParcel, kept apart from SchenkerSystem. The two share a
        /// prefix, but nothing in either setter ties them together.
        /// </summary>
        bool schenkerParcel;
        public bool SchenkerParcel
        {
            get { return schenkerParcel; }
            set
            {
                if (schenkerParcel != value)
                {
                    schenkerParcel = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// SchenkerParcelEdycja starts false and changes only through its setter, which notifies
        /// only when the stored value actually flips.
        /// </summary>
        bool schenkerParcelEdycja;
        public bool SchenkerParcelEdycja
        {
            get { return schenkerParcelEdycja; }
            set
            {
                if (schenkerParcelEdycja != value)
                {
                    schenkerParcelEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores SchenkerSystem. Turning it on touches neither SchenkerParcel nor either Edycja
        /// flag, because each setter writes only its own field.
        /// </summary>
        bool schenkerSystem;
        public bool SchenkerSystem
        {
            get { return schenkerSystem; }
            set
            {
                if (schenkerSystem != value)
                {
                    schenkerSystem = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of SchenkerSystem. Assigning the value it already holds does nothing and
        /// raises no event.
        /// </summary>
        bool schenkerSystemEdycja;
        public bool SchenkerSystemEdycja
        {
            get { return schenkerSystemEdycja; }
            set
            {
                if (schenkerSystemEdycja != value)
                {
                    schenkerSystemEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds DeltaKurier. Toggling it from false to true and back raises two events, both named
        /// "DeltaKurier", one for each real transition.
        /// </summary>
        bool deltaKurier;
        public bool DeltaKurier
        {
            get { return deltaKurier; }
            set
            {
                if (deltaKurier != value)
                {
                    deltaKurier = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// DeltaKurierEdycja uses the same steps as its partner: compare, store, then announce the
        /// change under its own property name.
        /// </summary>
        bool deltaKurierEdycja;
        public bool DeltaKurierEdycja
        {
            get { return deltaKurierEdycja; }
            set
            {
                if (deltaKurierEdycja != value)
                {
                    deltaKurierEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Backing value for AllegroDpd. It is distinct from Dpd and from WzaAllegroDpd further
        /// down, and each of these three notifies only under its own name.
        /// </summary>
        bool allegroDpd;
        public bool AllegroDpd
        {
            get { return allegroDpd; }
            set
            {
                if (allegroDpd != value)
                {
                    allegroDpd = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// AllegroDpdEdycja starts false. Listeners learn about it only after a write that differs
        /// from the current value.
        /// </summary>
        bool allegroDpdEdycja;
        public bool AllegroDpdEdycja
        {
            get { return allegroDpdEdycja; }
            set
            {
                if (allegroDpdEdycja != value)
                {
                    allegroDpdEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores Dpd. Because the setter checks for inequality, code that reassigns every flag on
        /// each settings read raises events only for the flags whose value actually changed.
        /// </summary>
        bool dpd;
        public bool Dpd
        {
            get { return dpd; }
            set
            {
                if (dpd != value)
                {
                    dpd = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// DpdEdycja is independent of both Dpd and DpdPickUpEdycja, since each setter writes
        /// exactly one field.
        /// </summary>
        bool dpdEdycja;
        public bool DpdEdycja
        {
            get { return dpdEdycja; }
            set
            {
                if (dpdEdycja != value)
                {
                    dpdEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Backing field for Dsv. Its event name is "Dsv" in exactly this casing, which any binding
        /// path or string comparison has to match.
        /// </summary>
        bool dsv;
        public bool Dsv
        {
            get { return dsv; }
            set
            {
                if (dsv != value)
                {
                    dsv = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// DsvEdycja follows the shared setter pattern and leaves Dsv unchanged, whatever value it
        /// receives.
        /// </summary>
        bool dsvEdycja;
        public bool DsvEdycja
        {
            get { return dsvEdycja; }
            set
            {
                if (dsvEdycja != value)
                {
                    dsvEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds DpdPickUp. Note the capital U in the property name, because that exact string is
        /// what its change event carries.
        /// </summary>
        bool dpdPickUp;
        public bool DpdPickUp
        {
            get { return dpdPickUp; }
            set
            {
                if (dpdPickUp != value)
                {
                    dpdPickUp = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// DpdPickUpEdycja raises "DpdPickUpEdycja" when it changes. Nothing in this class resets
        /// it when DpdPickUp is cleared.
        /// </summary>
        bool dpdPickUpEdycja;
        public bool DpdPickUpEdycja
        {
            get { return dpdPickUpEdycja; }
            set
            {
                if (dpdPickUpEdycja != value)
                {
                    dpdPickUpEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores Zlecenie. Like every flag here it has no validation, so any bool is accepted and
        /// only a differing value triggers a notification.
        /// </summary>
        bool zlecenie;
        public bool Zlecenie
        {
            get { return zlecenie; }
            set
            {
                if (zlecenie != value)
                {
                    zlecenie = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// ZlecenieEdycja is a separate switch. Setting it to true does not require Zlecenie to be
        /// true.
        /// </summary>
        bool zlecenieEdycja;
        public bool ZlecenieEdycja
        {
            get { return zlecenieEdycja; }
            set
            {
                if (zlecenieEdycja != value)
                {
                    zlecenieEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Backing value for AllegroPrzesylkaPolecona. CallerMemberName passes this long name to
        /// listeners in full.
        /// </summary>
        bool allegroPrzesylkaPolecona;
        public bool AllegroPrzesylkaPolecona
        {
            get { return allegroPrzesylkaPolecona; }
            set
            {
                if (allegroPrzesylkaPolecona != value)
                {
                    allegroPrzesylkaPolecona = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of AllegroPrzesylkaPolecona. It is stored before its event fires, so
        /// handlers see the updated value.
        /// </summary>
        bool allegroPrzesylkaPoleconaEdycja;
        public bool AllegroPrzesylkaPoleconaEdycja
        {
            get { return allegroPrzesylkaPoleconaEdycja; }
            set
            {
                if (allegroPrzesylkaPoleconaEdycja != value)
                {
                    allegroPrzesylkaPoleconaEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores AllegroPocztaPolskaOdbiorWPunkcie. The property name is the event key, so
        /// renaming the property quietly breaks listeners that match on the old string.
        /// </summary>
        bool allegroPocztaPolskaOdbiorWPunkcie;
        public bool AllegroPocztaPolskaOdbiorWPunkcie
        {
            get { return allegroPocztaPolskaOdbiorWPunkcie; }
            set
            {
                if (allegroPocztaPolskaOdbiorWPunkcie != value)
                {
                    allegroPocztaPolskaOdbiorWPunkcie = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja counterpart of AllegroPocztaPolskaOdbiorWPunkcie. It starts false and uses the
        /// same compare-then-notify setter.
        /// </summary>
        bool allegroPocztaPolskaOdbiorWPunkcieEdycja;
        public bool AllegroPocztaPolskaOdbiorWPunkcieEdycja
        {
            get { return allegroPocztaPolskaOdbiorWPunkcieEdycja; }
            set
            {
                if (allegroPocztaPolskaOdbiorWPunkcieEdycja != value)
                {
                    allegroPocztaPolskaOdbiorWPunkcieEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds AllegroValroviaKurier48. This flag and the Kurier24 flag below are separate
        /// fields, so both can be true at the same time.
        /// </summary>
        bool allegroValroviaKurier48;
        public bool AllegroValroviaKurier48
        {
            get { return allegroValroviaKurier48; }
            set
            {
                if (allegroValroviaKurier48 != value)
                {
                    allegroValroviaKurier48 = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// AllegroValroviaKurier48Edycja notifies under a name ending in "48Edycja", which keeps it
        /// distinct from the 24 variant.
        /// </summary>
        bool allegroValroviaKurier48Edycja;
        public bool AllegroValroviaKurier48Edycja
        {
            get { return allegroValroviaKurier48Edycja; }
            set
            {
                if (allegroValroviaKurier48Edycja != value)
                {
                    allegroValroviaKurier48Edycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores AllegroValroviaKurier24. No code here makes it exclusive with
        /// AllegroValroviaKurier48.
        /// </summary>
        bool allegroValroviaKurier24;
        public bool AllegroValroviaKurier24
        {
            get { return allegroValroviaKurier24; }
            set
            {
                if (allegroValroviaKurier24 != value)
                {
                    allegroValroviaKurier24 = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// AllegroValroviaKurier24Edycja raises an event only when its value flips. A write of the
        /// same value is ignored.
        /// </summary>
        bool allegroValroviaKurier24Edycja;
        public bool AllegroValroviaKurier24Edycja
        {
            get { return allegroValroviaKurier24Edycja; }
            set
            {
                if (allegroValroviaKurier24Edycja != value)
                {
                    allegroValroviaKurier24Edycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Backing field for PocztaValrovia. It is independent of the PocztaValroviaKurier2021 pair
        /// that follows.
        /// </summary>
        bool pocztaValrovia;
        public bool PocztaValrovia
        {
            get { return pocztaValrovia; }
            set
            {
                if (pocztaValrovia != value)
                {
                    pocztaValrovia = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// PocztaValroviaEdycja starts false and changes only through its guarded setter.
        /// </summary>
        bool pocztaValroviaEdycja;
        public bool PocztaValroviaEdycja
        {
            get { return pocztaValroviaEdycja; }
            set
            {
                if (pocztaValroviaEdycja != value)
                {
                    pocztaValroviaEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores PocztaValroviaKurier2021. The digits are part of the property name, so they are
        /// also part of the event name.
        /// </summary>
        bool pocztaValroviaKurier2021;
        public bool PocztaValroviaKurier2021
        {
            get { return pocztaValroviaKurier2021; }
            set
            {
                if (pocztaValroviaKurier2021 != value)
                {
                    pocztaValroviaKurier2021 = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PocztaValroviaKurier2021. Like the others, it stays silent when
        /// assigned the value it already holds.
        /// </summary>
        bool pocztaValroviaKurier2021Edycja;
        public bool PocztaValroviaKurier2021Edycja
        {
            get { return pocztaValroviaKurier2021Edycja; }
            set
            {
                if (pocztaValroviaKurier2021Edycja != value)
                {
                    pocztaValroviaKurier2021Edycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds PocztaFirmowaPolecona. The Eko and Prio variants further down have their own
        /// fields and are not affected by this one.
        /// </summary>
        bool pocztaFirmowaPolecona;
        public bool PocztaFirmowaPolecona
        {
            get { return pocztaFirmowaPolecona; }
            set
            {
                if (pocztaFirmowaPolecona != value)
                {
                    pocztaFirmowaPolecona = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// PocztaFirmowaPoleconaEdycja notifies only about itself. The base flag is not announced
        /// again when this one changes.
        /// </summary>
        bool pocztaFirmowaPoleconaEdycja;
        public bool PocztaFirmowaPoleconaEdycja
        {
            get { return pocztaFirmowaPoleconaEdycja; }
            set
            {
                if (pocztaFirmowaPoleconaEdycja != value)
                {
                    pocztaFirmowaPoleconaEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Backing value for PocztaBiznesowa. Assigning false when it is already false leaves
        /// listeners untouched.
        /// </summary>
        bool pocztaBiznesowa;
        public bool PocztaBiznesowa
        {
            get { return pocztaBiznesowa; }
            set
            {
                if (pocztaBiznesowa != value)
                {
                    pocztaBiznesowa = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// PocztaBiznesowaEdycja follows the shared setter pattern and is unlinked from
        /// PocztaBiznesowa.
        /// </summary>
        bool pocztaBiznesowaEdycja;
        public bool PocztaBiznesowaEdycja
        {
            get { return pocztaBiznesowaEdycja; }
            set
            {
                if (pocztaBiznesowaEdycja != value)
                {
                    pocztaBiznesowaEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores PocztaListZwyklyEkonomiczny. This flag and PocztaListZwyklyPriorytetowy are
        /// unrelated fields, so both may be set together.
        /// </summary>
        bool pocztaListZwyklyEkonomiczny;
        public bool PocztaListZwyklyEkonomiczny
        {
            get { return pocztaListZwyklyEkonomiczny; }
            set
            {
                if (pocztaListZwyklyEkonomiczny != value)
                {
                    pocztaListZwyklyEkonomiczny = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja flag for PocztaListZwyklyEkonomiczny. It raises its full property name when its
        /// value changes.
        /// </summary>
        bool pocztaListZwyklyEkonomicznyEdycja;
        public bool PocztaListZwyklyEkonomicznyEdycja
        {
            get { return pocztaListZwyklyEkonomicznyEdycja; }
            set
            {
                if (pocztaListZwyklyEkonomicznyEdycja != value)
                {
                    pocztaListZwyklyEkonomicznyEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds PocztaNierejestrowanaKrajowaEkonomiczna. It is independent of the Priorytetowa
        /// flag declared next.
        /// </summary>
        bool pocztaNierejestrowanaKrajowaEkonomiczna;
        public bool PocztaNierejestrowanaKrajowaEkonomiczna
        {
            get { return pocztaNierejestrowanaKrajowaEkonomiczna; }
            set
            {
                if (pocztaNierejestrowanaKrajowaEkonomiczna != value)
                {
                    pocztaNierejestrowanaKrajowaEkonomiczna = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of the Ekonomiczna flag. The incoming value is compared with the stored
        /// one before any write.
        /// </summary>
        bool pocztaNierejestrowanaKrajowaEkonomicznaEdycja;
        public bool PocztaNierejestrowanaKrajowaEkonomicznaEdycja
        {
            get { return pocztaNierejestrowanaKrajowaEkonomicznaEdycja; }
            set
            {
                if (pocztaNierejestrowanaKrajowaEkonomicznaEdycja != value)
                {
                    pocztaNierejestrowanaKrajowaEkonomicznaEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores PocztaNierejestrowanaKrajowaPriorytetowa. Setting it never clears the Ekonomiczna
        /// flag above.
        /// </summary>
        bool pocztaNierejestrowanaKrajowaPriorytetowa;
        public bool PocztaNierejestrowanaKrajowaPriorytetowa
        {
            get { return pocztaNierejestrowanaKrajowaPriorytetowa; }
            set
            {
                if (pocztaNierejestrowanaKrajowaPriorytetowa != value)
                {
                    pocztaNierejestrowanaKrajowaPriorytetowa = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of the Priorytetowa flag. It starts false, like every field in this
        /// region.
        /// </summary>
        bool pocztaNierejestrowanaKrajowaPriorytetowaEdycja;
        public bool PocztaNierejestrowanaKrajowaPriorytetowaEdycja
        {
            get { return pocztaNierejestrowanaKrajowaPriorytetowaEdycja; }
            set
            {
                if (pocztaNierejestrowanaKrajowaPriorytetowaEdycja != value)
                {
                    pocztaNierejestrowanaKrajowaPriorytetowaEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Backing field for PocztaListZwyklyPriorytetowy. It is separate from the Firmowy
        /// Priorytetowy variant below.
        /// </summary>
        bool pocztaListZwyklyPriorytetowy;
        public bool PocztaListZwyklyPriorytetowy
        {
            get { return pocztaListZwyklyPriorytetowy; }
            set
            {
                if (pocztaListZwyklyPriorytetowy != value)
                {
                    pocztaListZwyklyPriorytetowy = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// PocztaListZwyklyPriorytetowyEdycja notifies under its own name only.
        /// </summary>
        bool pocztaListZwyklyPriorytetowyEdycja;
        public bool PocztaListZwyklyPriorytetowyEdycja
        {
            get { return pocztaListZwyklyPriorytetowyEdycja; }
            set
            {
                if (pocztaListZwyklyPriorytetowyEdycja != value)
                {
                    pocztaListZwyklyPriorytetowyEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds PocztaListZwyklyFirmowyEkonomiczny. The Firmowy and non-Firmowy list flags each
        /// keep their own storage.
        /// </summary>
        bool pocztaListZwyklyFirmowyEkonomiczny;
        public bool PocztaListZwyklyFirmowyEkonomiczny
        {
            get { return pocztaListZwyklyFirmowyEkonomiczny; }
            set
            {
                if (pocztaListZwyklyFirmowyEkonomiczny != value)
                {
                    pocztaListZwyklyFirmowyEkonomiczny = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja counterpart of the Firmowy Ekonomiczny flag, with the same guarded write.
        /// </summary>
        bool pocztaListZwyklyFirmowyEkonomicznyEdycja;
        public bool PocztaListZwyklyFirmowyEkonomicznyEdycja
        {
            get { return pocztaListZwyklyFirmowyEkonomicznyEdycja; }
            set
            {
                if (pocztaListZwyklyFirmowyEkonomicznyEdycja != value)
                {
                    pocztaListZwyklyFirmowyEkonomicznyEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores PocztaListZwyklyFirmowyPriorytetowy. No setter here checks it against the
        /// Ekonomiczny flag.
        /// </summary>
        bool pocztaListZwyklyFirmowyPriorytetowy;
        public bool PocztaListZwyklyFirmowyPriorytetowy
        {
            get { return pocztaListZwyklyFirmowyPriorytetowy; }
            set
            {
                if (pocztaListZwyklyFirmowyPriorytetowy != value)
                {
                    pocztaListZwyklyFirmowyPriorytetowy = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja flag for the Firmowy Priorytetowy entry. It is announced only on a real change.
        /// </summary>
        bool pocztaListZwyklyFirmowyPriorytetowyEdycja;
        public bool PocztaListZwyklyFirmowyPriorytetowyEdycja
        {
            get { return pocztaListZwyklyFirmowyPriorytetowyEdycja; }
            set
            {
                if (pocztaListZwyklyFirmowyPriorytetowyEdycja != value)
                {
                    pocztaListZwyklyFirmowyPriorytetowyEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Backing value for PocztaPoleconaPrio. These names use the short suffixes Prio and Eko
        /// rather than the spelled-out Priorytetowy forms above, and each name is used as written
        /// as the event key.
        /// </summary>
        bool pocztaPoleconaPrio;
        public bool PocztaPoleconaPrio
        {
            get { return pocztaPoleconaPrio; }
            set
            {
                if (pocztaPoleconaPrio != value)
                {
                    pocztaPoleconaPrio = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// PocztaPoleconaPrioEdycja is independent of PocztaPoleconaEkoEdycja.
        /// </summary>
        bool pocztaPoleconaPrioEdycja;
        public bool PocztaPoleconaPrioEdycja
        {
            get { return pocztaPoleconaPrioEdycja; }
            set
            {
                if (pocztaPoleconaPrioEdycja != value)
                {
                    pocztaPoleconaPrioEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores PocztaPoleconaEko. The Eko and Prio flags can both be true at the same time.
        /// </summary>
        bool pocztaPoleconaEko;
        public bool PocztaPoleconaEko
        {
            get { return pocztaPoleconaEko; }
            set
            {
                if (pocztaPoleconaEko != value)
                {
                    pocztaPoleconaEko = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PocztaPoleconaEko. It raises its own name when it changes.
        /// </summary>
        bool pocztaPoleconaEkoEdycja;
        public bool PocztaPoleconaEkoEdycja
        {
            get { return pocztaPoleconaEkoEdycja; }
            set
            {
                if (pocztaPoleconaEkoEdycja != value)
                {
                    pocztaPoleconaEkoEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds PocztaFirmowaPoleconaEko. It is distinct from the plain PocztaFirmowaPolecona flag
        /// above.
        /// </summary>
        bool pocztaFirmowaPoleconaEko;
        public bool PocztaFirmowaPoleconaEko
        {
            get { return pocztaFirmowaPoleconaEko; }
            set
            {
                if (pocztaFirmowaPoleconaEko != value)
                {
                    pocztaFirmowaPoleconaEko = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner; it raises "PocztaFirmowaPoleconaEkoEdycja" when its value flips.
        /// </summary>
        bool pocztaFirmowaPoleconaEkoEdycja;
        public bool PocztaFirmowaPoleconaEkoEdycja
        {
            get { return pocztaFirmowaPoleconaEkoEdycja; }
            set
            {
                if (pocztaFirmowaPoleconaEkoEdycja != value)
                {
                    pocztaFirmowaPoleconaEkoEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores PocztaFirmowaPoleconaPrio. It is independent of the Eko variant just above.
        /// </summary>
        bool pocztaFirmowaPoleconaPrio;
        public bool PocztaFirmowaPoleconaPrio
        {
            get { return pocztaFirmowaPoleconaPrio; }
            set
            {
                if (pocztaFirmowaPoleconaPrio != value)
                {
                    pocztaFirmowaPoleconaPrio = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja flag for PocztaFirmowaPoleconaPrio. A write of an equal value is dropped without
        /// notification.
        /// </summary>
        bool pocztaFirmowaPoleconaPrioEdycja;
        public bool PocztaFirmowaPoleconaPrioEdycja
        {
            get { return pocztaFirmowaPoleconaPrioEdycja; }
            set
            {
                if (pocztaFirmowaPoleconaPrioEdycja != value)
                {
                    pocztaFirmowaPoleconaPrioEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Backing field for PaczkaPocztowa. It lacks the Poczta prefix used by
        /// PocztaPaczkaPocztowaEko and PocztaPaczkaPocztowaPrio below, which are different
        /// properties with different event names.
        /// </summary>
        bool paczkaPocztowa;
        public bool PaczkaPocztowa
        {
            get { return paczkaPocztowa; }
            set
            {
                if (paczkaPocztowa != value)
                {
                    paczkaPocztowa = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// PaczkaPocztowaEdycja is paired with PaczkaPocztowa by name only. The code never relates
        /// the two.
        /// </summary>
        bool paczkaPocztowaEdycja;
        public bool PaczkaPocztowaEdycja
        {
            get { return paczkaPocztowaEdycja; }
            set
            {
                if (paczkaPocztowaEdycja != value)
                {
                    paczkaPocztowaEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds PocztaPrzesylkaPaletowa. Change notifications carry this exact name.
        /// </summary>
        bool pocztaPrzesylkaPaletowa;
        public bool PocztaPrzesylkaPaletowa
        {
            get { return pocztaPrzesylkaPaletowa; }
            set
            {
                if (pocztaPrzesylkaPaletowa != value)
                {
                    pocztaPrzesylkaPaletowa = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PocztaPrzesylkaPaletowa. It follows the same compare-store-notify
        /// order.
        /// </summary>
        bool pocztaPrzesylkaPaletowaEdycja;
        public bool PocztaPrzesylkaPaletowaEdycja
        {
            get { return pocztaPrzesylkaPaletowaEdycja; }
            set
            {
                if (pocztaPrzesylkaPaletowaEdycja != value)
                {
                    pocztaPrzesylkaPaletowaEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores PocztaPaczkaMini. Unlike most flags, it has no Edycja counterpart in this class,
        /// so code that expects one for every flag has to treat it separately.
        /// </summary>
        bool pocztaPaczkaMini;
        public bool PocztaPaczkaMini
        {
            get { return pocztaPaczkaMini; }
            set
            {
                if (pocztaPaczkaMini != value)
                {
                    pocztaPaczkaMini = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// PocztaPaczkaMiniPrio also stands alone without an Edycja partner, and it is independent
        /// of PocztaPaczkaMini.
        /// </summary>
        bool pocztaPaczkaMiniPrio;
        public bool PocztaPaczkaMiniPrio
        {
            get { return pocztaPaczkaMiniPrio; }
            set
            {
                if (pocztaPaczkaMiniPrio != value)
                {
                    pocztaPaczkaMiniPrio = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Backing field for ZagranicznaPolecona. It lacks the Poczta prefix that its neighbours
        /// use, so its event name begins differently.
        /// </summary>
        bool zagranicznaPolecona;
        public bool ZagranicznaPolecona
        {
            get { return zagranicznaPolecona; }
            set
            {
                if (zagranicznaPolecona != value)
                {
                    zagranicznaPolecona = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// ZagranicznaPoleconaEdycja follows the shared pattern and notifies under its own name.
        /// </summary>
        bool zagranicznaPoleconaEdycja;
        public bool ZagranicznaPoleconaEdycja
        {
            get { return zagranicznaPoleconaEdycja; }
            set
            {
                if (zagranicznaPoleconaEdycja != value)
                {
                    zagranicznaPoleconaEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores PocztaGlobalExpres, spelled with a single s. The event name uses exactly this
        /// spelling.
        /// </summary>
        bool pocztaGlobalExpres;
        public bool PocztaGlobalExpres
        {
            get { return pocztaGlobalExpres; }
            set
            {
                if (pocztaGlobalExpres != value)
                {
                    pocztaGlobalExpres = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PocztaGlobalExpres. It starts false and flips only through its setter.
        /// </summary>
        bool pocztaGlobalExpresEdycja;
        public bool PocztaGlobalExpresEdycja
        {
            get { return pocztaGlobalExpresEdycja; }
            set
            {
                if (pocztaGlobalExpresEdycja != value)
                {
                    pocztaGlobalExpresEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds PocztaPaczkaZagranicznaDoUniiEko. Its Prio sibling below has separate storage.
        /// </summary>
        bool pocztaPaczkaZagranicznaDoUniiEko;
        public bool PocztaPaczkaZagranicznaDoUniiEko
        {
            get { return pocztaPaczkaZagranicznaDoUniiEko; }
            set
            {
                if (pocztaPaczkaZagranicznaDoUniiEko != value)
                {
                    pocztaPaczkaZagranicznaDoUniiEko = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of the DoUnii Eko flag. It is announced under its own name.
        /// </summary>
        bool pocztaPaczkaZagranicznaDoUniiEkoEdycja;
        public bool PocztaPaczkaZagranicznaDoUniiEkoEdycja
        {
            get { return pocztaPaczkaZagranicznaDoUniiEkoEdycja; }
            set
            {
                if (pocztaPaczkaZagranicznaDoUniiEkoEdycja != value)
                {
                    pocztaPaczkaZagranicznaDoUniiEkoEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores PocztaPaczkaZagranicznaDoUniiPrio. It can be true alongside the Eko variant.
        /// </summary>
        bool pocztaPaczkaZagranicznaDoUniiPrio;
        public bool PocztaPaczkaZagranicznaDoUniiPrio
        {
            get { return pocztaPaczkaZagranicznaDoUniiPrio; }
            set
            {
                if (pocztaPaczkaZagranicznaDoUniiPrio != value)
                {
                    pocztaPaczkaZagranicznaDoUniiPrio = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of the DoUnii Prio flag. It stays silent on repeated equal writes.
        /// </summary>
        bool pocztaPaczkaZagranicznaDoUniiPrioEdycja;
        public bool PocztaPaczkaZagranicznaDoUniiPrioEdycja
        {
            get { return pocztaPaczkaZagranicznaDoUniiPrioEdycja; }
            set
            {
                if (pocztaPaczkaZagranicznaDoUniiPrioEdycja != value)
                {
                    pocztaPaczkaZagranicznaDoUniiPrioEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Backing field for InPostKurier. InPostShipXKurier, InPostAllegroKurier and
        /// APaczkaInPostKurier each have their own fields and are not affected by this one.
        /// </summary>
        bool inPostKurier;
        public bool InPostKurier
        {
            get { return inPostKurier; }
            set
            {
                if (inPostKurier != value)
                {
                    inPostKurier = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// InPostKurierEdycja is independent of every other flag whose name starts with InPost.
        /// </summary>
        bool inPostKurierEdycja;
        public bool InPostKurierEdycja
        {
            get { return inPostKurierEdycja; }
            set
            {
                if (inPostKurierEdycja != value)
                {
                    inPostKurierEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds InPostPolecony. In code it is unrelated to InPostShipXAllegroPolecony.
        /// </summary>
        bool inPostPolecony;
        public bool InPostPolecony
        {
            get { return inPostPolecony; }
            set
            {
                if (inPostPolecony != value)
                {
                    inPostPolecony = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of InPostPolecony. It is stored first and notified second.
        /// </summary>
        bool inPostPoleconyEdycja;
        public bool InPostPoleconyEdycja
        {
            get { return inPostPoleconyEdycja; }
            set
            {
                if (inPostPoleconyEdycja != value)
                {
                    inPostPoleconyEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores Paczkomaty. Several InPost and Wza flags end with the same word, but only this
        /// property raises "Paczkomaty".
        /// </summary>
        bool paczkomaty;
        public bool Paczkomaty
        {
            get { return paczkomaty; }
            set
            {
                if (paczkomaty != value)
                {
                    paczkomaty = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// PaczkomatyEdycja follows the shared pattern and leaves Paczkomaty alone.
        /// </summary>
        bool paczkomatyEdycja;
        public bool PaczkomatyEdycja
        {
            get { return paczkomatyEdycja; }
            set
            {
                if (paczkomatyEdycja != value)
                {
                    paczkomatyEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// InPostAllegro
        /// </summary>
        bool inPostAllegro;
        /// <summary>
        /// Raises "InPostAllegro" when its value changes and, like the rest of the flags, ignores
        /// writes equal to the current value.
        /// </summary>
        public bool InPostAllegro
        {
            get { return inPostAllegro; }
            set
            {
                if (inPostAllegro != value)
                {
                    inPostAllegro = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// InPostAllegroEdycja
        /// </summary>
        bool inPostAllegroEdycja;
        /// <summary>
        /// Edycja partner of InPostAllegro. The code does not link the two.
        /// </summary>
        public bool InPostAllegroEdycja
        {
            get { return inPostAllegroEdycja; }
            set
            {
                if (inPostAllegroEdycja != value)
                {
                    inPostAllegroEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// InPostAllegroPaczkomaty
        /// </summary>
        bool inPostAllegroPaczkomaty;
        /// <summary>
        /// Separate from InPostShipXAllegroPaczkomaty. The two have different backing fields and
        /// different event names.
        /// </summary>
        public bool InPostAllegroPaczkomaty
        {
            get { return inPostAllegroPaczkomaty; }
            set
            {
                if (inPostAllegroPaczkomaty != value)
                {
                    inPostAllegroPaczkomaty = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// InPostAllegroPaczkomatyEdycja
        /// </summary>
        bool inPostAllegroPaczkomatyEdycja;
        /// <summary>
        /// Raised as "InPostAllegroPaczkomatyEdycja" when its value flips.
        /// </summary>
        public bool InPostAllegroPaczkomatyEdycja
        {
            get { return inPostAllegroPaczkomatyEdycja; }
            set
            {
                if (inPostAllegroPaczkomatyEdycja != value)
                {
                    inPostAllegroPaczkomatyEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// InPostAllegroMiniPaczka
        /// </summary>
        bool inPostAllegroMiniPaczka;
        /// <summary>
        /// Has no link to PocztaPaczkaMini, since each keeps its own storage and event name.
        /// </summary>
        public bool InPostAllegroMiniPaczka
        {
            get { return inPostAllegroMiniPaczka; }
            set
            {
                if (inPostAllegroMiniPaczka != value)
                {
                    inPostAllegroMiniPaczka = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// InPostAllegroMiniPaczkaEdycja
        /// </summary>
        bool inPostAllegroMiniPaczkaEdycja;
        /// <summary>
        /// Edycja partner of InPostAllegroMiniPaczka. It starts false until assigned.
        /// </summary>
        public bool InPostAllegroMiniPaczkaEdycja
        {
            get { return inPostAllegroMiniPaczkaEdycja; }
            set
            {
                if (inPostAllegroMiniPaczkaEdycja != value)
                {
                    inPostAllegroMiniPaczkaEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// InPostAllegroKurier
        /// </summary>
        bool inPostAllegroKurier;
        /// <summary>
        /// Independent of InPostShipXAllegroKurier. Setting one does not set the other.
        /// </summary>
        public bool InPostAllegroKurier
        {
            get { return inPostAllegroKurier; }
            set
            {
                if (inPostAllegroKurier != value)
                {
                    inPostAllegroKurier = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// InPostAllegroKurierEdycja
        /// </summary>
        bool inPostAllegroKurierEdycja;
        /// <summary>
        /// Edycja partner of InPostAllegroKurier. It changes only through its guarded setter.
        /// </summary>
        public bool InPostAllegroKurierEdycja
        {
            get { return inPostAllegroKurierEdycja; }
            set
            {
                if (inPostAllegroKurierEdycja != value)
                {
                    inPostAllegroKurierEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds InPostShipXKurier. The ShipX flags form a group by name prefix only, and no code
        /// treats them as a set.
        /// </summary>
        bool inPostShipXKurier;
        public bool InPostShipXKurier
        {
            get { return inPostShipXKurier; }
            set
            {
                if (inPostShipXKurier != value)
                {
                    inPostShipXKurier = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of InPostShipXKurier. It raises its own name on a real change.
        /// </summary>
        bool inPostShipXKurierEdycja;
        public bool InPostShipXKurierEdycja
        {
            get { return inPostShipXKurierEdycja; }
            set
            {
                if (inPostShipXKurierEdycja != value)
                {
                    inPostShipXKurierEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores InPostShipXPaczkomaty. It is separate from the plain Paczkomaty flag.
        /// </summary>
        bool inPostShipXPaczkomaty;
        public bool InPostShipXPaczkomaty
        {
            get { return inPostShipXPaczkomaty; }
            set
            {
                if (inPostShipXPaczkomaty != value)
                {
                    inPostShipXPaczkomaty = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of InPostShipXPaczkomaty. A write equal to the current value is ignored.
        /// </summary>
        bool inPostShipXPaczkomatyEdycja;
        public bool InPostShipXPaczkomatyEdycja
        {
            get { return inPostShipXPaczkomatyEdycja; }
            set
            {
                if (inPostShipXPaczkomatyEdycja != value)
                {
                    inPostShipXPaczkomatyEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds InPostShipXAllegroPaczkomaty. It is independent of InPostAllegroPaczkomaty.
        /// </summary>
        bool inPostShipXAllegroPaczkomaty;
        public bool InPostShipXAllegroPaczkomaty
        {
            get { return inPostShipXAllegroPaczkomaty; }
            set
            {
                if (inPostShipXAllegroPaczkomaty != value)
                {
                    inPostShipXAllegroPaczkomaty = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of InPostShipXAllegroPaczkomaty. It starts false.
        /// </summary>
        bool inPostShipXAllegroPaczkomatyEdycja;
        public bool InPostShipXAllegroPaczkomatyEdycja
        {
            get { return inPostShipXAllegroPaczkomatyEdycja; }
            set
            {
                if (inPostShipXAllegroPaczkomatyEdycja != value)
                {
                    inPostShipXAllegroPaczkomatyEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores InPostShipXAllegroPolecony. Its event name carries the full ShipX prefix.
        /// </summary>
        bool inPostShipXAllegroPolecony;
        public bool InPostShipXAllegroPolecony
        {
            get { return inPostShipXAllegroPolecony; }
            set
            {
                if (inPostShipXAllegroPolecony != value)
                {
                    inPostShipXAllegroPolecony = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of InPostShipXAllegroPolecony. It follows the same setter steps.
        /// </summary>
        bool inPostShipXAllegroPoleconyEdycja;
        public bool InPostShipXAllegroPoleconyEdycja
        {
            get { return inPostShipXAllegroPoleconyEdycja; }
            set
            {
                if (inPostShipXAllegroPoleconyEdycja != value)
                {
                    inPostShipXAllegroPoleconyEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds InPostShipXAllegroKurier. It can be true together with any other Kurier flag.
        /// </summary>
        bool inPostShipXAllegroKurier;
        public bool InPostShipXAllegroKurier
        {
            get { return inPostShipXAllegroKurier; }
            set
            {
                if (inPostShipXAllegroKurier != value)
                {
                    inPostShipXAllegroKurier = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of InPostShipXAllegroKurier. It is announced only when its value flips.
        /// </summary>
        bool inPostShipXAllegroKurierEdycja;
        public bool InPostShipXAllegroKurierEdycja
        {
            get { return inPostShipXAllegroKurierEdycja; }
            set
            {
                if (inPostShipXAllegroKurierEdycja != value)
                {
                    inPostShipXAllegroKurierEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Backing field for PaczkawRuch, with a lowercase w. Its event name is "PaczkawRuch",
        /// which differs in case from PaczkaWRuchAllegro below, so string matching has to respect
        /// each spelling.
        /// </summary>
        bool paczkawRuch;
        public bool PaczkawRuch
        {
            get { return paczkawRuch; }
            set
            {
                if (paczkawRuch != value)
                {
                    paczkawRuch = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// PaczkawRuchEdycja keeps the same lowercase w in both its field and its event name.
        /// </summary>
        bool paczkawRuchEdycja;
        public bool PaczkawRuchEdycja
        {
            get { return paczkawRuchEdycja; }
            set
            {
                if (paczkawRuchEdycja != value)
                {
                    paczkawRuchEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores PaczkaWRuchAllegro, with a capital W. It has no Edycja partner in this class.
        /// </summary>
        bool paczkaWRuchAllegro;
        public bool PaczkaWRuchAllegro
        {
            get { return paczkaWRuchAllegro; }
            set
            {
                if (paczkaWRuchAllegro != value)
                {
                    paczkaWRuchAllegro = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds PatronService. Its setter raises "PatronService" only on a change.
        /// </summary>
        bool patronService;
        public bool PatronService
        {
            get { return patronService; }
            set
            {
                if (patronService != value)
                {
                    patronService = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PatronService. The code does not link it to the base flag.
        /// </summary>
        bool patronServiceEdycja;
        public bool PatronServiceEdycja
        {
            get { return patronServiceEdycja; }
            set
            {
                if (patronServiceEdycja != value)
                {
                    patronServiceEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores Suus. Like every other flag, it has no validation beyond the change check.
        /// </summary>
        bool suus;
        public bool Suus
        {
            get { return suus; }
            set
            {
                if (suus != value)
                {
                    suus = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of Suus. It starts false.
        /// </summary>
        bool suusEdycja;
        public bool SuusEdycja
        {
            get { return suusEdycja; }
            set
            {
                if (suusEdycja != value)
                {
                    suusEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds GeisParcel. GeisCargo and CzechLogisticGeis are separate fields.
        /// </summary>
        bool geisParcel;
        public bool GeisParcel
        {
            get { return geisParcel; }
            set
            {
                if (geisParcel != value)
                {
                    geisParcel = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of GeisParcel. It notifies under its own name.
        /// </summary>
        bool geisParcelEdycja;
        public bool GeisParcelEdycja
        {
            get { return geisParcelEdycja; }
            set
            {
                if (geisParcelEdycja != value)
                {
                    geisParcelEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores GeisCargo. It can be true at the same time as GeisParcel.
        /// </summary>
        bool geisCargo;
        public bool GeisCargo
        {
            get { return geisCargo; }
            set
            {
                if (geisCargo != value)
                {
                    geisCargo = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of GeisCargo. A repeated equal write is ignored.
        /// </summary>
        bool geisCargoEdycja;
        public bool GeisCargoEdycja
        {
            get { return geisCargoEdycja; }
            set
            {
                if (geisCargoEdycja != value)
                {
                    geisCargoEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Backing field for Gls. The Gls-prefixed flags that follow, and CzechLogisticGls, all
        /// keep their own storage.
        /// </summary>
        bool gls;
        public bool Gls
        {
            get { return gls; }
            set
            {
                if (gls != value)
                {
                    gls = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// GlsEdycja is independent of every other Gls flag.
        /// </summary>
        bool glsEdycja;
        public bool GlsEdycja
        {
            get { return glsEdycja; }
            set
            {
                if (glsEdycja != value)
                {
                    glsEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds GlsPlShopDelivery. Its event name uses this exact mixed casing.
        /// </summary>
        bool glsPlShopDelivery;
        public bool GlsPlShopDelivery
        {
            get { return glsPlShopDelivery; }
            set
            {
                if (glsPlShopDelivery != value)
                {
                    glsPlShopDelivery = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of GlsPlShopDelivery. It is stored before it is announced.
        /// </summary>
        bool glsPlShopDeliveryEdycja;
        public bool GlsPlShopDeliveryEdycja
        {
            get { return glsPlShopDeliveryEdycja; }
            set
            {
                if (glsPlShopDeliveryEdycja != value)
                {
                    glsPlShopDeliveryEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores GlsDe. Each regional Gls flag is separate, so any number of them can be on
        /// together.
        /// </summary>
        bool glsDe;
        public bool GlsDe
        {
            get { return glsDe; }
            set
            {
                if (glsDe != value)
                {
                    glsDe = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of GlsDe. It starts false.
        /// </summary>
        bool glsDeEdycja;
        public bool GlsDeEdycja
        {
            get { return glsDeEdycja; }
            set
            {
                if (glsDeEdycja != value)
                {
                    glsDeEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds GlsHungary. It has no link to the other regional Gls flags.
        /// </summary>
        bool glsHungary;
        public bool GlsHungary
        {
            get { return glsHungary; }
            set
            {
                if (glsHungary != value)
                {
                    glsHungary = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of GlsHungary. It raises its own name on a change.
        /// </summary>
        bool glsHungaryEdycja;
        public bool GlsHungaryEdycja
        {
            get { return glsHungaryEdycja; }
            set
            {
                if (glsHungaryEdycja != value)
                {
                    glsHungaryEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores GlsRomania. Its setter touches only this field.
        /// </summary>
        bool glsRomania;
        public bool GlsRomania
        {
            get { return glsRomania; }
            set
            {
                if (glsRomania != value)
                {
                    glsRomania = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of GlsRomania. It stays silent when assigned its current value.
        /// </summary>
        bool glsRomaniaEdycja;
        public bool GlsRomaniaEdycja
        {
            get { return glsRomaniaEdycja; }
            set
            {
                if (glsRomaniaEdycja != value)
                {
                    glsRomaniaEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds GlsSlovakia. It is independent of GlsCz further down.
        /// </summary>
        bool glsSlovakia;
        public bool GlsSlovakia
        {
            get { return glsSlovakia; }
            set
            {
                if (glsSlovakia != value)
                {
                    glsSlovakia = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of GlsSlovakia. It follows the shared pattern.
        /// </summary>
        bool glsSlovakiaEdycja;
        public bool GlsSlovakiaEdycja
        {
            get { return glsSlovakiaEdycja; }
            set
            {
                if (glsSlovakiaEdycja != value)
                {
                    glsSlovakiaEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores Rhenus. A change raises "Rhenus" to any subscribers.
        /// </summary>
        bool rhenus;
        public bool Rhenus
        {
            get { return rhenus; }
            set
            {
                if (rhenus != value)
                {
                    rhenus = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of Rhenus. It starts false.
        /// </summary>
        bool rhenusEdycja;
        public bool RhenusEdycja
        {
            get { return rhenusEdycja; }
            set
            {
                if (rhenusEdycja != value)
                {
                    rhenusEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Backing field for CzechLogistic. The CzechLogistic-suffixed flags that follow are
        /// separate, so enabling this one enables none of them.
        /// </summary>
        bool czechLogistic;
        public bool CzechLogistic
        {
            get { return czechLogistic; }
            set
            {
                if (czechLogistic != value)
                {
                    czechLogistic = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of CzechLogistic. It is not tied to the Edycja flags of the suffixed
        /// variants.
        /// </summary>
        bool czechLogisticEdycja;
        public bool CzechLogisticEdycja
        {
            get { return czechLogisticEdycja; }
            set
            {
                if (czechLogisticEdycja != value)
                {
                    czechLogisticEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds CzechLogisticEMag. Note the capital M, which is part of its event name.
        /// </summary>
        bool czechLogisticEMag;
        public bool CzechLogisticEMag
        {
            get { return czechLogisticEMag; }
            set
            {
                if (czechLogisticEMag != value)
                {
                    czechLogisticEMag = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of CzechLogisticEMag. It notifies only on a flip.
        /// </summary>
        bool czechLogisticEMagEdycja;
        public bool CzechLogisticEMagEdycja
        {
            get { return czechLogisticEMagEdycja; }
            set
            {
                if (czechLogisticEMagEdycja != value)
                {
                    czechLogisticEMagEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores CzechLogistic123Kurier. The digits appear as written in its event name.
        /// </summary>
        bool czechLogistic123Kurier;
        public bool CzechLogistic123Kurier
        {
            get { return czechLogistic123Kurier; }
            set
            {
                if (czechLogistic123Kurier != value)
                {
                    czechLogistic123Kurier = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of CzechLogistic123Kurier. It uses the same guarded setter.
        /// </summary>
        bool czechLogistic123KurierEdycja;
        public bool CzechLogistic123KurierEdycja
        {
            get { return czechLogistic123KurierEdycja; }
            set
            {
                if (czechLogistic123KurierEdycja != value)
                {
                    czechLogistic123KurierEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds CzechLogisticCp. It is independent of its CzechLogistic siblings.
        /// </summary>
        bool czechLogisticCp;
        public bool CzechLogisticCp
        {
            get { return czechLogisticCp; }
            set
            {
                if (czechLogisticCp != value)
                {
                    czechLogisticCp = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of CzechLogisticCp. It starts false.
        /// </summary>
        bool czechLogisticCpEdycja;
        public bool CzechLogisticCpEdycja
        {
            get { return czechLogisticCpEdycja; }
            set
            {
                if (czechLogisticCpEdycja != value)
                {
                    czechLogisticCpEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores CzechLogisticDpdRo. It is not linked to Dpd or AllegroDpd.
        /// </summary>
        bool czechLogisticDpdRo;
        public bool CzechLogisticDpdRo
        {
            get { return czechLogisticDpdRo; }
            set
            {
                if (czechLogisticDpdRo != value)
                {
                    czechLogisticDpdRo = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of CzechLogisticDpdRo. It raises its own name.
        /// </summary>
        bool czechLogisticDpdRoEdycja;
        public bool CzechLogisticDpdRoEdycja
        {
            get { return czechLogisticDpdRoEdycja; }
            set
            {
                if (czechLogisticDpdRoEdycja != value)
                {
                    czechLogisticDpdRoEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds CzechLogisticGeis. It is separate from GeisParcel and GeisCargo.
        /// </summary>
        bool czechLogisticGeis;
        public bool CzechLogisticGeis
        {
            get { return czechLogisticGeis; }
            set
            {
                if (czechLogisticGeis != value)
                {
                    czechLogisticGeis = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of CzechLogisticGeis. Repeated equal writes are ignored.
        /// </summary>
        bool czechLogisticGeisEdycja;
        public bool CzechLogisticGeisEdycja
        {
            get { return czechLogisticGeisEdycja; }
            set
            {
                if (czechLogisticGeisEdycja != value)
                {
                    czechLogisticGeisEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores CzechLogisticGls. It is separate from Gls and the regional Gls flags.
        /// </summary>
        bool czechLogisticGls;
        public bool CzechLogisticGls
        {
            get { return czechLogisticGls; }
            set
            {
                if (czechLogisticGls != value)
                {
                    czechLogisticGls = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of CzechLogisticGls. It is written first and notified second.
        /// </summary>
        bool czechLogisticGlsEdycja;
        public bool CzechLogisticGlsEdycja
        {
            get { return czechLogisticGlsEdycja; }
            set
            {
                if (czechLogisticGlsEdycja != value)
                {
                    czechLogisticGlsEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds CzechLogisticFofr. Its setter writes only this field.
        /// </summary>
        bool czechLogisticFofr;
        public bool CzechLogisticFofr
        {
            get { return czechLogisticFofr; }
            set
            {
                if (czechLogisticFofr != value)
                {
                    czechLogisticFofr = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of CzechLogisticFofr. It starts false.
        /// </summary>
        bool czechLogisticFofrEdycja;
        public bool CzechLogisticFofrEdycja
        {
            get { return czechLogisticFofrEdycja; }
            set
            {
                if (czechLogisticFofrEdycja != value)
                {
                    czechLogisticFofrEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores CzechLogisticSp, the last of the CzechLogistic flags. It too is independent.
        /// </summary>
        bool czechLogisticSp;
        public bool CzechLogisticSp
        {
            get { return czechLogisticSp; }
            set
            {
                if (czechLogisticSp != value)
                {
                    czechLogisticSp = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of CzechLogisticSp. It notifies only on a real change.
        /// </summary>
        bool czechLogisticSpEdycja;
        public bool CzechLogisticSpEdycja
        {
            get { return czechLogisticSpEdycja; }
            set
            {
                if (czechLogisticSpEdycja != value)
                {
                    czechLogisticSpEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds OlzaLogistic. Despite the shared suffix, it has no connection to the CzechLogistic
        /// flags.
        /// </summary>
        bool olzaLogistic;
        public bool OlzaLogistic
        {
            get { return olzaLogistic; }
            set
            {
                if (olzaLogistic != value)
                {
                    olzaLogistic = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of OlzaLogistic. It follows the shared pattern.
        /// </summary>
        bool olzaLogisticEdycja;
        public bool OlzaLogisticEdycja
        {
            get { return olzaLogisticEdycja; }
            set
            {
                if (olzaLogisticEdycja != value)
                {
                    olzaLogisticEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Backing field for Dhl24. It is separate from Dhl24Zwrot, Dhl24AllegroWieczor and
        /// DhlParcelShop.
        /// </summary>
        bool dhl24;
        public bool Dhl24
        {
            get { return dhl24; }
            set
            {
                if (dhl24 != value)
                {
                    dhl24 = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of Dhl24. It is independent of the other Dhl Edycja flags.
        /// </summary>
        bool dhl24Edycja;
        public bool Dhl24Edycja
        {
            get { return dhl24Edycja; }
            set
            {
                if (dhl24Edycja != value)
                {
                    dhl24Edycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores Dhl24Zwrot. It can be true whether or not Dhl24 is.
        /// </summary>
        bool dhl24Zwrot;
        public bool Dhl24Zwrot
        {
            get { return dhl24Zwrot; }
            set
            {
                if (dhl24Zwrot != value)
                {
                    dhl24Zwrot = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of Dhl24Zwrot. It raises its full name on a flip.
        /// </summary>
        bool dhl24ZwrotEdycja;
        public bool Dhl24ZwrotEdycja
        {
            get { return dhl24ZwrotEdycja; }
            set
            {
                if (dhl24ZwrotEdycja != value)
                {
                    dhl24ZwrotEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds DhlParcelShop. Its event name uses this exact casing.
        /// </summary>
        bool dhlParcelShop;
        public bool DhlParcelShop
        {
            get { return dhlParcelShop; }
            set
            {
                if (dhlParcelShop != value)
                {
                    dhlParcelShop = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of DhlParcelShop. It starts false.
        /// </summary>
        bool dhlParcelShopEdycja;
        public bool DhlParcelShopEdycja
        {
            get { return dhlParcelShopEdycja; }
            set
            {
                if (dhlParcelShopEdycja != value)
                {
                    dhlParcelShopEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores Dhl24AllegroWieczor. It has its own field and event name.
        /// </summary>
        bool dhl24AllegroWieczor;
        public bool Dhl24AllegroWieczor
        {
            get { return dhl24AllegroWieczor; }
            set
            {
                if (dhl24AllegroWieczor != value)
                {
                    dhl24AllegroWieczor = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of Dhl24AllegroWieczor. A write of an equal value is dropped.
        /// </summary>
        bool dhl24AllegroWieczorEdycja;
        public bool Dhl24AllegroWieczorEdycja
        {
            get { return dhl24AllegroWieczorEdycja; }
            set
            {
                if (dhl24AllegroWieczorEdycja != value)
                {
                    dhl24AllegroWieczorEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds GlsCz. It is declared apart from the other Gls flags but behaves the same way and
        /// is equally independent.
        /// </summary>
        bool glsCz;
        public bool GlsCz
        {
            get { return glsCz; }
            set
            {
                if (glsCz != value)
                {
                    glsCz = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of GlsCz. It notifies under its own name.
        /// </summary>
        bool glsCzEdycja;
        public bool GlsCzEdycja
        {
            get { return glsCzEdycja; }
            set
            {
                if (glsCzEdycja != value)
                {
                    glsCzEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores JasFbg. A change raises "JasFbg".
        /// </summary>
        bool jasFbg;
        public bool JasFbg
        {
            get { return jasFbg; }
            set
            {
                if (jasFbg != value)
                {
                    jasFbg = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of JasFbg. It is not tied to the base flag.
        /// </summary>
        bool jasFbgEdycja;
        public bool JasFbgEdycja
        {
            get { return jasFbgEdycja; }
            set
            {
                if (jasFbgEdycja != value)
                {
                    jasFbgEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds OmnisellDhl. It is separate from every other flag containing Dhl.
        /// </summary>
        bool omnisellDhl;
        public bool OmnisellDhl
        {
            get { return omnisellDhl; }
            set
            {
                if (omnisellDhl != value)
                {
                    omnisellDhl = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of OmnisellDhl. It starts false.
        /// </summary>
        bool omnisellDhlEdycja;
        public bool OmnisellDhlEdycja
        {
            get { return omnisellDhlEdycja; }
            set
            {
                if (omnisellDhlEdycja != value)
                {
                    omnisellDhlEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores PocztaPaczka24. This flag and PocztaPaczka48 are separate fields and may both be
        /// true.
        /// </summary>
        bool pocztaPaczka24;
        public bool PocztaPaczka24
        {
            get { return pocztaPaczka24; }
            set
            {
                if (pocztaPaczka24 != value)
                {
                    pocztaPaczka24 = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PocztaPaczka24. It notifies only on a change.
        /// </summary>
        bool pocztaPaczka24Edycja;
        public bool PocztaPaczka24Edycja
        {
            get { return pocztaPaczka24Edycja; }
            set
            {
                if (pocztaPaczka24Edycja != value)
                {
                    pocztaPaczka24Edycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds PocztaPaczka48. No code makes it exclusive with PocztaPaczka24.
        /// </summary>
        bool pocztaPaczka48;
        public bool PocztaPaczka48
        {
            get { return pocztaPaczka48; }
            set
            {
                if (pocztaPaczka48 != value)
                {
                    pocztaPaczka48 = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PocztaPaczka48. It follows the shared steps.
        /// </summary>
        bool pocztaPaczka48Edycja;
        public bool PocztaPaczka48Edycja
        {
            get { return pocztaPaczka48Edycja; }
            set
            {
                if (pocztaPaczka48Edycja != value)
                {
                    pocztaPaczka48Edycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores Pekaes. Its setter touches only this field.
        /// </summary>
        bool pekaes;
        public bool Pekaes
        {
            get { return pekaes; }
            set
            {
                if (pekaes != value)
                {
                    pekaes = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of Pekaes. It starts false.
        /// </summary>
        bool pekaesEdycja;
        public bool PekaesEdycja
        {
            get { return pekaesEdycja; }
            set
            {
                if (pekaesEdycja != value)
                {
                    pekaesEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds Polkurier. A change raises "Polkurier" with this casing.
        /// </summary>
        bool polkurier;
        public bool Polkurier
        {
            get { return polkurier; }
            set
            {
                if (polkurier != value)
                {
                    polkurier = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of Polkurier. Repeated equal writes are ignored.
        /// </summary>
        bool polkurierEdycja;
        public bool PolkurierEdycja
        {
            get { return polkurierEdycja; }
            set
            {
                if (polkurierEdycja != value)
                {
                    polkurierEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores Pharmalink. It is independent of every other flag.
        /// </summary>
        bool pharmalink;
        public bool Pharmalink
        {
            get { return pharmalink; }
            set
            {
                if (pharmalink != value)
                {
                    pharmalink = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of Pharmalink. It is written before it is announced.
        /// </summary>
        bool pharmalinkEdycja;
        public bool PharmalinkEdycja
        {
            get { return pharmalinkEdycja; }
            set
            {
                if (pharmalinkEdycja != value)
                {
                    pharmalinkEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Backing field for PostIntAutomatic. The PostInt-prefixed flags below each have their own
        /// field.
        /// </summary>
        bool postIntAutomatic;
        public bool PostIntAutomatic
        {
            get { return postIntAutomatic; }
            set
            {
                if (postIntAutomatic != value)
                {
                    postIntAutomatic = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PostIntAutomatic. It raises its own name on a flip.
        /// </summary>
        bool postIntAutomaticEdycja;
        public bool PostIntAutomaticEdycja
        {
            get { return postIntAutomaticEdycja; }
            set
            {
                if (postIntAutomaticEdycja != value)
                {
                    postIntAutomaticEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds PostIntNovaPoczta. It is unrelated in code to the Poczta-prefixed flags.
        /// </summary>
        bool postIntNovaPoczta;
        public bool PostIntNovaPoczta
        {
            get { return postIntNovaPoczta; }
            set
            {
                if (postIntNovaPoczta != value)
                {
                    postIntNovaPoczta = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PostIntNovaPoczta. It starts false.
        /// </summary>
        bool postIntNovaPocztaEdycja;
        public bool PostIntNovaPocztaEdycja
        {
            get { return postIntNovaPocztaEdycja; }
            set
            {
                if (postIntNovaPocztaEdycja != value)
                {
                    postIntNovaPocztaEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores PostIntUkrposhta. Its event name uses this exact spelling.
        /// </summary>
        bool postIntUkrposhta;
        public bool PostIntUkrposhta
        {
            get { return postIntUkrposhta; }
            set
            {
                if (postIntUkrposhta != value)
                {
                    postIntUkrposhta = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PostIntUkrposhta. It follows the shared pattern.
        /// </summary>
        bool postIntUkrposhtaEdycja;
        public bool PostIntUkrposhtaEdycja
        {
            get { return postIntUkrposhtaEdycja; }
            set
            {
                if (postIntUkrposhtaEdycja != value)
                {
                    postIntUkrposhtaEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds PostIntInPost. It is separate from the InPost-prefixed flags above.
        /// </summary>
        bool postIntInPost;
        public bool PostIntInPost
        {
            get { return postIntInPost; }
            set
            {
                if (postIntInPost != value)
                {
                    postIntInPost = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PostIntInPost. It is notified only on a real change.
        /// </summary>
        bool postIntInPostEdycja;
        public bool PostIntInPostEdycja
        {
            get { return postIntInPostEdycja; }
            set
            {
                if (postIntInPostEdycja != value)
                {
                    postIntInPostEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores PostIntJustIn. It is independent of the other PostInt flags.
        /// </summary>
        bool postIntJustIn;
        public bool PostIntJustIn
        {
            get { return postIntJustIn; }
            set
            {
                if (postIntJustIn != value)
                {
                    postIntJustIn = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PostIntJustIn. It starts false.
        /// </summary>
        bool postIntJustInEdycja;
        public bool PostIntJustInEdycja
        {
            get { return postIntJustInEdycja; }
            set
            {
                if (postIntJustInEdycja != value)
                {
                    postIntJustInEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds PostIntSat, the last of the PostInt group. Its setter writes only this field.
        /// </summary>
        bool postIntSat;
        public bool PostIntSat
        {
            get { return postIntSat; }
            set
            {
                if (postIntSat != value)
                {
                    postIntSat = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PostIntSat. It stays silent when assigned its current value.
        /// </summary>
        bool postIntSatEdycja;
        public bool PostIntSatEdycja
        {
            get { return postIntSatEdycja; }
            set
            {
                if (postIntSatEdycja != value)
                {
                    postIntSatEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores SkyLogistic. It has no link to the other Logistic-named flags.
        /// </summary>
        bool skyLogistic;
        public bool SkyLogistic
        {
            get { return skyLogistic; }
            set
            {
                if (skyLogistic != value)
                {
                    skyLogistic = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of SkyLogistic. It raises its own name.
        /// </summary>
        bool skyLogisticEdycja;
        public bool SkyLogisticEdycja
        {
            get { return skyLogisticEdycja; }
            set
            {
                if (skyLogisticEdycja != value)
                {
                    skyLogisticEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds Raben. A change notifies under "Raben".
        /// </summary>
        bool raben;
        public bool Raben
        {
            get { return raben; }
            set
            {
                if (raben != value)
                {
                    raben = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of Raben. It starts false.
        /// </summary>
        bool rabenEdycja;
        public bool RabenEdycja
        {
            get { return rabenEdycja; }
            set
            {
                if (rabenEdycja != value)
                {
                    rabenEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Backing field for Ups. UpsAccessPoint, AllegroUpsAccessPoint and the Wza Ups flags are
        /// all separate.
        /// </summary>
        bool ups;
        public bool Ups
        {
            get { return ups; }
            set
            {
                if (ups != value)
                {
                    ups = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of Ups. It is independent of the other Ups Edycja flags.
        /// </summary>
        bool upsEdycja;
        public bool UpsEdycja
        {
            get { return upsEdycja; }
            set
            {
                if (upsEdycja != value)
                {
                    upsEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores UpsAccessPoint. It can be true without Ups.
        /// </summary>
        bool upsAccessPoint;
        public bool UpsAccessPoint
        {
            get { return upsAccessPoint; }
            set
            {
                if (upsAccessPoint != value)
                {
                    upsAccessPoint = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of UpsAccessPoint. It notifies only on a flip.
        /// </summary>
        bool upsAccessPointEdycja;
        public bool UpsAccessPointEdycja
        {
            get { return upsAccessPointEdycja; }
            set
            {
                if (upsAccessPointEdycja != value)
                {
                    upsAccessPointEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds AllegroUpsAccessPoint. It is distinct from UpsAccessPoint despite the shared
        /// ending.
        /// </summary>
        bool allegroUpsAccessPoint;
        public bool AllegroUpsAccessPoint
        {
            get { return allegroUpsAccessPoint; }
            set
            {
                if (allegroUpsAccessPoint != value)
                {
                    allegroUpsAccessPoint = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of AllegroUpsAccessPoint. It starts false.
        /// </summary>
        bool allegroUpsAccessPointEdycja;
        public bool AllegroUpsAccessPointEdycja
        {
            get { return allegroUpsAccessPointEdycja; }
            set
            {
                if (allegroUpsAccessPointEdycja != value)
                {
                    allegroUpsAccessPointEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores WzAAllegroUpsDo10. Note the capital A after Wz, unlike the Wza prefix of its
        /// neighbours, because its event name keeps this casing.
        /// </summary>
        bool wzAAllegroUpsDo10;
        public bool WzAAllegroUpsDo10
        {
            get { return wzAAllegroUpsDo10; }
            set
            {
                if (wzAAllegroUpsDo10 != value)
                {
                    wzAAllegroUpsDo10 = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// WzAAllegroUpsDo10Edycja keeps the same capital A in its event name.
        /// </summary>
        bool wzAAllegroUpsDo10Edycja;
        public bool WzAAllegroUpsDo10Edycja
        {
            get { return wzAAllegroUpsDo10Edycja; }
            set
            {
                if (wzAAllegroUpsDo10Edycja != value)
                {
                    wzAAllegroUpsDo10Edycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds WzaUps. It is separate from Ups and from the Allegro Ups flags.
        /// </summary>
        bool wzaUps;
        public bool WzaUps
        {
            get { return wzaUps; }
            set
            {
                if (wzaUps != value)
                {
                    wzaUps = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaUps. It follows the shared setter pattern.
        /// </summary>
        bool wzaUpsEdycja;
        public bool WzaUpsEdycja
        {
            get { return wzaUpsEdycja; }
            set
            {
                if (wzaUpsEdycja != value)
                {
                    wzaUpsEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores WzaAllegroUpsOdbiorWPunkcie. Its full name is the event key.
        /// </summary>
        bool wzaAllegroUpsOdbiorWPunkcie;
        public bool WzaAllegroUpsOdbiorWPunkcie
        {
            get { return wzaAllegroUpsOdbiorWPunkcie; }
            set
            {
                if (wzaAllegroUpsOdbiorWPunkcie != value)
                {
                    wzaAllegroUpsOdbiorWPunkcie = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaAllegroUpsOdbiorWPunkcie. It starts false.
        /// </summary>
        bool wzaAllegroUpsOdbiorWPunkcieEdycja;
        public bool WzaAllegroUpsOdbiorWPunkcieEdycja
        {
            get { return wzaAllegroUpsOdbiorWPunkcieEdycja; }
            set
            {
                if (wzaAllegroUpsOdbiorWPunkcieEdycja != value)
                {
                    wzaAllegroUpsOdbiorWPunkcieEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds WzaAllegroKurierDhl. It is independent of Dhl24 and the other Dhl flags.
        /// </summary>
        bool wzaAllegroKurierDhl;
        public bool WzaAllegroKurierDhl
        {
            get { return wzaAllegroKurierDhl; }
            set
            {
                if (wzaAllegroKurierDhl != value)
                {
                    wzaAllegroKurierDhl = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaAllegroKurierDhl. It raises its own name.
        /// </summary>
        bool wzaAllegroKurierDhlEdycja;
        public bool WzaAllegroKurierDhlEdycja
        {
            get { return wzaAllegroKurierDhlEdycja; }
            set
            {
                if (wzaAllegroKurierDhlEdycja != value)
                {
                    wzaAllegroKurierDhlEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores WzaAllegroDpd. It is separate from AllegroDpd and WzaDpd.
        /// </summary>
        bool wzaAllegroDpd;
        public bool WzaAllegroDpd
        {
            get { return wzaAllegroDpd; }
            set
            {
                if (wzaAllegroDpd != value)
                {
                    wzaAllegroDpd = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaAllegroDpd. Equal writes are ignored.
        /// </summary>
        bool wzaAllegroDpdEdycja;
        public bool WzaAllegroDpdEdycja
        {
            get { return wzaAllegroDpdEdycja; }
            set
            {
                if (wzaAllegroDpdEdycja != value)
                {
                    wzaAllegroDpdEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds WzaAllegroDpdZaGranice. It can be true alongside WzaAllegroDpd.
        /// </summary>
        bool wzaAllegroDpdZaGranice;
        public bool WzaAllegroDpdZaGranice
        {
            get { return wzaAllegroDpdZaGranice; }
            set
            {
                if (wzaAllegroDpdZaGranice != value)
                {
                    wzaAllegroDpdZaGranice = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaAllegroDpdZaGranice. It is notified only on a flip.
        /// </summary>
        bool wzaAllegroDpdZaGraniceEdycja;
        public bool WzaAllegroDpdZaGraniceEdycja
        {
            get { return wzaAllegroDpdZaGraniceEdycja; }
            set
            {
                if (wzaAllegroDpdZaGraniceEdycja != value)
                {
                    wzaAllegroDpdZaGraniceEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores WzaDpd. No setter relates it to Dpd.
        /// </summary>
        bool wzaDpd;
        public bool WzaDpd
        {
            get { return wzaDpd; }
            set
            {
                if (wzaDpd != value)
                {
                    wzaDpd = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaDpd. It starts false.
        /// </summary>
        bool wzaDpdEdycja;
        public bool WzaDpdEdycja
        {
            get { return wzaDpdEdycja; }
            set
            {
                if (wzaDpdEdycja != value)
                {
                    wzaDpdEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds WzaFedex. It is independent of Fedex and APaczkaFedEx.
        /// </summary>
        bool wzaFedex;
        public bool WzaFedex
        {
            get { return wzaFedex; }
            set
            {
                if (wzaFedex != value)
                {
                    wzaFedex = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaFedex. It follows the shared pattern.
        /// </summary>
        bool wzaFedexEdycja;
        public bool WzaFedexEdycja
        {
            get { return wzaFedexEdycja; }
            set
            {
                if (wzaFedexEdycja != value)
                {
                    wzaFedexEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores WysylamZAllegro. It has no prefix in common with the Wza flags and no link to
        /// them in code.
        /// </summary>
        bool wysylamZAllegro;
        public bool WysylamZAllegro
        {
            get { return wysylamZAllegro; }
            set
            {
                if (wysylamZAllegro != value)
                {
                    wysylamZAllegro = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WysylamZAllegro. It raises its own name.
        /// </summary>
        bool wysylamZAllegroEdycja;
        public bool WysylamZAllegroEdycja
        {
            get { return wysylamZAllegroEdycja; }
            set
            {
                if (wysylamZAllegroEdycja != value)
                {
                    wysylamZAllegroEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds WzaAllegroPunkty. It is separate from WzaAllegroOnePunkt below.
        /// </summary>
        bool wzaAllegroPunkty;
        public bool WzaAllegroPunkty
        {
            get { return wzaAllegroPunkty; }
            set
            {
                if (wzaAllegroPunkty != value)
                {
                    wzaAllegroPunkty = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaAllegroPunkty. It starts false.
        /// </summary>
        bool wzaAllegroPunktyEdycja;
        public bool WzaAllegroPunktyEdycja
        {
            get { return wzaAllegroPunktyEdycja; }
            set
            {
                if (wzaAllegroPunktyEdycja != value)
                {
                    wzaAllegroPunktyEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores WzaAllegroOneUps. The WzaAllegroOne flags that follow each have their own field.
        /// </summary>
        bool wzaAllegroOneUps;
        public bool WzaAllegroOneUps
        {
            get { return wzaAllegroOneUps; }
            set
            {
                if (wzaAllegroOneUps != value)
                {
                    wzaAllegroOneUps = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaAllegroOneUps. It notifies on a change only.
        /// </summary>
        bool wzaAllegroOneUpsEdycja;
        public bool WzaAllegroOneUpsEdycja
        {
            get { return wzaAllegroOneUpsEdycja; }
            set
            {
                if (wzaAllegroOneUpsEdycja != value)
                {
                    wzaAllegroOneUpsEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds WzaAllegroOneBox. It is independent of the combined OneBoxOneKurier flags.
        /// </summary>
        bool wzaAllegroOneBox;
        public bool WzaAllegroOneBox
        {
            get { return wzaAllegroOneBox; }
            set
            {
                if (wzaAllegroOneBox != value)
                {
                    wzaAllegroOneBox = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaAllegroOneBox. Equal writes are dropped.
        /// </summary>
        bool wzaAllegroOneBoxEdycja;
        public bool WzaAllegroOneBoxEdycja
        {
            get { return wzaAllegroOneBoxEdycja; }
            set
            {
                if (wzaAllegroOneBoxEdycja != value)
                {
                    wzaAllegroOneBoxEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores WzaAllegroOnePunkt. Setting it leaves WzaAllegroOnePunktOneKurier untouched.
        /// </summary>
        bool wzaAllegroOnePunkt;
        public bool WzaAllegroOnePunkt
        {
            get { return wzaAllegroOnePunkt; }
            set
            {
                if (wzaAllegroOnePunkt != value)
                {
                    wzaAllegroOnePunkt = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaAllegroOnePunkt. It starts false.
        /// </summary>
        bool wzaAllegroOnePunktEdycja;
        public bool WzaAllegroOnePunktEdycja
        {
            get { return wzaAllegroOnePunktEdycja; }
            set
            {
                if (wzaAllegroOnePunktEdycja != value)
                {
                    wzaAllegroOnePunktEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds WzaAllegroOneBoxOneKurier. It is not derived from WzaAllegroOneBox; it is a
        /// separate stored flag.
        /// </summary>
        bool wzaAllegroOneBoxOneKurier;
        public bool WzaAllegroOneBoxOneKurier
        {
            get { return wzaAllegroOneBoxOneKurier; }
            set
            {
                if (wzaAllegroOneBoxOneKurier != value)
                {
                    wzaAllegroOneBoxOneKurier = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaAllegroOneBoxOneKurier. It raises its own name.
        /// </summary>
        bool wzaAllegroOneBoxOneKurierEdycja;
        public bool WzaAllegroOneBoxOneKurierEdycja
        {
            get { return wzaAllegroOneBoxOneKurierEdycja; }
            set
            {
                if (wzaAllegroOneBoxOneKurierEdycja != value)
                {
                    wzaAllegroOneBoxOneKurierEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores WzaAllegroOnePunktOneKurier. It is independent of both OnePunkt and the Kurier
        /// flags.
        /// </summary>
        bool wzaAllegroOnePunktOneKurier;
        public bool WzaAllegroOnePunktOneKurier
        {
            get { return wzaAllegroOnePunktOneKurier; }
            set
            {
                if (wzaAllegroOnePunktOneKurier != value)
                {
                    wzaAllegroOnePunktOneKurier = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaAllegroOnePunktOneKurier. It follows the shared pattern.
        /// </summary>
        bool wzaAllegroOnePunktOneKurierEdycja;
        public bool WzaAllegroOnePunktOneKurierEdycja
        {
            get { return wzaAllegroOnePunktOneKurierEdycja; }
            set
            {
                if (wzaAllegroOnePunktOneKurierEdycja != value)
                {
                    wzaAllegroOnePunktOneKurierEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds WzaAllegroOneKurierXpress. It can be true alongside the Jutro and Dzis variants.
        /// </summary>
        bool wzaAllegroOneKurierXpress;
        public bool WzaAllegroOneKurierXpress
        {
            get { return wzaAllegroOneKurierXpress; }
            set
            {
                if (wzaAllegroOneKurierXpress != value)
                {
                    wzaAllegroOneKurierXpress = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaAllegroOneKurierXpress. It is notified only on a flip.
        /// </summary>
        bool wzaAllegroOneKurierXpressEdycja;
        public bool WzaAllegroOneKurierXpressEdycja
        {
            get { return wzaAllegroOneKurierXpressEdycja; }
            set
            {
                if (wzaAllegroOneKurierXpressEdycja != value)
                {
                    wzaAllegroOneKurierXpressEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores WzaAllegroOneKurierJutro. No code makes it exclusive with its siblings.
        /// </summary>
        bool wzaAllegroOneKurierJutro;
        public bool WzaAllegroOneKurierJutro
        {
            get { return wzaAllegroOneKurierJutro; }
            set
            {
                if (wzaAllegroOneKurierJutro != value)
                {
                    wzaAllegroOneKurierJutro = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaAllegroOneKurierJutro. It starts false.
        /// </summary>
        bool wzaAllegroOneKurierJutroEdycja;
        public bool WzaAllegroOneKurierJutroEdycja
        {
            get { return wzaAllegroOneKurierJutroEdycja; }
            set
            {
                if (wzaAllegroOneKurierJutroEdycja != value)
                {
                    wzaAllegroOneKurierJutroEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds WzaAllegroOneKurierDzis. It is separate from WzaAllegroOneBoxOneKurierDzis.
        /// </summary>
        bool wzaAllegroOneKurierDzis;
        public bool WzaAllegroOneKurierDzis
        {
            get { return wzaAllegroOneKurierDzis; }
            set
            {
                if (wzaAllegroOneKurierDzis != value)
                {
                    wzaAllegroOneKurierDzis = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaAllegroOneKurierDzis. It raises its own name.
        /// </summary>
        bool wzaAllegroOneKurierDzisEdycja;
        public bool WzaAllegroOneKurierDzisEdycja
        {
            get { return wzaAllegroOneKurierDzisEdycja; }
            set
            {
                if (wzaAllegroOneKurierDzisEdycja != value)
                {
                    wzaAllegroOneKurierDzisEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores WzaAllegroOneBoxOneKurierDzis. It has its own field and event name, with no link
        /// to the shorter names it contains.
        /// </summary>
        bool wzaAllegroOneBoxOneKurierDzis;
        public bool WzaAllegroOneBoxOneKurierDzis
        {
            get { return wzaAllegroOneBoxOneKurierDzis; }
            set
            {
                if (wzaAllegroOneBoxOneKurierDzis != value)
                {
                    wzaAllegroOneBoxOneKurierDzis = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaAllegroOneBoxOneKurierDzis. Equal writes are ignored.
        /// </summary>
        bool wzaAllegroOneBoxOneKurierDzisEdycja;
        public bool WzaAllegroOneBoxOneKurierDzisEdycja
        {
            get { return wzaAllegroOneBoxOneKurierDzisEdycja; }
            set
            {
                if (wzaAllegroOneBoxOneKurierDzisEdycja != value)
                {
                    wzaAllegroOneBoxOneKurierDzisEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds WzaAllegroKurierValrovia. It is independent of the other Valrovia flags.
        /// </summary>
        bool wzaAllegroKurierValrovia;
        public bool WzaAllegroKurierValrovia
        {
            get { return wzaAllegroKurierValrovia; }
            set
            {
                if (wzaAllegroKurierValrovia != value)
                {
                    wzaAllegroKurierValrovia = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaAllegroKurierValrovia. It starts false.
        /// </summary>
        bool wzaAllegroKurierValroviaEdycja;
        public bool WzaAllegroKurierValroviaEdycja
        {
            get { return wzaAllegroKurierValroviaEdycja; }
            set
            {
                if (wzaAllegroKurierValroviaEdycja != value)
                {
                    wzaAllegroKurierValroviaEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores WzaAllegroOdbiorWPunkcieValrovia. Its full name is the event key.
        /// </summary>
        bool wzaAllegroOdbiorWPunkcieValrovia;
        public bool WzaAllegroOdbiorWPunkcieValrovia
        {
            get { return wzaAllegroOdbiorWPunkcieValrovia; }
            set
            {
                if (wzaAllegroOdbiorWPunkcieValrovia != value)
                {
                    wzaAllegroOdbiorWPunkcieValrovia = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaAllegroOdbiorWPunkcieValrovia. It follows the shared pattern.
        /// </summary>
        bool wzaAllegroOdbiorWPunkcieValroviaEdycja;
        public bool WzaAllegroOdbiorWPunkcieValroviaEdycja
        {
            get { return wzaAllegroOdbiorWPunkcieValroviaEdycja; }
            set
            {
                if (wzaAllegroOdbiorWPunkcieValroviaEdycja != value)
                {
                    wzaAllegroOdbiorWPunkcieValroviaEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds WzaAllegroAutomatValrovia. It can be true with any other Valrovia flag.
        /// </summary>
        bool wzaAllegroAutomatValrovia;
        public bool WzaAllegroAutomatValrovia
        {
            get { return wzaAllegroAutomatValrovia; }
            set
            {
                if (wzaAllegroAutomatValrovia != value)
                {
                    wzaAllegroAutomatValrovia = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaAllegroAutomatValrovia. It notifies on a flip.
        /// </summary>
        bool wzaAllegroAutomatValroviaEdycja;
        public bool WzaAllegroAutomatValroviaEdycja
        {
            get { return wzaAllegroAutomatValroviaEdycja; }
            set
            {
                if (wzaAllegroAutomatValroviaEdycja != value)
                {
                    wzaAllegroAutomatValroviaEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores WzaAllegroPaczkomaty. It is separate from Paczkomaty and the InPost Paczkomaty
        /// flags.
        /// </summary>
        bool wzaAllegroPaczkomaty;
        public bool WzaAllegroPaczkomaty
        {
            get { return wzaAllegroPaczkomaty; }
            set
            {
                if (wzaAllegroPaczkomaty != value)
                {
                    wzaAllegroPaczkomaty = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaAllegroPaczkomaty. It starts false.
        /// </summary>
        bool wzaAllegroPaczkomatyEdycja;
        public bool WzaAllegroPaczkomatyEdycja
        {
            get { return wzaAllegroPaczkomatyEdycja; }
            set
            {
                if (wzaAllegroPaczkomatyEdycja != value)
                {
                    wzaAllegroPaczkomatyEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds WzaAllegroDpdOdbiorWPunkcie. It is independent of WzaAllegroDpd.
        /// </summary>
        bool wzaAllegroDpdOdbiorWPunkcie;
        public bool WzaAllegroDpdOdbiorWPunkcie
        {
            get { return wzaAllegroDpdOdbiorWPunkcie; }
            set
            {
                if (wzaAllegroDpdOdbiorWPunkcie != value)
                {
                    wzaAllegroDpdOdbiorWPunkcie = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of WzaAllegroDpdOdbiorWPunkcie. It raises its own name.
        /// </summary>
        bool wzaAllegroDpdOdbiorWPunkcieEdycja;
        public bool WzaAllegroDpdOdbiorWPunkcieEdycja
        {
            get { return wzaAllegroDpdOdbiorWPunkcieEdycja; }
            set
            {
                if (wzaAllegroDpdOdbiorWPunkcieEdycja != value)
                {
                    wzaAllegroDpdOdbiorWPunkcieEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores PocztaPaczkaPocztowaEko. It is a different property from PaczkaPocztowa, with a
        /// different event name.
        /// </summary>
        bool pocztaPaczkaPocztowaEko;
        public bool PocztaPaczkaPocztowaEko
        {
            get { return pocztaPaczkaPocztowaEko; }
            set
            {
                if (pocztaPaczkaPocztowaEko != value)
                {
                    pocztaPaczkaPocztowaEko = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PocztaPaczkaPocztowaEko. Equal writes are ignored.
        /// </summary>
        bool pocztaPaczkaPocztowaEkoEdycja;
        public bool PocztaPaczkaPocztowaEkoEdycja
        {
            get { return pocztaPaczkaPocztowaEkoEdycja; }
            set
            {
                if (pocztaPaczkaPocztowaEkoEdycja != value)
                {
                    pocztaPaczkaPocztowaEkoEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds PocztaPaczkaPocztowaPrio. It can be true alongside the Eko variant.
        /// </summary>
        bool pocztaPaczkaPocztowaPrio;
        public bool PocztaPaczkaPocztowaPrio
        {
            get { return pocztaPaczkaPocztowaPrio; }
            set
            {
                if (pocztaPaczkaPocztowaPrio != value)
                {
                    pocztaPaczkaPocztowaPrio = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PocztaPaczkaPocztowaPrio. It starts false.
        /// </summary>
        bool pocztaPaczkaPocztowaPrioEdycja;
        public bool PocztaPaczkaPocztowaPrioEdycja
        {
            get { return pocztaPaczkaPocztowaPrioEdycja; }
            set
            {
                if (pocztaPaczkaPocztowaPrioEdycja != value)
                {
                    pocztaPaczkaPocztowaPrioEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Backing field for APaczkaDhl. The APaczka-prefixed flags that follow each keep separate
        /// storage.
        /// </summary>
        bool aPaczkaDhl;
        public bool APaczkaDhl
        {
            get { return aPaczkaDhl; }
            set
            {
                if (aPaczkaDhl != value)
                {
                    aPaczkaDhl = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of APaczkaDhl. It notifies only on a change.
        /// </summary>
        bool aPaczkaDhlEdycja;
        public bool APaczkaDhlEdycja
        {
            get { return aPaczkaDhlEdycja; }
            set
            {
                if (aPaczkaDhlEdycja != value)
                {
                    aPaczkaDhlEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores APaczkaDPD, written in capitals. Its event name is "APaczkaDPD", not
        /// "APaczkaDpd", so matching has to use this casing.
        /// </summary>
        bool aPaczkaDPD;
        public bool APaczkaDPD
        {
            get { return aPaczkaDPD; }
            set
            {
                if (aPaczkaDPD != value)
                {
                    aPaczkaDPD = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// APaczkaDPDEdycja keeps the same uppercase DPD in its name.
        /// </summary>
        bool aPaczkaDPDEdycja;
        public bool APaczkaDPDEdycja
        {
            get { return aPaczkaDPDEdycja; }
            set
            {
                if (aPaczkaDPDEdycja != value)
                {
                    aPaczkaDPDEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds APaczkaInPostKurier. It is separate from InPostKurier.
        /// </summary>
        bool aPaczkaInPostKurier;
        public bool APaczkaInPostKurier
        {
            get { return aPaczkaInPostKurier; }
            set
            {
                if (aPaczkaInPostKurier != value)
                {
                    aPaczkaInPostKurier = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of APaczkaInPostKurier. It follows the shared pattern.
        /// </summary>
        bool aPaczkaInPostKurierEdycja;
        public bool APaczkaInPostKurierEdycja
        {
            get { return aPaczkaInPostKurierEdycja; }
            set
            {
                if (aPaczkaInPostKurierEdycja != value)
                {
                    aPaczkaInPostKurierEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores APaczkaInPostPaczkomaty. It is independent of every other Paczkomaty flag.
        /// </summary>
        bool aPaczkaInPostPaczkomaty;
        public bool APaczkaInPostPaczkomaty
        {
            get { return aPaczkaInPostPaczkomaty; }
            set
            {
                if (aPaczkaInPostPaczkomaty != value)
                {
                    aPaczkaInPostPaczkomaty = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of APaczkaInPostPaczkomaty. It starts false.
        /// </summary>
        bool aPaczkaInPostPaczkomatyEdycja;
        public bool APaczkaInPostPaczkomatyEdycja
        {
            get { return aPaczkaInPostPaczkomatyEdycja; }
            set
            {
                if (aPaczkaInPostPaczkomatyEdycja != value)
                {
                    aPaczkaInPostPaczkomatyEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds APaczkaFedEx, with a capital E. This differs in casing from Fedex and WzaFedex,
        /// and the event names follow each spelling.
        /// </summary>
        bool aPaczkaFedEx;
        public bool APaczkaFedEx
        {
            get { return aPaczkaFedEx; }
            set
            {
                if (aPaczkaFedEx != value)
                {
                    aPaczkaFedEx = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// APaczkaFedExEdycja keeps the capital E in its event name.
        /// </summary>
        bool aPaczkaFedExEdycja;
        public bool APaczkaFedExEdycja
        {
            get { return aPaczkaFedExEdycja; }
            set
            {
                if (aPaczkaFedExEdycja != value)
                {
                    aPaczkaFedExEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores APaczkaKex. Its setter touches only this field.
        /// </summary>
        bool aPaczkaKex;
        public bool APaczkaKex
        {
            get { return aPaczkaKex; }
            set
            {
                if (aPaczkaKex != value)
                {
                    aPaczkaKex = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of APaczkaKex. It raises its own name.
        /// </summary>
        bool aPaczkaKexEdycja;
        public bool APaczkaKexEdycja
        {
            get { return aPaczkaKexEdycja; }
            set
            {
                if (aPaczkaKexEdycja != value)
                {
                    aPaczkaKexEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds APaczkaValrovia. It is independent of the Wza and Allegro Valrovia flags.
        /// </summary>
        bool aPaczkaValrovia;
        public bool APaczkaValrovia
        {
            get { return aPaczkaValrovia; }
            set
            {
                if (aPaczkaValrovia != value)
                {
                    aPaczkaValrovia = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of APaczkaValrovia. Equal writes are dropped.
        /// </summary>
        bool aPaczkaValroviaEdycja;
        public bool APaczkaValroviaEdycja
        {
            get { return aPaczkaValroviaEdycja; }
            set
            {
                if (aPaczkaValroviaEdycja != value)
                {
                    aPaczkaValroviaEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores APaczkaUps. It is separate from Ups and WzaUps.
        /// </summary>
        bool aPaczkaUps;
        public bool APaczkaUps
        {
            get { return aPaczkaUps; }
            set
            {
                if (aPaczkaUps != value)
                {
                    aPaczkaUps = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of APaczkaUps. It starts false.
        /// </summary>
        bool aPaczkaUpsEdycja;
        public bool APaczkaUpsEdycja
        {
            get { return aPaczkaUpsEdycja; }
            set
            {
                if (aPaczkaUpsEdycja != value)
                {
                    aPaczkaUpsEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds APaczkaTnt, the last APaczka flag. It is independent like the others.
        /// </summary>
        bool aPaczkaTnt;
        public bool APaczkaTnt
        {
            get { return aPaczkaTnt; }
            set
            {
                if (aPaczkaTnt != value)
                {
                    aPaczkaTnt = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of APaczkaTnt. It notifies on a flip only.
        /// </summary>
        bool aPaczkaTntEdycja;
        public bool APaczkaTntEdycja
        {
            get { return aPaczkaTntEdycja; }
            set
            {
                if (aPaczkaTntEdycja != value)
                {
                    aPaczkaTntEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores SwiatPrzesylekPreRouting. This flag and SwiatPrzesylekNonRouting are separate and
        /// may both be true.
        /// </summary>
        bool swiatPrzesylekPreRouting;
        public bool SwiatPrzesylekPreRouting
        {
            get { return swiatPrzesylekPreRouting; }
            set
            {
                if (swiatPrzesylekPreRouting != value)
                {
                    swiatPrzesylekPreRouting = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of SwiatPrzesylekPreRouting. It follows the shared pattern.
        /// </summary>
        bool swiatPrzesylekPreRoutingEdycja;
        public bool SwiatPrzesylekPreRoutingEdycja
        {
            get { return swiatPrzesylekPreRoutingEdycja; }
            set
            {
                if (swiatPrzesylekPreRoutingEdycja != value)
                {
                    swiatPrzesylekPreRoutingEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds SwiatPrzesylekNonRouting. No code makes it exclusive with PreRouting.
        /// </summary>
        bool swiatPrzesylekNonRouting;
        public bool SwiatPrzesylekNonRouting
        {
            get { return swiatPrzesylekNonRouting; }
            set
            {
                if (swiatPrzesylekNonRouting != value)
                {
                    swiatPrzesylekNonRouting = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of SwiatPrzesylekNonRouting. It starts false.
        /// </summary>
        bool swiatPrzesylekNonRoutingEdycja;
        public bool SwiatPrzesylekNonRoutingEdycja
        {
            get { return swiatPrzesylekNonRoutingEdycja; }
            set
            {
                if (swiatPrzesylekNonRoutingEdycja != value)
                {
                    swiatPrzesylekNonRoutingEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores InnyPrzewoznikEdycja. It is the only Edycja flag here with no base flag of the
        /// same stem, so code that derives one name from the other would find nothing to pair it
        /// with.
        /// </summary>
        bool innyPrzewoznikEdycja;
        public bool InnyPrzewoznikEdycja
        {
            get { return innyPrzewoznikEdycja; }
            set
            {
                if (innyPrzewoznikEdycja != value)
                {
                    innyPrzewoznikEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds EurohermesDhl. It is independent of every other flag containing Dhl.
        /// </summary>
        bool eurohermesDhl;
        public bool EurohermesDhl
        {
            get { return eurohermesDhl; }
            set
            {
                if (eurohermesDhl != value)
                {
                    eurohermesDhl = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of EurohermesDhl. It raises its own name.
        /// </summary>
        bool eurohermesDhlEdycja;
        public bool EurohermesDhlEdycja
        {
            get { return eurohermesDhlEdycja; }
            set
            {
                if (eurohermesDhlEdycja != value)
                {
                    eurohermesDhlEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Backing field for PacketaHomeCz. The Packeta-prefixed flags below are separate fields.
        /// </summary>
        bool packetaHomeCz;
        public bool PacketaHomeCz
        {
            get { return packetaHomeCz; }
            set
            {
                if (packetaHomeCz != value)
                {
                    packetaHomeCz = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PacketaHomeCz. It starts false.
        /// </summary>
        bool packetaHomeCzEdycja;
        public bool PacketaHomeCzEdycja
        {
            get { return packetaHomeCzEdycja; }
            set
            {
                if (packetaHomeCzEdycja != value)
                {
                    packetaHomeCzEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores PacketaHomeSk. It can be true alongside PacketaHomeCz.
        /// </summary>
        bool packetaHomeSk;
        public bool PacketaHomeSk
        {
            get { return packetaHomeSk; }
            set
            {
                if (packetaHomeSk != value)
                {
                    packetaHomeSk = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PacketaHomeSk. Equal writes are ignored.
        /// </summary>
        bool packetaHomeSkEdycja;
        public bool PacketaHomeSkEdycja
        {
            get { return packetaHomeSkEdycja; }
            set
            {
                if (packetaHomeSkEdycja != value)
                {
                    packetaHomeSkEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds PacketaSlovakPostHd. Its event name uses this exact casing.
        /// </summary>
        bool packetaSlovakPostHd;
        public bool PacketaSlovakPostHd
        {
            get { return packetaSlovakPostHd; }
            set
            {
                if (packetaSlovakPostHd != value)
                {
                    packetaSlovakPostHd = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PacketaSlovakPostHd. It notifies only on a flip.
        /// </summary>
        bool packetaSlovakPostHdEdycja;
        public bool PacketaSlovakPostHdEdycja
        {
            get { return packetaSlovakPostHdEdycja; }
            set
            {
                if (packetaSlovakPostHdEdycja != value)
                {
                    packetaSlovakPostHdEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores PacketaHuHomeDelivery. It is independent of the other Packeta flags.
        /// </summary>
        bool packetaHuHomeDelivery;
        public bool PacketaHuHomeDelivery
        {
            get { return packetaHuHomeDelivery; }
            set
            {
                if (packetaHuHomeDelivery != value)
                {
                    packetaHuHomeDelivery = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PacketaHuHomeDelivery. It follows the shared pattern.
        /// </summary>
        bool packetaHuHomeDeliveryEdycja;
        public bool PacketaHuHomeDeliveryEdycja
        {
            get { return packetaHuHomeDeliveryEdycja; }
            set
            {
                if (packetaHuHomeDeliveryEdycja != value)
                {
                    packetaHuHomeDeliveryEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Holds PacketaRoHomeDelivery. Its setter writes only this field.
        /// </summary>
        bool packetaRoHomeDelivery;
        public bool PacketaRoHomeDelivery
        {
            get { return packetaRoHomeDelivery; }
            set
            {
                if (packetaRoHomeDelivery != value)
                {
                    packetaRoHomeDelivery = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PacketaRoHomeDelivery. It starts false.
        /// </summary>
        bool packetaRoHomeDeliveryEdycja;
        public bool PacketaRoHomeDeliveryEdycja
        {
            get { return packetaRoHomeDeliveryEdycja; }
            set
            {
                if (packetaRoHomeDeliveryEdycja != value)
                {
                    packetaRoHomeDeliveryEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Stores PacketaBgSpeedy, the last flag in the region. It behaves exactly like the rest.
        /// </summary>
        bool packetaBgSpeedy;
        public bool PacketaBgSpeedy
        {
            get { return packetaBgSpeedy; }
            set
            {
                if (packetaBgSpeedy != value)
                {
                    packetaBgSpeedy = value;
                    OnPropertyChanged();
                }

            }
        }

        /// <summary>
        /// Edycja partner of PacketaBgSpeedy. Like every setter above, it assigns first and then
        /// calls OnPropertyChanged.
        /// </summary>
        bool packetaBgSpeedyEdycja;
        public bool PacketaBgSpeedyEdycja
        {
            get { return packetaBgSpeedyEdycja; }
            set
            {
                if (packetaBgSpeedyEdycja != value)
                {
                    packetaBgSpeedyEdycja = value;
                    OnPropertyChanged();
                }

            }
        }

        #endregion Zmienne czytane z pliku ustawień

        #region INotifyPropertyChanged Members

        /// <summary>
        /// The field target puts NonSerialized on the compiler-generated delegate field behind the
        /// event. A serializer that honours the attribute then skips the list of subscribers
        /// instead of trying to serialize the listener objects along with these flags.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter calls this with no argument, and CallerMemberName makes the compiler pass
        /// the calling property's name, so assigning Tba sends "Tba". A call from a member that is
        /// not a property would pass that member's name instead.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Protected, so a derived class can raise the event with an args object it built itself,
        /// without going through the caller-name lookup.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means that if a handler is removed on another
            // thread between the null check and the call, there is still no null delegate to
            // invoke.
            PropertyChangedEventHandler eventHandler = PropertyChanged;
            // With no subscribers the event field is null. Setters still store their values but
            // notify nobody.
            if (eventHandler != null)
            {
                // Handlers run synchronously on the setter's thread. An exception from one of them
                // propagates out of the property setter after the field already holds the new
                // value, and any later handlers are not called.
                eventHandler(this, eventArgs);
            }
        }
        #endregion

    }
}
