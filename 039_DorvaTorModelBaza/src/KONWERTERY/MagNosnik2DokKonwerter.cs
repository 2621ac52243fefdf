/*
 * Converts between MagNosnik2Dok rows, which link a carrier to a document, and carrier models.
 * KonwertujNaDokumentDoNosnika goes from rows to DokumentDoNosnika. It looks up each linked
 * document in a caller-supplied MagWydania list and converts it with MagWydaniaKonwerter.
 * KonwertujNaRekord and KonwertujNaRekordy go the other way, building new link rows for one
 * carrier and a set of document ids, stamped with the current time and the given user.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.NOSNIKI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public class MagNosnik2DokKonwerter
    {
        public static List<DokumentDoNosnika> KonwertujNaDokumentDoNosnika(List<MagNosnik2Dok> rekordy, List<MagWydania> wydania)
        {
            List<DokumentDoNosnika> zwrot = new List<DokumentDoNosnika>();

            foreach (MagNosnik2Dok przypisanie in rekordy)
            {
                DokumentDoNosnika d = new DokumentDoNosnika();

                d.IdNosnika = przypisanie.IdNosnika;

                // Each row triggers a linear search over wydania, so the caller must pass every
                // document the rows reference. The cost grows with rows times documents.
                MagWydania wydanie = wydania.FirstOrDefault(x => x.Id == przypisanie.IdDokumentu);
                // A missing document throws instead of being skipped. One dangling link therefore
                // aborts the whole conversion, and no partial list is returned.
                if (wydanie == null)
                {
                    throw new Exception($"Do nośnika {przypisanie.IdNosnika} przypisany jest dokument, który już nie istnieje: {przypisanie.IdDokumentu}");
                }

                d.Dokument = MagWydaniaKonwerter.KonwertujPojedynczy(wydanie);

                zwrot.Add(d);
            }

            return zwrot;
        }

        public static MagNosnik2Dok KonwertujNaRekord(int idNosnika, int userId, long idDokumentu)
        {
            // Ids of zero or below throw ArgumentNullException, named after idDokumentu.
            if(idDokumentu <= 0)
            {
                throw new ArgumentNullException(nameof(idDokumentu));
            }

            MagNosnik2Dok rekordPrzypisania = new MagNosnik2Dok()
            {
                DataUtworzenia = DateTime.Now
            };
            // The modification time copies the creation time, so both match exactly instead of
            // coming from two separate DateTime.Now calls.
            rekordPrzypisania.DataModyfikacji = rekordPrzypisania.DataUtworzenia;

            // The same user is recorded as both creator and modifier of a new link.
            rekordPrzypisania.IdUzytWpr = userId;
            rekordPrzypisania.IdUzytMod = userId;

            rekordPrzypisania.IdNosnika = idNosnika;
            rekordPrzypisania.IdDokumentu = idDokumentu;

            return rekordPrzypisania;
        }

        public static List<MagNosnik2Dok> KonwertujNaRekordy(int idNosnika, int userId, List<long> idDokumentow)
        {
            // A null or empty id list gives an empty list. A non-positive id anywhere throws: for
            // example, [5, 0] fails at 0 and nothing is returned.
            if(idDokumentow == null || !idDokumentow.Any())
            {
                return new List<MagNosnik2Dok>();
            }

            List<MagNosnik2Dok> zwrot = new List<MagNosnik2Dok>();
            foreach (long idDokumentu in idDokumentow)
            {
                MagNosnik2Dok rekordPrzypisania = KonwertujNaRekord(idNosnika, userId, idDokumentu);
                zwrot.Add(rekordPrzypisania);
            }

            return zwrot;
        }
    }
}
