using DorvaTor.ModelSTD.MAGAZYN.STANY;
using System.Collections.Generic;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    /// <summary>
    /// Konwersja Skanów dla skanera
    /// </summary>
    public static class SkanKolektoraKonwerter
    {
        /// <summary>
        /// Konwertuje listę skanów w bazie na listę skanów dostępną w Rest API
        /// </summary>
        public static List<SkanDoPodsumowania> KonwertujNaSkanDoPodsumowania(List<DbModels.KolektorSkan> skany)
        {
            // The list must not be null; foreach on null throws.
            List<SkanDoPodsumowania> zwracane = new List<SkanDoPodsumowania>();

            foreach (var skan in skany)
            {
                var db = KonwertujNaSkanDoPodsumowania(skan);

                zwracane.Add(db);
            }

            return zwracane;
        }

        /// <summary>
        /// Konwertuje jeden skan
        /// </summary>
        public static SkanDoPodsumowania KonwertujNaSkanDoPodsumowania(DbModels.KolektorSkan skan)
        {
            SkanDoPodsumowania db = new SkanDoPodsumowania();
            db.Id = skan.Id;
            // A missing initial quantity becomes zero, as does a missing remaining quantity;
            // for example a null Ilosc with a null IloscPozostala gives 0 and 0.
            db.IloscPoczatkowa = skan.Ilosc ?? 0M;
            db.IloscPozostala = skan.IloscPozostala.GetValueOrDefault();
            db.IdKontenera = skan.IdKontenera.GetValueOrDefault();
            db.Kontener = skan.Kontener;
            db.Kod = skan.SkanowanyKod;
            db.IdTowaru = skan.IdTowaru;
            db.IdOperatora = skan.IdOperatora;
            // Only the exact string "1" marks the scan as incomplete.
            db.CzyNiepelny = skan.CzyNiepelny == "1";
            db.Uwagi = skan.Uwagi;
            db.IdDokumentu = skan.IdDokumentu;
            db.NumerDokumentu = skan.NumerDokumentu;

            return db;
        }
    }
}
