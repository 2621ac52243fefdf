/*
 * Pairs a value with a file name; the constructor stores its nazwa argument as NazwaPliku.
 */
namespace DorvaTor.Model.COMON
{
    public class DodatkowaInformacjaDoZrzutu
    {
        public DodatkowaInformacjaDoZrzutu(string nazwa, string wartosc)
        {
            NazwaPliku = nazwa;
            Wartosc = wartosc;
        }

        public string Wartosc { get; set; }

        public string NazwaPliku { get; set; }
    }
}
