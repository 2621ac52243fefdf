/*
 * Holds a Wersja1 number, a DataUpgrade moment and an Aplikacja string. The class has no Id
 * property.
 */
namespace DorvaTor.Model.Baza.DbModels
{
    using System;
    
    public class Wersja
    {
        public int Wersja1 { get; set; }
        public System.DateTime DataUpgrade { get; set; }
        public string Aplikacja { get; set; }
    }
}
