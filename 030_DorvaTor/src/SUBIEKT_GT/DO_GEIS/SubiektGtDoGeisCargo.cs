/*
 * Builds a GEIS shipment record (ListGeis) from a Subiekt GT document. Konwetuj first picks the
 * distribution channel from the export method, then fills the sender, recipient, contact,
 * services, parcels, pickup date, identifier and reference texts through private static helpers.
 * Each helper reads only the document and the settings passed in, so nothing is kept between
 * calls. The channel has to be set before the parcels are built, because both parcel builders read
 * it to decide whether the unit code and dimensions are filled.
 */
using DorvaTor.Model.COMON.PODPACZKI;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.PACZKI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DorvaTor.SUBIEKT_GT.DO_GEIS
{
    public class SubiektGtDoGeisCargo
    {
		public static ListGeis Konwetuj(DokumentSubiektGT dokument, SubiektGtDoGeisCargoUstawienia ustawienia, KontoGeis konto, MetodaEksportuEnum metoda, IZwracajacyPozycjeDokumentuSubiektGt pozycje, DefinicjePaczekSubiektGtService definicjePaczek, MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek, List<WartoscSlownikaNazwa> kodyJednostek)
		{
			var rekord = new ListGeis();

			// Only the two GEIS export methods map to a distribution channel (GeisCargo to Cargo,
			// Geis to Parcel); any other method stops the conversion before anything is filled in.
			switch (metoda)
			{
				case MetodaEksportuEnum.GeisCargo:
					rekord.KanalDystrybucji = KanalDystrybucjiGeis.Cargo;
					break;
				case MetodaEksportuEnum.Geis:
					rekord.KanalDystrybucji = KanalDystrybucjiGeis.Parcel;
					break;
				default:
					throw new NotImplementedException(string.Format("Nie da sie skonwertować metody {0} na {1}", metoda, nameof(rekord.KanalDystrybucji)));
			}


			// Source data and the account are recorded before the other fields, so the record
			// holds them even if a later step throws.
			rekord.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.DataImportu, konto);
			rekord.MetodaEksportu = metoda;


			// With the account's own sender data switched off, the sender is left as an empty
			// AdresGeis rather than null.
			rekord.InnyAdresNadawcy = konto.InneDaneNadawcy;
			if (konto.InneDaneNadawcy)
			{
				rekord.Nadawca = konto.DaneNadawcy;
			}
			else
			{
				rekord.Nadawca = new AdresGeis();
			}

			rekord.Odbiorca = GetOdbiorca(dokument.AdresDostawy, ustawienia.DomyslnyKodKraju);
			rekord.KontaktOdbiorcy = GetKontaktOdbiorcy(dokument.AdresDostawy);
			rekord.Uslugi = GetUslugi(dokument, ustawienia);

			// Parcels come either from package definitions, expanded per piece, or as one parcel
			// built from document and default values. Both read rekord.KanalDystrybucji, which is
			// set by the switch above.
			if (ustawienia.CzyPaczkiZDefinicji)
			{
				rekord.Podpaczki = GetPodpaczkiZDefinicji(dokument, ustawienia, rekord.KanalDystrybucji, pozycje, definicjePaczek, mapowanieRodzajuPaczek, kodyJednostek);
			}
			else
			{
				rekord.Podpaczki = GetPodpaczki(dokument, ustawienia, rekord.KanalDystrybucji);
			}

			// The pickup date comes from the date settings at the time of conversion, not from any
			// date on the document.
			var wyznaczenieDatyService = new WyznaczenieDatyService(ustawienia.GetUstawieniaDatyOdbioru());
			rekord.DataOdbioru = wyznaczenieDatyService.Wyznacz();

			// The "N" format gives 32 hex digits, so each conversion gets a fresh identifier and
			// converting one document twice yields two different records.
			rekord.Guid = Guid.NewGuid().ToString("N").Replace("-", "");


			rekord.NumerReferencyjny = GetNumerReferencyjny(dokument, ustawienia);
			rekord.NumerZewnetrzny = GetNumerZewnetrzny(dokument, ustawienia);
			rekord.UwagiDlaOdbiorcy = GetUwagiDlaOdbiorcy(dokument, ustawienia);
			rekord.UwagiDlaKierowcy = string.Empty;

			return rekord;
		}



		/// <summary>
		/// The configured default remarks come first and the document title second, so "Kruche"
		/// plus title "ZK 17/A" gives the list ["Kruche", "ZK 17/A"] before joining.
		/// </summary>
		private static string GetUwagiDlaOdbiorcy(DokumentSubiektGT dokument, SubiektGtDoGeisCargoUstawienia ustawienia)
		{
            List<string> lista = new List<string>();
            if(string.IsNullOrWhiteSpace(ustawienia.DomyslneUwagiDlaOdbiorcy) == false)
            {
				lista.Add(ustawienia.DomyslneUwagiDlaOdbiorcy);
            }

            if(ustawienia.DodajTytulDokumentuDoUwagDlaOdbiorcy && string.IsNullOrWhiteSpace(dokument.DokumentTytul) == false)
            {
                // With a pattern set, only the first match of the title is added, so pattern \d+
                // on "ZK 17/A" adds "17". If nothing matches, no title text is added at all.
                if (string.IsNullOrWhiteSpace(ustawienia.DodajTytulDokumentuDoUwagDlaOdbiorcyRegex) == false)
                {
					var match = Regex.Match(dokument.DokumentTytul, ustawienia.DodajTytulDokumentuDoUwagDlaOdbiorcyRegex);
                    if (match.Success)
                    {
						lista.Add(match.Value);
                    }
				}
                else
                {
					lista.Add(dokument.DokumentTytul);
				}
			}

			return Laczenie.ZlaczStringi(lista, "; ");
		}

		/// <summary>
		/// Numbers are added in a fixed order: full, source, final, original. Each flag adds its
		/// number without checking it for null or blank.
		/// </summary>
		private static string GetNumerZewnetrzny(DokumentSubiektGT dokument, SubiektGtDoGeisCargoUstawienia ustawienia)
		{
			List<string> lista = new List<string>();

			if (ustawienia.DodajNumerDOkumentuDoNrZew)
			{
				lista.Add(dokument.NumerPelny);
			}

			if (ustawienia.DodajNumerZrodlowyDoNrZew)
			{
				lista.Add(dokument.NumerZrodlowy);
			}

            if (ustawienia.DodajNumerKoncowyDoNrZew)
            {
				lista.Add(dokument.NumerKoncowy);
			}

            if (ustawienia.DodajNumerOryginaluDoNrZew)
            {
				lista.Add(dokument.NumerOryginalu);
			}

			return Laczenie.ZlaczStringi(lista, "; ");
		}

		/// <summary>
		/// Same flags and order as the external number, but each controlled by its own NrRef
		/// setting, so the two fields can hold different sets of numbers.
		/// </summary>
		private static string GetNumerReferencyjny(DokumentSubiektGT dokument, SubiektGtDoGeisCargoUstawienia ustawienia)
		{
			List<string> lista = new List<string>();

			if (ustawienia.DodajNumerDOkumentuDoNrRef)
			{
				lista.Add(dokument.NumerPelny);
			}

			if (ustawienia.DodajNumerZrodlowyDoNrRef)
			{
				lista.Add(dokument.NumerZrodlowy);
			}

			if (ustawienia.DodajNumerKoncowyDoNrRef)
			{
				lista.Add(dokument.NumerKoncowy);
			}

			if (ustawienia.DodajNumerOryginaluDoNrRef)
			{
				lista.Add(dokument.NumerOryginalu);
			}

			return Laczenie.ZlaczStringi(lista, "; ");
		}


		/// <summary>
		/// The contact name is the delivery address name, not split like the recipient name. The
		/// phone is passed through TelefonGeis.OczyscIDodaj48.
		/// </summary>
		private static KontaktGeis GetKontaktOdbiorcy(AdresSubiektGt adresDostawy)
		{
			return new KontaktGeis()
			{
				Nazwa = adresDostawy.Nazwa,
				Email = adresDostawy.Email,
				Telefon = TelefonGeis.OczyscIDodaj48(adresDostawy.Telefon),
			};
		}


		private static List<PodpaczkaGeis> GetPodpaczkiZDefinicji(DokumentSubiektGT dokument, SubiektGtDoGeisCargoUstawienia ustawienia, KanalDystrybucjiGeis kanal, IZwracajacyPozycjeDokumentuSubiektGt pozycje, DefinicjePaczekSubiektGtService definicjePaczek, MapowanieRodzajuOpakowaniaService mapowanieRodzajuOpakowaniaService, List<WartoscSlownikaNazwa> kodyJednostek)
		{
			var lista = new List<PodpaczkaGeis>();

            // A definition with Liczba 3 yields three separate parcels, each with LiczbaSztuk 1
            // and the single-piece weight. A Liczba of 0 or less yields none.
            foreach (var paczka in definicjePaczek.GetPodpaczki(dokument, pozycje))
            {

                for (int i = 0; i< paczka.Liczba; i++)
                {
					PodpaczkaGeis podpaczka = new PodpaczkaGeis();
					podpaczka.LiczbaSztuk = 1;
					podpaczka.Waga = paczka.WagaPojedynczej;
					podpaczka.Opis = string.Empty;

					// Unit code and dimensions are only filled on Cargo; a Parcel-channel parcel
					// carries just the count and weight.
					if (kanal == KanalDystrybucjiGeis.Cargo)
                    {

						// The default Cargo unit is set first and stays when the definition has no
						// Rodzaj; a mapped Rodzaj overwrites it below.
						podpaczka.KodJednostkiManipulacyjnej = ustawienia.DomyslnaJednostkaCargo;

                        if (string.IsNullOrEmpty(paczka.Rodzaj) == false)
                        {
                            // The package kind is mapped to a GEIS parcel type, whose dictionary
                            // ID must exist in kodyJednostek. A missing ID throws with the user
                            // guidance below instead of sending an unknown code.
                            RodzajPaczkiInterfejsuGeis rodzajGeisDM = (RodzajPaczkiInterfejsuGeis)mapowanieRodzajuOpakowaniaService.GetTyp<RodzajPaczkiInterfejsuGeis>(paczka.Rodzaj, ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.Geis);

                            WartoscSlownikaNazwa wartosc = kodyJednostek.FirstOrDefault((x) => { return x.ID == rodzajGeisDM.IdWartosciSlownika; });
							if (wartosc == null)
							{
								throw new KomunikatZOpisemException(string.Format("Kod jednostki '{0}' ({1}) wybrany w mapowaniu dla rodzaju opakowania '{2}' nie istnieje w słowniku kodów opakowań GEIS", rodzajGeisDM.KodJednostkiManipulacyjnej, rodzajGeisDM.IdWartosciSlownika, paczka.Rodzaj), new List<string> {
									"Sprawdź w słowniku mapowań rodzajów opakowania na rodzaj paczki poprawność mapowania",
									"2. Sprawdź czy w słowniku kodów opakowań GEIS znajduje się odpowiednia wartosć i czy jest aktywna"
								});
							}
							podpaczka.KodJednostkiManipulacyjnej = wartosc.Nazwa;
						}
						

						podpaczka.Dlugosc = paczka.Dlugosc;
						podpaczka.Szerokosc = paczka.Szerokosc;
						podpaczka.Wysokosc = paczka.Wysokosc;
						// Volume is derived from the dimensions just copied, so it always matches
						// what the parcel reports.
						podpaczka.Objetosc = ObliczanieObjetosciGeis.Oblicz(podpaczka.Dlugosc, podpaczka.Szerokosc, podpaczka.Wysokosc);
					}

					lista.Add(podpaczka);
				}
            }

			return lista;
		}


        /// <summary>
        /// Always returns exactly one parcel with LiczbaSztuk 1, whatever the document contains.
        /// </summary>
        private static List<PodpaczkaGeis> GetPodpaczki(DokumentSubiektGT dokument, SubiektGtDoGeisCargoUstawienia ustawienia, KanalDystrybucjiGeis kanal)
		{
			PodpaczkaGeis podpaczka = new PodpaczkaGeis();
			podpaczka.LiczbaSztuk = 1;

			// Document weight wins over the default weight. If neither setting is on, Waga keeps
			// whatever value a new PodpaczkaGeis starts with.
			if (ustawienia.WagaZDokumentu)
			{
				podpaczka.Waga = dokument.WagaPozycji;
			}
			else if (ustawienia.WsatwiajDomyslnaWage)
			{
				podpaczka.Waga = ustawienia.DomyslnaWaga;
			}

			podpaczka.Opis = string.Empty;


            // Unit code and dimensions are only filled on Cargo; a Parcel-channel parcel carries just the count
            // and weight.
            if (kanal == KanalDystrybucjiGeis.Cargo)
            {

				podpaczka.KodJednostkiManipulacyjnej = ustawienia.DomyslnaJednostkaCargo;
				podpaczka.Dlugosc = ustawienia.DomyslnaDlugoscCargo;
				podpaczka.Szerokosc = ustawienia.DomyslnaSzerokoscCargo;
				podpaczka.Wysokosc = ustawienia.DomyslnaWysokoscCargo;
				podpaczka.Objetosc = ObliczanieObjetosciGeis.Oblicz(podpaczka.Dlugosc, podpaczka.Szerokosc, podpaczka.Wysokosc);
            }

            return new List<PodpaczkaGeis>() { podpaczka };
		}


		/// <summary>
		/// Each service is driven by either the document or a settings flag. Values not chosen here
		/// keep their defaults from a new UslugiGeis.
		/// </summary>
		private static UslugiGeis GetUslugi(DokumentSubiektGT dokument, SubiektGtDoGeisCargoUstawienia ustawienia)
		{
			var uslugi = new UslugiGeis();

			uslugi.KwotaPobrania = dokument.KwotaPobrania;

			// Express cash on delivery is only set when there is an amount to collect. With
			// KwotaPobrania 0, the setting is ignored.
			if (dokument.KwotaPobrania > 0)
			{
				uslugi.PobranieExpres = ustawienia.UstawiajPobranieExpress;
			}

			uslugi.NumerRachunkuBankowego = ustawienia.NumerRachunkuBankowego;
			// A blank document currency falls back to the default currency, and the insurance
			// currency below uses the same rule.
			uslugi.WalutaPobrania = !string.IsNullOrWhiteSpace(dokument.Waluta) ? dokument.Waluta : ustawienia.DomyslnaWaluta;

			// Insurance uses the document value first and the default amount second; with both
			// settings off, no amount is set.
			if (ustawienia.UbezpieczenieZWartosci)
			{
				uslugi.KwotaUbezpieczenia = dokument.Wartosc;
			}
			else if (ustawienia.WstawiajDomyslneUBezpieczenie)
			{
				uslugi.KwotaUbezpieczenia = ustawienia.DomyslnaKwotaUbezpieczenie;
			}

			uslugi.WalutaUbezpieczenia = !string.IsNullOrWhiteSpace(dokument.Waluta) ? dokument.Waluta : ustawienia.DomyslnaWaluta;

			uslugi.AdresPrywatnyB2C = ustawienia.ZaznaczAdresPrywatnyB2C;

			// The B2C, SMS and phone notice numbers all come from the delivery address phone. Each
			// is filled only when its service is switched on.
			if (ustawienia.ZaznaczAdresPrywatnyB2C)
			{
				uslugi.AdresPrywatnyB2CTel = TelefonGeis.OczyscIDodaj48(dokument.AdresDostawy.Telefon);
			}

			uslugi.AwizacjaSmsDostawy = ustawienia.ZaznaczAwizacjaSmsDostawy;

			if (uslugi.AwizacjaSmsDostawy)
			{
				uslugi.AwizacjaSmsDostawyTel = TelefonGeis.OczyscIDodaj48(dokument.AdresDostawy.Telefon);
			}

			uslugi.AwizacjaTelefonicznaDostawy = ustawienia.ZaznaczAwizacjaTelDostawy;

			if (uslugi.AwizacjaTelefonicznaDostawy)
			{
				uslugi.AwizacjaTelefonicznaDostawyTel = TelefonGeis.OczyscIDodaj48(dokument.AdresDostawy.Telefon);
			}

            // This setting can only turn Niestandard on; when it is off, the property is not
            // touched.
            if (ustawienia.DomyslnyNiestandard)
            {
				uslugi.Niestandard = true;
			}



			return uslugi;
		}


		private static AdresGeis GetOdbiorca(AdresSubiektGt adresDostawy, string domyslnyKodKraju)
		{
			AdresGeis odbiorca = new AdresGeis();

			var nazwa = adresDostawy.Nazwa ?? string.Empty;

			// A 70-character name gives Nazwa1 its first 50 characters and Nazwa2 the remaining
			// 20. Nazwa2 is not cut further, and a null name becomes an empty Nazwa1.
			if (nazwa.Length > 50)
			{
				odbiorca.Nazwa1 = nazwa.Substring(0, 50);
				odbiorca.Nazwa2 = nazwa.Substring(50);
			}
			else
			{
				odbiorca.Nazwa1 = nazwa;
			}

			odbiorca.Ulica = StringUtils.GetUlicaZNumerem(adresDostawy.Ulica, adresDostawy.NumerDomu, adresDostawy.NumerLokalu);
			odbiorca.KodPocztowy = adresDostawy.KodPocztowy;
			// A blank country code on the delivery address falls back to the configured default.
			odbiorca.KodKraju = !string.IsNullOrWhiteSpace(adresDostawy.KodKraju) ? adresDostawy.KodKraju : domyslnyKodKraju;
			odbiorca.Miasto = adresDostawy.Miasto;

			return odbiorca;
		}
    }
}
