/*
 * Runs Subiekt GT operations through its Sfera automation interface. Every public operation first
 * gets a Subiekt session from GetTrzymanaLubNowaWtle, then loads a document by id, changes it,
 * saves it with Zapisz and closes it with Zamknij. A held session lives in _uchwyt and is reused
 * until ZakonczSfere or Dispose ends it. A non-held session is ended with Zakoncz after the
 * operation, on both the success and the failure path. Failures are logged through Loger, and
 * COMException codes are looked up in SferaGtBledy so that known codes are rethrown as
 * KomunikatZOpisemException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using InsERT;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;
using System.Runtime.InteropServices;

namespace DorvaTor.SUBIEKT_GT.SFERA
{
	/// <summary>
	/// Serwis odpowiedzialny za najważniejsze operacje na sferze Subiekta GT
	/// </summary>
	public class SferaGtService :
		IRealizacjaZamowieniaSubiektGt,
		ISferauruchamianieNowejWTle,
		ISferaAktualizacjaFormyPlatnosci,
		ISferaGtRozliczanieRozrachunkow,
		ISferaGtWydrukDokumentu,
		ISferaGtZapisWPoluWlasnym,
		ISferaZapisWartosciDoPozycji,
		ISferaGtMontazKompletow,
		ISferaGtZmianaFlagi,
		IDisposable
	{
		/// <summary>
		/// Connection settings read each time a session is configured (server, SQL user, password,
		/// database), and also used to run the direct SQL queries in PobierzIdMagazynu.
		/// </summary>
		private BazaSybiektGT _baza;
		/// <summary>
		/// Operator name given to each new session; it is empty after the one-argument constructor,
		/// and the print methods that check it with IsNullOrWhiteSpace then throw
		/// InvalidOperationException.
		/// </summary>
		private string _uzytkownikSubiekta;
		/// <summary>
		/// Operator password; each session setup passes it through Dodatki.Szyfruj, except
		/// UruchomSubiektaZDopasowaiemDoOtwartejInstacji, which assigns it unchanged.
		/// </summary>
		private string _hasloUzytkownikaSubiekta;
		/// <summary>
		/// When true, one session is kept in _uchwyt and operations never end it; when false (the
		/// default left by the first and third constructors), each operation opens its own session
		/// and ends it with Zakoncz.
		/// </summary>
		private bool _trzymajSfere;
		/// <summary>
		/// Held session handle; null means no session is held, and CzyJestSfera tests only this
		/// reference, not whether the session still responds.
		/// </summary>
		private Subiekt _uchwyt;

		/// <summary>
		/// Konstruktor obiektu serwisu dla Sfery, info czy Sfera będzie trzymana (true) lub zaraz zwalniana (false)
		/// </summary>
		/// <param name="baza">Dane do połączenia z bazą danych</param>
		/// <param name="uzytkownikSgt">Użytkownik sfery</param>
		/// <param name="hasloUzytkownikaSgt">Hasło użytkownika sfery</param>
		public SferaGtService( BazaSybiektGT baza, string uzytkownikSgt, string hasloUzytkownikaSgt )
		{
			// _trzymajSfere keeps its default false here, so every operation opens and ends its
			// own session.
			_baza = baza;
			_uzytkownikSubiekta = uzytkownikSgt;
			_hasloUzytkownikaSubiekta = hasloUzytkownikaSgt;
		}

		/// <summary>
		/// Konstruktor obiektu serwisu dla Sfery, info czy Sfera będzie trzymana (true) lub zaraz zwalniana (false)
		/// </summary>
		/// <param name="baza">Dane do połączenia z bazą danych</param>
		/// <param name="uzytkownikSgt">Użytkownik sfery</param>
		/// <param name="hasloUzytkownikaSgt">Hasło użytkownika sfery</param>
		/// <param name="czyRezerwowacSfere">Czy rezerwować Sferę w obiekcie trzymana w polu obiektu</param>
		public SferaGtService( BazaSybiektGT baza, string uzytkownikSgt, string hasloUzytkownikaSgt, bool czyRezerwowacSfere )
		{
			_baza = baza;
			_uzytkownikSubiekta = uzytkownikSgt;
			_hasloUzytkownikaSubiekta = hasloUzytkownikaSgt;
			// With true, GetTrzymanaLubNowaWtle hands out the one session in _uchwyt instead of
			// starting a new one per call.
			_trzymajSfere = czyRezerwowacSfere;
		}

		/// <summary>
		/// Konstruktor obiektu serwisu dla Sfery, info czy Sfera będzie trzymana (true) lub zaraz zwalniana (false), sfera będzie uruchomiona bez użytkownika - (oznacza to, że pojedyncze operacje mogą użyć innego użytkownika (jeżeli zostanie on podany w funkcji)). 
		/// </summary>
		///  <param name="baza">Dane do połączenia z bazą danych</param>
		public SferaGtService( BazaSybiektGT baza )
		{
			_baza = baza;
			// Empty operator credentials make UruchomWydrukDokumentuBezUruchamiania,
			// UruchomWydrukDokumentuWNowejInstancji and UruchomWydrukDokumentuDoPliku throw before
			// any session is opened.
			_uzytkownikSubiekta = string.Empty;
			_hasloUzytkownikaSubiekta = string.Empty;
		}

		public bool CzyJestSfera()
		{
			if ( _uchwyt != null )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Any session already held is ended first, so this object never holds two sessions at
		/// once.
		/// </summary>
		public void UruchomSfereWTle()
		{
			if ( CzyJestSfera() )
			{
				ZakonczSfere();
			}

			// The result is stored whatever _trzymajSfere says, so an explicit call keeps a
			// session here even in non-held mode until ZakonczSfere or Dispose.
			_uchwyt = UruchonNowaWTle();
		}

		/// <summary>
		/// A failing Zakoncz is only logged; the handle is cleared regardless, so the next
		/// GetUruchomionaAlboUruchom starts a fresh session instead of reusing a broken one.
		/// </summary>
		public void ZakonczSfere()
		{
			if ( CzyJestSfera() )
			{
				try
				{
					_uchwyt.Zakoncz();
				}
				catch ( Exception ex )
				{
					Loger.Instance.ZalogujBlad( ex );
				}
				_uchwyt = null;
			}
		}



		public bool CzyTrzymana()
		{
			return _trzymajSfere;
		}

		/// <summary>
		/// W przypadku gdy Sfera ma być trzymana zostaje pobrana, w przypadku braku Sfery zostaje uruchomiona.
		/// W przypadku gdy Sfera nie ma być trzymana tworzona jest nowa instancja Sfery
		/// </summary>
		public Subiekt GetTrzymanaLubNowaWtle()
		{
			// This choice sets the rule the callers follow: a held session comes back from
			// _uchwyt, and otherwise a new one is returned that the caller must end itself when
			// _trzymajSfere is false.
			if ( _trzymajSfere )
			{
				return GetUruchomionaAlboUruchom();
			}
			else
			{
				return UruchonNowaWTle();
			}
		}

		/// <summary>
		/// Returns the held session, starting one through UruchomSfereWTle when none is held, and
		/// throws when _uchwyt is still null after that attempt.
		/// </summary>
		private Subiekt GetUruchomionaAlboUruchom()
		{
			if ( CzyJestSfera() )
			{
				return _uchwyt;
			}
			else
			{
				UruchomSfereWTle();
				if ( CzyJestSfera() )
				{
					return _uchwyt;
				}
				else
				{
					throw new Exception( "Nie udało się uruchomić sfery" );
				}
			}
		}

		/// <summary>
		/// Configured the same way as UruchonNowaWTle, but it calls Uruchom with the arguments 0
		/// and 4, catches nothing, and never stores the session in _uchwyt; its caller must call
		/// Zakoncz.
		/// </summary>
		private Subiekt UtworzBezUruchamiania()
		{
			_GT nowasfera = new GT();

			if ( nowasfera == null )
				throw new Exception( "Nie udało się utworzyć obiektu GT" );

			Dodatki dodatki = new Dodatki();
			nowasfera.Produkt = ProduktEnum.gtaProduktSubiekt; // Uruchamiany produkt - Subiekt GT
			nowasfera.Serwer = _baza.GetSerwer(); // Nazwa serwera
			nowasfera.Autentykacja = AutentykacjaEnum.gtaAutentykacjaMieszana;  // Tryb uwierzytelniania
			nowasfera.Uzytkownik = _baza.GetUzytkownik(); // Nazwa użytkownika
			// Both passwords go through Dodatki.Szyfruj before assignment; a null operator
			// password is turned into an empty string first, while the database password is passed
			// as returned by _baza.
			nowasfera.UzytkownikHaslo = dodatki.Szyfruj( _baza.GetHaslo() );
			nowasfera.Baza = _baza.GetBazaDanych(); // Nazwa bazy firmowej
			nowasfera.Operator = _uzytkownikSubiekta; // Nazwa operatora
			nowasfera.OperatorHaslo = dodatki.Szyfruj( _hasloUzytkownikaSubiekta ?? string.Empty );

			Subiekt subiekt = (Subiekt)nowasfera.Uruchom( 0, 4 );
			if ( subiekt == null )
				throw new Exception( "Nie udało się otworzyć Subiekta GT" );

			return subiekt;
		}

		/// <summary>
		/// Public session factory used by GetTrzymanaLubNowaWtle and UruchomSfereWTle; it sets the
		/// same connection and operator properties, starts the session with the arguments 0 and 6,
		/// and logs a connection description before rethrowing any failure.
		/// </summary>
		public Subiekt UruchonNowaWTle()
		{
			GT nowasfera = new GT();

			if ( nowasfera == null )
				throw new Exception( "Nie udało się utworzyć obiektu GT" );

			Dodatki dodatki = new Dodatki();
			nowasfera.Produkt = ProduktEnum.gtaProduktSubiekt; // Uruchamiany produkt - Subiekt GT
			nowasfera.Serwer = _baza.GetSerwer(); // Nazwa serwera
			nowasfera.Autentykacja = AutentykacjaEnum.gtaAutentykacjaMieszana;  // Tryb uwierzytelniania
			nowasfera.Uzytkownik = _baza.GetUzytkownik(); // Nazwa użytkownika
			nowasfera.UzytkownikHaslo = dodatki.Szyfruj( _baza.GetHaslo() );
			nowasfera.Baza = _baza.GetBazaDanych(); // Nazwa bazy firmowej
			nowasfera.Operator = _uzytkownikSubiekta; // Nazwa operatora
			nowasfera.OperatorHaslo = dodatki.Szyfruj( _hasloUzytkownikaSubiekta ?? string.Empty );

			try
			{
				int dopasuj = 0;

				// Uruchom is called through the _GT cast of the object created above, with dopasuj
				// fixed at 0.
				Subiekt subiekt = (Subiekt)( (_GT)nowasfera ).Uruchom( dopasuj, 6 );

				if ( subiekt == null )
					throw new Exception( "Nie udało się otworzyć Subiekta GT" );

				// Only in held mode is the new session remembered, which lets
				// GetUruchomionaAlboUruchom reuse it on later calls.
				if ( _trzymajSfere )
				{
					_uchwyt = subiekt;
				}

				return subiekt;
			}
			catch ( COMException cex )
			{
				// The description records password lengths, never the passwords: a three-character
				// password is logged as "Hasło: 3 znaków", and a null one as 0.
				StringBuilder opisPolaczenia = new StringBuilder();
				opisPolaczenia.AppendLine( "Serwer: " + _baza.GetSerwer() ); // Nazwa serwera
				opisPolaczenia.AppendLine( string.Format( "Autentykacja Sfery: {0}", AutentykacjaEnum.gtaAutentykacjaMieszana ) );  // Tryb uwierzytelniania
				opisPolaczenia.AppendLine( string.Format( "Autentykacja Subiekta: {0}", _baza.GetAutoryzacjaWindows() ) );  // Tryb uwierzytelniania
				opisPolaczenia.AppendLine( "Użytkownik: " + _baza.GetUzytkownik() ); // Nazwa użytkownika
				opisPolaczenia.AppendLine( string.Format( "Hasło: {0} znaków", _baza.GetHaslo()?.Length ?? 0 ) );
				opisPolaczenia.AppendLine( "Baza danych: " + _baza.GetBazaDanych() ); // Nazwa bazy firmowej
				opisPolaczenia.AppendLine( "Użytkownik Subiekta: " + _uzytkownikSubiekta ); // Nazwa operatora
				opisPolaczenia.AppendLine( string.Format( "Hasło uży. subiekta: {0} znaków", _hasloUzytkownikaSubiekta?.Length ?? 0 ) );

				Loger.Instance.ZalogujBlad( opisPolaczenia.ToString(), cex );
				// SprawdzCzyZnanyBlad throws its own KomunikatZOpisemException for codes listed in
				// SferaGtBledy; for any other code it returns, and the bare throw rethrows the
				// original COMException with its stack intact.
				SprawdzCzyZnanyBlad( cex );
				throw;
			}
			catch ( Exception ex )
			{
				StringBuilder opisPolaczenia = new StringBuilder();
				opisPolaczenia.AppendLine( "Serwer: " + _baza.GetSerwer() ); // Nazwa serwera
				opisPolaczenia.AppendLine( string.Format( "Autentykacja Sfery: {0}", AutentykacjaEnum.gtaAutentykacjaMieszana ) );  // Tryb uwierzytelniania
				opisPolaczenia.AppendLine( string.Format( "Autentykacja Subiekta: {0}", _baza.GetAutoryzacjaWindows() ) );  // Tryb uwierzytelniania
				opisPolaczenia.AppendLine( "Użytkownik: " + _baza.GetUzytkownik() ); // Nazwa użytkownika
				opisPolaczenia.AppendLine( string.Format( "Hasło: {0} znaków", _baza.GetHaslo()?.Length ?? 0 ) );
				opisPolaczenia.AppendLine( "Baza danych: " + _baza.GetBazaDanych() ); // Nazwa bazy firmowej
				opisPolaczenia.AppendLine( "Użytkownik Subiekta: " + _uzytkownikSubiekta ); // Nazwa operatora
				opisPolaczenia.AppendLine( string.Format( "Hasło uży. subiekta: {0} znaków", _hasloUzytkownikaSubiekta?.Length ?? 0 ) );

				Loger.Instance.ZalogujBlad( opisPolaczenia.ToString(), ex );
				throw;
			}

		}

		/// <summary>
		/// Same configuration as UtworzBezUruchamiania, with one difference: OperatorHaslo receives
		/// the stored password as is, without Szyfruj.
		/// </summary>
		private Subiekt UruchomSubiektaZDopasowaiemDoOtwartejInstacji()
		{
			_GT nowasfera = new GT();

			if ( nowasfera == null )
				throw new Exception( "Nie udało się utworzyć obiektu GT" );

			Dodatki dodatki = new Dodatki();
			nowasfera.Produkt = ProduktEnum.gtaProduktSubiekt; // Uruchamiany produkt - Subiekt GT
			nowasfera.Serwer = _baza.GetSerwer(); // Nazwa serwera
			nowasfera.Autentykacja = AutentykacjaEnum.gtaAutentykacjaMieszana;  // Tryb uwierzytelniania
			nowasfera.Uzytkownik = _baza.GetUzytkownik(); // Nazwa użytkownika
			nowasfera.UzytkownikHaslo = dodatki.Szyfruj( _baza.GetHaslo() );
			nowasfera.Baza = _baza.GetBazaDanych(); // Nazwa bazy firmowej
			nowasfera.Operator = _uzytkownikSubiekta; // Nazwa operatora
			nowasfera.OperatorHaslo = _hasloUzytkownikaSubiekta;

			Subiekt subiekt = (Subiekt)nowasfera.Uruchom( 0, 4);
			if ( subiekt == null )
				throw new Exception( "Nie udało się otworzyć Subiekta GT" );
			return subiekt;
		}

		/// <summary>
		/// Uses the database settings of the baza argument and sets no Operator or OperatorHaslo;
		/// the returned session is not stored in _uchwyt.
		/// </summary>
		private Subiekt DopasujDoOtwartegoSubiekta( BazaSybiektGT baza )
		{
			_GT nowasfera = new GT();

			if ( nowasfera == null )
				throw new Exception( "Nie udało się utworzyć obiektu GT" );

			Dodatki dodatki = new Dodatki();
			nowasfera.Produkt = ProduktEnum.gtaProduktSubiekt; // Uruchamiany produkt - Subiekt GT
			nowasfera.Serwer = baza.GetSerwer(); // Nazwa serwera
			nowasfera.Autentykacja = AutentykacjaEnum.gtaAutentykacjaMieszana;  // Tryb uwierzytelniania
			nowasfera.Uzytkownik = baza.GetUzytkownik(); // Nazwa użytkownika
			nowasfera.UzytkownikHaslo = dodatki.Szyfruj( baza.GetHaslo() );
			nowasfera.Baza = baza.GetBazaDanych(); // Nazwa bazy firmowej

			Subiekt subiekt = (Subiekt)nowasfera.Uruchom( 0, 4);

			if ( subiekt == null )
				throw new Exception( "Nie udało się otworzyć Subiekta GT" );
			return subiekt;
		}

		/// <summary>
		/// Needs no operator name, because the session comes from DopasujDoOtwartegoSubiekta; the
		/// document is printed and is not closed here.
		/// </summary>
		public void UruchomWydrukDokumentu( long idDokumentu, bool czyPokazacOkno )
		{
			Subiekt subiekt = DopasujDoOtwartegoSubiekta(_baza);

			SuDokument xDokument = subiekt.Dokumenty.Wczytaj( idDokumentu );
			xDokument.Drukuj( czyPokazacOkno );
		}

		/// <summary>
		/// The finally block always ends the session made by UtworzBezUruchamiania, whether
		/// printing succeeds or throws, since that session is never held.
		/// </summary>
		public void UruchomWydrukDokumentuBezUruchamiania( long idDokumentu, bool czyPokazacOkno )
		{
			if ( string.IsNullOrWhiteSpace( _uzytkownikSubiekta ) )
				throw new InvalidOperationException( "Do wydruku dokumentu bez uruchamiania Subiekta koniecznej est podanie nazwy użytkownika Subiekta" );

			Subiekt subiekt = UtworzBezUruchamiania();
			try
			{
				SuDokument xDokument = subiekt.Dokumenty.Wczytaj( idDokumentu );
				xDokument.Drukuj( czyPokazacOkno );
				xDokument.Zamknij();
			}
			finally
			{
				subiekt.Zakoncz();
			}
		}

		/// <summary>
		/// Reads the document's warehouse id with a SQL query, then delegates to the overload that
		/// also takes idMagazynu.
		/// </summary>
		public void UruchomWydrukDokumentuWNowejInstancji( long idDokumentu, bool czyPokazacOkno )
		{
			int idMagazynu = PobierzIdMagazynu( idDokumentu );
			UruchomWydrukDokumentuWNowejInstancji( idDokumentu, idMagazynu, czyPokazacOkno );
		}

		/// <summary>
		/// Single quotes in the number are doubled before concatenation, so a number FS 1'2 is sent
		/// as 'FS 1''2'; the scalar result is converted with Convert.ToInt32.
		/// </summary>
		private int PobierzIdMagazynu( string numerDokumentu )
		{
			var query = _baza.UruchomQueryProste( "select dok.dok_MagId from dbo.dok__Dokument dok where dok.dok_NrPelny = '" + numerDokumentu?.Replace( "'", "''" ) + "'" );
			return Convert.ToInt32( query );
		}

		private int PobierzIdMagazynu( long idDokumentu )
		{
			// The id is a long, so interpolation only ever inserts digits and a minus sign.
			var query = _baza.UruchomQueryProste( $"select dok.dok_MagId from dbo.dok__Dokument dok where dok.dok_Id = {idDokumentu}" );
			return Convert.ToInt32( query );
		}

		/// <summary>
		/// MagazynId is set on the session before Wczytaj, so the document is loaded while that
		/// warehouse is selected.
		/// </summary>
		public void UruchomWydrukDokumentuWNowejInstancji( long idDokumentu, int idMagazynu, bool czyPokazacOkno )
		{
			if ( string.IsNullOrWhiteSpace( _uzytkownikSubiekta ) )
				throw new InvalidOperationException( "Do wydruku dokumentu bez uruchamiania Subiekta koniecznej est podanie nazwy użytkownika Subiekta" );

			Subiekt subiekt = GetTrzymanaLubNowaWtle();

			subiekt.MagazynId = idMagazynu;
			SuDokument xDokument = subiekt.Dokumenty.Wczytaj( idDokumentu );
			xDokument.Drukuj( czyPokazacOkno );
			xDokument.Zamknij();
			if ( !_trzymajSfere )
			{
				subiekt.Zakoncz();
			}

		}

		/// <summary>
		/// Writes the document to sciezkaPliku as PDF; it returns true only on success, and on
		/// failure it logs, ends a non-held session and rethrows, so it never returns false.
		/// </summary>
		public bool UruchomWydrukDokumentuDoPliku( long idDokumentu, string numerDokumentu, string sciezkaPliku )
		{
			if ( string.IsNullOrWhiteSpace( _uzytkownikSubiekta ) )
				throw new InvalidOperationException( "Do wydruku dokumentu bez uruchamiania Subiekta koniecznej est podanie nazwy użytkownika Subiekta" );

			Subiekt subiekt = GetTrzymanaLubNowaWtle();
			try
			{
				SuDokument xDokument = subiekt.Dokumenty.Wczytaj( idDokumentu );
				xDokument.DrukujDoPliku( sciezkaPliku, TypPlikuEnum.gtaTypPlikuPDF );
				xDokument.Zamknij();

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}
			}
			catch ( Exception ex )
			{
				Loger.Instance.ZalogujBlad( ex );
				if ( !_trzymajSfere )
				{
					if ( subiekt != null )
					{
						subiekt.Zakoncz();
					}
				}

				throw;
			}

			return true;
		}

		/// <summary>
		/// Shows the document with Wyswietl(false) in a session obtained from
		/// DopasujDoOtwartegoSubiekta.
		/// </summary>
		public void OtworzDokumentDokumentu( long idDokumentu, bool b )
		{
			Subiekt subiekt = DopasujDoOtwartegoSubiekta(_baza);
			SuDokument xDokument = subiekt.Dokumenty.Wczytaj( idDokumentu );
			xDokument.Wyswietl( false );
		}

		/// <summary>
		/// Appends text to the custom field named pole.Nazwa: if the current value is null, empty
		/// or whitespace it is replaced, otherwise a space separates old and new text, so "A" plus
		/// "B" becomes "A B".
		/// </summary>
		public bool ZapisTekstWPoluWlasnym( long idDokumentu, int idMagazynu, string tekstDoZapisania, PoleWlasneSubiektGT pole )
		{
			if ( pole == null )
			{
				throw new ArgumentNullException( nameof( pole ) );
			}

			Loger.Instance.ZalogujInformacje( $"Zapisanie w polu własnym dla {idDokumentu}, tekst: {tekstDoZapisania}, pole: {pole.Nazwa} - {pole.NazwaKolumny}"
			 );

			Subiekt subiekt = GetTrzymanaLubNowaWtle();

			try
			{
				subiekt.MagazynId = idMagazynu;
				var xDokument = subiekt.Dokumenty.Wczytaj( idDokumentu );
				if ( xDokument == null )
				{
					throw new Exception( "Nie udało się wczytać dokumentu: " + idDokumentu );
				}
				// The null-conditional ToString lets a null field value fall into the replace
				// branch.
				var pusty = xDokument[pole.Nazwa]?.ToString();
				if ( string.IsNullOrWhiteSpace( pusty ) )
				{
					xDokument[ pole.Nazwa ] = tekstDoZapisania;
				}
				else
				{
					xDokument[ pole.Nazwa ] = xDokument[ pole.Nazwa ] + " " + tekstDoZapisania;
				}

				
				
				// Zapisz must come before Zamknij; closing first would drop the change.
				xDokument.Zapisz();
				xDokument.Zamknij();

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}
			}
			catch ( COMException cex )
			{
				Loger.Instance.ZalogujBlad( cex );

				if ( !_trzymajSfere )
				{
					if ( subiekt != null )
					{
						subiekt.Zakoncz();
					}
				}
				// Reached only after the session has been ended, so a known-code exception thrown
				// from here leaves no session open in non-held mode.
				SprawdzCzyZnanyBlad( cex );
				throw;
			}
			catch ( Exception ex )
			{
				Loger.Instance.ZalogujBlad( ex );

				if ( !_trzymajSfere )
				{
					if ( subiekt != null )
					{
						subiekt.Zakoncz();
					}
				}
				throw;
			}

			Loger.Instance.ZalogujInformacje( $"Zakończono wstawienie tekstu do pola, wstawiono: {tekstDoZapisania}" );
			return true;
		}

		/// <summary>
		/// The number is used only to look up the warehouse through SQL; the document itself is
		/// loaded by idDokumentu.
		/// </summary>
		public bool ZapisTekstWUwagach( long idDokumentu, string numerDokumentu, string tekstDoZapisania )
		{
			int idMagazynu = PobierzIdMagazynu( numerDokumentu );
			return ZapisTekstWUwagach( idDokumentu, idMagazynu, tekstDoZapisania );
		}

		/// <summary>
		/// Null text is rejected, and the text is appended to Uwagi with no separator, so "abc"
		/// plus "def" gives "abcdef".
		/// </summary>
		public bool ZapisTekstWUwagach( long idDokumentu, int idMagazynu, string tekstDoZapisania )
		{
			if ( tekstDoZapisania == null )
			{
				throw new ArgumentNullException( nameof( tekstDoZapisania ) );
			}

			Loger.Instance.ZalogujInformacje( $"Zapisanie w uwagach dokumentu {idDokumentu} tekstu {tekstDoZapisania}" );

			Subiekt subiekt = GetTrzymanaLubNowaWtle();

			subiekt.MagazynId = idMagazynu;

			if ( subiekt == null )
			{
				throw new InvalidOperationException( "Nie udało się otworzyć subiekta" );
			}
			else
			{
				try
				{
					SuDokument xDokument = subiekt.Dokumenty.Wczytaj( idDokumentu );
					if ( xDokument == null )
					{
						throw new Exception( "Nie udało się wczytać dokumentu: " + idDokumentu );
					}
					SuDokument dokument = xDokument;
					dokument.Uwagi += tekstDoZapisania;
					xDokument.Zapisz();
					xDokument.Zamknij();

					if ( !_trzymajSfere )
					{
						subiekt.Zakoncz();
					}
				}
				catch ( Exception ex )
				{
					Loger.Instance.ZalogujBlad( ex );

					if ( !_trzymajSfere )
					{
						if ( subiekt != null )
						{
							subiekt.Zakoncz();
						}
					}
					throw;
				}

				Loger.Instance.ZalogujInformacje( $"Zakończono wstawienie tekstu do uwag" );
				return true;
			}
		}


		/// <summary>
		/// Overwrites the field named nazwaPola with nowyStan; any failure is logged, a non-held
		/// session is ended, and the exception is rethrown without an error-code lookup.
		/// </summary>
		public bool ZmienStanPolaSlownikowego( long idDokumentu, int idMagazynu, int nowyStan, string nazwaPola )
		{
			Loger.Instance.ZalogujInformacje( $"Rozpoczęto zmianę stanu pola dla: {idDokumentu} w polu: {nazwaPola} na stan: {nowyStan}" );

			Subiekt subiekt = GetTrzymanaLubNowaWtle();

			try
			{
				subiekt.MagazynId = idMagazynu;
				SuDokument xDokument = subiekt.Dokumenty.Wczytaj( idDokumentu );
				xDokument[ nazwaPola ] = nowyStan;

				xDokument.Zapisz();
				xDokument.Zamknij();

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}
			}
			catch ( Exception ex )
			{
				Loger.Instance.ZalogujBlad( ex );

				if ( !_trzymajSfere )
				{
					if ( subiekt != null )
					{
						subiekt.Zakoncz();
					}
				}
				throw;
			}

			Loger.Instance.ZalogujInformacje( $"Zakonczono zmianę stanu" );
			return true;
		}

		/// <summary>
		/// FlagaNazwa and FlagaKomentarz are both overwritten, so a null komentarz is assigned as
		/// is; COM errors also go through SprawdzCzyZnanyBlad.
		/// </summary>
		public bool ZmienFlage( long idDokumentu, int idMagazynu, string nowaFlaga, string komentarz )
		{
			Loger.Instance.ZalogujInformacje( $"Rozpoczęto zmianę stanu flagi dla: {idDokumentu} na stan: {nowaFlaga}" );

			Subiekt subiekt = GetTrzymanaLubNowaWtle();

			try
			{
				subiekt.MagazynId = idMagazynu;
				SuDokument xDokument = subiekt.Dokumenty.Wczytaj( idDokumentu );
				xDokument.FlagaNazwa = nowaFlaga;
				xDokument.FlagaKomentarz = komentarz;

				xDokument.Zapisz();
				xDokument.Zamknij();

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}
			}
			catch ( COMException cex )
			{
				Loger.Instance.ZalogujBlad( cex );

				if ( !_trzymajSfere )
				{
					if ( subiekt != null )
					{
						subiekt.Zakoncz();
					}
				}
				SprawdzCzyZnanyBlad( cex );
				throw;
			}
			catch ( Exception ex )
			{
				Loger.Instance.ZalogujBlad( ex );

				if ( !_trzymajSfere )
				{
					if ( subiekt != null )
					{
						subiekt.Zakoncz();
					}
				}
				throw;
			}

			Loger.Instance.ZalogujInformacje( $"Zakonczono zmianę flagi" );
			return true;
		}

		/// <summary>
		/// Sets KategoriaId on the loaded document; the method returns true only after Zapisz and
		/// Zamknij have both succeeded, and otherwise throws.
		/// </summary>
		public bool ZmienKategorie( long idDokumentu, int idMagazynu, int idKategorii )
		{
			Loger.Instance.ZalogujInformacje( $"Rozpoczęto zmianę kategorii dla: {idDokumentu} na stan: {idKategorii}" );

			Subiekt subiekt = GetTrzymanaLubNowaWtle();

			try
			{
				subiekt.MagazynId = idMagazynu;
				SuDokument xDokument = subiekt.Dokumenty.Wczytaj( idDokumentu );
				xDokument.KategoriaId = idKategorii;
				xDokument.Zapisz();
				xDokument.Zamknij();

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}
			}
			catch ( COMException cex )
			{
				Loger.Instance.ZalogujBlad( cex );

				if ( !_trzymajSfere )
				{
					if ( subiekt != null )
					{
						subiekt.Zakoncz();
					}
				}
				SprawdzCzyZnanyBlad( cex );

				throw;
			}
			catch ( Exception ex )
			{
				Loger.Instance.ZalogujBlad( ex );

				if ( !_trzymajSfere )
				{
					if ( subiekt != null )
					{
						subiekt.Zakoncz();
					}
				}

				throw;
			}

			Loger.Instance.ZalogujInformacje( $"Zakonczono zmianę kategorii" );
			return true;
		}

		/// <summary>
		/// ErrorCode is an int, so the "X" format prints a negative value as its 32-bit two's
		/// complement; -1 becomes "0xFFFFFFFF". That string is the key looked up in SferaGtBledy.
		/// </summary>
		private static void SprawdzCzyZnanyBlad( COMException ex )
		{
			string shHex = "0x" + ex.ErrorCode.ToString( "X" );
			string znBlad = SferaGtBledy.Get( shHex );
			if ( !string.IsNullOrEmpty( znBlad ) )
			{

				// The original COMException stays as the inner exception, so the numeric code
				// remains available to callers.
				throw new KomunikatZOpisemException(

								$"Przy wykonywaniu zadania wystąpił błąd związany ze sferą: {ex.ErrorCode} / {shHex} - {znBlad}",
								ex
							);
			}
		}

		/// <summary>
		/// Creates a document of type typDocelowy based on the source document and returns its
		/// number, id and warehouse; if the new document ends up without a positive integer id, it
		/// throws KomunikatException.
		/// </summary>
		public ZapisanyDokumentSubiektGt WystawDokumentNaPodstawie( long idDokumentuZrodlowego, string numerDokumentuZrodlowego, int idMagazynu, TypDokumentuRealizujacegoSubiektGt typDocelowy, KategoriaSubiektGt docelowaKategoria, string uzytkownikWystawiajacy, bool sprobujZmontowacKomplety, bool czyCenaPwJakoWartoscRw, bool przepiszPolaWlasne, List<PoleNaPolaSubiektGt> polaDoPrzepisania, bool czyWyswietlacDokumentPrzyBledzie, bool wymusPrzepisaniePlatnosci)
		{
			Loger.Instance.ZalogujInformacje( $"Rozpoczęto wystawienia dokumentu {typDocelowy} dla {numerDokumentuZrodlowego}" );

			Subiekt subiekt = GetTrzymanaLubNowaWtle();

			try
			{
				subiekt.MagazynId = idMagazynu;
				SuDokument xzrodlo = subiekt.Dokumenty.Wczytaj( idDokumentuZrodlowego );

				SuDokument xnowy;
				// FS, FSd, FSZalKonc, PAi, PA and WZ each map to their own Dodaj method; any other
				// type throws NotImplementedException, which the general catch logs before ending
				// a non-held session.
				if ( typDocelowy == TypDokumentuRealizujacegoSubiektGt.FS )  //Faktura sprzedaży		
				{
					xnowy = subiekt.SuDokumentyManager.DodajFS();
				}
				else if ( typDocelowy == TypDokumentuRealizujacegoSubiektGt.FSd ) //Faktura sprzedaży do paragonu	
				{
					xnowy = subiekt.SuDokumentyManager.DodajFSd();
				}
				else if ( typDocelowy == TypDokumentuRealizujacegoSubiektGt.FSZalKonc) //Faktura sprzedaży końcowa do zaliczki
				{
					xnowy = subiekt.SuDokumentyManager.DodajFSzalkonc();
				}
				else if ( typDocelowy == TypDokumentuRealizujacegoSubiektGt.PAi ) //Paragon z numeratorem „dla Apteki”
				{
					xnowy = subiekt.SuDokumentyManager.DodajPAi();
				}
				else if ( typDocelowy == TypDokumentuRealizujacegoSubiektGt.PA )
				{       //Paragon
					xnowy = subiekt.SuDokumentyManager.DodajPA();
				} else if ( typDocelowy == TypDokumentuRealizujacegoSubiektGt.WZ ) {
					xnowy = subiekt.SuDokumentyManager.DodajWZ();
				}
				else
				{
					throw new NotImplementedException($"brak obsługi realizacji jako typ dokumentu: {typDocelowy}");
				}
				

				// NaPodstawie is called before the category, issuer, payments and custom fields
				// are set, so those later assignments apply on top of what it fills in.
				xnowy.NaPodstawie( xzrodlo.Identyfikator );
				if ( docelowaKategoria != null )
				{
					xnowy.KategoriaId = docelowaKategoria.Id;
				}

				if ( !string.IsNullOrWhiteSpace( uzytkownikWystawiajacy ) )
				{
					xnowy.Wystawil = uzytkownikWystawiajacy;
				}



				// Payments are copied from the source only when asked, after NaPodstawie and
				// before Przelicz.
				if ( wymusPrzepisaniePlatnosci )
				{
					PrzepiszPlatnosci( xzrodlo, xnowy );
				}

				if ( przepiszPolaWlasne )
				{
					PrzepiszPolaWlasne( xzrodlo, xnowy, polaDoPrzepisania );
				}



				// Przelicz runs after every change and before the simulated save, so the
				// simulation sees final quantities and values.
				xnowy.Przelicz();


				if ( sprobujZmontowacKomplety )
				{
					// Exceptions from ZapiszSymulacja are swallowed; only one HResult value sets
					// czyBrakiTowaru, and any other failure continues to the real Zapisz.
					bool czyBrakiTowaru = false;
					{
						try
						{
							xnowy.ZapiszSymulacja();
						}
						catch ( Exception exbr )
						{
							if ( exbr.HResult == -2147217568 )
							{
								czyBrakiTowaru = true;
							}
						}
					}


					try
					{
						// If assembling kits fails, both documents are closed before the rethrow;
						// the outer catches then log again and end a non-held session.
						if ( czyBrakiTowaru )
						{
							SprawdzBrakiIZmontujKomplety( xnowy, subiekt, czyCenaPwJakoWartoscRw );
						}
					}
					catch ( Exception ex )
					{
						Loger.Instance.ZalogujBlad( ex );
						xnowy.Zamknij();
						xzrodlo.Zamknij();

						throw;
					}
				}
				try
				{
					// A failed save is logged and not rethrown; the document window may be shown,
					// and the id check below then decides between success and KomunikatException.
					xnowy.Zapisz();
				}
				catch ( Exception ex )
				{

					Loger.Instance.ZalogujBlad( ex );
					if ( czyWyswietlacDokumentPrzyBledzie )
					{
						subiekt.Okno.Aktywuj();
						xnowy.Wyswietl( false );
					}
				}

				int idZapisanego = 0;
				// Success needs an Identyfikator that parses as an int greater than zero; a null
				// id, 0, or a value beyond the Int32 range all lead to the cancel branch.
				var zapisano = xnowy.Identyfikator != null && int.TryParse( xnowy.Identyfikator.ToString(), out idZapisanego );

				if ( zapisano && idZapisanego > 0 )
				{
					xzrodlo.Zamknij();
					// The response is read from xnowy before Zamknij, since the number, id and
					// warehouse come from the open document.
					ZapisanyDokumentSubiektGt odp = new ZapisanyDokumentSubiektGt
					{
						Numer = xnowy.NumerPelny,
						Id = xnowy.Identyfikator,
						IdMagazynu = xnowy.MagazynNadawczyId
					};

					xnowy.Zamknij();

					if ( !_trzymajSfere )
					{
						subiekt.Zakoncz();
					}

					Loger.Instance.ZalogujInformacje( $"Zakonczono wystawianie dokumentu: {odp.Id} - {odp.Numer} w magazynie: {odp.IdMagazynu}" );
					return odp;
				}
				else
				{
					Loger.Instance.ZalogujInformacje( "Dokument nie został zapisany w Subiekcie (identyfikator == null) - anulowanie wystawiania dokumentu" );
					xzrodlo.Zamknij();
					xnowy.Zamknij();

					// This KomunikatException is caught by the general catch below, which logs it
					// again and ends a non-held session before rethrowing.
					throw new KomunikatException( "Dokument nie został zapisany  w Subiekcie (identyfikator == null) - anulowanie wystawiania dokumentu" );
				}
			}
			catch ( COMException cex )
			{
				Loger.Instance.ZalogujBlad( cex );

				if ( !_trzymajSfere )
				{
					if ( subiekt != null )
					{
						subiekt.Zakoncz();
					}
				}
				SprawdzCzyZnanyBlad( cex );
				throw;
			}
			catch ( Exception ex )
			{
				Loger.Instance.ZalogujBlad( ex );

				if ( !_trzymajSfere )
				{
					if ( subiekt != null )
					{
						subiekt.Zakoncz();
					}
				}

				throw;
			}
		}

		/// <summary>
		/// Finds the document type of each side with WyznaczanieTypuDokumentuSubiektGt.Wyznacz(Typ,
		/// Podtyp). It keeps the mappings whose source field matches the source type, and copies
		/// each source field into every target field whose type matches the new document.
		/// </summary>
		private void PrzepiszPolaWlasne( SuDokument zrodlowy, SuDokument docelowy, List<PoleNaPolaSubiektGt> polaDoPrzepisania )
		{
			Loger.Instance.ZalogujInformacje( $"Przepisywanie pól z dokumentu {zrodlowy.NumerPelny}" );

			if ( polaDoPrzepisania == null || !polaDoPrzepisania.Any() )
			{
				return;
			}

			var typDokumentuZrodlowego = WyznaczanieTypuDokumentuSubiektGt.Wyznacz( zrodlowy.Typ, zrodlowy.Podtyp );
			var typDokumentuDecelowego = WyznaczanieTypuDokumentuSubiektGt.Wyznacz( docelowy.Typ, docelowy.Podtyp );

			// Filtering by source type first means mappings written for other source document
			// types are ignored.
			List<PoleNaPolaSubiektGt> poleDoPrzepisaniaWedlugDokumentu = polaDoPrzepisania.Where( x => x.PoleZrodlowe.TypDokumentu == typDokumentuZrodlowego).ToList();
			if (!poleDoPrzepisaniaWedlugDokumentu.Any()) {
				Loger.Instance.ZalogujInformacje( $"Brak mapowań dla typu dokumentu {typDokumentuDecelowego}." );
				return;
			}


			foreach ( var poleDoPrzepisania in poleDoPrzepisaniaWedlugDokumentu )
			{
				List<PoleWlasneSubiektGT> poleDoZapisu = poleDoPrzepisania.PolaDocelowe.Where( x => x.TypDokumentu == typDokumentuDecelowego ).ToList();

				if ( !poleDoZapisu.Any() )
				{
					Loger.Instance.ZalogujInformacje( $"Brak pasujacych mapowań pola {poleDoPrzepisania.PoleZrodlowe.Nazwa} i typu dokumentu docelowego: {typDokumentuDecelowego}");
					continue;
				}

				var poleZrodlowe = poleDoPrzepisania.PoleZrodlowe;
				foreach ( var poleDocelowe in poleDoZapisu )
				{
					// One source field can feed several target fields, and a later mapping that
					// writes the same target field overwrites an earlier one.
					docelowy[poleDocelowe.Nazwa] = zrodlowy[poleZrodlowe.Nazwa];
				}
			}
		}

		/// <summary>
		/// The shortage collection is indexed from 1, hence i + 1. Only goods whose Rodzaj equals 8
		/// are assembled, using the document's Wystawil as issuer; shortages of all other goods are
		/// left as they are.
		/// </summary>
		private void SprawdzBrakiIZmontujKomplety( SuDokument dokument, Subiekt subiekt, bool czyCenaPwJakoWartoscRw )
		{
			SuBraki brakiTowarow = dokument.PozycjeBrakujace;
			for ( int i = 0; i < brakiTowarow.Liczba; i++ )
			{
				SuBrak brakTowaru = brakiTowarow[i + 1];
				Towar towar = subiekt.TowaryManager.WczytajTowar( brakTowaru.TowarId );
				if ( towar.Rodzaj == 8 )
				{
					ZmontujKomplet( subiekt, (long)towar.Identyfikator, (int)brakTowaru.Brak, dokument.Wystawil, czyCenaPwJakoWartoscRw);
				}
			}
		}

		/// <summary>
		/// Sets StatusDokumentu to 8 on the source document and saves it; no new document is
		/// created here.
		/// </summary>
		public bool RealizujBezDokumentu( long idDokumentu, string numerDokumentu, int idMagazynu )
		{
			Loger.Instance.ZalogujInformacje( "Rozpoczęto wystawienia dokumentu końcowego dla " + numerDokumentu );

			Subiekt subiekt = GetTrzymanaLubNowaWtle();

			try
			{
				subiekt.MagazynId = idMagazynu;
				SuDokument xzrodlo = subiekt.Dokumenty.Wczytaj( idDokumentu );

				xzrodlo.StatusDokumentu = 8;

				xzrodlo.Zapisz();
				xzrodlo.Zamknij();

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}
			}
			catch ( COMException cex )
			{
				Loger.Instance.ZalogujBlad( cex );

				if ( !_trzymajSfere )
				{
					if ( subiekt != null )
					{
						subiekt.Zakoncz();
					}
				}
				SprawdzCzyZnanyBlad( cex );
				throw;
			}
			catch ( Exception ex )
			{
				Loger.Instance.ZalogujBlad( ex );

				if ( !_trzymajSfere )
				{
					if ( subiekt != null )
					{
						subiekt.Zakoncz();
					}
				}

				throw;
			}

			Loger.Instance.ZalogujInformacje( $"Zakonczono wystawianie dokumentu" );
			return true;
		}

		/// <summary>
		/// Jako formę płatności ustawia przelew i ustawia automatycznie płatność na wartość brutto dokumentu
		/// </summary>
		public bool UstawPlatnoscPrzelewem( long idDokumentu)
		{

			Subiekt subiekt = GetTrzymanaLubNowaWtle();

			SuDokument xnowy = (SuDokument) subiekt.SuDokumentyManager.Wczytaj( idDokumentu );

			// The whole gross value goes to the transfer amount before Przelicz; loading and this
			// assignment sit outside the try, so only Zapisz and Zamknij failures are logged here.
			xnowy.PlatnoscPrzelewKwota = xnowy.WartoscBrutto;
			xnowy.Przelicz();

			try
			{
				xnowy.Zapisz();
				xnowy.Zamknij();

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}

				return true;
			}
			catch ( Exception ex )
			{
				Loger.Instance.ZalogujBlad( "Błąd podczas ustawiania płatności jako przelew", ex );

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}
				throw;
			}
		}

		/// <summary>
		/// Jako formę płatności ustawia kredyt ratalny i ustawia automatycznie płatność na wartość brutto dokumentu
		/// </summary>
		public bool UstawPlatnoscKredytem( long idDokumentu, RekordSlownikaSubiektGT pozycjaKredytu )
		{

			Subiekt subiekt = GetTrzymanaLubNowaWtle();

			SuDokument xnowy = (SuDokument) subiekt.SuDokumentyManager.Wczytaj( idDokumentu );

			// The instalment scheme comes from the dictionary record's ID, and the whole gross
			// value is assigned as the instalment amount.
			xnowy.PlatnoscRatyId = pozycjaKredytu.ID;
			xnowy.PlatnoscRatyKwota = xnowy.WartoscBrutto;
			xnowy.Przelicz();

			try
			{
				xnowy.Zapisz();
				xnowy.Zamknij();

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}

				return true;
			}
			catch ( Exception ex )
			{
				Loger.Instance.ZalogujBlad( $"Błąd podczas ustawiania płatności kredytem dla dokumentu: {idDokumentu}, pozycja: {pozycjaKredytu.ID} - {pozycjaKredytu.Wartosc}", ex );

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}
				throw;
			}
		}

		/// <summary>
		/// Jako formę płatności ustawia karta i ustawia automatycznie płatność na wartość brutto dokumentu
		/// <param name="idDokumentu"></param>
		/// <param name="pozycjaKarty"></param>
		/// </summary>
		public bool UstawPlatnoscKarta( long idDokumentu, RekordSlownikaSubiektGT pozycjaKarty )
		{
			Subiekt subiekt = GetTrzymanaLubNowaWtle();

			SuDokument xnowy = (SuDokument) subiekt.SuDokumentyManager.Wczytaj( idDokumentu );

			// The card type comes from the dictionary record's ID, and the card amount is set to
			// the full gross value.
			xnowy.PlatnoscKartaId = pozycjaKarty.ID;
			xnowy.PlatnoscKartaKwota = xnowy.WartoscBrutto;
			xnowy.Przelicz();

			try
			{
				xnowy.Zapisz();
				xnowy.Zamknij();

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}

				return true;
			}
			catch ( Exception ex )
			{
				Loger.Instance.ZalogujBlad( $"Błąd podczas ustawiania płatności kredytem dla dokumentu: {idDokumentu}, pozycja: {pozycjaKarty.ID} - {pozycjaKarty.Wartosc}", ex );

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}
				throw;
			}
		}

		/// <summary>
		/// Jako formę płatności ustawia kredyt kupiecki i ustawia jego termin
		/// <param name="idDokumentu"></param>
		/// <param name="termin"></param>
		/// </summary>
		public bool UstawPlatnoscKredytemKupieckim( long idDokumentu, int termin )
		{

			Subiekt subiekt = GetTrzymanaLubNowaWtle();

			SuDokument xnowy = (SuDokument) subiekt.SuDokumentyManager.Wczytaj( idDokumentu );

			// The cast throws InvalidCastException if DataWystawienia is DBNull. The due date is
			// the issue date plus termin days, so issued on day 10 with termin 14 gives day 24.
			DateTime dataWystawienia = (DateTime)xnowy.DataWystawienia;
			xnowy.PlatnoscKredytTermin = dataWystawienia.AddDays( termin );
			xnowy.PlatnoscKredytKwota = xnowy.WartoscBrutto;
			xnowy.Przelicz();

			try
			{
				xnowy.Zapisz();
				xnowy.Zamknij();

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}

				return true;
			}
			catch ( Exception ex )
			{
				Loger.Instance.ZalogujBlad( $"Błąd przy ustawieniu płatności jako kredyt kupiecki dla dokumentu: {idDokumentu}, termin: {termin}", ex );

				if ( !_trzymajSfere )
				{
					if ( subiekt != null )
					{
						subiekt.Zakoncz();
					}
				}
				throw;
			}
		}

		/// <summary>
		/// Przepisuje do nowego dokumentu płatności ustawione w dokumencie źródłowym
		/// </summary>
		private void PrzepiszPlatnosci( SuDokument z, SuDokument na )
		{
			// Each amount is copied only when the source value is not DBNull, so empty payment
			// forms in the source leave the new document's defaults untouched.
			if ( z.PlatnoscGotowkaKwota.GetType() != typeof( DBNull ) )
			{
				na.PlatnoscGotowkaKwota = z.PlatnoscGotowkaKwota;
			}

			if ( z.PlatnoscGotowkaReszta.GetType() != typeof( DBNull ) )
			{
				na.PlatnoscGotowkaReszta = z.PlatnoscGotowkaReszta;
			}

			// The two ID fields are also checked for null before GetType is called on them.
			if ( z.PlatnoscKartaId != null && z.PlatnoscKartaId.GetType() != typeof( DBNull ) )
			{
				na.PlatnoscKartaId = z.PlatnoscKartaId;
			}

			if ( z.PlatnoscKartaKwota.GetType() != typeof( DBNull ) )
			{
				na.PlatnoscKartaKwota = z.PlatnoscKartaKwota;
			}

			if ( z.PlatnoscKredytKwota.GetType() != typeof( DBNull ) )
			{
				na.PlatnoscKredytKwota = z.PlatnoscKredytKwota;
			}

			// The term is carried over as a length, not a date: a source issued with a 30-day term
			// gives the new document a due date of today plus 30 days, and any fractional days are
			// kept because TotalDays is a double.
			if ( z.PlatnoscKredytTermin.GetType() != typeof( DBNull ) )
			{
				DateTime wystawienie = (DateTime)z.DataWystawienia;
				DateTime termin = (DateTime)z.PlatnoscKredytTermin;
				double dayCount = ( termin - wystawienie ).TotalDays;
				na.PlatnoscKredytTermin = DateTime.Today.AddDays( dayCount );
			}

			if ( z.PlatnoscPrzelewKwota.GetType() != typeof( DBNull ) )
			{
				na.PlatnoscPrzelewKwota = z.PlatnoscPrzelewKwota;
			}

			if ( z.PlatnoscRatyId != null && z.PlatnoscRatyId.GetType() != typeof( DBNull ) )
			{
				na.PlatnoscRatyId = z.PlatnoscRatyId;
			}

			if ( z.PlatnoscRatyKwota.GetType() != typeof( DBNull ) )
			{
				na.PlatnoscRatyKwota = z.PlatnoscRatyKwota;
			}
		}

		/// <summary>
		/// Public entry point that takes its own session and, when it is not held, closes it
		/// after the operation, on success and on failure.
		/// </summary>
		public bool ZmontujKomplet( long idTowaruDoZmontowania, int liczbaJmDoZmontowania, string uzytkownikWystawiajacy, bool czyCenaPwJakoWartoscRw, out List<string> zapisaneDokumenty )
		{
			// Swallows every exception and returns false instead; because zapisaneDokumenty is
			// passed on as out, numbers saved before a failure remain visible, for example the RW
			// number when the PW save fails.
			zapisaneDokumenty = new List<string>();

			var subiekt = GetTrzymanaLubNowaWtle();

			try
			{
				bool wynik = ZmontujKomplet( subiekt, idTowaruDoZmontowania, liczbaJmDoZmontowania, uzytkownikWystawiajacy, czyCenaPwJakoWartoscRw, out zapisaneDokumenty );
				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}
				return wynik;
			}
			catch ( Exception ex )
			{
				Loger.Instance.ZalogujBlad( ex );

				if ( !_trzymajSfere )
				{
					if ( subiekt != null )
					{
						subiekt.Zakoncz();
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Służy do utworzenia kompletów dla wszystkich jednostek miar produktu
		/// </summary>
		public bool ZmontujKomplet( Subiekt subiekt, long idTowaruDoZmontowania, int liczbaJmDoZmontowania, string uzytkownikWystawiajacy, bool czyCenaPwJakoWartoscRw )
		{
			// Overload used by SprawdzBrakiIZmontujKomplety, which discards the list of saved
			// document numbers.
			List<string> zapisaneDokumenty;
			return ZmontujKomplet(subiekt, idTowaruDoZmontowania, liczbaJmDoZmontowania, uzytkownikWystawiajacy, czyCenaPwJakoWartoscRw, out zapisaneDokumenty);
		}

		/// <summary>
		/// Issues an RW that takes the components out and a PW that brings the kit in, cross-links
		/// the two, and returns their numbers. It runs in the caller's session and never ends it;
		/// any failure is logged and rethrown.
		/// </summary>
		public bool ZmontujKomplet( Subiekt subiekt, long idTowaruDoZmontowania, int liczbaJmDoZmontowania, string uzytkownikWystawiajacy, bool czyCenaPwJakoWartoscRw, out List<string> zapisaneDokumenty)
		{
			zapisaneDokumenty = new List<string>();
			try
			{
				Towar towarDoZbudowanoania = subiekt.TowaryManager.WczytajTowar( idTowaruDoZmontowania );
				TwSkladniki skladnikiDoRozbicia = towarDoZbudowanoania.Skladniki;

				SuDokument dokRW = subiekt.SuDokumentyManager.DodajRW();
				if(!string.IsNullOrWhiteSpace(uzytkownikWystawiajacy)) {
					dokRW.Wystawil = uzytkownikWystawiajacy;
				}

				for ( int i = 0; i < skladnikiDoRozbicia.Liczba; i++ )
				{
					// The component collection is indexed from 1; each RW line takes the component
					// quantity times the kit count, so 2 per kit for 3 kits gives 6.
					TwSkladnik skladnik = (TwSkladnik)skladnikiDoRozbicia[i + 1];
					SuPozycja pozRW = (SuPozycja)dokRW.Pozycje.Dodaj(skladnik.TowarId);
					pozRW.IloscJm = skladnik.Ilosc * liczbaJmDoZmontowania;
				}

				dokRW.Przelicz();
				try
				{
					// A simulated save that fails with that same HResult triggers
					// SprawdzBrakiIZmontujKomplety, which can call back into ZmontujKomplet for
					// sub-kits, so nested kits are assembled before this RW is saved; any other
					// simulation failure is ignored.
					dokRW.ZapiszSymulacja();
				}
				catch ( Exception exBr )
				{
					if ( exBr.HResult == -2147217568 )
					{
						SprawdzBrakiIZmontujKomplety( dokRW, subiekt, czyCenaPwJakoWartoscRw );
					}
				}

				try
				{
					dokRW.Zapisz();
					zapisaneDokumenty.Add(dokRW.NumerPelny);
				}
				catch ( Exception ex )
				{
					throw new InvalidOperationException( $"Nie udało się zapisać dokumentu RW dla składników kompletu: {towarDoZbudowanoania.Symbol} - {towarDoZbudowanoania.Nazwa}", ex );
				}


				SuDokument dokPW = subiekt.SuDokumentyManager.DodajPW();

				// The PW points to the already saved RW; the RW is saved a second time further
				// down so that it points back to the PW.
				dokPW.DoDokumentuNumerPelny = dokRW.NumerPelny;
				dokPW.DoDokumentuDataWystawienia = dokRW.DataWystawienia;

				if ( !string.IsNullOrWhiteSpace( uzytkownikWystawiajacy ) )
				{
					dokPW.Wystawil = uzytkownikWystawiajacy;
				}

				SuPozycja pozPW = (SuPozycja)dokPW.Pozycje.Dodaj(towarDoZbudowanoania.Identyfikator);
				pozPW.IloscJm = liczbaJmDoZmontowania;

				if ( czyCenaPwJakoWartoscRw )
				{
					decimal wartoscRw = dokRW.WartoscNetto;
					// The unit net price is the RW net value divided by the kit count, so 90 for 3
					// kits gives 30; a kit count of 0 makes this decimal division throw
					// DivideByZeroException.
					decimal cenadlaPw = wartoscRw / liczbaJmDoZmontowania;
					pozPW.CenaNettoPrzedRabatem = cenadlaPw;
				}

				dokPW.Przelicz();

				try
				{
					dokPW.Zapisz();
					zapisaneDokumenty.Add(dokPW.NumerPelny);
				}
				catch ( Exception ex )
				{
					throw new InvalidOperationException( $"Nie udało się zapisać dokumentu PW dla kompletu: {towarDoZbudowanoania.Symbol} - {towarDoZbudowanoania.Nazwa}" + Environment.NewLine + $"Do dokumentu: {dokRW.NumerPelny}", ex );
				}

				dokRW.DoDokumentuNumerPelny = dokPW.NumerPelny;
				dokRW.DoDokumentuDataWystawienia = dokPW.DataWystawienia;
				try
				{
					dokRW.Zapisz();
				}
				catch ( Exception ex )
				{
					throw new InvalidOperationException( $"Nie udało się zapisać powiązania w dokumencie RW {dokRW.NumerPelny} z PW: {dokPW.NumerPelny}", ex );
				}



				// The documents are closed only on the success path; each save failure is wrapped
				// in an InvalidOperationException that names the kit or the RW.
				dokRW.Zamknij();
				dokPW.Zamknij();


				return true;
			}
			catch ( Exception ex )
			{
				Loger.Instance.ZalogujBlad( ex );

				throw;
			}
		}

		/// <summary>
		/// Unlike most operations here, failures are logged and returned as false rather than
		/// thrown; the Benchmark timing is logged in both cases, and the document is accessed
		/// through dynamic.
		/// </summary>
		public bool ZmienStatusDokumentu( long idDokumentu,int idMagazynu, int idStatusu )
		{
			Benchmark bm = new Benchmark();
			bool odp = false;

			Subiekt subiekt = GetTrzymanaLubNowaWtle();
			try
			{
				subiekt.MagazynId = idMagazynu;
				dynamic dokument = subiekt.Dokumenty.Wczytaj(idDokumentu);
				dokument.StatusDokumentu = idStatusu;
				dokument.Zapisz();
				odp = true;

				dokument.Zamknij();

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}
			}
			catch ( Exception ex )
			{
				Loger.Instance.ZalogujBlad( ex );

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}
				odp = false;
			}

			Loger.Instance.ZalogujWydajnoscMetody( bm.Stop() );
			return odp;
		}

		public bool RozliczRozrachunekWplataBankowa( long idRozrachunku, int idRachunku, decimal kwota, DateTime dataWplaty )
		{
			Benchmark bm = new Benchmark();
			bool odp = false;

			Subiekt subiekt = GetTrzymanaLubNowaWtle();
			try
			{
				// The loaded settlement supplies the linked object type and id, so the bank
				// receipt is tied to the same counterparty before Rozlicz settles kwota against
				// it.
				FinDokument rachunek = subiekt.FinManager.Wczytaj( idRozrachunku );

				FinDokument wplata = subiekt.FinManager.DodajOperacjeBankowa( DokFinTypEnum.gtaDokFinTypBP, idRachunku );
				wplata.Data = dataWplaty;
				wplata.ObiektPowiazanyWstaw( rachunek.ObiektPowiazanyTyp, rachunek.ObiektPowiazanyId );
				wplata.WartoscPoczatkowaWaluta = kwota;
				wplata.Rozliczenia.Rozlicz( rachunek, kwota );
				// The title is generated after Rozlicz, so it can take the settled document into
				// account.
				wplata.Tytulem = wplata.GenerujTytul();
				try
				{
					wplata.Zapisz();
				}
				catch ( Exception bladZapisu )
				{
					Loger.Instance.ZalogujBlad( $"Przy rozliczeniu rozracunku ({idRozrachunku}) {rachunek.NumerPelny} w rachunku ({idRachunku}) na kwotę {kwota} wystąpiły błędy", bladZapisu );
					// The unsaved payment window is shown, and the rethrow reaches the outer
					// catch, which ends a non-held session and returns false.
					wplata.Wyswietl( false );
					throw;
				}

				rachunek.Zamknij();

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}
				odp = true;
			}
			catch ( Exception ex )
			{
				Loger.Instance.ZalogujBlad( $"Przy rozliczeniu rozracunku ({idRozrachunku}) w rachunku ({idRachunku}) na kwotę {kwota} wystąpiły błędy", ex );

				if ( !_trzymajSfere )
				{
					if ( subiekt != null )
					{
						subiekt.Zakoncz();
					}
				}
				odp = false;
			}

			Loger.Instance.ZalogujWydajnoscMetody( bm.Stop() );
			return odp;
		}

		public bool ZapiszWartosciWPozycjach( long idDokumentu, int IdMagazynu, List<WartosciDoPozycjiSubiektGt> wartosci )
		{
			// A null or empty list is rejected with ArgumentNullException before any session is
			// opened.
			if ( ( wartosci ?? Enumerable.Empty<WartosciDoPozycjiSubiektGt>() ).Any() == false )
			{
				throw new ArgumentNullException( nameof( wartosci ) );
			}

			Loger.Instance.ZalogujInformacje( $"Zapisanie w pozycjach dokumentu {idDokumentu} wartości ({wartosci.Count})"
			 );

			Subiekt subiekt = GetTrzymanaLubNowaWtle();
			if ( subiekt == null )
			{
				throw new InvalidOperationException( "Nie udało się otworzyć subiekta" );
			}

			subiekt.MagazynId = IdMagazynu;

			try
			{
				SuDokument dokument = subiekt.Dokumenty.Wczytaj( idDokumentu );
				if ( dokument == null )
				{
					throw new Exception( "Nie udało się wczytać dokumentu: " + idDokumentu );
				}

				// GetRange makes a working copy, so the removals below never change the caller's
				// list.
				List<WartosciDoPozycjiSubiektGt> pozycjeDoWpisania = wartosci.GetRange( 0, wartosci.Count );
				foreach ( SuPozycja pozycja in dokument.Pozycje )
				{
					int idAsortymentu = (int)pozycja.TowarId;
					// Ilosc is cast to int, and each unit consumes one matching value: a line of
					// quantity 2 for product 5 with values 5:"A", 5:"B", 7:"C" gets Opis "A B",
					// and "C" stays for a later line with product 7.
					for ( int i = (int)pozycja.Ilosc; i > 0; i-- )
					{
						var wartoscDl = pozycjeDoWpisania.FirstOrDefault( x => x.IdAsortymentu == idAsortymentu );
						if ( wartoscDl != null )
						{
							if ( pozycja.Opis != null && !string.IsNullOrEmpty( pozycja.Opis.ToString() ) )
							{
								// A space is added only when Opis already has text, so the first
								// value is written with no leading space.
								pozycja.Opis += " ";
							}
							pozycja.Opis += wartoscDl.Wartosc;
							pozycjeDoWpisania.Remove( wartoscDl ); //tak by nie wpisywać ich dwa razy (gdyby pozycji było wiele i byłyby takie same
						}
					}
				}


				dokument.Zapisz();
				dokument.Zamknij();

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}
			}
			catch ( Exception ex )
			{
				Loger.Instance.ZalogujBlad( ex );

				if ( !_trzymajSfere )
				{
					if ( subiekt != null )
					{
						subiekt.Zakoncz();
					}
				}
				throw;
			}

			Loger.Instance.ZalogujInformacje( $"Zakończono wstawienie tekstu do uwag" );
			return true;
		}

		/// <summary>
		/// Ends only the session held in _uchwyt; sessions started per operation in non-held mode
		/// are ended by the operations themselves.
		/// </summary>
		public void Dispose()
		{
			ZakonczSfere();
		}

		/// <summary>
		/// Creates a PZ for the given counterparty with status Odlozony and Wystawil fixed to
		/// "DorvaTor", adds one line per item, saves it, and returns its id and number.
		/// </summary>
		public ReferencjaDokumentuZrodla UtworzPrzyjecieZewnetrzne( int idMagazynu, TworzonyDokument dokument, bool czyPokazacOkno )
		{
			var subiekt = GetTrzymanaLubNowaWtle();
			try
			{
				subiekt.MagazynId = idMagazynu;

				// Convert.ToInt32 throws FormatException or OverflowException for ids that are not
				// valid Int32 values, and the general catch logs them and ends a non-held session.
				int idKontrahenta = Convert.ToInt32( dokument.Kontrahent.Id );
				Kontrahent kontrahent = subiekt.KontrahenciManager.WczytajKontrahenta(idKontrahenta);

				var pz = subiekt.SuDokumentyManager.DodajPZ();
				pz.KontrahentId = kontrahent.Identyfikator;
				pz.OdbiorcaId = kontrahent.Identyfikator;

				pz.Wystawil = "DorvaTor";
				pz.NumerOryginalny = dokument.NumerZewnetrzny;
				pz.StatusDokumentu = SubiektDokumentStatusEnum.gtaSubiektDokumentStatusOdlozony;
				

				foreach ( PozycjaTworzonegoDokumentu pozycja in dokument.Pozycje )
				{
					int idTowaru = Convert.ToInt32( pozycja.towar.Id );
					subiekt.TowaryManager.WczytajTowar(idTowaru);
					SuPozycja nowaPozycja = (SuPozycja)pz.Pozycje.Dodaj(idTowaru);
					nowaPozycja.IloscJm = pozycja.Ilosc;
					// The quantity is set before the unit, both taken from the incoming line.
					nowaPozycja.Jm = pozycja.towar.Jm;
				}

				pz.Przelicz();
				try
				{
					pz.Zapisz();
				}
				catch ( COMException )
				{
					// The window is shown only when requested, and the rethrown COMException then
					// reaches the outer COM catch.
					if ( czyPokazacOkno )
					{
						pz.Wyswietl( false );
					}

					throw;
				}

				ReferencjaDokumentuZrodla referencjaDokumentuZrodla = new ReferencjaDokumentuZrodla()
				{
					IdDokumentu = pz.Identyfikator.ToString(),
					NumerDokumentu = pz.NumerPelny,
				};

				pz.Zamknij();

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}

				return referencjaDokumentuZrodla;
			}
			catch ( COMException cex )
			{
				Loger.Instance.ZalogujBlad( cex );

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}

				// Known codes leave through SprawdzCzyZnanyBlad; other codes are wrapped in a
				// plain Exception that carries the decimal code, its hex form and the COM message.
				SprawdzCzyZnanyBlad( cex );
				string shHex = "0x" + cex.ErrorCode.ToString( "X" );
				throw new Exception( $"Przy zapisie PZ wystąpił błąd sferyczny: {cex.ErrorCode} - {shHex} - {cex.Message}.", cex );
			}
			catch ( Exception ex )
			{
				Loger.Instance.ZalogujBlad( ex );

				if ( !_trzymajSfere )
				{
					subiekt.Zakoncz();
				}

				throw;
			}
		}
	}
}
