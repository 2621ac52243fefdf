/*
 * Holds one transaction's display data as a flat set of fields and raises PropertyChanged whenever
 * a property is given a value that differs from the stored one, so a bound view updates only on
 * real changes. Every setter follows the same order: compare, return early if equal, store the new
 * value, then notify with the property's own name. A new instance starts with default values and
 * raises nothing until a setter changes a field.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    /// <summary>
    /// Uproszczony odpowiednik z Allegro API Rest
    /// </summary>
    public class TransakcjaDoWyswietleniaRest : INotifyPropertyChanged
    {
        long _id;
        public long ID{
		get => _id;
		// Assigning the current value returns before the store, so repeated assignments during a
		// refresh raise no event; nameof keeps the event name in step with the property if it is
		// renamed.
		set{if(_id==value){return;}_id = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(ID)));}}
        DateTime _dataZapisu;
        public DateTime DataZapisu{
		get => _dataZapisu;
		// DateTime.Equals compares only the tick count, so a value that differs from the stored
		// one only in Kind counts as unchanged and neither replaces it nor raises the event.
		set{if(DateTime.Equals(_dataZapisu,value)){return;}_dataZapisu = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataZapisu)));}}
        
        DateTime _dataAllegro;
        public DateTime DataAllegro{
		get => _dataAllegro;
		set{if(DateTime.Equals(_dataAllegro,value)){return;}_dataAllegro = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataAllegro)));}}
        
        StatusFormularzaEnum _status;
        public StatusFormularzaEnum Status{
		get => _status;
		// Until it is set, Status holds the enum's zero value, which need not be a named member.
		set{if(_status==value){return;}_status = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(Status)));}}
        
        StatusZamowieniaEnum _statusZam;
        public StatusZamowieniaEnum StatusZamowienia{
		get => _statusZam;
		set{if(_statusZam==value){return;}_statusZam = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(StatusZamowienia)));}}
        
        StatusWysylkiEnum _statusWysylki;
        public StatusWysylkiEnum StatusWysylki
        {
            get => _statusWysylki;
            set { if (_statusWysylki == value) { return; } _statusWysylki = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(StatusWysylki))); }
        }
    
        string _idFormularza;
        public string IdFormularza{
		get => _idFormularza;
		// String == compares contents ordinally, so another instance with the same text raises
		// nothing, while null and an empty string count as different and do raise the event.
		set{if(_idFormularza==value){return;}_idFormularza = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdFormularza)));}}

        int _idSprzedawcy;
        public int IdSprzedajacego{
		get => _idSprzedawcy;
		// The event carries the property name IdSprzedajacego rather than the field name, and that
		// is the name a binding listens for.
		set{if(_idSprzedawcy==value){return;}_idSprzedawcy = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdSprzedajacego)));}}        

        string _idKupujacego;
        public string IdKupujacego{
		get => _idKupujacego;
		set{if(_idKupujacego==value){return;}_idKupujacego = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdKupujacego)));}}

        string _loginKupujacego;
        public string LoginKupujacego{
		get => _loginKupujacego;
		set{if(_loginKupujacego==value){return;}_loginKupujacego = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(LoginKupujacego)));}}

        string _emailKupujacego;
        public string EmailKupujacego{
		get => _emailKupujacego;
		set{if(_emailKupujacego==value){return;}_emailKupujacego = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(EmailKupujacego)));}}

        RodzajZamowieniaEnum _rodzajGrupowania;
        public RodzajZamowieniaEnum RodzajGrupowania{
		get => _rodzajGrupowania;
		set{if(_rodzajGrupowania==value){return;}_rodzajGrupowania = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajGrupowania)));}}
            
        int _liczbaPozycji;
        public int LiczbaPozycji{
		get => _liczbaPozycji;
		set{if(_liczbaPozycji==value){return;}_liczbaPozycji = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaPozycji)));}}

        string _numeryAukcji;
        public string NumeryAukcji{
		get => _numeryAukcji;
		set{if(_numeryAukcji==value){return;}_numeryAukcji = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeryAukcji)));}}
        
        string _nazwaAukcji;
        public string NazwyAukcji{
		get => _nazwaAukcji;
		set{if(_nazwaAukcji==value){return;}_nazwaAukcji = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwyAukcji)));}}

        decimal _lacznaCena;
        public decimal LacznaCena{
		get => _lacznaCena;
		// Decimal equality ignores scale: with 1.0 stored, assigning 1.00 compares equal and
		// returns early, leaving 1.0 in place, so formatted output keeps showing 1.0.
		set{if(_lacznaCena==value){return;}_lacznaCena = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(LacznaCena)));}}

        decimal _kosztDostawy;
        public decimal KosztDostawy{
		get => _kosztDostawy;
		set{if(_kosztDostawy==value){return;}_kosztDostawy = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(KosztDostawy)));}}
        
        bool _czyFakturaVat;
        public bool CzyFakturaVat{
		get => _czyFakturaVat;
		set{if(_czyFakturaVat==value){return;}_czyFakturaVat = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyFakturaVat)));}}

        string _wiadomoscDlaSprzedajacego;
        public string WiadomoscDlaSprzedajacego{
		get => _wiadomoscDlaSprzedajacego;
		set{if(_wiadomoscDlaSprzedajacego==value){return;}_wiadomoscDlaSprzedajacego = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(WiadomoscDlaSprzedajacego)));}}
        
        TypPlatnosciAllegro _typPlatnosci;
        public TypPlatnosciAllegro TypMetodyPlatnosci{
		get => _typPlatnosci;
		set{if(_typPlatnosci==value){return;}_typPlatnosci = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypMetodyPlatnosci)));}}        
        
        string _idPlatnosci;
        public string IdPlatnosci{
		get => _idPlatnosci;
		set{if(_idPlatnosci==value){return;}_idPlatnosci = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdPlatnosci)));}}
        
        decimal _kwotaWplacona;
        public decimal KwotaWplacona{
		get => _kwotaWplacona;
		// A new instance reads 0 here, and assigning 0 returns early, so an explicit zero is never
		// reported as a change.
		set{if(_kwotaWplacona==value){return;}_kwotaWplacona = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(KwotaWplacona)));}}

        string _idDostawy;
        public string IdSposobuDostawy{
		get => _idDostawy;
		set{if(_idDostawy==value){return;}_idDostawy = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdSposobuDostawy)));}}
        
        string _sposobDostawy;
        public string SposobDostawy{
		get => _sposobDostawy;
		set{if(_sposobDostawy==value){return;}_sposobDostawy = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(SposobDostawy)));}}

        string _nazwaKonta;
        public string NazwaKonta{
		get => _nazwaKonta;
		set{if(_nazwaKonta==value){return;}_nazwaKonta = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaKonta)));}}
        
        long _idKonta;
        public long IdKonta{
		get => _idKonta;
		set{if(_idKonta==value){return;}_idKonta = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdKonta)));}}
        
        AdresAllegroRest _adres;
        public AdresAllegroRest AdresKupujacego{
		get => _adres;
		// The static Equals returns true for the same reference or two nulls and otherwise defers
		// to the value's Equals. Unless that type overrides it, a new object with identical
		// contents still counts as a change and raises the event. Edits made inside the held
		// object are not reported by this class.
		set{if(Equals(_adres,value)){return;}_adres = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(AdresKupujacego)));}}
        
        PunktOdbioruAllegro _punktOdbioru;
        public PunktOdbioruAllegro PunktOdbioru{
		get => _punktOdbioru;
		// Uses the same comparison as AdresKupujacego, so assigning null over a stored point
		// counts as a change and raises the event.
		set{if(Equals(_punktOdbioru,value)){return;}_punktOdbioru = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktOdbioru)));}}
        
        bool _czyDoAktualizacji;
        public bool CzyDoAktualizacji{
		get => _czyDoAktualizacji;
		set{if(_czyDoAktualizacji==value){return;}_czyDoAktualizacji = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyDoAktualizacji)));}}

        /// <summary>
        /// Implementacja INotifyPropertyChanged
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        public TransakcjaDoWyswietleniaRest() { }
        /// <summary>
        /// The handler is copied to a local before the null check, so a subscriber removed on
        /// another thread between the check and the call cannot cause a null dereference; with no
        /// subscribers nothing happens.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) { var eventHandler = PropertyChanged; if (eventHandler != null) { eventHandler(this, eventArgs); } }
    }
}
