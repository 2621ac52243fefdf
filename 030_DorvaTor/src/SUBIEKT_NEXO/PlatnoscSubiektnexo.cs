/*
 * A serializable data holder with public settable identifiers, a payment form name, two decimal
 * amounts and a day count, plus an empty public constructor.
 */
using System;

namespace DorvaTor.SUBIEKT_NEXO
{
    [Serializable]
    public class PlatnoscSubiektNexo
    {
        public int Id { get; set; }

        public int IdDokumentu { get; set; }

        public int idFormyPlatnosci { get; set; }

        public string NazwaFormyPlatnosci { get; set; }

        public decimal KwotaPlatnosci { get; set; }

        public decimal KwotaDokumentu { get; set; }

        public int TerminDni { get; set; }

        public PlatnoscSubiektNexo() {}
    }
}
