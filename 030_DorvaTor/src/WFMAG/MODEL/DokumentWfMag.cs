/*
 * Holds a WF-Mag sales document as a serializable model and turns it into shipment records for
 * many carriers. Each property setter raises PropertyChanged only when the stored value really
 * changes. The Get-list methods pick a branch by export method, read that branch's settings and
 * hand the document to a carrier-specific converter. SprawdzCzyPobraniowy sets the
 * cash-on-delivery flag and amount from the payment form or the remarks, and CzyListPobraniowy
 * later reads that flag. For notifications, values come from the Nadanie shipment record inherited
 * from the base class, not from the document's own fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.WFMAG.DO_ALLEGRO_INPOST;
using DorvaTor.WFMAG.DO_DELTAKURIER;
using DorvaTor.WFMAG.DO_DHL;
using DorvaTor.WFMAG.DO_DPD;
using DorvaTor.WFMAG.DO_FEDEX;
using DorvaTor.WFMAG.DO_GLS;
using DorvaTor.WFMAG.DO_INPOST_KURIER;
using DorvaTor.WFMAG.DO_OMNISELL;
using DorvaTor.WFMAG.DO_PACZKOMATY;
using DorvaTor.WFMAG.DO_PATRON;
using DorvaTor.WFMAG.DO_POCZTY_ALLEGRO;
using DorvaTor.WFMAG.DO_PWR;
using DorvaTor.WFMAG.DO_TBA;
using DorvaTor.WFMAG.DO_UPS;
using DorvaTor.WFMAG.ENUMS;

namespace DorvaTor.WFMAG.MODEL
{
    /// <summary>
    /// Implements IEksportowalny so carrier exports can build records from it, and
    /// IDaneDoPowiadomien so notification templates can pull placeholder values and source data
    /// from it.
    /// </summary>
    [Serializable]
    public class DokumentWfMag : DokumentBase, IEksportowalny, DorvaTor.ModelSTD.INTERFEJSY.IDaneDoPowiadomien
    {
        private DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo _zrodlo;

        private TypDokumentu _typ;

        private string _numer;

        private string _formaPlatnosci;

        private DateTime _dataWystawienia;

        private int _idKontrahenta;

        private decimal _wartoscBrutto;

        /// <summary>
        /// Remaining amount to be paid. SprawdzCzyPobraniowy uses it as the cash-on-delivery amount
        /// when the Pozostala field is selected and the amount is above zero.
        /// </summary>
        private decimal _KwotaPozostala;

        private string _waluta;

        private KontrahentWfMag _kontrahent;

        private decimal _wagaPozycji;

        private string _nazwaOperatoraPrzesylki;

        private string _numerPrzesylki;

        private string _uwagi;

        /// <summary>
        /// Set by SprawdzCzyPobraniowy or directly through the property, and returned by
        /// CzyListPobraniowy.
        /// </summary>
        private bool _czyPobraniowy;

        /// <summary>
        /// Set together with _czyPobraniowy. It is reset to 0 only when SprawdzCzyPobraniowy finds
        /// no cash-on-delivery trigger.
        /// </summary>
        private decimal _kwotaPobrania;

        /// <summary>
        /// Delivery address given on the document itself. MiejsceDostawy prefers it over the
        /// contractor's address only when its Id is above 0.
        /// </summary>
        private MiejsceDostawyWfMag adresDostawyDokumentu;

        /// <summary>
        /// Pick-up point of the contractor. It is kept apart from the delivery address and
        /// MiejsceDostawy does not look at it.
        /// </summary>
        private MiejsceDostawyWfMag _punktOdbioruKontrahenta;

        private string _numerTransakcji;

        private string _kodKreskowy;

        private PolaDodatkoweWfMag _polaDodatkowe;

        public DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo Zrodlo
        {
            get
            {
                return this._zrodlo;
            }
            set
            {
                // Every setter in this class follows the same pattern: it returns early when the
                // value is equal, so assigning the same value raises no PropertyChanged and
                // bindings are not refreshed for nothing.
                if (this._zrodlo == value)
                {
                    return;
                }
                this._zrodlo = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zrodlo)));
            }
        }
        public TypDokumentu Typ
        {
            get
            {
                return this._typ;
            }
            set
            {
                if (this._typ == value)
                {
                    return;
                }
                this._typ = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
            }
        }
        public string Numer
        {
            get
            {
                return this._numer;
            }
            set
            {
                // Ordinal comparison, so a change of letter case alone counts as a change and
                // raises PropertyChanged. The same holds for every string property below.
                if (string.Equals(this._numer, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._numer = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Numer)));
            }
        }
        public string FormaPlatnosci
        {
            get
            {
                return this._formaPlatnosci;
            }
            set
            {
                if (string.Equals(this._formaPlatnosci, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._formaPlatnosci = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormaPlatnosci)));
            }
        }
        public DateTime DataWystawienia
        {
            get
            {
                return this._dataWystawienia;
            }
            set
            {
                // DateTime.Equals compares ticks only, so two values with the same ticks but a
                // different Kind count as equal and raise nothing.
                if (DateTime.Equals(this._dataWystawienia, value))
                {
                    return;
                }
                this._dataWystawienia = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataWystawienia)));
            }
        }
        public int IdKontrahenta
        {
            get
            {
                return this._idKontrahenta;
            }
            set
            {
                if (this._idKontrahenta == value)
                {
                    return;
                }
                this._idKontrahenta = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdKontrahenta)));
            }
        }
        public decimal WartoscBrutto
        {
            get
            {
                return this._wartoscBrutto;
            }
            set
            {
                if (decimal.Equals(this._wartoscBrutto, value))
                {
                    return;
                }
                this._wartoscBrutto = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscBrutto)));
            }
        }
        public decimal KwotaPozostala
        {
            get
            {
                return this._KwotaPozostala;
            }
            set
            {
                if (decimal.Equals(this._KwotaPozostala, value))
                {
                    return;
                }
                this._KwotaPozostala = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(KwotaPozostala)));
            }
        }
        public string Waluta
        {
            get
            {
                return this._waluta;
            }
            set
            {
                if (string.Equals(this._waluta, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._waluta = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waluta)));
            }
        }
        public KontrahentWfMag Kontrahent
        {
            get
            {
                return this._kontrahent;
            }
            set
            {
                // object.Equals uses the type's own Equals, so assigning an instance that counts
                // as equal leaves the old reference in place and raises nothing.
                if (object.Equals(this._kontrahent, value))
                {
                    return;
                }
                this._kontrahent = value;
                // MiejsceDostawy is computed and falls back to the contractor's address, so
                // listeners must also be told that it may have changed when the contractor
                // changes.
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(MiejsceDostawy)));
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kontrahent)));
            }
        }
        public decimal WagaPozycji
        {
            get
            {
                return this._wagaPozycji;
            }
            set
            {
                if (decimal.Equals(this._wagaPozycji, value))
                {
                    return;
                }
                this._wagaPozycji = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WagaPozycji)));
            }
        }
        public string NazwaOperatoraPrzesylki
        {
            get
            {
                return this._nazwaOperatoraPrzesylki;
            }
            set
            {
                if (string.Equals(this._nazwaOperatoraPrzesylki, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._nazwaOperatoraPrzesylki = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaOperatoraPrzesylki)));
            }
        }
        public string NumerPrzesylki
        {
            get
            {
                return this._numerPrzesylki;
            }
            set
            {
                if (string.Equals(this._numerPrzesylki, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._numerPrzesylki = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerPrzesylki)));
            }
        }
        public string Uwagi
        {
            get
            {
                return this._uwagi;
            }
            set
            {
                if (string.Equals(this._uwagi, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._uwagi = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Uwagi)));
            }
        }
        public bool CzyPobraniowy
        {
            get
            {
                return this._czyPobraniowy;
            }
            set
            {
                if (this._czyPobraniowy == value)
                {
                    return;
                }
                this._czyPobraniowy = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyPobraniowy)));
            }
        }
        public decimal KwotaPobrania
        {
            get
            {
                return this._kwotaPobrania;
            }
            set
            {
                if (decimal.Equals(this._kwotaPobrania, value))
                {
                    return;
                }
                this._kwotaPobrania = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(KwotaPobrania)));
            }
        }
        public MiejsceDostawyWfMag AdresDostawyDokumentu
        {
            get
            {
                return this.adresDostawyDokumentu;
            }
            set
            {
                if (object.Equals(this.adresDostawyDokumentu, value))
                {
                    return;
                }
                this.adresDostawyDokumentu = value;
                // The same reasoning as for Kontrahent: MiejsceDostawy reads this address first,
                // so a change here is announced for it too.
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(MiejsceDostawy)));
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(AdresDostawyDokumentu)));
            }
        }
        public MiejsceDostawyWfMag PunktOdbioruKontrahenta
        {
            get
            {
                return this._punktOdbioruKontrahenta;
            }
            set
            {
                if (object.Equals(this._punktOdbioruKontrahenta, value))
                {
                    return;
                }
                this._punktOdbioruKontrahenta = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktOdbioruKontrahenta)));
            }
        }
        /// <summary>
        /// Computed delivery place that has no setter or field of its own. The order is: the
        /// document address if it exists and has Id above 0, then the contractor's address, then a
        /// new empty instance. Example: a document address with Id 0 and a contractor whose address
        /// is set returns the contractor's address. A fallback instance is created on each call, so
        /// changes made to it are not stored anywhere.
        /// </summary>
        public MiejsceDostawyWfMag MiejsceDostawy
        {
            get
            {
                // An Id of 0 or less means the document address was not taken from a stored
                // record, so it is treated as not set even when the object exists.
                if (this.AdresDostawyDokumentu != null && this.AdresDostawyDokumentu.Id > 0)
                {
                    return this.AdresDostawyDokumentu;
                }
                // The null-conditional guards against Kontrahent being set to null after
                // construction.
                MiejsceDostawyWfMag miejsceDostawy = Kontrahent?.MiejsceDostawy;
                return miejsceDostawy ?? new MiejsceDostawyWfMag();
            }
        }
        public string NumerTransakcji
        {
            get
            {
                return this._numerTransakcji;
            }
            set
            {
                if (string.Equals(this._numerTransakcji, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._numerTransakcji = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerTransakcji)));
            }
        }

        public string KodKreskowy
        {
            get
            {
                return this._kodKreskowy;
            }
            set
            {
                if (string.Equals(this._kodKreskowy, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._kodKreskowy = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodKreskowy)));
            }
        }

        public PolaDodatkoweWfMag PolaDodatkowe
        {
            get
            {
                return this._polaDodatkowe;
            }
            set
            {
                if (object.Equals(this._polaDodatkowe, value))
                {
                    return;
                }
                this._polaDodatkowe = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(PolaDodatkowe)));
            }
        }

        /// <summary>
        /// Creates both objects through the setters, so PropertyChanged fires during construction
        /// and Kontrahent and AdresDostawyDokumentu start non-null.
        /// </summary>
        public DokumentWfMag()
        {
            this.Kontrahent = new KontrahentWfMag();
            this.AdresDostawyDokumentu = new MiejsceDostawyWfMag();
        }

        /// <summary>
        /// Returns the base-class ID as text, used as the identifier for the PMS side.
        /// </summary>
        public string GetIdPms()
        {
            return base.ID.ToString();
        }

        public string GetNumerPms()
        {
            return this.Numer;
        }

        public DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo GetZrodlo()
        {
            return this.Zrodlo;
        }

        /// <summary>
        /// A WF-Mag document reports no linked sources, so a new empty list is returned on each
        /// call.
        /// </summary>
        public List<DorvaTor.ModelSTD.COMMON.DaneZrodla> GetDanePowiazanychZrodel()
        {
            return new List<DorvaTor.ModelSTD.COMMON.DaneZrodla>();
        }

        public bool CzyListPobraniowy()
        {
            return this.CzyPobraniowy;
        }

        /// <summary>
        /// Builds a Polish Post shipment from the document, choosing the converter by export
        /// method. Any method not listed throws NotImplementedException with the method name in the
        /// message.
        /// </summary>
        public DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaType GetListPoczty(
            MetodaEksportuEnum metoda,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            DorvaTor.Model.HISTORIA.IPocztaWyszukiwaniePlacowek punktyOdbioru)
        {
            // The two Allegro-linked branches read two settings files through
            // bazaUstawienPlikowych: branch-specific parameters plus shared system data. The other
            // branches load their settings through static Odczytaj calls.
            if (metoda == MetodaEksportuEnum.PocztaLiniaBiznesowaPunktODiboru)
            {
                WfMagDoAllegroPocztaOdbiorWPunkcieUstawienia parametry =
                    bazaUstawienPlikowych.ZPliku<WfMagDoAllegroPocztaOdbiorWPunkcieUstawienia>(WfMagDoAllegroPocztaOdbiorWPunkcieUstawienia.NAZWA_PLIKU);
                WfMagAllegroPocztaUstawienia daneSystem =
                    bazaUstawienPlikowych.ZPliku<WfMagAllegroPocztaUstawienia>(WfMagAllegroPocztaUstawienia.NAZWA_PLIKU);
                // Only this branch and the business parcel branch pass punktyOdbioru on to the
                // converter.
                return WfMagDoAllegroPocztaOdbiorWPunkcie.Go(this, parametry, daneSystem, punktyOdbioru);
            }

            if (metoda == MetodaEksportuEnum.PocztaPrzesylka48)
            {
                WfMagDoAllegroValrovia48Ustawienia parametry =
                    bazaUstawienPlikowych.ZPliku<WfMagDoAllegroValrovia48Ustawienia>(WfMagDoAllegroValrovia48Ustawienia.NAZWA_PLIKU);
                WfMagAllegroPocztaUstawienia daneSystem =
                    bazaUstawienPlikowych.ZPliku<WfMagAllegroPocztaUstawienia>(WfMagAllegroPocztaUstawienia.NAZWA_PLIKU);
                return WfMagDoAllegroValrovia48.Go(this, parametry, daneSystem);
            }

            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaPolecona)
            {
                // This branch and the next call the same converter with the same settings and
                // differ only in the final boolean argument.
                return DO_POCZTY.DokumentDoPrzesylkaPoleconaKonwerter.Go(this, DO_POCZTY.UstawieniaDokumentDoPolecona.Odczytaj(), false);
            }

            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaPoleconaFirmowa)
            {
                return DO_POCZTY.DokumentDoPrzesylkaPoleconaKonwerter.Go(this, DO_POCZTY.UstawieniaDokumentDoPolecona.Odczytaj(), true);
            }

            if (metoda == MetodaEksportuEnum.PocztaFirmowaPrzesylkaPolecona)
            {
                // Registered mail for company sending uses its own converter and settings. As
                // above, the paired branch differs only in the boolean.
                return DO_POCZTY.DokumentDoFirmowaPolecona.Go(this, DO_POCZTY.UstawieniaDokumentDoFirmowaPolecona.Odczytaj(), false);
            }

            if (metoda == MetodaEksportuEnum.PocztaFirmowaPrzesylkaPoleconaFirmowa)
            {
                return DO_POCZTY.DokumentDoFirmowaPolecona.Go(this, DO_POCZTY.UstawieniaDokumentDoFirmowaPolecona.Odczytaj(), true);
            }

            if (metoda == MetodaEksportuEnum.PocztaPrzesylkaBiznesowa)
            {
                return DO_POCZTY.DokumentDoPrzesylkaBiznesowaKonwerter.Go(this, DO_POCZTY.UstawieniaDokumentDoBiznsowa.Odczytaj(), punktyOdbioru);
            }

            if (metoda == MetodaEksportuEnum.PocztaUslugaKurierska)
            {
                return DO_POCZTY.DokumentDoUslugaKurierska.Go(this, DO_POCZTY.UstawieniaDokumentDoUslugaKurierska.Odczytaj());
            }

            throw new NotImplementedException(string.Format("Brak eksport do {0} dla dokumentów WF-Maga", metoda));
        }

        /// <summary>
        /// Only FedExWorldwide is supported. Any other method throws InvalidCastException rather
        /// than NotImplementedException, so callers that catch by exception type must handle both.
        /// </summary>
        public DorvaTor.Model.PRZEWOZNIK.FEDEX.RekordListuFedEx GetListFedEx(MetodaEksportuEnum metoda, DorvaTor.Model.PRZEWOZNIK.FEDEX.KontoFedEx konto, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            if (metoda == MetodaEksportuEnum.FedExWorldwide)
            {
                return DokumentDoListFedExKonwerter.Konwertruj(this, UstawieniaPrzetwarzaniaWfMagDoFedEx.Odczytaj(), konto);
            }

            throw new InvalidCastException(string.Format("Brak możliwości przygotowania listu dla metody {0}", metoda));
        }

        /// <summary>
        /// Reads both the WF-Mag-to-TBA mapping settings and the general TBA settings on each call,
        /// then passes both to the converter.
        /// </summary>
        public DorvaTor.Model.PRZEWOZNIK.TBA.ListTba GetListTba(MetodaEksportuEnum metoda)
        {
            if (metoda == MetodaEksportuEnum.TBA)
            {
                return DO_TBA.DokumentDoListTba.Konwertruj(this, UstawieniaWfMagDoTba.Odczytaj(), DorvaTor.Model.PRZEWOZNIK.TBA.UstawieniaTba.Odczytaj());
            }

            throw new InvalidCastException(string.Format("Brak możliwości przygotowania listu dla metody {0}", metoda));
        }

        /// <summary>
        /// Settings are read fresh on each call. The sender location comes from the caller and is
        /// passed to the converter unchanged.
        /// </summary>
        public DorvaTor.Model.PRZEWOZNIK.INPOST.ListInPost GetListInPostTrucker(MetodaEksportuEnum metoda, DorvaTor.Model.PRZEWOZNIK.INPOST.Lokacja daneNadawcy)
        {
            if (metoda == MetodaEksportuEnum.MagInPostKurier)
            {
                WfMagDoInPostKurierUstawienia ustawienia = WfMagDoInPostKurierUstawienia.Odczytaj();
                return DorvaTor.WFMAG.DO_INPOST_KURIER.WfMagDoInPostKurier.Konwertuj(this, ustawienia, daneNadawcy);
            }

            throw new NotImplementedException(string.Format("Nie ma obsługi metody: {0}", metoda));
        }

        /// <summary>
        /// Has no method switch, so every call goes to the Patron converter.
        /// </summary>
        public DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.ListPatron GetListPatronService(DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE.LokacjaPatron daneNadawacy)
        {
            return DorvaTor.WFMAG.DO_PATRON.WfMagDoPatron.Konwertuj(this, WfMagDoPatronUstawienia.Odczytaj(), daneNadawacy);
        }

        public DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ListPaczkomat GetListPaczkomat(MetodaEksportuEnum metoda,
            DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.KontoPaczkomaty daneNadawcy,
            IBazaUstawienPlikowych bazaUstawienPlikowych,
            DorvaTor.Model.INTERFEJSY.IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro)
        {
            // All three Allegro InPost courier variants share one converter. The method is passed
            // on so that the converter can tell the services apart.
            if (metoda == MetodaEksportuEnum.InpostKurierSmart || metoda == MetodaEksportuEnum.InpostKurierStandard ||
                metoda == MetodaEksportuEnum.InPostKurierEconomic)
            {
                return DorvaTor.WFMAG.DO_ALLEGRO_INPOST.WfMagDoAllegroInpost.Konwertuj(this, daneNadawcy, WfMagDoAllegroInpostUstawienia.Odczytaj(), metoda);
            }

            // Parcel lockers outside Allegro use a separate converter and settings. Any other
            // method falls through to the exception below.
            if (metoda == MetodaEksportuEnum.InPostPaczkomaty)
            {
                return DorvaTor.WFMAG.DO_PACZKOMATY.WfMagDoPaczkomaty.Konwertuj(this, WfMagDoPaczkomatyUstawienia.Odczytaj(), daneNadawcy);
            }

            throw new NotImplementedException(string.Format("Nie mozna przetworzyć dokumentu WAPRO Mag na {0}", metoda.ToString()));
        }
        public DorvaTor.Model.PRZEWOZNIK.SUUS.ListSuus GetListSuus(DorvaTor.Model.PRZEWOZNIK.SUUS.KontoSuus konto, DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawien)
        {
            throw new NotImplementedException();
        }

        public DorvaTor.Model.PRZEWOZNIK.RHENUS.ListRhenus GetListRhenus()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Short text shown when a user chooses an export method: the document number and issue
        /// date, one per line. ToShortDateString follows the current culture, so the date format
        /// depends on the machine's settings.
        /// </summary>
        public string GetDaneDoWyboruMetody()
        {
            StringBuilder info = new StringBuilder();
            info.AppendLine("Numer dokumentu: " + this.Numer);
            info.AppendLine("Datw wystawienia: " + this.DataWystawienia.ToShortDateString());
            return info.ToString();
        }

        public DorvaTor.Model.PRZEWOZNIK.DHL.ListDhl24 GetListDhl24(MetodaEksportuEnum metoda, DorvaTor.Model.PRZEWOZNIK.DHL.KontoDhl24 konto,
            DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych baza)
        {
            return DorvaTor.WFMAG.DO_DHL.WfMagDoDhl.Konwertuj(this, WfMagDoDhlUstawienia.Odczytaj(), konto);
        }

        public DorvaTor.Model.PRZEWOZNIK.RABEN.ListRaben GetListRaben(DorvaTor.Model.PRZEWOZNIK.RABEN.KontoRaben konto)
        {
            throw new NotImplementedException();
        }
        public DorvaTor.Model.PRZEWOZNIK.GLS_CZ.ListGlsCz GetListGlsCz(DorvaTor.Model.PRZEWOZNIK.GLS_CZ.KontoGlsCz konto)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Omnisell settings are read on each call and passed to the converter together with the
        /// account.
        /// </summary>
        public DorvaTor.Model.PRZEWOZNIK.OMNISELL.ListOmnisell GetListOmnisell(DorvaTor.Model.PRZEWOZNIK.OMNISELL.KontoOmnisell konto)
        {
            return DorvaTor.WFMAG.DO_OMNISELL.MagDoOmnisell.Konwertuj(this, MagDoOmnisellUstawienia.Odczytaj(), konto);
        }

        /// <summary>
        /// Only UPSMagazynUps is supported. The exception message includes this object's ToString
        /// together with the requested method.
        /// </summary>
        public DorvaTor.Model.PRZEWOZNIK.UPS.ListUps GetListUps(DorvaTor.Model.PRZEWOZNIK.UPS.KontoUps konto, MetodaEksportuEnum metoda, IBazaUstawienPlikowych baza)
        {
            if (metoda == MetodaEksportuEnum.UPSMagazynUps)
            {
                return WfMagDoUps.Konwertuj(this, WfMagDoUpsUstawienia.Odczytaj(), konto);
            }

            throw new NotImplementedException(string.Format("Brak konwersji z {0} do: {1}", this.ToString(), metoda));

        }

        /// <summary>
        /// Decides whether the document is cash on delivery. A payment form that appears in
        /// pobranioweFormyPlatnosci wins. Otherwise the remarks are searched for idZUwag. The
        /// amount comes from the gross value or from the remaining amount, depending on
        /// polePobrania. The list must not be null, because Contains is called on it directly.
        /// </summary>
        public void SprawdzCzyPobraniowy(List<string> pobranioweFormyPlatnosci, PoleKwotyPobraniaWfMag polePobrania, string idZUwag)
        {
            bool czyPobraniowy = false;
            // List.Contains uses string equality, so the payment form must match a list entry
            // exactly, including letter case.
            if (pobranioweFormyPlatnosci.Contains(this.FormaPlatnosci))
            {
                czyPobraniowy = true;
            }
            else if (!string.IsNullOrWhiteSpace(idZUwag))
            {
                // string.Contains is an ordinal, case-sensitive search. Example: with the marker
                // "#POB", the remarks "zamówienie #POB" match, while "#pob" does not.
                if (this.Uwagi != null && this.Uwagi.Contains(idZUwag))
                {
                    czyPobraniowy = true;
                }
            }

            if (czyPobraniowy)
            {
                // Example: WartoscBrutto 100 and KwotaPozostala 40. Wartosc gives KwotaPobrania
                // 100, and Pozostala gives 40.
                if (polePobrania == PoleKwotyPobraniaWfMag.Wartosc)
                {
                    this.CzyPobraniowy = true;
                    this.KwotaPobrania = this.WartoscBrutto;
                }
                else if (polePobrania == PoleKwotyPobraniaWfMag.Pozostala && this.KwotaPozostala > 0)
                {
                    this.CzyPobraniowy = true;
                    this.KwotaPobrania = this.KwotaPozostala;
                }
            }
            else
            {
                // Reset only when no trigger matched, so stale cash-on-delivery data from an
                // earlier check is cleared.
                this.KwotaPobrania = 0;
                this.CzyPobraniowy = false;
            }
        }
        public DorvaTor.Model.APACZKA.ListApaczka GetListApaczka(MetodaEksportuEnum metoda, DorvaTor.Model.APACZKA.KontoApaczka konto)
        {
            throw new NotImplementedException();
        }
        public DorvaTor.Model.PRZEWOZNIK.GEIS.ListGeis GetListGeis(MetodaEksportuEnum metoda, DorvaTor.Model.PRZEWOZNIK.GEIS.KontoGeis konto)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Delta settings are read on each call. The converter receives the document, the settings
        /// and the account.
        /// </summary>
        public DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ListDelta GetListDeltaKurier(MetodaEksportuEnum meoda, DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.KontoDelta konto)
        {
            return WfMagDoDelta.Konwertuj(this, WfMagDoDeltaUstawienia.Odczytaj(), konto);
        }

        /// <summary>
        /// Maps a notification placeholder token to its value. Almost every token is read from the
        /// shipment record Nadanie, and only the document number comes from this document. An
        /// unknown token returns an empty string.
        /// </summary>
        public string GetParametrDoPowiaomienia(string nazwaParametru)
        {
            switch (nazwaParametru)
            {
                case "[$#LIST_NUMER_LISTU#$]":
                    return this.Nadanie.NumerListu;
                case "[$#LIST_DATA_EKSPORTU#$]":
                    // A fixed "yyyy-MM-dd" format keeps the date the same whatever the machine's
                    // culture.
                    return this.Nadanie.DataEksportu.ToString("yyyy-MM-dd");
                case "[$#LIST_NAZWA_ODBIORCY#$]":
                    return this.Nadanie.NazwaOdbiorcy;
                case "[$#LIST_KRAJ_ODBIORCY#$]":
                    return this.Nadanie.KodKrajuOdbiorcy;
                case "[$#LIST_KOD_POCZTOWY_ODBIORCY#$]":
                    return this.Nadanie.KodPocztowyOdbiorcy;
                case "[$#LIST_MIASTO_ODBIORCY#$]":
                    return this.Nadanie.MiastoOdbiorcy;
                case "[$#LIST_ULICA_DOM_ODBIORCY#$]":
                    // Street, house number and flat number are joined by a shared helper into a
                    // single address line.
                    return DorvaTor.Utils.StringUtils.GetUlicaZNumerem(this.Nadanie.UlicaOdbiorcy, this.Nadanie.NumerDomuOdbiorcy, this.Nadanie.NumerLokaluOdbiorcy);
                case "[$#LIST_EMAIL_ODBIORCY#$]":
                    return this.Nadanie.EmailOdbiorcy;
                case "[$#LIST_METODA_EKSPORTU#$]":
                    // If the export method has no entry in MetodyEksportu, an empty string is
                    // returned instead of throwing.
                    return ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(this.Nadanie.MetodaEksportu)?.NazwaDoPowiadomienEmail ?? string.Empty;
                case "[$#DOKUMENT_NR_DOKUMENTU#$]":
                    return this.Numer;
                case "[$#LIST_LINK_SLEDZENIA#$]":
                    // Builds a tracking page link from the parcel number and the export method
                    // used for the shipment.
                    return ModelSTD.COMON.Tracking.GetLinkDoStronyWWW(this.Nadanie.NumerListu, Nadanie.MetodaEksportu);
                case "[$#LIST_LICZBA_PODPACZEK#$]":
                    return this.Nadanie.LiczbaPaczek.ToString();
                case "[$#LIST_KWOTA_POBRANIA#$]":
                    // Invariant culture always uses a dot as the decimal separator, so 12.5 prints
                    // as "12.5" and never as "12,5". "0" is returned when Nadanie is null.
                    return this.Nadanie?.KwotaPobrania.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? "0";
                case "[$#LIST_ADRES_PUNKTU_ODBIORU#$]":
                    return this.Nadanie?.AdresPunktuOdbioru ?? string.Empty;
            }

            return "";
        }

        /// <summary>
        /// Source data for a notification. Only the new-shipment action produces data, built from
        /// Nadanie with the shipment ID and parcel number and marked as a List object. Every other
        /// action returns null, so callers must check for it.
        /// </summary>
        public DorvaTor.ModelSTD.COMON.DaneObiektuZrodlowego GetDaneZrodla(DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS.AkcjaWywolaniaPowiadomienia akcja)
        {
            if (akcja == ModelSTD.POWIADOMIENIA.ENUMS.AkcjaWywolaniaPowiadomienia.NowyList)
            {
                return new DorvaTor.ModelSTD.COMON.DaneObiektuZrodlowego
                {
                    MetodaEksportu = Nadanie.MetodaEksportu,
                    KwotaPobrania = Nadanie.KwotaPobrania,
                    IdObiektu = Nadanie.ID.ToString(),
                    Rodzaj = ModelSTD.COMMON.ENUMS.RodzajObiektu.List,
                    Numer = Nadanie.NumerListu,
                    Pochodzenie = this.GetZrodlo(),
                    AdresPunktuOdbioru = Nadanie.AdresPunktuOdbioru,
                    KodKrajuOdbiorcy = Nadanie.KodKrajuOdbiorcy
                };
            }

            return null;
        }
        /// <summary>
        /// Identifies the document itself rather than its shipment: its ID, origin, number and
        /// database name.
        /// </summary>
        public DorvaTor.ModelSTD.COMMON.DaneZrodla GetDaneZrodla()
        {
            return new DorvaTor.ModelSTD.COMMON.DaneZrodla
            {
                Id = this.ID.ToString(),
                Rodzaj = this.GetZrodlo(),
                Numer = this.Numer,
                NazwaBazy = NazwaBazyDanych
            };
        }

        public DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK.ListInnegoPrzewoznika GetListInnegoPrzewoznika(
            MetodaEksportuEnum metoda,
            DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK.KontoInnegoPrzewoznika konto)
        {
            throw new NotImplementedException();
        }

        public DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ListDhlParcelShop GetListDhlParcelShop(
            MetodaEksportuEnum metoda,
            DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.KontoDhlParcelShop konto, IBazaUstawienPlikowych bazaUstawien)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Maps each InPost ShipX method to its converter. The three Allegro variants share one
        /// converter and pass their own method value on. Unlisted methods throw.
        /// </summary>
        public DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ListInPostShipX GetListInPostShipX(MetodaEksportuEnum metoda, DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.KontoInPostShipX konto, IBazaUstawienPlikowych bazaUstawien, Model.INTERFEJSY.IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro, Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY.IWyborGabarytuPaczkomatu wyborOperatora)
        {
            if (metoda == MetodaEksportuEnum.InPostKurierStandardShipx)
            {
                WfMagDoInPostKurierUstawienia ustawienia = WfMagDoInPostKurierUstawienia.Odczytaj();
                return DorvaTor.WFMAG.DO_INPOST_KURIER.WfMagDoInPostKurierShipx.Konwertuj(this, ustawienia, konto);
            }

            if (metoda == MetodaEksportuEnum.InPostPaczkomatyShipx)
            {
                WfMagDoPaczkomatyUstawienia ustawienia = WfMagDoPaczkomatyUstawienia.Odczytaj();
                return DorvaTor.WFMAG.DO_PACZKOMATY.WfMagDoPaczkomatyShipx.Konwertuj(this, ustawienia, konto);
            }

            if (metoda == MetodaEksportuEnum.InPostAllegroOdbiorwPunkacieShipx)
            {
                return DorvaTor.WFMAG.DO_ALLEGRO_INPOST.WfMagDoAllegroInpostShipx.Konwertuj(this, konto, DO_ALLEGRO_INPOST.WfMagDoAllegroInpostUstawienia.Odczytaj(),
                    MetodaEksportuEnum.InPostAllegroOdbiorwPunkacieShipx);
            }

            if (metoda == MetodaEksportuEnum.InPostAllegroStandardEconomicShipX)
            {
                return DorvaTor.WFMAG.DO_ALLEGRO_INPOST.WfMagDoAllegroInpostShipx.Konwertuj(this, konto, DO_ALLEGRO_INPOST.WfMagDoAllegroInpostUstawienia.Odczytaj(),
                    MetodaEksportuEnum.InPostAllegroStandardEconomicShipX);
            }

            if (metoda == MetodaEksportuEnum.InPostAllegroSmartShipX)
            {
                return DorvaTor.WFMAG.DO_ALLEGRO_INPOST.WfMagDoAllegroInpostShipx.Konwertuj(this, konto, DO_ALLEGRO_INPOST.WfMagDoAllegroInpostUstawienia.Odczytaj(),
                    MetodaEksportuEnum.InPostAllegroSmartShipX);
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// General entry point for carriers that take an IKontoDostepowe. Each branch casts the
        /// account to the carrier's own account type, so passing an account of the wrong type
        /// throws InvalidCastException.
        /// </summary>
        public DorvaTor.ModelSTD.COMON.ABSTRAKTY.RekordNadaniaBase GetList(MetodaEksportuEnum metoda, IKontoDostepowe konto, IBazaUstawienPlikowych bazaUstawien)
        {
            if (metoda == MetodaEksportuEnum.DPD_1)
            {
                // DPD through Allegro reads its own settings file, which is separate from the one
                // used by DPD_PL below.
                var ustawienia = bazaUstawien.ZPliku<WfMagDoAllegroDpdUstawienia>(WfMagDoAllegroDpdUstawienia.NAZWA_PLIKU);

                var r = DorvaTor.WFMAG.DO_DPD.WfMagDoDpd.Konwertuj(this, ustawienia, (Model.PRZEWOZNIK.DPD.KontoDPD)konto);

                // The result is stamped as DPD_1 after conversion, because the same converter is
                // also used for DPD_PL. The DPD_PL branch keeps whatever method value the
                // converter set.
                r.MetodaEksportu = MetodaEksportuEnum.DPD_1;
                return r;
            }

            if (metoda == MetodaEksportuEnum.DPD_PL)
            {
                var ustawienia = bazaUstawien.ZPliku<WfMagDoDpdUstawienia>(WfMagDoDpdUstawienia.NAZWA_PLIKU);
                return DorvaTor.WFMAG.DO_DPD.WfMagDoDpd.Konwertuj(this, ustawienia, (DorvaTor.Model.PRZEWOZNIK.DPD.KontoDPD)konto);
            }

            if (metoda == MetodaEksportuEnum.POLSKI_BUS_RUCH_PWR)
            {
                return WfMagDoPwr.Konwertuj(this, WfMagDoPWRUstawienia.Odczytaj(), (DorvaTor.Model.PRZEWOZNIK.RUCH.KontoPWR)konto);
            }

            if (metoda == MetodaEksportuEnum.PWR_LIST_KURIERSKI_ALLEGRO)
            {
                // The Allegro courier variant uses a converter from the SELLO namespace but reads
                // the same PWR settings as the branch above.
                return DorvaTor.SELLO.DO_RUCH.WfMagDoPWRAllegro.Konwertuj(this, WfMagDoPWRUstawienia.Odczytaj(), (DorvaTor.Model.PRZEWOZNIK.RUCH.KontoPWR)konto);
            }

            if (metoda == MetodaEksportuEnum.GLS)
            {
                return DorvaTor.WFMAG.DO_GLS.WfMagDoGls.Konwertuj(this, WfMagDoGlsUstawienia.Odczytaj(), (DorvaTor.Model.PRZEWOZNIK.GLS.KontoGls)konto);
            }

            throw new NotImplementedException();
        }
    }
}
