/*
 * Settings for the warehouse document import task. RodzajZadania is fixed to
 * ImportDokumentowDoMagazynu, and ImportDokumentowDoMagazynuService reads the document kind and
 * source id set here.
 */
using System;
using System.ComponentModel;
using DorvaTor.Automat.MODEL.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    [Serializable]
    public class ImportDokumentowDoMagazynuUstawienia : UstawienieZadaniaBase
    {
        private RodzajDokumentu _rodzajDokumentu;
        private string _idZrodla;

        public ImportDokumentowDoMagazynuUstawienia()
        {
            RodzajZadania = RodzajZadania.ImportDokumentowDoMagazynu;
        }

        [DisplayName("Rodzaj dokumentu")]
        [Description("Rodzaj importowanego dokumentu")]
        public RodzajDokumentu RodzajDokumentu
        {
            get => _rodzajDokumentu;
            set
            {
                // Rejestruj is called only when the enum value actually changes.
                if (_rodzajDokumentu == value)
                {
                    return;
                }

                _rodzajDokumentu = value;
                Rejestruj();
            }
        }

        [DisplayName("Identyfikator źródła")]
        [Description("Identyfikator systemu źródłowego z którego importowane będą dokumenty")]
        public string IdZrodla
        {
            get => _idZrodla;
            set
            {
                // The comparison is ordinal, so changing only the letter case still counts as a
                // change and calls Rejestruj.
                if (string.Equals(_idZrodla, value, StringComparison.Ordinal))
                {
                    return;
                }

                _idZrodla = value;
                Rejestruj();
            }
        }
        public override string ToString()
        {
            // Joins the enum's text and the id with one space. A null IdZrodla leaves a trailing
            // space.
            return RodzajDokumentu + " " + IdZrodla;
        }
    }
}
