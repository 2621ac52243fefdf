/*
 * Holds one Pharmalink shipment as a flat set of notifying properties, grouped into shipment kind
 * and temperature, the three parties, the package list, dates and remarks, payment and insurance,
 * returns, notification contacts and the route. No setter reads or changes any other property, so
 * related fields stay independent: a flag and its companion values can disagree. Before the event
 * fires, each setter checks equality in the way that suits its field type: == for enums, ints and
 * bools, ordinal for strings, object Equals for decimals, addresses and the list, DateTime.Equals
 * for the date.
 */
using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK
{
    /// <summary>
    /// Shipment record shown to the user. Every setter returns early when the value is unchanged
    /// and raises PropertyChanged otherwise. The event argument is a member of
    /// ArgumentyZmianPharmalink, not derived from the property name, so a renamed property has to be
    /// matched there by hand. Setters do no range or format checks. Negative counts and amounts,
    /// empty strings and null are stored as given.
    /// </summary>
    public class WyswietlanyListPharmalink : DaneNadania, IWspolneDanePharmalink
    {
        private RodzajPrzesylkiPharmalink wlnk;

        public RodzajPrzesylkiPharmalink Wlnk
        {
            get => wlnk;
            set
            {
                // Enum comparison with ==, so only a different member, or a different undefined
                // numeric value, raises the event.
                if (wlnk == value)
                {
                    return;
                }
                wlnk = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.Wlnk);
            }
        }

        private TypPrzesylkiPharmalink typ;

        public TypPrzesylkiPharmalink Typ
        {
            get => typ;
            set
            {
                if (typ == value)
                {
                    return;
                }
                typ = value;

                // Uses ArgumentyZmianPharmalink.Typ, the same key PaczkaPharmalink and
                // RodzajPaczkiInterfejsuPharmalink raise for their own Typ, so a shared handler
                // cannot tell them apart by the argument alone, only by the sender.
                OnPropertyChanged(ArgumentyZmianPharmalink.Typ);
            }
        }

        private TemperaturaPharmalink temperaturaPrzewozu;

        public TemperaturaPharmalink TemperaturaPrzewozu
        {
            get => temperaturaPrzewozu;
            set
            {
                if (temperaturaPrzewozu == value)
                {
                    return;
                }
                temperaturaPrzewozu = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.TemperaturaPrzewozu);
            }
        }

        private string numerListuKlienta;

        public string NumerListuKlienta
        {
            get => numerListuKlienta;
            set
            {
                // Ordinal, case-sensitive comparison: replacing "ab12" with "AB12" raises the
                // event, and null and "" are treated as different values.
                if (string.Equals(numerListuKlienta, value, StringComparison.Ordinal))
                {
                    return;
                }
                numerListuKlienta = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.NumerListuKlienta);
            }
        }

        private AdresPharmalink nadawca;

        public AdresPharmalink Nadawca
        {
            get => nadawca;
            set
            {
                // Equals(object, object) is true for the same instance or both null, and otherwise
                // calls AdresPharmalink.Equals; without an override that is reference equality, so
                // a new object with identical data still raises the event.
                if (Equals(nadawca, value))
                {
                    return;
                }
                // The instance is stored by reference, not copied; later edits to its own fields
                // raise nothing on this record.
                nadawca = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.Nadawca);
            }
        }

        private AdresPharmalink odbiorca;

        public AdresPharmalink Odbiorca
        {
            get => odbiorca;
            set
            {
                if (Equals(odbiorca, value))
                {
                    return;
                }
                // Same comparison and sharing rules as Nadawca; one AdresPharmalink instance may
                // be assigned to several parties, and an edit to it then shows in all of them.
                odbiorca = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.Odbiorca);
            }
        }

        private AdresPharmalink platnik;

        public AdresPharmalink Platnik
        {
            get => platnik;
            set
            {
                if (Equals(platnik, value))
                {
                    return;
                }
                // Payer is kept apart from sender and receiver; nothing here copies either of them
                // into it when it is null.
                platnik = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.Platnik);
            }
        }

        private List<PaczkaPharmalink> _paczki;

        public List<PaczkaPharmalink> Paczki
        {
            get => _paczki;
            set
            {
                // List<T> does not override Equals, so this is a reference check: re-assigning the
                // same list raises nothing, and Add, Remove or Clear on it never raise the Paczki
                // event.
                if (Equals(_paczki, value))
                {
                    return;
                }
                // The list is kept by reference and may be null; a change inside one
                // PaczkaPharmalink raises only that package's own PropertyChanged, not this one.
                _paczki = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.Paczki);
            }
        }

        private DateTime dataNadania;

        public DateTime DataNadania
        {
            get => dataNadania;
            set
            {
                // DateTime.Equals compares ticks only, so 10:00 Local and 10:00 Utc count as
                // equal, the setter returns early and the Kind of the new value is not stored.
                if (DateTime.Equals(dataNadania, value))
                {
                    return;
                }
                dataNadania = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.DataNadania);
            }
        }

        private string godzinaDostawy;

        public string GodzinaDostawy
        {
            get => godzinaDostawy;
            set
            {
                // Held as text with no parsing, so "8:00" and "08:00" are different values and
                // switching between them raises the event.
                if (string.Equals(godzinaDostawy, value, StringComparison.Ordinal))
                {
                    return;
                }
                godzinaDostawy = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.GodzinaDostawy);
            }
        }

        private string towar;

        public string Towar
        {
            get => towar;
            set
            {
                // Like the remark fields below, free text compared ordinally; whitespace-only or
                // trailing-space edits count as changes.
                if (string.Equals(towar, value, StringComparison.Ordinal))
                {
                    return;
                }
                towar = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.Towar);
            }
        }

        private string uwagi;

        public string Uwagi
        {
            get => uwagi;
            set
            {
                if (string.Equals(uwagi, value, StringComparison.Ordinal))
                {
                    return;
                }
                uwagi = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.Uwagi);
            }
        }

        private string uwagiDostawa;

        public string UwagiDostawa
        {
            get => uwagiDostawa;
            set
            {
                if (string.Equals(uwagiDostawa, value, StringComparison.Ordinal))
                {
                    return;
                }
                uwagiDostawa = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.UwagiDostawa);
            }
        }

        private string uwagiNaEtykiecie;

        public string UwagiNaEtykiecie
        {
            get => uwagiNaEtykiecie;
            set
            {
                if (string.Equals(uwagiNaEtykiecie, value, StringComparison.Ordinal))
                {
                    return;
                }
                uwagiNaEtykiecie = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.UwagiNaEtykiecie);
            }
        }

        private string dokumenty;

        public string Dokumenty
        {
            get => dokumenty;
            set
            {
                if (string.Equals(dokumenty, value, StringComparison.Ordinal))
                {
                    return;
                }
                dokumenty = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.Dokumenty);
            }
        }

        private string mpk;

        public string MPK
        {
            get => mpk;
            set
            {
                if (string.Equals(mpk, value, StringComparison.Ordinal))
                {
                    return;
                }
                mpk = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.MPK);
            }
        }

        private string idRejestratoraTemperatury;

        public string IdRejestratoraTemperatury
        {
            get => idRejestratoraTemperatury;
            set
            {
                if (string.Equals(idRejestratoraTemperatury, value, StringComparison.Ordinal))
                {
                    return;
                }
                idRejestratoraTemperatury = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.IdRejestratoraTemperatury);
            }
        }

        private string pojemniki;

        public string Pojemniki
        {
            get => pojemniki;
            set
            {
                if (string.Equals(pojemniki, value, StringComparison.Ordinal))
                {
                    return;
                }
                pojemniki = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.Pojemniki);
            }
        }

        private decimal kwotaPobrania;

        public decimal KwotaPobrania
        {
            get => kwotaPobrania;
            set
            {
                // Boxed decimal Equals compares numeric value, so 10.0 and 10.00 are equal, the
                // setter returns early and the scale of the new value is not kept.
                if (Equals(kwotaPobrania, value))
                {
                    return;
                }
                // Nothing in this class ties the cash-on-delivery amount to CzyUbezpieczenie or
                // DeklarowanaWartosc; each is set on its own.
                kwotaPobrania = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.KwotaPobrania);
            }
        }

        private bool czyUbezpieczenie;

        public bool CzyUbezpieczenie
        {
            get => czyUbezpieczenie;
            set
            {
                if (czyUbezpieczenie == value)
                {
                    return;
                }
                // Clearing the insurance flag leaves DeklarowanaWartosc at whatever it held, and a
                // declared value can be set while the flag is false.
                czyUbezpieczenie = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.CzyUbezpieczenie);
            }
        }

        private decimal deklarowanaWartosc;

        public decimal DeklarowanaWartosc
        {
            get => deklarowanaWartosc;
            set
            {
                // Same value-based decimal comparison as KwotaPobrania: 500 and 500.00 raise no
                // event.
                if (Equals(deklarowanaWartosc, value))
                {
                    return;
                }
                deklarowanaWartosc = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.DeklarowanaWartosc);
            }
        }

        private bool zwrotDokumentow;

        public bool ZwrotDokumentow
        {
            get => zwrotDokumentow;
            set
            {
                if (zwrotDokumentow == value)
                {
                    return;
                }
                // Turning the flag off does not reset IloscDokumentowDoZwrotu, and a count can be
                // set while the flag is false.
                zwrotDokumentow = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.ZwrotDokumentow);
            }
        }

        private int iloscDokumentowDoZwrotu;

        public int IloscDokumentowDoZwrotu
        {
            get => iloscDokumentowDoZwrotu;
            set
            {
                if (iloscDokumentowDoZwrotu == value)
                {
                    return;
                }
                iloscDokumentowDoZwrotu = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.IloscDokumentowDoZwrotu);
            }
        }

        private string preawizacjaEmail;

        public string PreawizacjaEmail
        {
            get => preawizacjaEmail;
            set
            {
                if (string.Equals(preawizacjaEmail, value, StringComparison.Ordinal))
                {
                    return;
                }
                // Email and phone pre-advice are separate fields; setting one neither fills nor
                // clears the other.
                preawizacjaEmail = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.PreawizacjaEmail);
            }
        }

        private string preawizacjaTelefon;

        public string PreawizacjaTelefon
        {
            get => preawizacjaTelefon;
            set
            {
                if (string.Equals(preawizacjaTelefon, value, StringComparison.Ordinal))
                {
                    return;
                }
                preawizacjaTelefon = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.PreawizacjaTelefon);
            }
        }

        private string godzinyDostawyEmail;

        public string GodzinyDostawyEmail
        {
            get => godzinyDostawyEmail;
            set
            {
                if (string.Equals(godzinyDostawyEmail, value, StringComparison.Ordinal))
                {
                    return;
                }
                godzinyDostawyEmail = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.GodzinyDostawyEmail);
            }
        }

        private int paletDoZwrotu;

        public int PaletDoZwrotu
        {
            get => paletDoZwrotu;
            set
            {
                if (paletDoZwrotu == value)
                {
                    return;
                }
                // PaletDoZwrotu and PaletEuroDoZwrotu are separate counters; no total is kept, so
                // a caller wanting both must add them itself.
                paletDoZwrotu = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.PaletDoZwrotu);
            }
        }

        private int paletEuroDoZwrotu;

        public int PaletEuroDoZwrotu
        {
            get => paletEuroDoZwrotu;
            set
            {
                if (paletEuroDoZwrotu == value)
                {
                    return;
                }
                paletEuroDoZwrotu = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.PaletEuroDoZwrotu);
            }
        }

        private bool potwierdzeniePinem;

        public bool PotwierdzeniePinem
        {
            get => potwierdzeniePinem;
            set
            {
                if (potwierdzeniePinem == value)
                {
                    return;
                }
                // Changing the PIN flag leaves TelefonDoPrzeslaniaPin and EmailDoPrzeslaniaPin as
                // they were, in either direction.
                potwierdzeniePinem = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.PotwierdzeniePinem);
            }
        }

        private string telefonDoPrzeslaniaPin;

        public string TelefonDoPrzeslaniaPin
        {
            get => telefonDoPrzeslaniaPin;
            set
            {
                if (string.Equals(telefonDoPrzeslaniaPin, value, StringComparison.Ordinal))
                {
                    return;
                }
                telefonDoPrzeslaniaPin = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.TelefonDoPrzeslaniaPin);
            }
        }

        private string emailDoPrzeslaniaPin;

        public string EmailDoPrzeslaniaPin
        {
            get => emailDoPrzeslaniaPin;
            set
            {
                if (string.Equals(emailDoPrzeslaniaPin, value, StringComparison.Ordinal))
                {
                    return;
                }
                emailDoPrzeslaniaPin = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.EmailDoPrzeslaniaPin);
            }
        }

        private string emaillStatus;

        public string EmaillStatus
        {
            get => emaillStatus;
            set
            {
                if (string.Equals(emaillStatus, value, StringComparison.Ordinal))
                {
                    return;
                }
                emaillStatus = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.EmaillStatus);
            }
        }

        private string emailPotwierdzeniaWplaty;

        public string EmailPotwierdzeniaWplaty
        {
            get => emailPotwierdzeniaWplaty;
            set
            {
                if (string.Equals(emailPotwierdzeniaWplaty, value, StringComparison.Ordinal))
                {
                    return;
                }
                emailPotwierdzeniaWplaty = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.EmailPotwierdzeniaWplaty);
            }
        }

        private string wyznaczonaTrasa;

        public string WyznaczonaTrasa
        {
            get => wyznaczonaTrasa;
            set
            {
                if (string.Equals(wyznaczonaTrasa, value, StringComparison.Ordinal))
                {
                    return;
                }
                wyznaczonaTrasa = value;

                // Like every setter here, this one touches only its own field and its own event
                // key.
                OnPropertyChanged(ArgumentyZmianPharmalink.WyznaczonaTrasa);
            }
        }
    }
}
