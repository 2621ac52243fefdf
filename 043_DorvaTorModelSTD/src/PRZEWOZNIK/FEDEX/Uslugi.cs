/*
 * Holds the extra service options for one shipment: a cash-on-delivery record, an insurance
 * amount, a content description, return and delivery flags, pallet counts, delivery restrictions
 * and email/SMS notification kinds. Every property works the same way. The setter compares the new
 * value with the stored one and returns early when they are equal. Otherwise it stores the value
 * and raises PropertyChanged with the property's own name, so listeners hear only real changes.
 * The constructor creates both nested objects, so a new instance never starts with them null.
 */
using System;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX
{
    [Serializable]
    public class Uslugi : INotifyPropertyChanged
    {
        /// <summary>
        /// Cash-on-delivery record, replaced only as a whole through Pobranie; edits made inside
        /// the current instance do not raise this class's PropertyChanged.
        /// </summary>
        private RekordPobrania pobranie;
        private decimal kwotaUbezpieczenia;
        private string opisZawartosci;
        private bool zwrotDokumentow;
        private bool zwrotKopiiListu;
        private bool zwrotPalet;
        /// <summary>
        /// Backs DoreczenieDoRakWlasnych, even though the capitalisation differs, so search for
        /// both spellings when renaming.
        /// </summary>
        private bool doReczenieDoRakWlasnych;
        private int iloscPaletEP;
        private int iloscPaletEU;
        private ZastrzezenieDoreczenia zastrzezenie;
        private bool doreczenieNaAdresPrywatny;
        private bool doreczenieDoSieciHandlowej;
        private bool potwierdzenieDorNaEmail;
        /// <summary>
        /// Backs PotwierdzenieNadNaEmail; the field name is spelled differently from the property.
        /// </summary>
        private bool potworzenieNadNaEmail;
        private bool zaladunek;
        private bool rozladunek;
        private bool wniesienie;
        /// <summary>
        /// Backs the Proceduralna property.
        /// </summary>
        private bool procedura;
        private bool telefon;
        private bool zniesienieNad;
        private bool zniesienieOdb;
        private RodzajPowiadomieniaFedEx powiadomieniaEmail;
        private RodzajPowiadomieniaFedEx powiadomieniaSms;
        private bool pakietZwrotny;

        /// <summary>
        /// Both assignments go through the setters, but no handler can be attached yet, so
        /// construction raises no events; every other field keeps its type default (false, 0, a
        /// null description, zero-valued enums).
        /// </summary>
        public Uslugi()
        {
            Zastrzezenie = new ZastrzezenieDoreczenia();
            Pobranie = new RekordPobrania();
        }

        public RekordPobrania Pobranie
        {
            get => pobranie;
            set
            {
                // object.Equals treats two nulls as equal and otherwise defers to RekordPobrania's
                // Equals, so whether a new instance with the same content is skipped depends on
                // that type; assigning null over an existing record is accepted and raises the
                // event.
                if (Equals(pobranie, value))
                {
                    return;
                }
                pobranie = value;
                OnPropertyChanged();
            }
        }

        public decimal KwotaUbezpieczenia
        {
            get => kwotaUbezpieczenia;
            set
            {
                // decimal.Equals compares numeric value and ignores scale: with 1.0 stored,
                // assigning 1.00 counts as no change, so the field keeps 1.0 and no event fires.
                if (decimal.Equals(kwotaUbezpieczenia, value))
                {
                    return;
                }
                kwotaUbezpieczenia = value;
                OnPropertyChanged();
            }
        }

        public string OpisZawartosci
        {
            get => opisZawartosci;
            set
            {
                // Ordinal comparison is case-sensitive and treats two nulls as equal: changing
                // "Dokumenty" to "dokumenty" raises the event, while null and an empty string
                // count as different values.
                if (string.Equals(opisZawartosci, value, StringComparison.Ordinal))
                {
                    return;
                }
                opisZawartosci = value;
                OnPropertyChanged();
            }
        }

        public bool ZwrotDokumentow
        {
            get => zwrotDokumentow;
            set
            {
                if (zwrotDokumentow == value)
                {
                    return;
                }
                zwrotDokumentow = value;
                OnPropertyChanged();
            }
        }

        public bool ZwrotKopiiListu
        {
            get => zwrotKopiiListu;
            set
            {
                if (zwrotKopiiListu == value)
                {
                    return;
                }
                zwrotKopiiListu = value;
                OnPropertyChanged();
            }
        }

        public bool ZwrotPalet
        {
            get => zwrotPalet;
            set
            {
                if (zwrotPalet == value)
                {
                    return;
                }
                zwrotPalet = value;
                OnPropertyChanged();
            }
        }

        public bool DoreczenieDoRakWlasnych
        {
            get => doReczenieDoRakWlasnych;
            set
            {
                if (doReczenieDoRakWlasnych == value)
                {
                    return;
                }
                doReczenieDoRakWlasnych = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Any int is stored, including zero or negative counts; only an identical value is
        /// skipped. IloscPaletEU behaves the same way, independently of this count.
        /// </summary>
        public int IloscPaletEP
        {
            get => iloscPaletEP;
            set
            {
                if (iloscPaletEP == value)
                {
                    return;
                }
                iloscPaletEP = value;
                OnPropertyChanged();
            }
        }

        public int IloscPaletEU
        {
            get => iloscPaletEU;
            set
            {
                if (iloscPaletEU == value)
                {
                    return;
                }
                iloscPaletEU = value;
                OnPropertyChanged();
            }
        }

        public ZastrzezenieDoreczenia Zastrzezenie
        {
            get => zastrzezenie;
            set
            {
                // ZastrzezenieDoreczenia does not override Equals, so this is a reference check. A
                // new instance holding the same three options still replaces the old one and
                // raises the event, while changes made through the nested object's own setters
                // raise only that object's event.
                if (Equals(zastrzezenie, value))
                {
                    return;
                }
                zastrzezenie = value;
                OnPropertyChanged();
            }
        }

        public bool DoreczenieNaAdresPrywatny
        {
            get => doreczenieNaAdresPrywatny;
            set
            {
                if (doreczenieNaAdresPrywatny == value)
                {
                    return;
                }
                doreczenieNaAdresPrywatny = value;
                OnPropertyChanged();
            }
        }

        public bool DoreczenieDoSieciHandlowej
        {
            get => doreczenieDoSieciHandlowej;
            set
            {
                if (doreczenieDoSieciHandlowej == value)
                {
                    return;
                }
                doreczenieDoSieciHandlowej = value;
                OnPropertyChanged();
            }
        }

        public bool PotwierdzenieDorNaEmail
        {
            get => potwierdzenieDorNaEmail;
            set
            {
                if (potwierdzenieDorNaEmail == value)
                {
                    return;
                }
                potwierdzenieDorNaEmail = value;
                OnPropertyChanged();
            }
        }

        public bool PotwierdzenieNadNaEmail
        {
            get => potworzenieNadNaEmail;
            set
            {
                if (potworzenieNadNaEmail == value)
                {
                    return;
                }
                potworzenieNadNaEmail = value;
                OnPropertyChanged();
            }
        }

        public bool Zaladunek
        {
            get => zaladunek;
            set
            {
                if (zaladunek == value)
                {
                    return;
                }
                zaladunek = value;
                OnPropertyChanged();
            }
        }

        public bool Rozladunek
        {
            get => rozladunek;
            set
            {
                if (rozladunek == value)
                {
                    return;
                }
                rozladunek = value;
                OnPropertyChanged();
            }
        }

        public bool Wniesienie
        {
            get => wniesienie;
            set
            {
                if (wniesienie == value)
                {
                    return;
                }
                wniesienie = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// CallerMemberName passes "Proceduralna", the property name, not the field name procedura,
        /// so listeners must match on that string.
        /// </summary>
        public bool Proceduralna
        {
            get => procedura;
            set
            {
                if (procedura == value)
                {
                    return;
                }
                procedura = value;
                OnPropertyChanged();
            }
        }

        public bool Telefon
        {
            get => telefon;
            set
            {
                if (telefon == value)
                {
                    return;
                }
                telefon = value;
                OnPropertyChanged();
            }
        }

        public bool ZniesienieNad
        {
            get => zniesienieNad;
            set
            {
                if (zniesienieNad == value)
                {
                    return;
                }
                zniesienieNad = value;
                OnPropertyChanged();
            }
        }

        public bool ZniesienieOdb
        {
            get => zniesienieOdb;
            set
            {
                if (zniesienieOdb == value)
                {
                    return;
                }
                zniesienieOdb = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Enum values are compared directly, so any switch between notification kinds raises the
        /// event; PowiadomieniaSms is held separately and can differ from the email setting.
        /// </summary>
        public RodzajPowiadomieniaFedEx PowiadomieniaEmail
        {
            get => powiadomieniaEmail;
            set
            {
                if (powiadomieniaEmail == value)
                {
                    return;
                }
                powiadomieniaEmail = value;
                OnPropertyChanged();
            }
        }

        public RodzajPowiadomieniaFedEx PowiadomieniaSms
        {
            get => powiadomieniaSms;
            set
            {
                if (powiadomieniaSms == value)
                {
                    return;
                }
                powiadomieniaSms = value;
                OnPropertyChanged();
            }
        }

        public bool PakietZwrotny
        {
            get => pakietZwrotny;
            set
            {
                if (pakietZwrotny == value)
                {
                    return;
                }
                pakietZwrotny = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The attribute targets the compiler-generated delegate field, so serialization skips the
        /// subscribers, and a deserialized instance starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, for example "KwotaUbezpieczenia"
        /// from that setter, which is why every setter calls this without arguments.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call reads the delegate once, so nothing happens when no
            // handler is attached.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
