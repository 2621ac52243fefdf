/*
 * Wraps a task definition and copies its kind into Rodzaj. The constructor is private, so
 * instances can only be made inside this class.
 */
using DorvaTor.Automat.MODEL.ENUMS;
using System;

namespace DorvaTor.Automat.MODEL
{
    public class Zadanie
    {
        private DefinicjaZadania _definicja;

        private Zadanie(DefinicjaZadania definicja)
        {
            _definicja = definicja;
            Rodzaj = _definicja.Rodzaj;
        }

        public RodzajZadania Rodzaj { get; private set; }
        public string Guid { get; set; }
        public bool CzyPrzetwarzanie { get; private set; }

        public void Uruchom()
        { }
    }
}
