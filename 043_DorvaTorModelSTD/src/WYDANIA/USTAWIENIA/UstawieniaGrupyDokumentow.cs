/*
 * Pairs one condition-group reference with the settings that apply to documents of that group;
 * UstawieniaDlaGrupDokumentow holds a list of these.
 */
using System;
using DorvaTor.ModelSTD.ATRYBUTY;

namespace DorvaTor.ModelSTD.WYDANIA.USTAWIENIA
{
    /// <summary>
    /// Ustawienia przypisane do jednej grupy warunków.
    /// </summary>
    [Serializable]
    public class UstawieniaGrupyDokumentow
    {
        /// <summary>
        /// Creates an empty settings object, so Ustawienia is not null after either constructor.
        /// </summary>
        public UstawieniaGrupyDokumentow()
        {
            Ustawienia = new UstawieniaDlaGrupyDokumentow();
        }

        public UstawieniaGrupyDokumentow(ReferencjaGrupyWarunkow grupa) : this()
        {
            Grupa = grupa;
        }

        public ReferencjaGrupyWarunkow Grupa { get; set; }

        public UstawieniaDlaGrupyDokumentow Ustawienia { get; set; }
    }
}
