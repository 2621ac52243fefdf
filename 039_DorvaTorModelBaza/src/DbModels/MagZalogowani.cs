/*
 * A plain record pairing an int user id with a time, a device string and a Klucz string, with no
 * logic.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class MagZalogowani
    {
        public long Id { get; set; }
        public int IdUzytkownika { get; set; }
        public DateTime DataZalogowania { get; set; }
        public string Urzadzenie { get; set; }
        public string Klucz { get; set; }
    }
}
