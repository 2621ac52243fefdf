/*
 * Turns the parameters read from one source record into a Pharmalink shipment list. The sender and
 * payer come from the account, and the recipient's address comes from the source. Carrier-specific
 * options are read through one SprawdzService, built in the constructor from the field contents,
 * error container, export method and account. GetList fills the header, then expands package rows
 * through GetPaczki, which picks each package type with GetTypPaczki.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
	public class ListPharmalinkEtykietaKonwerter
	{
		/// <summary>
		/// Created once per converter and shared by GetList, GetOdbiorca and GetTypPaczki, so every
		/// field read for this list goes through the same field contents and error container.
		/// </summary>
		private readonly SprawdzService _sprawdz;
		private readonly MetodaEksportuEnum _metoda;
		private readonly KontoPharmalink _konto;
		private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajuOpakowania;

		/// <summary>
		/// The account and the packaging-type mapping are required and throw ArgumentNullException
		/// when null. The field contents and error container are handed to SprawdzService without a
		/// check here.
		/// </summary>
		public ListPharmalinkEtykietaKonwerter(IZawartoscPola pola,
			IBledyPrzetwarzaniaKontener bledyPrzetwarzania,
			MetodaEksportuEnum metoda,
			KontoPharmalink konto,
			MapowanieRodzajuOpakowaniaService mapowanieRodzajuOpakowania)
		{
			_metoda = metoda;
			// Checked before SprawdzService is built, so a null account throws before the account
			// reaches that service.
			_konto = konto ?? throw new ArgumentNullException(nameof(konto));
			_mapowanieRodzajuOpakowania = mapowanieRodzajuOpakowania ?? throw new ArgumentNullException(nameof(mapowanieRodzajuOpakowania));
			_sprawdz = new SprawdzService(pola, konto, bledyPrzetwarzania, metoda);
		}

		public ListPharmalink GetList(OdczytaneParametryStaleZeZrodla parametry)
		{
			var list = new ListPharmalink();
			// Records the source data, import date and account on the list first, before any
			// carrier field is read.
			list.ZapiszDaneZrodla(parametry.GetDaneZrodla(), parametry.DataImportu, _konto);
			list.MetodaEksportu = _metoda;
			// The account's sender and payer go through KlonujSerializujac instead of being
			// assigned directly.
			list.Nadawca = SerializacjaXml.KlonujSerializujac<AdresPharmalink>(_konto.Nadawca);
			list.Platnik = SerializacjaXml.KlonujSerializujac<AdresPharmalink>(_konto.Platnik);
			// The recipient mixes source address data with carrier fields read through _sprawdz.
			list.Odbiorca = GetOdbiorca(parametry.Odbiorca, _sprawdz);
			list.Wlnk = _sprawdz.WezEnum<RodzajPrzesylkiPharmalink>(IdPolaPrzewoznika.PharmalinkWlnk);
			list.Typ = _sprawdz.WezEnum<TypPrzesylkiPharmalink>(IdPolaPrzewoznika.PharmalinkTypPrzesylki);
			list.TemperaturaPrzewozu = _sprawdz.WezEnum<TemperaturaPharmalink>(IdPolaPrzewoznika.PharmalinkTemperaturaPrzewozu);
			list.NumerListuKlienta = _sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkNumerListuKlienta);
			list.DataNadania = _sprawdz.WezDateTime(IdPolaPrzewoznika.PharmalinkDataNadania);
			list.GodzinaDostawy = _sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkGodzinaDostawy);
			list.Towar = parametry.Parametry.OpisZawartosci;
			list.Uwagi = _sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkUwagi);
			list.UwagiDostawa = _sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkUwagiDostawa);
			list.UwagiNaEtykiecie = _sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkUwagiEtykieta);
			list.Dokumenty = _sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkDokumenty);
			list.MPK = _sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkMPK);
			list.IdRejestratoraTemperatury = _sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkIdRejestratora);
			list.Pojemniki = _sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkPojemniki);
			list.KwotaPobrania = parametry.Parametry.KwotaPobrania;
			// Insurance is switched on only for a strictly positive amount. At 0 or below,
			// CzyUbezpieczenie and DeklarowanaWartosc keep the values the new list has, while the
			// cash-on-delivery amount above is copied whatever its value.
			if (parametry.Parametry.KwotaUbezpieczenia > 0)
			{
				list.CzyUbezpieczenie = true;
				list.DeklarowanaWartosc = parametry.Parametry.KwotaUbezpieczenia;
			}
			list.ZwrotDokumentow = _sprawdz.WezBool(IdPolaPrzewoznika.PharmalinkZwrotDokumentow);
			list.IloscDokumentowDoZwrotu = _sprawdz.WezInt(IdPolaPrzewoznika.PharmalinkIloscDokumentowDoZwrotu);
			list.PreawizacjaEmail = _sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkPreawizacjaEmail);
			list.PreawizacjaTelefon = _sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkPreawizacjaTelefon);
			list.GodzinyDostawyEmail = _sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkGodzinyDostawyEmail);
			list.PaletDoZwrotu = _sprawdz.WezInt(IdPolaPrzewoznika.PharmalinkLiczbaPaletDoZwrotu);
			list.PaletEuroDoZwrotu = _sprawdz.WezInt(IdPolaPrzewoznika.PharmalinkLiczbaPaletEuroDoZwrotu);
			list.PotwierdzeniePinem = _sprawdz.WezBool(IdPolaPrzewoznika.PharmalinkPotwierdzeniePIN);
			list.TelefonDoPrzeslaniaPin = _sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkPotwierdzeniePINTelefon);
			list.EmailDoPrzeslaniaPin = _sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkPotwierdzeniePINEmail);
			list.EmaillStatus = _sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkEmailStatus);
			list.EmailPotwierdzeniaWplaty = _sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkEmailPotwierdzeniaWplaty);
			// Packages are built last, after all header fields.
			list.Paczki = GetPaczki(parametry.Paczki);
			return list;
		}

		/// <summary>
		/// Expands each source row into Liczba identical packages. For example, rows with Liczba 2
		/// and 3 give 5 packages. A row with Liczba 0 or less adds nothing. Each package carries
		/// the row's full weight, not a share of it, and the row index i, not the package counter
		/// j, is passed on, so every copy of a row resolves its type the same way.
		/// </summary>
		private List<PaczkaPharmalink> GetPaczki(List<OdczytaneParametryPaczki> rekordy)
		{
			var lista = new List<PaczkaPharmalink>();

			for (int i = 0; i < rekordy.Count; i++)
			{
				var wiersz = rekordy[i];
				for (int j = 0; j < wiersz.Liczba; j++)
				{
					var paczka = new PaczkaPharmalink();
					paczka.Typ = GetTypPaczki(wiersz.Rodzaj, i, wiersz.RodzajZeSlownika);
					paczka.Waga = wiersz.Waga;

					lista.Add(paczka);
				}
			}
			return lista;
		}

		/// <summary>
		/// Name, phone, country, postal code, city and street come from the source address. Id,
		/// foreign code, short name and NIP are carrier fields read through sprawdz.
		/// </summary>
		private static AdresPharmalink GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla parametry, SprawdzService sprawdz)
		{
			return new AdresPharmalink
			{
				Id = sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkIdOdbiorcy),
				KodObcy = sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkKodObcyOdbiorcy),
				Nazwa = parametry.GetNazwaImieNazwisko(),
				NazwaSkrocona = sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkNazwaSkroconaOdbiorcy),
				Telefon = parametry.Telefon,
				Kraj = parametry.KodKraju,
				KodPocztowy = parametry.KodPocztowy,
				Miasto = parametry.Miejscowosc,
				Ulica = parametry.GetUlicaNumerDomu(),
				NIP = sprawdz.GetTekst(IdPolaPrzewoznika.PharmalinkNIPOdbiorcy)
			};
		}

		/// <summary>
		/// The package type has three possible sources. A non-blank row type marked as from the
		/// dictionary is mapped through the packaging-type mapping for the Pharmalink interface.
		/// Other non-blank text is parsed directly as TypPaczkiPharmalink, labelled "Rodzaj paczki"
		/// for that row. A blank or whitespace row type falls back to the PharmalinkTypPaczki field
		/// for the row index.
		/// </summary>
		private TypPaczkiPharmalink GetTypPaczki(string wierszRodzaj, int index, bool wierszRodzajZeSlownika)
		{
			if (!string.IsNullOrWhiteSpace(wierszRodzaj))
			{
				if (wierszRodzajZeSlownika)
				{
					return _sprawdz.WezRodzajPaczki<RodzajPaczkiInterfejsuPharmalink>(wierszRodzaj, index, _mapowanieRodzajuOpakowania, InterfejsPrzewoznika.Pharmalink).Typ;
				}
				else
				{
					return _sprawdz.WezEnum<TypPaczkiPharmalink>(wierszRodzaj, "Rodzaj paczki", index);
				}
			}

			return _sprawdz.WezEnum<TypPaczkiPharmalink>(IdPolaPrzewoznika.PharmalinkTypPaczki, index);
		}
	}
}
