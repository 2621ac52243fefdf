/*
 * Holds the header of one warehouse or trade document: its numbers, amounts, currency, contractor,
 * delivery addresses, parcel data and extra fields. Every property setter compares the new value
 * with the stored one and raises OnPropertyChanged only on a real change. Beyond storage, the
 * class answers interface calls in several ways. It builds shipping letters through converter
 * classes that read their own settings on each call. It decides whether the document is
 * cash-on-delivery and sets the collection amount, supplies source and completion data, and maps
 * an attribute kind to one of its own values. CzyPobraniowy and KwotaPobrania are derived only
 * when SprawdzCzyPobraniowy is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER;
using DorvaTor.Model.PRZEWOZNIK.TBA;
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.WFMAG.DO_DELTAKURIER;
using DorvaTor.WFMAG.DO_TBA;
using DorvaTor.WFMAG.ENUMS;
using DorvaTor.WFMAG.MODEL.ADRESY;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using DorvaTor.WFMAG.MODEL.ATRYBUTY.ENUMS;
using DorvaTor.WFMAG.MODEL.KONTRAHENT;
using DorvaTor.WFMAG.MODEL.POLA;

namespace DorvaTor.WFMAG.MODEL.DOKUMENTY
{
    /// <summary>
    /// Marked Serializable, so every field type, such as KontrahentWfMag or PolaDodatkoweWfMag,
    /// must itself be serializable for the object graph to serialize. ID, NazwaBazyDanych,
    /// OnPropertyChanged and the class-level AktualizujInfoOKompletacji are not declared here and
    /// come from the DokumentBase hierarchy.
    /// </summary>
    [Serializable]
    public class DokumentWfMag : DorvaTor.Model.COMON.ABSTRAKTY.DokumentBase, Model.KOMPLETACJA.IKompletowanyDokument, IZrodloAtrybutu
    {
        /// <summary>
        /// Backing fields for the properties below; each is written only through its property (the
        /// constructor included), so every change goes through the equality guard and notification.
        /// </summary>
        private DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo zrodlo;
        private TypDokumentu typ;
        private string numer;
        private string formaPlatnosci;
        private DateTime dataWystawienia;
        private int idKontrahenta;
        private decimal wartoscBrutto;
        private decimal wartoscBruttoWaluta;
        private decimal kwotaPozostala;
        private string waluta;
        private KontrahentWfMag kontrahent;
        private decimal wagaPozycji;
        private string nazwaOperatoraPrzesylki;
        private string numerPrzesylki;
        private string uwagi;
        private bool czyPobraniowy;
        private decimal kwotaPobrania;
        private MiejsceDostawyWfMag adresDostawyDokumentu;
        private MiejsceDostawyWfMag punktOdbioruKontrahenta;
        private int idFormyDostawy;
        private string formaDostawy;
        private WyznaczonyAdresDostawyWfMag miejsceDostawy;
        private string numerTransakcji;
        private string kodKreskowy;
        private PolaDodatkoweWfMag polaDodatkowe;
        private RodzajDokumentuWfMag rodzajDokumentu;
        private int idMagazynu;
        private string symbolMagazynu;

        /// <summary>
        /// Only Kontrahent and AdresDostawyDokumentu start as empty objects;
        /// PunktOdbioruKontrahenta, MiejsceDostawy, PolaDodatkowe and all strings stay null until
        /// assigned, which matters for GetDaneKompletowanegoDokumentu. Assigning through the
        /// properties raises two change notifications during construction, because null never
        /// equals a new instance.
        /// </summary>
        public DokumentWfMag()
        {
            this.Kontrahent = new KontrahentWfMag();
            this.AdresDostawyDokumentu = new MiejsceDostawyWfMag();
        }

        /// <summary>
        /// Z jakiej bazy pochodzi ten dokument
        /// </summary>
        public DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo Zrodlo
        {
            get => this.zrodlo;
            set
            {
                // Returning early on an equal value means listeners are notified only when the
                // stored value actually differs; every setter in the class follows this
                // guard-assign-notify order, and notifying before assigning would let listeners
                // read the old value.
                if (zrodlo == value)
                {
                    return;
                }

                this.zrodlo = value;
                OnPropertyChanged(nameof(Zrodlo));
            }
        }

        public TypDokumentu Typ
        {
            get => this.typ;
            set
            {
                if (typ == value)
                {
                    return;
                }

                this.typ = value;
                OnPropertyChanged(nameof(Typ));
            }
        }

        public string Numer
        {
            get => this.numer;
            set
            {
                // Ordinal comparison is case-sensitive, so changing "fv/1" to "FV/1" counts as a
                // change and notifies; null and null compare equal.
                if (string.Equals(this.numer, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.numer = value;
                OnPropertyChanged(nameof(Numer));
            }
        }

        public string FormaPlatnosci
        {
            get => this.formaPlatnosci;
            set
            {
                if (string.Equals(this.formaPlatnosci, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.formaPlatnosci = value;
                OnPropertyChanged(nameof(FormaPlatnosci));
            }
        }

        public DateTime DataWystawienia
        {
            get => this.dataWystawienia;
            set
            {
                // DateTime equality compares ticks only, so changing only the Kind of an otherwise
                // identical timestamp is treated as no change and raises no notification.
                if (DateTime.Equals(this.dataWystawienia, value))
                {
                    return;
                }

                this.dataWystawienia = value;
                OnPropertyChanged(nameof(DataWystawienia));
            }
        }

        public int IdKontrahenta
        {
            get => this.idKontrahenta;
            set
            {
                if (this.idKontrahenta == value)
                {
                    return;
                }

                this.idKontrahenta = value;
                OnPropertyChanged(nameof(IdKontrahenta));
            }
        }

        public decimal WartoscBrutto
        {
            get => this.wartoscBrutto;
            set
            {
                // Decimal equality compares numeric value, not scale: replacing 10.0m with 10.00m
                // is treated as no change, so no notification fires and the old scale is kept.
                if (Decimal.Equals(this.wartoscBrutto, value))
                {
                    return;
                }

                this.wartoscBrutto = value;
                OnPropertyChanged(nameof(WartoscBrutto));
            }
        }

        /// <summary>
        /// Kwota w walucie, która została użyta w dokumencie/zamówieniu.
        /// </summary>
        public decimal WartoscBruttoWaluta
        {
            get => this.wartoscBruttoWaluta;
            set
            {
                if (Decimal.Equals(this.wartoscBruttoWaluta, value))
                {
                    return;
                }

                this.wartoscBruttoWaluta = value;
                OnPropertyChanged(nameof(WartoscBruttoWaluta));
            }
        }

        /// <summary>
        /// Read by SprawdzCzyPobraniowy in the Pozostala mode, where only a value above zero
        /// becomes the collection amount.
        /// </summary>
        public decimal KwotaPozostala
        {
            get => this.kwotaPozostala;
            set
            {
                if (Decimal.Equals(this.kwotaPozostala, value))
                {
                    return;
                }

                this.kwotaPozostala = value;
                OnPropertyChanged(nameof(KwotaPozostala));
            }
        }

        public string Waluta
        {
            get => this.waluta;
            set
            {
                if (string.Equals(this.waluta, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.waluta = value;
                OnPropertyChanged(nameof(Waluta));
            }
        }

        /// <summary>
        /// Blank means null, empty or whitespace only; for example "  " gives "PLN". Any other
        /// value is returned exactly as stored, not trimmed or upper-cased, so " EUR" comes back
        /// with its space.
        /// </summary>
        public string GetWaluta()
        {
            if (string.IsNullOrWhiteSpace(this.Waluta))
            {
                return "PLN";
            }
            else
            {
                return this.Waluta;
            }
        }

        public KontrahentWfMag Kontrahent
        {
            get => this.kontrahent;
            set
            {
                // Object.Equals uses the contractor type's Equals; unless that type overrides it,
                // this is reference identity, so assigning a different instance with the same data
                // still notifies.
                if (Object.Equals(this.kontrahent, value))
                {
                    return;
                }

                this.kontrahent = value;
                OnPropertyChanged(nameof(Kontrahent));
            }
        }

        public decimal WagaPozycji
        {
            get => this.wagaPozycji;
            set
            {
                if (Decimal.Equals(this.wagaPozycji, value))
                {
                    return;
                }

                this.wagaPozycji = value;
                OnPropertyChanged(nameof(WagaPozycji));
            }
        }

        public string NazwaOperatoraPrzesylki
        {
            get => this.nazwaOperatoraPrzesylki;
            set
            {
                if (string.Equals(nazwaOperatoraPrzesylki, value, StringComparison.Ordinal))
                {
                    return;
                }

                nazwaOperatoraPrzesylki = value;
                OnPropertyChanged(nameof(NazwaOperatoraPrzesylki));
            }
        }

        public string NumerPrzesylki
        {
            get => this.numerPrzesylki;
            set
            {
                if (string.Equals(this.numerPrzesylki, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.numerPrzesylki = value;
                OnPropertyChanged(nameof(NumerPrzesylki));
            }
        }

        /// <summary>
        /// Also searched by SprawdzCzyPobraniowy for a marker substring that can turn the document
        /// into cash-on-delivery.
        /// </summary>
        public string Uwagi
        {
            get => this.uwagi;
            set
            {
                if (string.Equals(this.uwagi, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.uwagi = value;
                OnPropertyChanged(nameof(Uwagi));
            }
        }

        /// <summary>
        /// Set to true only by SprawdzCzyPobraniowy (or directly through this setter); the class
        /// does not derive it elsewhere.
        /// </summary>
        public bool CzyPobraniowy
        {
            get => this.czyPobraniowy;
            set
            {
                if (this.czyPobraniowy == value)
                {
                    return;
                }

                this.czyPobraniowy = value;
                OnPropertyChanged(nameof(CzyPobraniowy));
            }
        }

        public decimal KwotaPobrania
        {
            get => this.kwotaPobrania;
            set
            {
                if (Decimal.Equals(this.kwotaPobrania, value))
                {
                    return;
                }

                this.kwotaPobrania = value;
                OnPropertyChanged(nameof(KwotaPobrania));
            }
        }

        public MiejsceDostawyWfMag AdresDostawyDokumentu
        {
            get => this.adresDostawyDokumentu;
            set
            {
                if (Object.Equals(this.adresDostawyDokumentu, value))
                {
                    return;
                }

                this.adresDostawyDokumentu = value;
                OnPropertyChanged(nameof(AdresDostawyDokumentu));
            }
        }

        public MiejsceDostawyWfMag PunktOdbioruKontrahenta
        {
            get => this.punktOdbioruKontrahenta;
            set
            {
                if (Object.Equals(this.punktOdbioruKontrahenta, value))
                {
                    return;
                }

                this.punktOdbioruKontrahenta = value;
                OnPropertyChanged(nameof(PunktOdbioruKontrahenta));
            }
        }

        public int IdFormyDostawy
        {
            get => this.idFormyDostawy;
            set
            {
                if (this.idFormyDostawy == value)
                {
                    return;
                }

                this.idFormyDostawy = value;
                OnPropertyChanged(nameof(IdFormyDostawy));
            }
        }

        public string FormaDostawy
        {
            get => this.formaDostawy;
            set
            {
                if (string.Equals(this.formaDostawy, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.formaDostawy = value;
                OnPropertyChanged(nameof(FormaDostawy));
            }
        }

        /// <summary>
        /// A different type from AdresDostawyDokumentu. It is the one read by
        /// GetDaneKompletowanegoDokumentu and by the pickup-point attribute, and the constructor
        /// leaves it null.
        /// </summary>
        public WyznaczonyAdresDostawyWfMag MiejsceDostawy
        {
            get => this.miejsceDostawy;
            set
            {
                if (Object.Equals(this.miejsceDostawy, value))
                {
                    return;
                }

                this.miejsceDostawy = value;
                OnPropertyChanged(nameof(MiejsceDostawy));
            }
        }

        public string NumerTransakcji
        {
            get => this.numerTransakcji;
            set
            {
                if (string.Equals(this.numerTransakcji, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.numerTransakcji = value;
                OnPropertyChanged(nameof(NumerTransakcji));
            }
        }

        public string KodKreskowy
        {
            get => this.kodKreskowy;
            set
            {
                if (string.Equals(this.kodKreskowy, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.kodKreskowy = value;
                OnPropertyChanged(nameof(KodKreskowy));
            }
        }

        public PolaDodatkoweWfMag PolaDodatkowe
        {
            get => this.polaDodatkowe;
            set
            {
                if (Object.Equals(this.polaDodatkowe, value))
                {
                    return;
                }

                this.polaDodatkowe = value;
                OnPropertyChanged(nameof(PolaDodatkowe));
            }
        }

        public RodzajDokumentuWfMag RodzajDokumentu
        {
            get => this.rodzajDokumentu;
            set
            {
                if (this.rodzajDokumentu == value)
                {
                    return;
                }

                this.rodzajDokumentu = value;
                OnPropertyChanged(nameof(RodzajDokumentu));
            }
        }

        public int IdMagazynu
        {
            get => this.idMagazynu;
            set
            {
                if (this.idMagazynu == value)
                {
                    return;
                }

                this.idMagazynu = value;
                OnPropertyChanged(nameof(IdMagazynu));
            }
        }

        public string SymbolMagazynu
        {
            get => this.symbolMagazynu;
            set
            {
                if (string.Equals(this.symbolMagazynu, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.symbolMagazynu = value;
                OnPropertyChanged(nameof(SymbolMagazynu));
            }
        }

        #region Interfejsy

        /// <summary>
        /// Gives the inherited ID as text, the same form GetDaneZrodla uses for its Id.
        /// </summary>
        public string GetIdPms()
        {
            return ID.ToString();
        }

        public string GetNumerPms()
        {
            return this.Numer;
        }

        public Zrodlo GetZrodlo()
        {
            return this.Zrodlo;
        }

        /// <summary>
        /// Only MetodaEksportuEnum.TBA is handled; any other value falls out of the switch and
        /// throws InvalidCastException. Both settings objects are read afresh on every call and
        /// passed to the converter together with this document.
        /// </summary>
        public ListTba GetListTba(DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda)
        {
            switch (metoda)
            {
                case ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.TBA:
                    {
                        var ustawienia = UstawieniaWfMagDoTba.Odczytaj();
                        return DokumentDoListTba.Konwertruj(this, ustawienia, DorvaTor.Model.PRZEWOZNIK.TBA.UstawieniaTba.Odczytaj());
                    }
            }
            throw new InvalidCastException($"Brak możliwości przygotowania listu dla metody {metoda}");
        }

        /// <summary>
        /// Decides cash-on-delivery in two steps. First, if FormaPlatnosci is in
        /// pobranioweFormyPlatnosci, it is cash-on-delivery. Otherwise, it is cash-on-delivery when
        /// idZUwag is not blank and Uwagi contains it as a case-sensitive substring. The list must
        /// not be null. A blank idZUwag or null Uwagi disables the second test.
        /// </summary>
        public void SprawdzCzyPobraniowy(List<string> pobranioweFormyPlatnosci, PoleKwotyPobraniaWfMag polePobrania, string idZUwag)
        {
            bool czyPobraniowy = false;
            bool platnoscGotowkaZPodpisu = pobranioweFormyPlatnosci.Contains(this.FormaPlatnosci);
            if (platnoscGotowkaZPodpisu)
            {
                czyPobraniowy = true;
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(idZUwag))
                {
                    if (this.Uwagi != null && this.Uwagi.Contains(idZUwag))
                    {
                        czyPobraniowy = true;
                    }
                }
            }

            // When cash-on-delivery, the amount depends on polePobrania. WartoscBrutto copies the
            // gross value even when it is zero. Pozostala sets the flag and amount only when
            // KwotaPozostala > 0; for example 0 or -5 leaves both CzyPobraniowy and KwotaPobrania
            // as they were. Any other enum value also leaves them unchanged.
            if (czyPobraniowy)
            {
                switch (polePobrania)
                {
                    case PoleKwotyPobraniaWfMag.WartoscBrutto:
                        {
                            var wartoscCalkowita = this.WartoscBrutto;
                            this.CzyPobraniowy = true;
                            this.KwotaPobrania = wartoscCalkowita;
                            break;
                        }
                    case PoleKwotyPobraniaWfMag.Pozostala:
                        {
                            if (this.KwotaPozostala > 0)
                            {
                                this.CzyPobraniowy = true;
                                this.KwotaPobrania = this.KwotaPozostala;
                            }
                            break;
                        }
                }
            }
            else
            {
                // Not cash-on-delivery: both the amount and the flag are reset, so a document
                // earlier marked as cash-on-delivery is cleared.
                this.KwotaPobrania = 0;
                CzyPobraniowy = false;
            }
        }

        /// <summary>
        /// The export method argument is not consulted; every call converts with freshly read
        /// settings and the given account.
        /// </summary>
        public ListDelta GetListDeltaKurier(MetodaEksportuEnum meoda, Model.PRZEWOZNIK.DELTA_KURIER.KontoDelta konto)
        {
            return WfMagDoDelta.Konwertuj(this, WfMagDoDeltaUstawienia.Odczytaj(),konto);
        }

        /// <summary>
        /// MiejsceDostawy is dereferenced without a null check, so it must be assigned before this
        /// call or a NullReferenceException is thrown. NumerReferencyjny is always empty here.
        /// </summary>
        public DanaKompletowanegoDokumentu GetDaneKompletowanegoDokumentu()
        {
            return new Model.COMON.DanaKompletowanegoDokumentu()
            {
                NumerReferencyjny = string.Empty,
                AdresOdbiorcy = MiejsceDostawy.GetString(),
                NumerDokumentu = this.Numer,
                Uwagi = this.Uwagi,
            };
        }

        /// <summary>
        /// Describes where the document came from: its ID as text, the source kind from Zrodlo, its
        /// number and the inherited database name.
        /// </summary>
        public override DaneZrodla GetDaneZrodla()
        {
            return new ModelSTD.COMMON.DaneZrodla()
            {
                Id = ID.ToString(),
                Rodzaj = GetZrodlo(),
                Numer = this.Numer,
                NazwaBazy = NazwaBazyDanych,
            };
        }

        /// <summary>
        /// Always a new empty list, so callers may modify it without affecting this document.
        /// </summary>
        public List<DaneZrodla> GetDodatkoweZrodla()
        {
            return new List<ModelSTD.COMMON.DaneZrodla>();
        }

        #endregion

        /// <summary>
        /// Builds a lightweight reference from ID, Numer and RodzajDokumentu; the other header data
        /// is not carried.
        /// </summary>
        public ReferencjaDokumentuWfMag GetReferencja()
        {
            return new ReferencjaDokumentuWfMag()
            {
                IdDokumentu = this.ID,
                Numer = this.Numer,
                Rodzaj = this.RodzajDokumentu,
            };
        }

        /// <summary>
        /// Checks in order: a null attribute throws InvalidOperationException, and an attribute
        /// that is not AtrybutWfMagBase throws InvalidOperationException naming its runtime type.
        /// The result is boxed and its runtime type depends on the kind: string, decimal or int.
        /// Callers must handle each type.
        /// </summary>
        public object GetWartoscAtrybutu(AtrybutBase atrybut)
        {
            if (atrybut == null)
            {
                throw new InvalidOperationException($"Nie podano atrybutu do odczytania z dokumentu WAPRO MAG");
            }
            if (!(atrybut is AtrybutWfMagBase atrybutMagazynu))
            {
                throw new InvalidOperationException($"Niedozwolone rzutowanie atrybutu dla dokumentu WAPRO MAG. Próba odczytania atrybutu typu: {atrybut.GetType()}");
            }

            switch (atrybutMagazynu.RodzajWfMag)
            {
                case RodzajAtrybutuWfMag.Uwagi:
                    {
                        // Plain string properties such as Uwagi, Waluta, KodKreskowy, Numer and
                        // NumerTransakcji are returned as stored and may be null, unlike the
                        // extra-field cases below.
                        return this.Uwagi;
                    }
                case RodzajAtrybutuWfMag.Waluta:
                    {
                        return this.Waluta;
                    }
                case RodzajAtrybutuWfMag.KodKreskowy:
                    {
                        return this.KodKreskowy;
                    }
                case RodzajAtrybutuWfMag.KwotaPozostala:
                    {
                        return this.KwotaPozostala;
                    }
                // These kinds yield a fixed value independent of the document: boxed int 0, and
                // below, boxed decimal 0m and an empty string for StalyTekst.
                case RodzajAtrybutuWfMag.LiczbaCalkowita:
                    {
                        return 0;
                    }
                case RodzajAtrybutuWfMag.LiczbaRzeczywista:
                    {
                        return 0m;
                    }
                case RodzajAtrybutuWfMag.NumerDokumentu:
                    {
                        return this.Numer;
                    }
                case RodzajAtrybutuWfMag.PoleDokumentu1:
                    {
                        // For each of the ten extra fields, a missing PolaDodatkowe container or a
                        // null field both yield an empty string, so these cases never return null.
                        if (this.PolaDodatkowe == null)
                        {
                            return string.Empty;
                        }

                        return this.PolaDodatkowe.Pole1 ?? string.Empty;
                    }
                case RodzajAtrybutuWfMag.PoleDokumentu2:
                    {
                        if (this.PolaDodatkowe == null)
                        {
                            return string.Empty;
                        }

                        return this.PolaDodatkowe.Pole2 ?? string.Empty;
                    }
                case RodzajAtrybutuWfMag.PoleDokumentu3:
                    {
                        if (this.PolaDodatkowe == null)
                        {
                            return string.Empty;
                        }

                        return this.PolaDodatkowe.Pole3 ?? string.Empty;
                    }
                case RodzajAtrybutuWfMag.PoleDokumentu4:
                    {
                        if (this.PolaDodatkowe == null)
                        {
                            return string.Empty;
                        }

                        return this.PolaDodatkowe.Pole4 ?? string.Empty;
                    }
                case RodzajAtrybutuWfMag.PoleDokumentu5:
                    {
                        if (this.PolaDodatkowe == null)
                        {
                            return string.Empty;
                        }

                        return this.PolaDodatkowe.Pole5 ?? string.Empty;
                    }
                case RodzajAtrybutuWfMag.PoleDokumentu6:
                    {
                        if (this.PolaDodatkowe == null)
                        {
                            return string.Empty;
                        }

                        return this.PolaDodatkowe.Pole6 ?? string.Empty;
                    }
                case RodzajAtrybutuWfMag.PoleDokumentu7:
                    {
                        if (this.PolaDodatkowe == null)
                        {
                            return string.Empty;
                        }

                        return this.PolaDodatkowe.Pole7 ?? string.Empty;
                    }
                case RodzajAtrybutuWfMag.PoleDokumentu8:
                    {
                        if (this.PolaDodatkowe == null)
                        {
                            return string.Empty;
                        }

                        return this.PolaDodatkowe.Pole8 ?? string.Empty;
                    }
                case RodzajAtrybutuWfMag.PoleDokumentu9:
                    {
                        if (this.PolaDodatkowe == null)
                        {
                            return string.Empty;
                        }

                        return this.PolaDodatkowe.Pole9 ?? string.Empty;
                    }
                case RodzajAtrybutuWfMag.PoleDokumentu10:
                    {
                        if (this.PolaDodatkowe == null)
                        {
                            return string.Empty;
                        }

                        return this.PolaDodatkowe.Pole10 ?? string.Empty;
                    }
                case RodzajAtrybutuWfMag.StalyTekst:
                    {
                        return string.Empty;
                    }
                case RodzajAtrybutuWfMag.WagaPozycji:
                    {
                        return this.WagaPozycji;
                    }
                case RodzajAtrybutuWfMag.NazwaOperatoraPrzesylki:
                    {
                        return this.NazwaOperatoraPrzesylki;
                    }
                case RodzajAtrybutuWfMag.FormaDostawy:
                    {
                        return this.FormaDostawy;
                    }
                case RodzajAtrybutuWfMag.KodPunktuOdbioruAdresuWysylki:
                    {
                        // Reads the pickup point code from MiejsceDostawy, not from
                        // PunktOdbioruKontrahenta; a missing delivery location or a null code
                        // gives an empty string.
                        if (this.MiejsceDostawy == null)
                        {
                            return string.Empty;
                        }

                        return this.MiejsceDostawy.KodPunktuOdbioru??string.Empty;
                    }
                case RodzajAtrybutuWfMag.NumerZamowieniaKlienta:
                    {
                        return this.NumerTransakcji;
                    }
                case RodzajAtrybutuWfMag.WartoscBruttoDokumentu:
                    {
                        return this.WartoscBrutto;
                    }
                case RodzajAtrybutuWfMag.WartoscBruttoWalutaDokumentu:
                    {
                        return this.WartoscBruttoWaluta;
                    }
                // Chooses the amount by currency through CzyPLN. For example, Waluta "EUR" with
                // WartoscBrutto 430 and WartoscBruttoWaluta 100 returns 100, while a blank Waluta
                // returns 430.
                case RodzajAtrybutuWfMag.WartoscBruttoOdWaluty:
                    {
                        var czyPln = this.CzyPLN();
                        if (czyPln)
                        {
                            return this.WartoscBrutto;
                        }
                        return this.WartoscBruttoWaluta;
                    }
            }
            // Reached for any RodzajAtrybutuWfMag value without a case above, including values
            // added to the enum later.
            throw new Exception($"Brak mechanizmu obsługi atyrybutu WAPRO MAG: {atrybutMagazynu.RodzajWfMag}");
        }

        /// <summary>
        /// True for null, empty, whitespace or exactly "PLN" (ordinal). "pln" and "PLN " give
        /// false, although GetWaluta would return them unchanged.
        /// </summary>
        public bool CzyPLN()
        {
            return string.IsNullOrWhiteSpace(this.Waluta) || this.Waluta == "PLN";
        }

        public bool CzyHandlowy()
        {
            return RodzajDokumentu == RodzajDokumentuWfMag.Handlowy;
        }

        /// <summary>
        /// Explicit interface implementation: it is reachable only through an IKompletowanyDokument
        /// reference. The simple-name call inside cannot bind to this explicit member, so it
        /// resolves to the class-level method and does not recurse.
        /// </summary>
        void Model.KOMPLETACJA.IKompletowanyDokument.AktualizujInfoOKompletacji(StanWeryfikacjiKompletnosci stan)
        {
            AktualizujInfoOKompletacji(stan);
        }
    }
}
