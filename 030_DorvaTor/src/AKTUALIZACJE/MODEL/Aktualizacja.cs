using System;
using System.Collections.Generic;

namespace AKTUALIZACJE.MODEL
{
    /// <summary>
    /// Jedna wersja programu z pliku aktualizacji (aktualizacje.xml) wraz z listą jej zmian.
    /// </summary>
    public class Aktualizacja
    {
        public Aktualizacja()
        {
            Zmiany = new List<Zmiana>();
        }

        public string Wersja { get; set; }

        public DateTime Data { get; set; }

        public List<Zmiana> Zmiany { get; set; }
    }
}
