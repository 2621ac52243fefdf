/*
 * Collects the fetched tables for one processing run. The main record is stored as two separate
 * copies, one kept as fetched and one as the working record, which UstawPolaczona can later
 * replace with a combined table. Additional records are appended as given, without copying.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.POBIERANIE
{
    public class PobraneRekordy
    {
        public PobraneRekordy()
        {
            RekordyDodatkowe=new List<TabeleRekordu>();
        }


        public TabeleRekordu RekordPrzetwarzany { get; private set; }
        public TabeleRekordu RekordGlowny { get; private set; }
        public List<TabeleRekordu> RekordyDodatkowe { get; private set; }

        public void DodajGlowny(TabeleRekordu rekordGlowny)
        {
            // Separate copies let the working record change while the fetched main record stays
            // intact.
            RekordPrzetwarzany = rekordGlowny.Copy();
            RekordGlowny = rekordGlowny.Copy();
        }

        public void DodajRekordDodatkowy(TabeleRekordu dodatkowy)
        {
            RekordyDodatkowe.Add(dodatkowy);
        }

        public void dodajRekordyDodatkowe(List<TabeleRekordu> dodatkowe)
        {
            foreach (var tabeleRekordu in dodatkowe)
            {
                DodajRekordDodatkowy(tabeleRekordu);
            }
        }

        public void UstawPolaczona(TabeleRekordu tabelaPolaczona)
        {
            // The table is stored by reference, not copied, and RekordGlowny is left as it was.
            RekordPrzetwarzany = tabelaPolaczona;
        }
    }
}
