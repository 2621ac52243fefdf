/*
 * Holds one process-wide list of Apaczka countries, read from the APaczkaKraje.xml file in private
 * data rather than from the web service. The instance is created lazily under a lock.
 */
using DorvaTor.External.Apaczka.API;
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Apaczka
{
	public sealed class KrajeApaczka
	{
		private static KrajeApaczka _instancja = null;

		private List<KrajApaczka> Kraje;

		private static readonly object _lock = new object();

		public static KrajeApaczka Instance
		{
			get
			{
				lock (_lock)
				{
					if (_instancja == null)
					{
						_instancja = new KrajeApaczka();
					}
				}

				return _instancja;
			}
		}

		private KrajeApaczka()
		{
			PobierzKraje();
		}

		private void PobierzKraje()
		{
			// A null id in the stored file maps to 0.
			List<Country> wynik = DorvaTor.Model.COMON.Serializacja.DeSerializeObject<List<Country>>("APaczkaKraje.xml", MiejsceZapisu.DanePrywatne);

			Kraje = new List<KrajApaczka>();
			foreach (var item in wynik)
			{
				KrajApaczka krajApaczka = new KrajApaczka
				{
					Id = item.id ?? 0,
					Nazwa = item.name,
					Kod = item.code,
				};
				Kraje.Add(krajApaczka);
			}
		}

		public List<KrajApaczka> GetKraje()
		{
			// Reloads from the file whenever the list is empty, so an empty file is re-read on
			// every call.
			if (Kraje == null || !Kraje.Any())
			{
				PobierzKraje();
			}

			return Kraje;
		}
	}
}
