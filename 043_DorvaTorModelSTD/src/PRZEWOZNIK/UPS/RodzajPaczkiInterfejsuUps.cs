/*
 * UPS variant of RodzajPaczkiInterfejsuBase carrying a packaging Kod and Nazwa, as produced by
 * GeneratorRodzajowPaczekUps.Konwertuj and checked there by exact type.
 */
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.UPS
{
    [Serializable]
    public class RodzajPaczkiInterfejsuUps : OPAKOWANIA.RODZAJ.RodzajPaczkiInterfejsuBase
    {
        private string? _kod;
        private string? _nazwa;

        public RodzajPaczkiInterfejsuUps()
        {
            // Setting Api to Ups at construction tags each new instance with its carrier, so code
            // holding the base type can tell UPS mappings apart.
            Api = InterfejsPrzewoznika.Ups;
        }

        public string? Kod
        {
            get { return _kod; }
            set
            {
                if (string.Equals(_kod, value))
                {
                    return;
                }
                _kod = value;
                RaisePropertyChanged();
            }
        }
        public string? Nazwa
        {
            get { return _nazwa; }
            set
            {
                if (string.Equals(_nazwa, value))
                {
                    return;
                }
                _nazwa = value;
                RaisePropertyChanged();
            }
        }

        public override string ToString()
        {
            // Joins the text from Api.GetOpisAlboWartosc with Kod and Nazwa, giving "<api text> -
            // 21 - UPS Express Box"; a null Kod or Nazwa shows as empty.
            string opis = Api.GetOpisAlboWartosc();
            return $"{opis} - {Kod} - {Nazwa}";
        }
    }
}
