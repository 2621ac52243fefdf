using System.ComponentModel;

namespace DorvaTor.ModelSTD
{
    /// <summary>
    /// Gotowe argumenty PropertyChanged; ta część zawiera właściwości klas modułu magazynu.
    /// </summary>
    public static partial class ig
    {
        public static readonly PropertyChangedEventArgs CzyAktywne = new PropertyChangedEventArgs(nameof(CzyAktywne));
        public static readonly PropertyChangedEventArgs DniDo = new PropertyChangedEventArgs(nameof(DniDo));
        public static readonly PropertyChangedEventArgs DniOd = new PropertyChangedEventArgs(nameof(DniOd));
        public static readonly PropertyChangedEventArgs GodzinaDo = new PropertyChangedEventArgs(nameof(GodzinaDo));
        public static readonly PropertyChangedEventArgs GodzinaOd = new PropertyChangedEventArgs(nameof(GodzinaOd));
        public static readonly PropertyChangedEventArgs IdPozycji = new PropertyChangedEventArgs(nameof(IdPozycji));
        public static readonly PropertyChangedEventArgs LiczbaPunktow = new PropertyChangedEventArgs(nameof(LiczbaPunktow));
        public static readonly PropertyChangedEventArgs NazwaKolumny = new PropertyChangedEventArgs(nameof(NazwaKolumny));
        public static readonly PropertyChangedEventArgs OczekiwanaWartosc = new PropertyChangedEventArgs(nameof(OczekiwanaWartosc));
        public static readonly PropertyChangedEventArgs Pole = new PropertyChangedEventArgs(nameof(Pole));
        public static readonly PropertyChangedEventArgs Punkty = new PropertyChangedEventArgs(nameof(Punkty));
        public static readonly PropertyChangedEventArgs Rozbieznosci = new PropertyChangedEventArgs(nameof(Rozbieznosci));
        public static readonly PropertyChangedEventArgs SposobPorownania = new PropertyChangedEventArgs(nameof(SposobPorownania));
        public static readonly PropertyChangedEventArgs WartoscObecna = new PropertyChangedEventArgs(nameof(WartoscObecna));
        public static readonly PropertyChangedEventArgs WartoscPoprzednia = new PropertyChangedEventArgs(nameof(WartoscPoprzednia));
        public static readonly PropertyChangedEventArgs Zapytania = new PropertyChangedEventArgs(nameof(Zapytania));
        public static readonly PropertyChangedEventArgs ZwiekszajZnaki = new PropertyChangedEventArgs(nameof(ZwiekszajZnaki));
    }
}
