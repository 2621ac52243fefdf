using System;

namespace DorvaTor.ModelSTD.NOSNIKI
{
    /// <summary>
    /// Nośnik z danymi swojego typu i kodami kreskowymi do wyświetlenia.
    /// </summary>
    [Serializable]
    public class NosnikDoWyswietlenia
    {
        public int IdNosnika { get; set; }
        public int IdSzablonu { get; set; }
        public string Nazwa { get; set; }
        public bool CzyWidoczny { get; set; }
        public string NazwaTypu { get; set; }
        public decimal Waga { get; set; }
        public decimal DopuszczalnaLadownosc { get; set; }
        public decimal DopuszczalnaWysokosc { get; set; }
        public decimal DopuszczalnaObjetosc { get; set; }
        public decimal WewnetrznaDlugosc { get; set; }
        public decimal WewnetrznaSzerokosc { get; set; }
        public decimal WewnetrznaWysokosc { get; set; }
        /// <summary>
        /// Kody kreskowe nośnika złączone przecinkiem.
        /// </summary>
        public string KodKreskowy { get; set; }
    }
}
