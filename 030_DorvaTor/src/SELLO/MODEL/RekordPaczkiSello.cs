/*
 * Holds one Sello package record as a change-notifying model: each settable property writes its
 * backing field and calls OnPropertyChanged only when the new value differs, so listeners hear
 * about real changes once. Beside the data, the class turns the record into DaneZrodla references,
 * address text, a phone number and a completion summary for other parts of the program. Address
 * output has two paths. Once SetObslugaAdresu has supplied an UstalenieAdresu, the recipient and
 * pickup point come from that object. Without it, GetAdresWysylki builds text from the stored
 * addresses, and GetAdresOdbiorcy and GetDanePunktu cannot be called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DorvaTor.Model.Baza;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.SELLO.DO_LISTU_COMMON;
using DorvaTor.SELLO.ENUMS;
using DorvaTor.SELLO.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using Zrodlo = DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo;

namespace DorvaTor.SELLO.MODEL
{
	/// <summary>
	/// ID, NazwaBazyDanych, OnPropertyChanged and AktualizujInfoOKompletacji are not declared here;
	/// they come from DokumentBase and are used throughout the members below.
	/// </summary>
	public class RekordPaczkiSello : DokumentBase, IKompletowanyDokument, IDaneDoOpisuSelo, ISelloWagaZDokumentu
	{
		/// <summary>
		/// Five address variants are kept side by side. GetAdresWysylki reads only paczkaOdbiorca
		/// and klientSelloGlowny, and GetDaneDoWyboruMetody reads only paczkaOdbiorca; the other
		/// three are stored and exposed through their properties.
		/// </summary>
		private AdresSello paczkaOdbiorca;
		private AdresSello paczkaPunktOdbioru;
		private AdresSello klientSelloGlowny;
		private AdresSello klientSelloWysylka;
		private AdresSello transakcjaOdbiorca;
		private string nickKupujacego;
		private string symbolDostawcy;
		private string idSposobuWysylki;
		private string sposobWysylki;
		private string symbolListyWysylkowej;
		/// <summary>
		/// kwotaPobrania also drives the computed CzyPobraniowy, which is why its setter raises two
		/// notifications.
		/// </summary>
		private decimal kwotaPobrania;
		private decimal kwotaUbezpieczenia;
		private decimal wagaTowaru;
		private decimal wagaTransakcji;
		private int obliczonaLiczbaPaczek;
		private string rozmiar;
		private decimal wysokosc;
		private decimal szerokosc;
		private decimal dlugosc;
		private string symbolPaczki;
		private string numerAukcji;
		private string tytulAukcji;
		private int idTransakci;
		private string nazwaTransakcji;
		private decimal wartoscTransakcji;
		private string numerPrzesylki;
		private int idParagonu;
		private string numerParagonu;
		private int idSystemuParagonu;
		private int idZamowienia;
		private string numerZamowienia;
		private int idSystemuZamowienia;
		private int numerZListyWysylkowej;
		private int idListyWysylkowej;
		private string idPozycjiFormularzaAllegro;
		/// <summary>
		/// Several phone numbers from different sources are stored separately. Only
		/// telefonWstawianyDoListu is returned by GetTelefon; nothing in this class picks between
		/// the others.
		/// </summary>
		private string telefon;
		private string telefonKontaktowyZKartyKlienta;
		private string telefonZAdresuZPaczki;
		private string telefonZAdresuDoWysylki;
		private string telefonZTransakcji;
		private string telefonWstawianyDoListu;
		private DateTime dataUtworzenia;
		private DateTime dataModyfikacji;
		private DateTime dataWyslania;
		/// <summary>
		/// The setters replace these lists as whole objects. The constructor creates notatki,
		/// towary and dodatkowePowiazania, but polaWlasneZewnetrzneTowarow stays null until it is
		/// assigned.
		/// </summary>
		private List<NotatkaSello> notatki;
		private List<PozycjaPaczkiSello> towary;
		private bool czySmart;
		private string idUzytkownikaAllegro;
		private string idFormularzaAllegro;
		private string symbolPierwszegoTowaru;
		private string waluta;
		private bool czyGrupa;
		private bool czyZgrupowana;
		private string idFormyWysylkiAllegro;
		private StatusSynchronizacjiNumeruSello statusSynchronizacjiNumeruSello;
		private List<PoleZewnetrzneTowaruSello> polaWlasneZewnetrzneTowarow;
		private decimal kosztDostawyPaczki;
		private decimal kosztDostawyTransakcji;
		private List<DaneZrodla> dodatkowePowiazania;

		/// <summary>
		/// Gives a fresh record empty lists and empty addresses, so readers such as GetAdresWysylki
		/// and GetDaneDoWyboruMetody find objects rather than null. Each assignment goes through
		/// its setter, and because the fields start null, the first assignment of each one raises
		/// OnPropertyChanged.
		/// </summary>
		public RekordPaczkiSello()
		{
			Notatki = new List<NotatkaSello>();
			Towary = new List<PozycjaPaczkiSello>();
			DodatkowePowiazania = new List<DaneZrodla>();

			PaczkaOdbiorca = new AdresSello();
			KlientSelloGlowny = new AdresSello();
			PaczkaOdbiorca = new AdresSello();
			PaczkaPunktOdbioru = new AdresSello();
			KlientSelloGlowny = new AdresSello();
			KlientSelloWysylka = new AdresSello();
			TransakcjaOdbiorca = new AdresSello();
		}
		public AdresSello PaczkaOdbiorca
		{
			get => paczkaOdbiorca;
			set
			{
				// The static Equals handles nulls and then defers to AdresSello.Equals. If that
				// type keeps reference equality, only assigning the very same instance is skipped.
				// Changing fields inside the current address raises nothing here.
				if (Equals(paczkaOdbiorca, value))
					return;
				paczkaOdbiorca = value;
				OnPropertyChanged(nameof(PaczkaOdbiorca));
			}
		}
		
		public AdresSello PaczkaPunktOdbioru
		{
			get => paczkaPunktOdbioru;
			set
			{
				if (Equals(paczkaPunktOdbioru, value))
					return;
				paczkaPunktOdbioru = value;
				OnPropertyChanged(nameof(PaczkaPunktOdbioru));
			}
		}
		
		public AdresSello KlientSelloGlowny
		{
			get => klientSelloGlowny;
			set
			{
				if (Equals(klientSelloGlowny, value))
					return;
				klientSelloGlowny = value;
				OnPropertyChanged(nameof(KlientSelloGlowny));
			}
		}
		public AdresSello KlientSelloWysylka
		{
			get => klientSelloWysylka;
			set
			{
				if (Equals(klientSelloWysylka, value))
					return;
				klientSelloWysylka = value;
				OnPropertyChanged(nameof(KlientSelloWysylka));
			}
		}
		public AdresSello TransakcjaOdbiorca
		{
			get => transakcjaOdbiorca;
			set
			{
				if (Equals(transakcjaOdbiorca, value))
					return;
				transakcjaOdbiorca = value;
				OnPropertyChanged(nameof(TransakcjaOdbiorca));
			}
		}
		public string NickKupujacego
		{
			get => nickKupujacego;
			set
			{
				// Ordinal comparison is case-sensitive and treats null and "" as different values,
				// so moving between them still raises a notification.
				if (string.Equals(nickKupujacego, value, StringComparison.Ordinal))
					return;
				nickKupujacego = value;
				OnPropertyChanged(nameof(NickKupujacego));
			}
		}
		public string SymbolDostawcy
		{
			get => symbolDostawcy;
			set
			{
				if (string.Equals(symbolDostawcy, value, StringComparison.Ordinal))
					return;
				symbolDostawcy = value;
				OnPropertyChanged(nameof(SymbolDostawcy));
			}
		}
		public string IdSposobuWysylki
		{
			get => idSposobuWysylki;
			set
			{
				if (string.Equals(idSposobuWysylki, value, StringComparison.Ordinal))
					return;
				idSposobuWysylki = value;
				OnPropertyChanged(nameof(IdSposobuWysylki));
			}
		}

		public string SposobWysylki
		{
			get => sposobWysylki;
			set
			{
				if (string.Equals(sposobWysylki, value, StringComparison.Ordinal))
					return;
				sposobWysylki = value;
				OnPropertyChanged(nameof(SposobWysylki));
			}
		}
		public string SymbolListyWysylkowej
		{
			get => symbolListyWysylkowej;
			set
			{
				if (string.Equals(symbolListyWysylkowej, value, StringComparison.Ordinal))
					return;
				symbolListyWysylkowej = value;
				OnPropertyChanged(nameof(SymbolListyWysylkowej));
			}
		}
		public decimal KwotaPobrania
		{
			get => kwotaPobrania;
			set
			{
				// Decimal equality ignores scale, so changing 10.0m to 10.00m counts as no change
				// and raises nothing.
				if (decimal.Equals(kwotaPobrania, value))
					return;
				kwotaPobrania = value;
				// CzyPobraniowy has no setter of its own and is read from this amount, so it is
				// announced here. This happens on every change, even when its result stays the
				// same, for example going from 5 to 7.
				OnPropertyChanged(nameof(CzyPobraniowy));
				OnPropertyChanged(nameof(KwotaPobrania));
			}
		}
		public decimal KwotaUbezpieczenia
		{
			get => kwotaUbezpieczenia;
			set
			{
				if (decimal.Equals(kwotaUbezpieczenia, value))
					return;
				kwotaUbezpieczenia = value;
				OnPropertyChanged(nameof(KwotaUbezpieczenia));
			}
		}
		public decimal WagaTowaru
		{
			get => wagaTowaru;
			set
			{
				if (decimal.Equals(wagaTowaru, value))
					return;
				wagaTowaru = value;
				OnPropertyChanged(nameof(WagaTowaru));
			}
		}
		public decimal WagaTransakcji
		{
			get => wagaTransakcji;
			set
			{
				if (decimal.Equals(wagaTransakcji, value))
					return;
				wagaTransakcji = value;
				OnPropertyChanged(nameof(WagaTransakcji));
			}
		}
		public int ObliczonaLiczbaPaczek
		{
			get => obliczonaLiczbaPaczek;
			set
			{
				// Plain value comparison on int; the same pattern is used for every int and bool
				// property below.
				if (obliczonaLiczbaPaczek == value)
					return;
				obliczonaLiczbaPaczek = value;
				OnPropertyChanged(nameof(ObliczonaLiczbaPaczek));
			}
		}
		public string Rozmiar
		{
			get => rozmiar;
			set
			{
				if (string.Equals(rozmiar, value, StringComparison.Ordinal))
					return;
				rozmiar = value;
				OnPropertyChanged(nameof(Rozmiar));
			}
		}
		public decimal Wysokosc
		{
			get => wysokosc;
			set
			{
				if (decimal.Equals(wysokosc, value))
					return;
				wysokosc = value;
				OnPropertyChanged(nameof(Wysokosc));
			}
		}
		public decimal Szerokosc
		{
			get => szerokosc;
			set
			{
				if (decimal.Equals(szerokosc, value))
					return;
				szerokosc = value;
				OnPropertyChanged(nameof(Szerokosc));
			}
		}
		public decimal Dlugosc
		{
			get => dlugosc;
			set
			{
				if (decimal.Equals(dlugosc, value))
					return;
				dlugosc = value;
				OnPropertyChanged(nameof(Dlugosc));
			}
		}
		public string SymbolPaczki
		{
			get => symbolPaczki;
			set
			{
				if (string.Equals(symbolPaczki, value, StringComparison.Ordinal))
					return;
				symbolPaczki = value;
				OnPropertyChanged(nameof(SymbolPaczki));
			}
		}
		public string NumerAukcji
		{
			get => numerAukcji;
			set
			{
				if (string.Equals(numerAukcji, value, StringComparison.Ordinal))
					return;
				numerAukcji = value;
				OnPropertyChanged(nameof(NumerAukcji));
			}
		}
		public string TytulAukcji
		{
			get => tytulAukcji;
			set
			{
				if (string.Equals(tytulAukcji, value, StringComparison.Ordinal))
					return;
				tytulAukcji = value;
				OnPropertyChanged(nameof(TytulAukcji));
			}
		}
		public int IdTransakci
		{
			get => idTransakci;
			set
			{
				if (idTransakci == value)
					return;
				idTransakci = value;
				OnPropertyChanged(nameof(IdTransakci));
			}
		}
		public string NazwaTransakcji
		{
			get => nazwaTransakcji;
			set
			{
				if (string.Equals(nazwaTransakcji, value, StringComparison.Ordinal))
					return;
				nazwaTransakcji = value;
				OnPropertyChanged(nameof(NazwaTransakcji));
			}
		}
		public decimal WartoscTransakcji
		{
			get => wartoscTransakcji;
			set
			{
				if (decimal.Equals(wartoscTransakcji, value))
					return;
				wartoscTransakcji = value;
				OnPropertyChanged(nameof(WartoscTransakcji));
			}
		}
		public string NumerPrzesylki
		{
			get => numerPrzesylki;
			set
			{
				if (string.Equals(numerPrzesylki, value, StringComparison.Ordinal))
					return;
				numerPrzesylki = value;
				OnPropertyChanged(nameof(NumerPrzesylki));
			}
		}
		public int IdParagonu
		{
			get => idParagonu;
			set
			{
				if (idParagonu == value)
					return;
				idParagonu = value;
				OnPropertyChanged(nameof(IdParagonu));
			}
		}
		public string NumerParagonu
		{
			get => numerParagonu;
			set
			{
				if (string.Equals(numerParagonu, value, StringComparison.Ordinal))
					return;
				numerParagonu = value;
				OnPropertyChanged(nameof(NumerParagonu));
			}
		}
		public int IdSystemuParagonu
		{
			get => idSystemuParagonu;
			set
			{
				if (idSystemuParagonu == value)
					return;
				idSystemuParagonu = value;
				OnPropertyChanged(nameof(IdSystemuParagonu));
			}
		}

		public int IdZamowienia
		{
			get => idZamowienia;
			set
			{
				if (idZamowienia == value)
					return;
				idZamowienia = value;
				OnPropertyChanged(nameof(IdZamowienia));
			}
		}
		public string NumerZamowienia
		{
			get => numerZamowienia;
			set
			{
				if (string.Equals(numerZamowienia, value, StringComparison.Ordinal))
					return;
				numerZamowienia = value;
				OnPropertyChanged(nameof(NumerZamowienia));
			}
		}
		public int IdSystemuZamowienia
		{
			get => idSystemuZamowienia;
			set
			{
				if (idSystemuZamowienia == value)
					return;
				idSystemuZamowienia = value;
				OnPropertyChanged(nameof(IdSystemuZamowienia));
			}
		}
		public int NumerZListyWysylkowej
		{
			get => numerZListyWysylkowej;
			set
			{
				if (numerZListyWysylkowej == value)
					return;
				numerZListyWysylkowej = value;
				OnPropertyChanged(nameof(NumerZListyWysylkowej));
			}
		}
		public int IdListyWysylkowej
		{
			get => idListyWysylkowej;
			set
			{
				if (idListyWysylkowej == value)
					return;
				idListyWysylkowej = value;
				OnPropertyChanged(nameof(IdListyWysylkowej));
			}
		}
		public string IdPozycjiFormularzaAllegro
		{
			get => idPozycjiFormularzaAllegro;
			set
			{
				if (string.Equals(idPozycjiFormularzaAllegro, value, StringComparison.Ordinal))
					return;
				idPozycjiFormularzaAllegro = value;
				OnPropertyChanged(nameof(IdPozycjiFormularzaAllegro));
			}
		}
		
		public string Telefon
		{
			get => telefon;
			set
			{
				if (string.Equals(telefon, value, StringComparison.Ordinal))
					return;
				telefon = value;
				OnPropertyChanged(nameof(Telefon));
			}
		}
		
		public string TelefonKontaktowyZKartyKlienta
		{
			get => telefonKontaktowyZKartyKlienta;
			set
			{
				if (string.Equals(telefonKontaktowyZKartyKlienta, value, StringComparison.Ordinal))
					return;
				telefonKontaktowyZKartyKlienta = value;
				OnPropertyChanged(nameof(TelefonKontaktowyZKartyKlienta));
			}
		}
		
		public string TelefonZAdresuZPaczki
		{
			get => telefonZAdresuZPaczki;
			set
			{
				if (string.Equals(telefonZAdresuZPaczki, value, StringComparison.Ordinal))
					return;
				telefonZAdresuZPaczki = value;
				OnPropertyChanged(nameof(TelefonZAdresuZPaczki));
			}
		}
		
		public string TelefonZAdresuDoWysylki
		{
			get => telefonZAdresuDoWysylki;
			set
			{
				if (string.Equals(telefonZAdresuDoWysylki, value, StringComparison.Ordinal))
					return;
				telefonZAdresuDoWysylki = value;
				OnPropertyChanged(nameof(TelefonZAdresuDoWysylki));
			}
		}
		
		public string TelefonZTransakcji
		{
			get => telefonZTransakcji;
			set
			{
				if (string.Equals(telefonZTransakcji, value, StringComparison.Ordinal))
					return;
				telefonZTransakcji = value;
				OnPropertyChanged(nameof(TelefonZTransakcji));
			}
		}
		
		public string TelefonWstawianyDoListu
		{
			get => telefonWstawianyDoListu;
			set
			{
				if (string.Equals(telefonWstawianyDoListu, value, StringComparison.Ordinal))
					return;
				telefonWstawianyDoListu = value;
				OnPropertyChanged(nameof(TelefonWstawianyDoListu));
			}
		}
		public DateTime DataUtworzenia
		{
			get => dataUtworzenia;
			set
			{
				// DateTime equality compares ticks only, so a value that differs from the current
				// one only in Kind is treated as no change.
				if (DateTime.Equals(dataUtworzenia, value))
					return;
				dataUtworzenia = value;
				OnPropertyChanged(nameof(DataUtworzenia));
			}
		}
		
		public DateTime DataModyfikacji
		{
			get => dataModyfikacji;
			set
			{
				if (DateTime.Equals(dataModyfikacji, value))
					return;
				dataModyfikacji = value;
				OnPropertyChanged(nameof(DataModyfikacji));
			}
		}
		
		public DateTime DataWyslania
		{
			get => dataWyslania;
			set
			{
				if (DateTime.Equals(dataWyslania, value))
					return;
				dataWyslania = value;
				OnPropertyChanged(nameof(DataWyslania));
			}
		}
		public List<NotatkaSello> Notatki
		{
			get => notatki;
			set
			{
				// List<T> does not override Equals, so only reassigning the same instance is
				// skipped. Adding or removing items in place never raises OnPropertyChanged for
				// this property.
				if (Equals(notatki, value))
					return;
				notatki = value;
				OnPropertyChanged(nameof(Notatki));
			}
		}
		public List<PozycjaPaczkiSello> Towary
		{
			get => towary;
			set
			{
				if (Equals(towary, value))
					return;
				towary = value;
				OnPropertyChanged(nameof(Towary));
			}
		}
		
		public bool CzyPobraniowy
		{
			get
			{
				// Only a strictly positive amount counts, so 0 and any negative value give false.
				if (KwotaPobrania > Decimal.Zero)
					return true;
				return false;
			}
		}
		
		public bool CzySmart
		{
			get => czySmart;
			set
			{
				if (czySmart == value)
					return;
				czySmart = value;
				OnPropertyChanged(nameof(CzySmart));
			}
		}
		public string IdUzytkownikaAllegro
		{
			get => idUzytkownikaAllegro;
			set
			{
				if (string.Equals(idUzytkownikaAllegro, value, StringComparison.Ordinal))
					return;
				idUzytkownikaAllegro = value;
				OnPropertyChanged(nameof(IdUzytkownikaAllegro));
			}
		}
		public string IdFormularzaAllegro
		{
			get => idFormularzaAllegro;
			set
			{
				if (string.Equals(idFormularzaAllegro, value, StringComparison.Ordinal))
					return;
				idFormularzaAllegro = value;
				OnPropertyChanged(nameof(IdFormularzaAllegro));
			}
		}
		public string SymbolPierwszegoTowaru
		{
			get => symbolPierwszegoTowaru;
			set
			{
				if (string.Equals(symbolPierwszegoTowaru, value, StringComparison.Ordinal))
					return;
				symbolPierwszegoTowaru = value;
				OnPropertyChanged(nameof(SymbolPierwszegoTowaru));
			}
		}
		public string Waluta
		{
			get => waluta;
			set
			{
				if (string.Equals(waluta, value, StringComparison.Ordinal))
					return;
				waluta = value;
				OnPropertyChanged(nameof(Waluta));
			}
		}
		public bool CzyGrupa
		{
			get => czyGrupa;
			set
			{
				if (czyGrupa == value)
					return;
				czyGrupa = value;
				OnPropertyChanged(nameof(CzyGrupa));
			}
		}
		public bool CzyZgrupowana
		{
			get => czyZgrupowana;
			set
			{
				if (czyZgrupowana == value)
					return;
				czyZgrupowana = value;
				OnPropertyChanged(nameof(CzyZgrupowana));
			}
		}
		public string IdFormyWysylkiAllegro
		{
			get => idFormyWysylkiAllegro;
			set
			{
				if (string.Equals(idFormyWysylkiAllegro, value, StringComparison.Ordinal))
					return;
				idFormyWysylkiAllegro = value;
				OnPropertyChanged(nameof(IdFormyWysylkiAllegro));
			}
		}
		/// <summary>
		/// The backing field's name differs from the property's name. The notification uses the
		/// property name, which is the one that binding listeners see.
		/// </summary>
		public StatusSynchronizacjiNumeruSello StatusSynchronizacjiNumeru
		{
			get => statusSynchronizacjiNumeruSello;
			set
			{
				if (statusSynchronizacjiNumeruSello == value)
					return;
				statusSynchronizacjiNumeruSello = value;
				OnPropertyChanged(nameof(StatusSynchronizacjiNumeru));
			}
		}
		public List<PoleZewnetrzneTowaruSello> PolaWlasneZewnetrzneTowarow
		{
			get => polaWlasneZewnetrzneTowarow;
			set
			{
				if (Equals(polaWlasneZewnetrzneTowarow, value))
					return;
				polaWlasneZewnetrzneTowarow = value;
				OnPropertyChanged(nameof(PolaWlasneZewnetrzneTowarow));
			}
		}
		public decimal KosztDostawyPaczki
		{
			get => kosztDostawyPaczki;
			set
			{
				if (decimal.Equals(kosztDostawyPaczki, value))
					return;
				kosztDostawyPaczki = value;
				OnPropertyChanged(nameof(KosztDostawyPaczki));
			}
		}
		public decimal KosztDostawyTransakcji
		{
			get => kosztDostawyTransakcji;
			set
			{
				if (decimal.Equals(kosztDostawyTransakcji, value))
					return;
				kosztDostawyTransakcji = value;
				OnPropertyChanged(nameof(KosztDostawyTransakcji));
			}
		}
		
		/// <summary>
		/// Returns only the phone chosen for the label. It never falls back to Telefon or the
		/// source-specific numbers, so a null here stays null.
		/// </summary>
		public string GetTelefon()
		{
			return TelefonWstawianyDoListu;
		}

		/// <summary>
		/// Exposes the base ID as text, for example 123 becomes "123". GetNumerPms pairs it with
		/// SymbolPaczki as the human-readable number.
		/// </summary>
		public string GetIdPms()
		{
			return this.ID.ToString();
		}

		public string GetNumerPms()
		{
			return this.SymbolPaczki;
		}

		public Zrodlo GetZrodlo()
		{
			return Zrodlo.Sello;
		}
		
		/// <summary>
		/// Returns the stored list itself, so callers that modify it change this record. If the
		/// property has been set to null, a new empty list is returned but not stored, and anything
		/// added to it is lost.
		/// </summary>
		public List<DaneZrodla> GetDanePowiazanychZrodel()
		{
			return DodatkowePowiazania ?? new List<DaneZrodla>();
		}
		
		public List<DaneZrodla> DodatkowePowiazania
		{
			get => dodatkowePowiazania;
			set
			{
				if (Equals(dodatkowePowiazania, value))
					return;
				dodatkowePowiazania = value;
				OnPropertyChanged(nameof(DodatkowePowiazania));
			}
		}

		/// <inheritdoc />
		public DaneZrodla GetDaneZamowienia(List<SystemZewnetrznySello> sysZewn)
		{
			// Matches the external system by IdSystemuZamowienia. A null sysZewn makes
			// FirstOrDefault throw, while no match leaves zrodlo null.
			var zrodlo = sysZewn.FirstOrDefault(x => x.Id == this.IdSystemuZamowienia);
			// With no matching system, NazwaBazy becomes String.Empty and Rodzaj becomes
			// Zrodlo.Nieznane. Id is always the number as text, for example IdZamowienia 0 gives
			// "0" even when no order exists.
			return new DaneZrodla {Id = this.IdZamowienia.ToString(),
				Numer = this.NumerZamowienia,
				NazwaBazy = zrodlo?.BazaDanych ?? String.Empty,
				Rodzaj = zrodlo?.GetZrodlo() ?? Zrodlo.Nieznane
			};
		}

		/// <inheritdoc />
		public DaneZrodla GetDaneDokumentuKoncowego(List<SystemZewnetrznySello> sysZewn)
		{
			// Works like GetDaneZamowienia but for the receipt: it uses IdSystemuParagonu,
			// IdParagonu and NumerParagonu with the same fallbacks when no system matches.
			var zrodlo = sysZewn.FirstOrDefault(x => x.Id == this.IdSystemuParagonu);
			return new DaneZrodla {Id = this.IdParagonu.ToString(),
				Numer = this.NumerParagonu,
				NazwaBazy = zrodlo?.BazaDanych ?? String.Empty,
				Rodzaj = zrodlo?.GetZrodlo() ?? Zrodlo.Nieznane
			};
		}
		
		public bool CzyListPobraniowy()
		{
			return this.CzyPobraniowy;
		}
		public string GetAdresWysylki()
		{
			// Once an address handler is set, this branch alone decides the output, and the stored
			// PaczkaOdbiorca and KlientSelloGlowny blocks are skipped.
			if(_ustalarkAdresu != null)
			{
				// Here every line is appended without any blank check, so a missing Firma still
				// produces an empty line. The fallback branch below behaves differently.
				var adres = GetAdresOdbiorcy();
				StringBuilder retADR = new StringBuilder();
				retADR.AppendLine(adres.Firma);
				retADR.AppendLine(adres.NazwiskoImie);
				retADR.AppendLine(adres.KodPocztowy + " " + adres.Miasto);
				retADR.AppendLine(adres.GetPolaczoneAdresy());
				return retADR.ToString();
			}

			// Fallback text: a block prefixed "W: " for the package recipient, then a block
			// prefixed "K: " for the main client. Each block is written only when its address
			// object is not null.
			StringBuilder ret = new StringBuilder();
			if (this.PaczkaOdbiorca != null)
			{
				// The prefix sits in front of the first line written. If Firma and NazwiskoImie
				// are both blank, the result reads like "W: 00-001 City", with the prefix on the
				// postal-code line.
				ret.Append("W: ");
				if (!String.IsNullOrWhiteSpace(this.PaczkaOdbiorca.Firma))
				{
					ret.AppendLine(this.PaczkaOdbiorca.Firma);
				}
				if (!String.IsNullOrWhiteSpace(this.PaczkaOdbiorca.NazwiskoImie))
				{
					ret.AppendLine(this.PaczkaOdbiorca.NazwiskoImie);
				}
				// The postal-code/city line and the joined street lines are always appended, even
				// when they are empty. A fresh record therefore still yields a " " line and an
				// empty line per block.
				ret.AppendLine(this.PaczkaOdbiorca.KodPocztowy + " " + this.PaczkaOdbiorca.Miasto);
				ret.AppendLine(PaczkaOdbiorca.GetPolaczoneAdresy());
			}

			// Because the constructor sets both addresses, both blocks normally appear. A block
			// disappears only when its property has been set to null.
			if (this.KlientSelloGlowny != null)
			{
				ret.Append("K: ");
				if (!String.IsNullOrWhiteSpace(this.KlientSelloGlowny.Firma))
				{
					ret.AppendLine(this.KlientSelloGlowny.Firma);
				}
				if (!String.IsNullOrWhiteSpace(this.KlientSelloGlowny.NazwiskoImie))
				{
					ret.AppendLine(this.KlientSelloGlowny.NazwiskoImie);
				}
				ret.AppendLine(this.KlientSelloGlowny.KodPocztowy + " " + this.KlientSelloGlowny.Miasto);
				ret.AppendLine(KlientSelloGlowny.GetPolaczoneAdresy());
			}

			return ret.ToString();
		}

		/// <summary>
		/// Starts null until SetObslugaAdresu is called. It switches GetAdresWysylki to the handler
		/// path, and GetAdresOdbiorcy and GetDanePunktu depend on it.
		/// </summary>
		private UstalenieAdresu _ustalarkAdresu;
		public void SetObslugaAdresu(UstalenieAdresu ustalarka)
		{
			_ustalarkAdresu = ustalarka;
		}

		public AdresSello GetAdresOdbiorcy()
		{
			// There is no null check, so calling this before SetObslugaAdresu throws
			// NullReferenceException. The recipient chosen is entirely up to WyznaczAdresOdbiorcy,
			// which receives the whole record.
			return _ustalarkAdresu.WyznaczAdresOdbiorcy(this);
		}
		
		public AdresPunktuSello GetDanePunktu()
		{
			// Forwards to the overload with string.Empty as the point-id pattern, so it has the
			// same need for SetObslugaAdresu to have been called first.
			return GetDanePunktu(string.Empty);
		}
		
		public AdresPunktuSello GetDanePunktu(string nazuconyRegexIdPunktu)
		{
			// Passes the whole record and the caller's pattern to WybierzPunktOdbioru. This throws
			// NullReferenceException when no address handler has been set.
			return _ustalarkAdresu.WybierzPunktOdbioru(this, nazuconyRegexIdPunktu);
		}

		/// <inheritdoc />
		public DanaKompletowanegoDokumentu GetDaneKompletowanegoDokumentu()
		{
			// SymbolPaczki fills both the reference and the document number. The address text
			// follows whichever path GetAdresWysylki takes at call time, so setting the handler
			// earlier or later changes this result.
			return new DanaKompletowanegoDokumentu
			{
				NumerReferencyjny = this.SymbolPaczki,
				Uwagi = String.Empty,
				NumerDokumentu = this.SymbolPaczki,
				AdresOdbiorcy = this.GetAdresWysylki()
			};
		}

		/// <inheritdoc />
		public override DaneZrodla GetDaneZrodla()
		{
			// Identifies the record itself: Rodzaj is always Sello and NazwaBazy comes from the
			// base class. This differs from GetDaneZamowienia, which looks up its database through
			// the external systems list.
			return new DaneZrodla
			{
				Id = base.ID.ToString(),
				Rodzaj = Zrodlo.Sello,
				Numer = this.SymbolPaczki,
				NazwaBazy = base.NazwaBazyDanych,
			};
		}
		
		/// <summary>
		/// Same result as GetDanePowiazanychZrodel, including the shared list instance and the
		/// empty-list fallback.
		/// </summary>
		public List<DaneZrodla> GetDodatkoweZrodla()
		{
			return GetDanePowiazanychZrodel();
		}

		/// <summary>
		/// Builds a multi-line text from the package symbol, date, recipient, auction, amounts and
		/// carrier. It reads PaczkaOdbiorca members directly, so it needs that property to be
		/// non-null, which holds unless the property was set to null after construction.
		/// </summary>
		public string GetDaneDoWyboruMetody()
		{
			StringBuilder sb = new StringBuilder();
			// ToShortDateString uses the current culture, so the same date can print differently
			// on different machines.
			sb.AppendLine("Symbol paczki: " + this.SymbolPaczki + ", utworzona w dniu: " +
			              this.DataUtworzenia.ToShortDateString());
			sb.AppendLine(this.PaczkaOdbiorca.Firma + " " + this.PaczkaOdbiorca.NazwiskoImie);
			sb.AppendLine(this.PaczkaOdbiorca.KodPocztowy + " - " + this.PaczkaOdbiorca.Miasto);
			sb.AppendLine(this.PaczkaOdbiorca.GetPolaczoneAdresy() + " ");
			// The auction line is added only when an auction number is present. TytulAukcji may
			// still be empty, which gives a line ending in " - ".
			if (!string.IsNullOrWhiteSpace(this.NumerAukcji))
			{
				sb.AppendLine("Aukcji: " + this.NumerAukcji + " - " + this.TytulAukcji);
			}
			sb.AppendLine(String.Empty);
			// Decimals format with the current culture and keep their scale, so 12.50m prints as
			// "12.50" under an invariant-style culture and "12,50" under Polish.
			sb.AppendLine($"POBRANIE: {KwotaPobrania}, UBEZPIECZENIE: {KwotaUbezpieczenia}");
			sb.AppendLine(string.Empty);
			sb.AppendLine("Dostawca: " + this.SymbolDostawcy + ", sposób dostawy: " + SposobWysylki);
			return sb.ToString();
		}

		/// <summary>
		/// Explicit interface implementation that forwards to the base class's method, so calls
		/// made through IKompletowanyDokument reach the shared completion-state handling.
		/// </summary>
		void IKompletowanyDokument.AktualizujInfoOKompletacji(StanWeryfikacjiKompletnosci stan)
		{
			base.AktualizujInfoOKompletacji(stan);
		}
	}
}
