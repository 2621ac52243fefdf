/*
 * Keeps copies of files in one disk directory, set when the object is built, and later finds or
 * deletes them by their name within that directory. UmiescPlik gets a new name from
 * PrzygotujNazwe, copies the source file to it and returns only the file name. WyszukajPlik and
 * UsunPlik join that name back onto the same directory. If the directory is blank, UmiescPlik and
 * WyszukajPlik throw, while PrzygotujNazwe and UsunPlik use the blank directory as given.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DorvaTor.Model.BIBLIOTEKA
{
    public class ArchiwumService : INTERFEJSY.ILokalneArchiwum
    {
        private string _sciezka;
        public ArchiwumService( string sciezka )
        {
            _sciezka = sciezka ?? string.Empty;
        }

        public string PrzygotujNazwe( string rozszerzenie )
        {
            string sciezkaDoPliku = string.Empty;

            do
            {
                // The name is the current date and time followed by a GUID in its 32-digit "N"
                // form, so clashes are very unlikely. The loop still tries again whenever a file
                // with that name already exists.
                string nazwa = $"{DateTime.Now:yyy}_{DateTime.Now:MM}_{DateTime.Now:dd}_"+
                            $"{DateTime.Now:HHmmss}_{Guid.NewGuid():N}.{rozszerzenie}";
                sciezkaDoPliku = Path.Combine( _sciezka, nazwa );
            } while ( File.Exists( sciezkaDoPliku ) );

            return sciezkaDoPliku;
        }
        public string UmiescPlik( FileInfo fi )
        {
            if ( string.IsNullOrWhiteSpace( _sciezka ) )
                throw new InvalidOperationException( "Brak podanej ściezki do archiwum" );

            string sciezkaDoPliku = PrzygotujNazwe( fi.Extension );

            // Overwrite is false, so CopyTo throws if a file takes the target name between the
            // check and the copy. Only Name is returned, and callers store it as the file's
            // archive name.
            return fi.CopyTo( sciezkaDoPliku, false ).Name;
        }
        public FileInfo WyszukajPlik( string nazwaPliku )
        {
            if ( string.IsNullOrWhiteSpace( _sciezka ) )
                throw new InvalidOperationException( "Brak podanej ściezki do archiwum" );

            return new FileInfo( Path.Combine( _sciezka, nazwaPliku ) );
        }

        public void UsunPlik( string plikNazwaWArchiwum )
        {
            string sciezka = Path.Combine( _sciezka, plikNazwaWArchiwum );

            if ( File.Exists( sciezka ) )
            {
                File.Delete( sciezka );
                return;
            }
            // A missing file is an error here and is not silently ignored, so Biblioteka.UsunPlik
            // stops before it removes the database record.
            throw new InvalidOperationException( "Nie udało się usunąć pliku '" + sciezka + "' z archiwum dyskowego. Plik nie istnieje!" );
        }
    }
}
