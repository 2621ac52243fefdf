/*
 * Two serializable value holders for settings: one pairs a method name with a credit position, and
 * the other pairs an export method with a value taken from remarks.
 */
namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    [System.Serializable]
    public class MapowanieSterowaniaKredytem
    {
        public MapowanieSterowaniaKredytem() { }

        public MapowanieSterowaniaKredytem(string metoda, string pozycjaKredytu)
        {
            Metoda = metoda;
            KredytPozycja = pozycjaKredytu;
        }

        public string Metoda { get; set; }

        public string KredytPozycja { get; set; }
    }



    [System.Serializable]
    public class MapowanieSterowaniaUwagami
    {
        public MapowanieSterowaniaUwagami() { }
        public MapowanieSterowaniaUwagami(ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metodaEksportu
            , string wartoscZUwag)
        {
            // Only this constructor rejects Brak, with InvalidOperationException; the
            // parameterless constructor and the ExportMethod setter accept any value.
            if (metodaEksportu == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Brak)
            {
                throw new System.InvalidOperationException("Brak podanej metody eksportu");
            }
            else
            {
                ExportMethod = metodaEksportu;
                WartoscZUwagi = wartoscZUwag;
            }
        }

        public ModelSTD.COMMON.ENUMS.MetodaEksportuEnum ExportMethod { get; set; }
        public string WartoscZUwagi { get; set; }
    }
}
