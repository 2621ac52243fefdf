/*
 * Holds the settings for fulfilling an order in Subiekt GT as one serializable object whose every
 * property reports changes through INotifyPropertyChanged. The settings cover how the end document
 * type and category are chosen, which user is recorded as the issuer, printing, e-mailing, copying
 * custom fields and a few switches. The constructor fills in defaults and gives each list property
 * an empty, non-null list. Every setter follows the same pattern: compare with the stored value,
 * return early if they are equal, otherwise store the value and raise PropertyChanged with the
 * property's name. Nothing here validates values or keeps flags consistent with each other, so any
 * combination of switches can be stored.
 */
using DevExpress.Mvvm;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
	/// <summary>
	/// [Serializable] lets a formatter persist the private backing fields directly. It does not
	/// cover the PropertyChanged delegate, whose field is excluded further down.
	/// </summary>
	[Serializable]
	public class UstawieniaRealizacjiZamowieniaSubiektGt : INotifyPropertyChanged
    {
		/// <summary>
		/// The field initializer for _WymusPrzepisaniePlatnosci runs before this body, so a new
		/// instance starts with that flag true as well. Properties that are not set here stay at
		/// their type defaults: false for the other bools, 0 for the delay, and null for both
		/// custom-field references, the regex and the notification template.
		/// </summary>
		public UstawieniaRealizacjiZamowieniaSubiektGt()
		{
			// Assigned through the setters, not the fields. No handler can be attached yet, so the
			// PropertyChanged raised for values that differ from the defaults reaches nobody.
			this.NieWyznaczajTypuDokumentuKoncowego = true;
			// All four list properties start as empty lists, never null, so code reading a fresh
			// instance can iterate them without a null check.
			this.MapowanieTypuDokumentuKoncowego = new List<WartoscPolaNaTypDokumentuSubiektGt>();
			this.MapowanieTypuDokumentuRealizujacegoZPodytulu = new List<TekstNaWartoscDokumentuRealizujacegoSubiektaGt>();
			this.MapowanieTypuDokumentuRealizujacegoZUwag = new List<TekstNaWartoscDokumentuRealizujacegoSubiektaGt>();
			// These two values are the defaults for the pair of settings that choose between enum
			// members depending on a tax number. They are only starting values and can be
			// overwritten later.
			this.WyznaczNaPodstawieNIPBezNIP = TypDokumentuRealizujacegoSubiektGt.PAi;
			this.WyznaczNaPodstawieNIPzNIP = TypDokumentuRealizujacegoSubiektGt.FS;
			// Defaults to true. The switch for reading the category from a custom dictionary field
			// stays false, so a new instance starts with default categories only.
			this.StosujDomyslneKategorieDokumentow = true;
			this.MapowaniePolaSlownikowegoNaKategorie = new List<WartoscPolaNaKategorieSubiektGt>();
			this.PrzepisujPolaWlasnePola = new List<PoleNaPolaSubiektGt>();
			this.CzyWyswietlacDokumentPrzyBledzie = true;
		}

		/// <summary>
		/// Backing field written only by the setter below or by a formatter. Writing the field
		/// directly skips the change notification.
		/// </summary>
		private bool _NieWyznaczajTypuDokumentuKoncowego;
		/// <summary>
		/// Starts true from the constructor. Like every bool setter here, assigning the current
		/// value raises no event; only a real change notifies bound views.
		/// </summary>
		public bool NieWyznaczajTypuDokumentuKoncowego { get => this._NieWyznaczajTypuDokumentuKoncowego; set {if(this._NieWyznaczajTypuDokumentuKoncowego==value){return;}  this._NieWyznaczajTypuDokumentuKoncowego=value;  this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.NieWyznaczajTypuDokumentuKoncowego))); } }

		// wyznaczaj na podstawie pola wlasnego slownikowego
		private bool _WyznaczTypDokumentuNaPodstawiePolaWlasnegoSlownikowego;
		/// <summary>
		/// Opt-in switch, false by default. It works together with PoleSlownikoweZTypekDokumentu
		/// and MapowanieTypuDokumentuKoncowego, but the class itself does not enforce that those
		/// are filled when this is true.
		/// </summary>
		public bool WyznaczTypDokumentuNaPodstawiePolaWlasnegoSlownikowego { get => this._WyznaczTypDokumentuNaPodstawiePolaWlasnegoSlownikowego;
                                                                             set
                                                                             {
                                                                                 if (this._WyznaczTypDokumentuNaPodstawiePolaWlasnegoSlownikowego == value)
                                                                                 { return; }
                                                                                 this._WyznaczTypDokumentuNaPodstawiePolaWlasnegoSlownikowego = value;
                                                                                 this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WyznaczTypDokumentuNaPodstawiePolaWlasnegoSlownikowego)));
                                                                             } }
		private PoleWlasneSubiektGT _PoleSlownikoweZTypekDokumentu;
		/// <summary>
		/// Starts null. The setter uses object.Equals(a, b), which is true for the same reference
		/// or two nulls, false when just one side is null, and otherwise defers to the field type's
		/// own Equals.
		/// </summary>
		public PoleWlasneSubiektGT PoleSlownikoweZTypekDokumentu { get => this._PoleSlownikoweZTypekDokumentu;
                                                                   set
                                                                   {
                                                                       if (object.Equals(this._PoleSlownikoweZTypekDokumentu, value))
                                                                       { return; }
                                                                       this._PoleSlownikoweZTypekDokumentu = value;
                                                                       this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.PoleSlownikoweZTypekDokumentu)));
                                                                   } }

		private List<WartoscPolaNaTypDokumentuSubiektGt> _MapowanieTypuDokumentuKoncowego;
		/// <summary>
		/// List&lt;T&gt; does not override Equals, so this check compares references. Adding or
		/// removing items in the existing list raises no notification. Assigning a new list raises
		/// one even if its contents match the old list.
		/// </summary>
		public List<WartoscPolaNaTypDokumentuSubiektGt> MapowanieTypuDokumentuKoncowego { get => this._MapowanieTypuDokumentuKoncowego;
                                                                                          set
                                                                                          {
                                                                                              if (object.Equals(this._MapowanieTypuDokumentuKoncowego, value))
                                                                                              { return; }
                                                                                              this._MapowanieTypuDokumentuKoncowego = value;
                                                                                              this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.MapowanieTypuDokumentuKoncowego)));
                                                                                          } }


		// z podtytuu
		private bool _WyznaczTypDokumentuNaPodstawiePodtytulu;
		/// <summary>
		/// Another opt-in source for the document type, false by default. Nothing here stops it
		/// from being true at the same time as the dictionary-field and remarks switches.
		/// </summary>
		public bool WyznaczTypDokumentuNaPodstawiePodtytulu { get => this._WyznaczTypDokumentuNaPodstawiePodtytulu;
                                                              set
                                                              {
                                                                  if (this._WyznaczTypDokumentuNaPodstawiePodtytulu == value)
                                                                  { return; }
                                                                  this._WyznaczTypDokumentuNaPodstawiePodtytulu = value;
                                                                  this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WyznaczTypDokumentuNaPodstawiePodtytulu)));
                                                              } }
		private List<TekstNaWartoscDokumentuRealizujacegoSubiektaGt> _MapowanieTypuDokumentuRealizujacegoZPodytulu;	// np Valrelio typ docm to FSPAl (aktulanie F)
		/// <summary>
		/// Empty list by default, with the same reference-only change detection as the other list
		/// properties. A binding that needs to react to edits must replace the list or observe the
		/// items itself.
		/// </summary>
		public List<TekstNaWartoscDokumentuRealizujacegoSubiektaGt> MapowanieTypuDokumentuRealizujacegoZPodytulu { get => this._MapowanieTypuDokumentuRealizujacegoZPodytulu;
                                                                                                                   set
                                                                                                                   {
                                                                                                                       if (object.Equals(this._MapowanieTypuDokumentuRealizujacegoZPodytulu, value))
                                                                                                                       { return; }
                                                                                                                       this._MapowanieTypuDokumentuRealizujacegoZPodytulu = value;
                                                                                                                       this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.MapowanieTypuDokumentuRealizujacegoZPodytulu)));
                                                                                                                   } }

		// z uwag
		private bool _WyznaczTypDokumentuZUwag;
		/// <summary>
		/// Opt-in switch, false by default, paired with TypDokumentuZUwagRegex and
		/// MapowanieTypuDokumentuRealizujacegoZUwag below.
		/// </summary>
		public bool WyznaczTypDokumentuZUwag { get => this._WyznaczTypDokumentuZUwag;
                                               set
                                               {
                                                   if (this._WyznaczTypDokumentuZUwag == value)
                                                   { return; }
                                                   this._WyznaczTypDokumentuZUwag = value;
                                                   this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WyznaczTypDokumentuZUwag)));
                                               } }

		private string _TypDokumentuZUwagRegex;
		/// <summary>
		/// Starts null and is stored as plain text. This class never compiles or checks the
		/// pattern, so an invalid expression is only caught by the code that eventually uses it.
		/// </summary>
		public string TypDokumentuZUwagRegex { get => this._TypDokumentuZUwagRegex;
                                               set
                                               {
                                                   // Ordinal comparison means a change in letter case
                                                   // counts as a change and raises the event. Null
                                                   // compared with null is equal and raises nothing.
                                                   if (string.Equals(this._TypDokumentuZUwagRegex, value, System.StringComparison.Ordinal))
                                                   { return; }
                                                   this._TypDokumentuZUwagRegex = value;
                                                   this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.TypDokumentuZUwagRegex)));
                                               } }
		private List<TekstNaWartoscDokumentuRealizujacegoSubiektaGt> _MapowanieTypuDokumentuRealizujacegoZUwag;
		/// <summary>
		/// Empty list by default. As with the other lists, only assigning a different list instance
		/// triggers PropertyChanged.
		/// </summary>
		public List<TekstNaWartoscDokumentuRealizujacegoSubiektaGt> MapowanieTypuDokumentuRealizujacegoZUwag { get => this._MapowanieTypuDokumentuRealizujacegoZUwag;
                                                                                                                 set {
                                                                                                                     if (object.Equals(this._MapowanieTypuDokumentuRealizujacegoZUwag, value))
                                                                                                                      { return; }
                                                                                                                      this._MapowanieTypuDokumentuRealizujacegoZUwag = value;
                                                                                                                      this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.MapowanieTypuDokumentuRealizujacegoZUwag)));
                                                                                                                     } }


		private bool _WyznaczNaPodstawieNIP;
		/// <summary>
		/// Off by default. When it is on, the two enum properties below hold the document type for
		/// each case. They carry the constructor's defaults even while this switch is off.
		/// </summary>
		public bool WyznaczNaPodstawieNIP { get => this._WyznaczNaPodstawieNIP;
                                            set
                                            {
                                                if (this._WyznaczNaPodstawieNIP == value)
                                                { return; }
                                                this._WyznaczNaPodstawieNIP = value;
                                                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WyznaczNaPodstawieNIP)));
                                            } }
		private TypDokumentuRealizujacegoSubiektGt _WyznaczNaPodstawieNIPBezNIP;
		/// <summary>
		/// Enum setters use ==, so assigning the value already stored raises nothing. No range
		/// check is made, so a cast integer outside the defined members is stored as is.
		/// </summary>
		public TypDokumentuRealizujacegoSubiektGt WyznaczNaPodstawieNIPBezNIP { get => this._WyznaczNaPodstawieNIPBezNIP;
                                                                                set
                                                                                {
                                                                                    if (this._WyznaczNaPodstawieNIPBezNIP == value)
                                                                                    { return; }
                                                                                    this._WyznaczNaPodstawieNIPBezNIP = value;
                                                                                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WyznaczNaPodstawieNIPBezNIP)));
                                                                                } }	
		private TypDokumentuRealizujacegoSubiektGt _WyznaczNaPodstawieNIPzNIP;
		/// <summary>
		/// Same rules as the property above, with the other constructor default.
		/// </summary>
		public TypDokumentuRealizujacegoSubiektGt WyznaczNaPodstawieNIPzNIP { get => this._WyznaczNaPodstawieNIPzNIP;
                                                                              set
                                                                              {
                                                                                  if (this._WyznaczNaPodstawieNIPzNIP == value)
                                                                                  { return; }
                                                                                  this._WyznaczNaPodstawieNIPzNIP = value;
                                                                                  this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WyznaczNaPodstawieNIPzNIP)));
                                                                              } }
		private bool _WystawiajFSzalKoncValrelioJestFsZal;
		/// <summary>
		/// Plain bool switch, false by default. It is stored and notified like the others, with no
		/// link to the document-type settings enforced here.
		/// </summary>
		public bool WystawiajFSzalKoncValrelioJestFsZal { get => this._WystawiajFSzalKoncValrelioJestFsZal;
                                                     set
                                                     {
                                                         if (this._WystawiajFSzalKoncValrelioJestFsZal == value)
                                                         { return; }
                                                         this._WystawiajFSzalKoncValrelioJestFsZal = value;
                                                         this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WystawiajFSzalKoncValrelioJestFsZal)));
                                                     } }


		// kategorie dokumentRealizujacegoZamowienie
		private bool _StosujDomyslneKategorieDokumentow;
		/// <summary>
		/// Starts true. This flag and the dictionary-field switch below are independent fields, so
		/// both can be true at once. Deciding which one wins is left to the code that reads them.
		/// </summary>
		public bool StosujDomyslneKategorieDokumentow { get => this._StosujDomyslneKategorieDokumentow;
                                                        set
                                                        {
                                                            if (this._StosujDomyslneKategorieDokumentow == value)
                                                            { return; }
                                                            this._StosujDomyslneKategorieDokumentow = value;
                                                            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.StosujDomyslneKategorieDokumentow)));
                                                        } }
		private bool _WyznaczajKategorieDokumentuZPolaWlasnegoSlownikowego;
		/// <summary>
		/// False by default. It is meant to be used with PoleSlownikoweZDocelowaKategoriaDokumentu
		/// and MapowaniePolaSlownikowegoNaKategorie, neither of which is checked here.
		/// </summary>
		public bool WyznaczajKategorieDokumentuZPolaWlasnegoSlownikowego { get => this._WyznaczajKategorieDokumentuZPolaWlasnegoSlownikowego;
                                                                           set
                                                                           {
                                                                               if (this._WyznaczajKategorieDokumentuZPolaWlasnegoSlownikowego == value)
                                                                               { return; }
                                                                               this._WyznaczajKategorieDokumentuZPolaWlasnegoSlownikowego = value;
                                                                               this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WyznaczajKategorieDokumentuZPolaWlasnegoSlownikowego)));
                                                                           } }
		PoleWlasneSubiektGT _PoleSlownikoweZDocelowaKategoriaDokumentu;
		/// <summary>
		/// Starts null. The backing field has no access modifier, which makes it private by default
		/// in C#. Change detection uses object.Equals, as for the other reference properties.
		/// </summary>
		public PoleWlasneSubiektGT PoleSlownikoweZDocelowaKategoriaDokumentu { get => this._PoleSlownikoweZDocelowaKategoriaDokumentu;
                                                                               set
                                                                               {
                                                                                   if (object.Equals(this._PoleSlownikoweZDocelowaKategoriaDokumentu, value))
                                                                                   { return; }
                                                                                   this._PoleSlownikoweZDocelowaKategoriaDokumentu = value;
                                                                                   this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.PoleSlownikoweZDocelowaKategoriaDokumentu)));
		} }


		private List<WartoscPolaNaKategorieSubiektGt> _MapowaniePolaSlownikowegoNaKategorie;
		/// <summary>
		/// Empty list from the constructor. Changes to its items raise no notification from this
		/// class.
		/// </summary>
		public List<WartoscPolaNaKategorieSubiektGt> MapowaniePolaSlownikowegoNaKategorie { get => this._MapowaniePolaSlownikowegoNaKategorie;
                                                                                            set
                                                                                            {
                                                                                                if (object.Equals(this._MapowaniePolaSlownikowegoNaKategorie, value))
                                                                                                { return; }
                                                                                                this._MapowaniePolaSlownikowegoNaKategorie = value;
                                                                                                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.MapowaniePolaSlownikowegoNaKategorie)));
                                                                                            } }


		private bool _DrukujDokumentKoncowy;
		/// <summary>
		/// False by default, so a new instance does not switch printing on.
		/// </summary>
		public bool DrukujDokumentKoncowy { get => this._DrukujDokumentKoncowy;
                                    set
                                    {
                                        if (this._DrukujDokumentKoncowy == value)
                                        { return; }
                                        this._DrukujDokumentKoncowy = value;
                                        this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DrukujDokumentKoncowy)));
                                    } }

		private bool _UruchamiajPrzedPrzygotowaniemListu;
		/// <summary>
		/// Plain bool switch, false by default.
		/// </summary>
		public bool UruchamiajPrzedPrzygotowaniemListu { get => this._UruchamiajPrzedPrzygotowaniemListu;
                                                         set
                                                         {
                                                             if (this._UruchamiajPrzedPrzygotowaniemListu == value)
                                                             { return; }
                                                             this._UruchamiajPrzedPrzygotowaniemListu = value;
                                                             this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.UruchamiajPrzedPrzygotowaniemListu)));
                                                         } }

		private bool _NieUstawiajUzytkownikaWystawiajacego;
		/// <summary>
		/// This and the next two properties are three separate bools, all false by default. The
		/// class does not make them exclusive, so a reader must decide what happens when several
		/// are true or none are.
		/// </summary>
		public bool NieUstawiajUzytkownikaWystawiajacego { get => this._NieUstawiajUzytkownikaWystawiajacego;
                                                           set
                                                           {
                                                               if (this._NieUstawiajUzytkownikaWystawiajacego == value)
                                                               { return; }
                                                               this._NieUstawiajUzytkownikaWystawiajacego = value;
                                                               this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.NieUstawiajUzytkownikaWystawiajacego)));
                                                           } }
		private bool _ZalogowanyUzytkownikJakoWystawiajacyDokument;
		/// <summary>
		/// Independent of its two neighbours. Setting it does not clear
		/// NieUstawiajUzytkownikaWystawiajacego or PrzepiszWystawiajacegoZZamowienia.
		/// </summary>
		public bool ZalogowanyUzytkownikJakoWystawiajacyDokument { get => this._ZalogowanyUzytkownikJakoWystawiajacyDokument;
                                                                   set
                                                                   {
                                                                       if (this._ZalogowanyUzytkownikJakoWystawiajacyDokument == value)
                                                                       { return; }
                                                                       this._ZalogowanyUzytkownikJakoWystawiajacyDokument = value;
                                                                       this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.ZalogowanyUzytkownikJakoWystawiajacyDokument)));
                                                                   } }
		private bool _PrzepiszWystawiajacegoZZamowienia;
		/// <summary>
		/// Third of the issuer-related switches. Like the other two, it is notified only when its
		/// own value actually changes.
		/// </summary>
		public bool PrzepiszWystawiajacegoZZamowienia { get => this._PrzepiszWystawiajacegoZZamowienia;
                                                        set
                                                        {
                                                            if (this._PrzepiszWystawiajacegoZZamowienia == value)
                                                            { return; }
                                                            this._PrzepiszWystawiajacegoZZamowienia = value;
                                                            this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.PrzepiszWystawiajacegoZZamowienia)));
                                                        } }

		private bool _SprobujZmontowacKomplety;
		/// <summary>
		/// Plain bool switch, false by default.
		/// </summary>
		public bool SprobujZmontowacKomplety { get => this._SprobujZmontowacKomplety;
                                               set
                                               {
                                                   if (this._SprobujZmontowacKomplety == value)
                                                   { return; }
                                                   this._SprobujZmontowacKomplety = value;
                                                   this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.SprobujZmontowacKomplety)));
                                               } }

		/// <summary>
		/// w przypadku papierowych rzeczy przepisz z PW na RW
		/// </summary>
		private bool _CzyCenaPwJakoWartoscRw;
		/// <summary>
		/// False by default. The summary above applies to this property, although it sits on the
		/// backing field.
		/// </summary>
		public bool CzyCenaPwJakoWartoscRw { get => this._CzyCenaPwJakoWartoscRw;
                                             set
                                             {
                                                 if (this._CzyCenaPwJakoWartoscRw == value)
                                                 { return; }
                                                 this._CzyCenaPwJakoWartoscRw = value;
                                                 this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.CzyCenaPwJakoWartoscRw)));
                                             } }

		private bool _SprawdzTypDocelowyDlaZrealizowanegoBezDokumentu;
		/// <summary>
		/// Plain bool switch, false by default.
		/// </summary>
		public bool SprawdzTypDocelowyDlaZrealizowanegoBezDokumentu { get => this._SprawdzTypDocelowyDlaZrealizowanegoBezDokumentu;
                                                                      set
                                                                      {
                                                                          if (this._SprawdzTypDocelowyDlaZrealizowanegoBezDokumentu == value)
                                                                          { return; }
                                                                          this._SprawdzTypDocelowyDlaZrealizowanegoBezDokumentu = value;
                                                                          this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.SprawdzTypDocelowyDlaZrealizowanegoBezDokumentu)));
                                                                      } }

		/// <summary>
		/// czy w ogóle system ma przepisywać pola wlasne
		/// </summary>
		bool _PrzepisujPolaWlasne;
		/// <summary>
		/// Master switch, false by default. PrzepisujPolaWlasnePola is still created empty in the
		/// constructor, so the list exists even while this switch is off.
		/// </summary>
		public bool PrzepisujPolaWlasne { get => this._PrzepisujPolaWlasne;
                                          set
                                          {
                                              if (this._PrzepisujPolaWlasne == value)
                                              { return; }
                                              this._PrzepisujPolaWlasne = value;
                                              this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.PrzepisujPolaWlasne)));
                                          } }

		private List<PoleNaPolaSubiektGt> _PrzepisujPolaWlasnePola;
		/// <summary>
		/// Empty list by default, with reference-only change detection. Editing the existing list
		/// in place does not raise PropertyChanged.
		/// </summary>
		public List<PoleNaPolaSubiektGt> PrzepisujPolaWlasnePola { get => this._PrzepisujPolaWlasnePola;
                                                                   set
                                                                   {
                                                                       if (object.Equals(this._PrzepisujPolaWlasnePola, value))
                                                                       { return; }
                                                                       this._PrzepisujPolaWlasnePola = value;
                                                                       this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.PrzepisujPolaWlasnePola)));
                                                                   } }

		private bool _CzyWyswietlacDokumentPrzyBledzie;
		/// <summary>
		/// Starts true from the constructor, unlike most bools here.
		/// </summary>
		public bool CzyWyswietlacDokumentPrzyBledzie { get => this._CzyWyswietlacDokumentPrzyBledzie;
                                                       set
                                                       {
                                                           if (this._CzyWyswietlacDokumentPrzyBledzie == value)
                                                           { return; }
                                                           this._CzyWyswietlacDokumentPrzyBledzie = value;
                                                           this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.CzyWyswietlacDokumentPrzyBledzie)));
                                                       } }

		private bool _WysylajWystawionyNaEmail;
		/// <summary>
		/// False by default. SzablonPowiadomieniaWysylkiDokumentu below starts null, so turning
		/// this on does not by itself provide a template.
		/// </summary>
		public bool WysylajWystawionyNaEmail { get => this._WysylajWystawionyNaEmail;
                                               set
                                               {
                                                   if (this._WysylajWystawionyNaEmail == value)
                                                   { return; }
                                                   this._WysylajWystawionyNaEmail = value;
                                                   this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WysylajWystawionyNaEmail)));
                                               } }

		private InformacjaOKonfiguracji _SzablonPowiadomieniaWysylkiDokumentu;
		/// <summary>
		/// Starts null. Equality goes through object.Equals, so whether two different template
		/// objects count as equal depends on that type's Equals.
		/// </summary>
		public InformacjaOKonfiguracji SzablonPowiadomieniaWysylkiDokumentu { get => this._SzablonPowiadomieniaWysylkiDokumentu;
                                                                              set
                                                                              {
                                                                                  if (object.Equals(this._SzablonPowiadomieniaWysylkiDokumentu, value))
                                                                                  { return; }
                                                                                  this._SzablonPowiadomieniaWysylkiDokumentu = value;
                                                                                  this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.SzablonPowiadomieniaWysylkiDokumentu)));
                                                                              } }

		private int _CzasWstrzymaniaPoWydrukuPaPrzyRealizacjiDoFsd;
		/// <summary>
		/// Starts at 0. Any int is accepted, including negatives; the unit and range are left to
		/// the code that reads it.
		/// </summary>
		public int CzasWstrzymaniaPoWydrukuPaPrzyRealizacjiDoFsd { get => this._CzasWstrzymaniaPoWydrukuPaPrzyRealizacjiDoFsd;
                                                                   set
                                                                   {
                   if (this._CzasWstrzymaniaPoWydrukuPaPrzyRealizacjiDoFsd == value)
                                                                       { return; }
                                                                       this._CzasWstrzymaniaPoWydrukuPaPrzyRealizacjiDoFsd = value;
                                                                       this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.CzasWstrzymaniaPoWydrukuPaPrzyRealizacjiDoFsd)));
                                                                   } }

		/// <summary>
		/// The field initializer makes this true both for instances built with the constructor and
		/// before its body runs. A formatter that skips constructors and initializers restores the
		/// serialized value instead.
		/// </summary>
		private bool _WymusPrzepisaniePlatnosci = true;
		public bool WymusPrzepisaniePlatnosci { get => this._WymusPrzepisaniePlatnosci;
                                                set
                                                {
                                                    if (this._WymusPrzepisaniePlatnosci == value)
                                                    { return; }
                                                    this._WymusPrzepisaniePlatnosci = value;
                                                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.WymusPrzepisaniePlatnosci)));
                                                } }

		/// <summary>
		/// [field: NonSerialized] targets the compiler-generated delegate field behind the event,
		/// so subscribers are not written out with the settings. After deserialization that field
		/// is null until handlers are attached again.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Protected, so a subclass can raise notifications too. Every setter calls it only after
		/// the new value has been stored, so handlers reading the property see the updated value.
		/// </summary>
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// The null-conditional call makes raising safe when nobody is subscribed. This is why
			// the constructor can assign through the setters.
			this.PropertyChanged?.Invoke(this, eventArgs);
		}
	}
}
