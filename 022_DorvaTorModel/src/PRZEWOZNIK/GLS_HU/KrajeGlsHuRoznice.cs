/*
 * Turns one KrajGlsHu value (Wegry, Rumunia or Slowacja) into the settings that differ between
 * those countries. These are the account-settings kind, the permission functions, the export
 * method, the print-settings file, the layout file name, the currency and the country code. The
 * constructor stores the country and fills every property at once, throwing
 * InvalidOperationException for any other value. Because _kraj is readonly, each later switch sees
 * one of the three accepted countries. Print settings are read through the injected settings
 * store.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_HU
{
	public class KrajeGlsHuRoznice
	{
		private readonly KrajGlsHu _kraj;

		private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;

		public RodzajUstawienia UstawieniaKont
		{
			get;
			private set;
		}

		public FunkcjaAplikacji UprawnieniaUstawienWydruku
		{
			get;
			private set;
		}

		public FunkcjaAplikacji UprawnieniaUstawienKont
		{
			get;
			private set;
		}

		public FunkcjaAplikacji UprawnieniaUsuwanieListu
		{
			get;
			private set;
		}

		public FunkcjaAplikacji UprawnieniaListReczny
		{
			get;
			private set;
		}

		public MetodaEksportuEnum MetodaEksportu
		{
			get;
			private set;
		}

		public KrajeGlsHuRoznice(KrajGlsHu kraj, IBazaUstawienPlikowych bazaUstawienPlikowych)
		{
			_kraj = kraj;
			_bazaUstawienPlikowych = bazaUstawienPlikowych;
			// Runs during construction, so the properties are set before any caller reads them. An
			// unsupported country makes the constructor fail.
			Ustaw();
		}

		private void Ustaw()
		{
			switch (_kraj)
			{
				case KrajGlsHu.Wegry:
				{
					UstawieniaKont = RodzajUstawienia.GlsHuKonta;
					// For each country, print settings and account settings are guarded by the
					// same permission function.
					UprawnieniaUstawienWydruku = FunkcjaAplikacji.GlsHuUstawieniaKonta;
					UprawnieniaUstawienKont = FunkcjaAplikacji.GlsHuUstawieniaKonta;
					UprawnieniaUsuwanieListu = FunkcjaAplikacji.GlsHuUsuniecieListu;
					UprawnieniaListReczny = FunkcjaAplikacji.GlsHuDodanieRecznego;
					MetodaEksportu = MetodaEksportuEnum.GlsHungary;
					break;
				}
				case KrajGlsHu.Rumunia:
				{
					UstawieniaKont = RodzajUstawienia.GlsRoKonta;
					UprawnieniaUstawienWydruku = FunkcjaAplikacji.GlsRoUstawieniaKonta;
					UprawnieniaUstawienKont = FunkcjaAplikacji.GlsRoUstawieniaKonta;
					UprawnieniaUsuwanieListu = FunkcjaAplikacji.GlsRoUsuniecieListu;
					UprawnieniaListReczny = FunkcjaAplikacji.GlsRoDodanieRecznego;
					MetodaEksportu = MetodaEksportuEnum.GlsRomania;
					break;
				}
				case KrajGlsHu.Slowacja:
				{
					UstawieniaKont = RodzajUstawienia.GlsSkKonta;
					UprawnieniaUstawienWydruku = FunkcjaAplikacji.GlsSkUstawieniaKonta;
					UprawnieniaUstawienKont = FunkcjaAplikacji.GlsSkUstawieniaKonta;
					UprawnieniaUsuwanieListu = FunkcjaAplikacji.GlsSkUsuniecieListu;
					UprawnieniaListReczny = FunkcjaAplikacji.GlsSkDodanieRecznego;
					MetodaEksportu = MetodaEksportuEnum.GlsSlovakia;
					break;
				}
				default:
				{
					throw new InvalidOperationException(string.Format("Brak mechanizmu ustalania właściwości dla kraju GLS: {0}", _kraj));
				}
			}
		}

		/// <summary>
		/// Each case reads the country-specific settings class from its own NAZWA_PLIKU file and
		/// returns it as the shared base type. Callers need a cast to reach country-only members.
		/// </summary>
		public UstawieniaWydrukuGlsHuBase GetUstawieniaWydruku()
		{
			switch (_kraj)
			{
				case KrajGlsHu.Wegry:
				{
					return _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuGlsHu>(UstawieniaWydrukuGlsHu.NAZWA_PLIKU);
				}
				case KrajGlsHu.Rumunia:
				{
					return _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuGlsRo>(UstawieniaWydrukuGlsRo.NAZWA_PLIKU);
				}
				case KrajGlsHu.Slowacja:
				{
					return _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuGlsSk>(UstawieniaWydrukuGlsSk.NAZWA_PLIKU);
				}
				default:
				{
					throw new InvalidOperationException(string.Format("Brak mechanizmu wczytania ustawień wydruku dla kraju GLS: {0}", _kraj));
				}
			}
		}

		/// <summary>
		/// Each country has its own hard-coded layout file name. A value matching no case falls
		/// through to the throw below.
		/// </summary>
		public string GetLayoutZestawienia()
		{
			switch (_kraj)
			{
				case KrajGlsHu.Wegry:
				{
					return "DgListyGlsHungary.xml";
				}
				case KrajGlsHu.Rumunia:
				{
					return "DgListyGlsRomania.xml";
				}
				case KrajGlsHu.Slowacja:
				{
					return "DgListyGlsSlovakia.xml";
				}
			}
			throw new InvalidOperationException(string.Format("Brak mechanizmu ustalenia nazwy pliku z zapisem layoutu zestawienia dla kraju: {0}", _kraj));
		}

		/// <summary>
		/// Returns ISO 4217 currency codes; for example, Slowacja yields "EUR", not a national
		/// currency. Other values return an empty string instead of throwing.
		/// </summary>
		public string GetWaluta()
		{
			switch (_kraj)
			{
				case KrajGlsHu.Wegry:
				{
					return "HUF";
				}
				case KrajGlsHu.Rumunia:
				{
					return "RON";
				}
				case KrajGlsHu.Slowacja:
				{
					return "EUR";
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns two-letter ISO country codes. GetTestowyOdbiorca uses this method to fill its
		/// country code.
		/// </summary>
		public string GetKodKraju()
		{
			switch (_kraj)
			{
				case KrajGlsHu.Wegry:
				{
					return "HU";
				}
				case KrajGlsHu.Rumunia:
				{
					return "RO";
				}
				case KrajGlsHu.Slowacja:
				{
					return "SK";
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Only Rumunia gets a filled test recipient, with its country code taken from GetKodKraju
		/// ("RO"). The other countries get an empty AdresGlsHu.
		/// </summary>
		public AdresGlsHu GetTestowyOdbiorca()
		{
			if (_kraj != KrajGlsHu.Rumunia)
			{
				return new AdresGlsHu();
			}
			return new AdresGlsHu()
			{
				Nazwa = "TEST",
				KodKraju = GetKodKraju(),
				KodPocztowy = "557260",
				Ulica = "Str. Ștefan cel Mare",
				Miasto = "Șelimbăr",
				Email = "biuro@firma.example",
				NumerDomu = "3",
				OsobaKontaktowa = "Test person",
				Telefon = "123123123",
				NumerDomuInfo = "ap. 113"
			};
		}
	}
}
