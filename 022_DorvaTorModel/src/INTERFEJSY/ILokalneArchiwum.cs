/*
 * Places a file and returns a string, and finds a FileInfo by a string name.
 */
namespace DorvaTor.Model.INTERFEJSY
{
    public interface ILokalneArchiwum
    {
        string UmiescPlik(System.IO.FileInfo fi);
        System.IO.FileInfo WyszukajPlik(string wybranyPlikNazwaWArchiwum);
    }
}
