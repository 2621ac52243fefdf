/*
 * Manages library documents and their files. Queries and records go to a HistoriaBiblioteki store,
 * and file contents go to that store, to a disk archive or to both, as the settings'
 * SposobPrzechowania decides. Adding a file checks its size, reads its bytes when the database
 * keeps content, copies it to the archive when the archive is used, and then saves the record to
 * get its ID. Reading content asks the store first and falls back to the archive through the
 * file's NazwaWArchiwum. OdswiezUstawienia swaps the settings and rebuilds the archive service,
 * and the constructor calls it too.
 */
using DorvaTor.Model.BIBLIOTEKA.ENUMS;
using DorvaTor.Model.BIBLIOTEKA.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using ILokalneArchiwum = DorvaTor.Model.BIBLIOTEKA.INTERFEJSY.ILokalneArchiwum;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.BIBLIOTEKA
{
    public class Biblioteka : IPobieraniePlikowZBiblioteki, IWyszukiwanieWBibliotece
    {
        #region Pola i konstruktor
        /// <summary>
        /// The store for documents, file records and file contents. Every query and write in this
        /// class ends here.
        /// </summary>
        private HistoriaBiblioteki _historia;
        /// <summary>
        /// This is rebuilt from LokalizacjaArchiwum each time OdswiezUstawienia runs. An instance
        /// obtained earlier from GetArchiwumLokalne keeps pointing at the old directory.
        /// </summary>
        private ArchiwumService _archiwumDyskowe;
        private UstawieniaBiblioteki _ustawienia;
        ///<summary>
        ///<param name="ustawienia"> Ustawienia systemu biblioteki. Takie valrelio:
        /// - maksymlany rozmiar pliku do wrzucenia do biblioteki
        /// - katalog lokalny archiwum dyskowego
        /// - rodzaj przechowywania: tylko w bazie/tylko w archiwum/baza+archiwum
        /// </param>
        ///<param name="historia"> Interfejs dostep ado danych przechowywanych w bazie danych na biblioteki. 
        /// Dokumenty, pliki</param>
        ///</summary>
        public Biblioteka( UstawieniaBiblioteki ustawienia, HistoriaBiblioteki historia )
        {
            _historia = historia;
            // The settings must not be null, because OdswiezUstawienia reads LokalizacjaArchiwum
            // from them straight away.
            OdswiezUstawienia( ustawienia );
        }
        #endregion

        public List<DokumentBiblioteki> PobierzDokumenty( ParametryWyszukiwaniaWBibliotece parametry,
                                                    DateTime dataOtrzymaniaOd, DateTime dataOtrzymaniaDo,
                                                    DateTime dataPrzekazaniaOd, DateTime dataPrzekazaniaDo,
                                                    int idDokumentu )
        {
            return _historia.PobierzDokumenty( parametry, dataOtrzymaniaOd, dataOtrzymaniaDo,
                                                    dataPrzekazaniaOd, dataPrzekazaniaDo, idDokumentu, null );
        }

        public List<DokumentBiblioteki> WyszukajDokumenty( ParametryWyszukiwaniaDokumentow parametry )
        {
            return _historia.WyszukajDokumenty( parametry );
        }
        public List<DokumentBiblioteki> PobierzDokumenty( List<int> idDokumentow )
        {
            return _historia.PobierzDokumenty( idDokumentow );
        }

        public PlikBiblioteki DodajPlik( RodzajObiektu rodzajObiektu, int idObiektu,
                                        System.IO.FileInfo fi )
        {
            // The existence check runs before PlikBiblioteki is built, so a missing path never
            // reaches the size check or the storage steps.
            if ( fi.Exists == false )
                throw new InvalidOperationException( "Nie można dodać pliku '" +
                                    fi.FullName + "' do biblioteki - ten plik nie istnieje!" );

            // The size limit is compared directly with Rozmiar. A file exactly at the limit is
            // accepted, and only larger ones are rejected.
            PlikBiblioteki nowyPlik = new PlikBiblioteki( rodzajObiektu, idObiektu, fi );

            //1. Kontrola wielkości pliku
            if ( nowyPlik.Rozmiar > _ustawienia.MaksymalnyRozmiarPliku )
                throw new KomunikatException( string.Format( "Wielkość pliku nie może przekroczyć: {0} kB (rozmiar pliku: {1})",
                                _ustawienia.MaksymalnyRozmiarPliku, nowyPlik.Rozmiar ) );

            // This stays null under TylkoArchiwum, so the store gets no bytes.
            // PobierzZawartoscPliku then finds null and reads the file from the archive instead.
            byte[] zawartosc = null;
            //2. Pobranie zawartości pliku
            if ( _ustawienia.SposobPrzechowania == SposobPrzechowaniaPlikow.TylkoBaza
                || _ustawienia.SposobPrzechowania == SposobPrzechowaniaPlikow.BazaIArchiwum )
            {
                // The whole file is read into memory at once, and the size limit above bounds how
                // large that can be.
                zawartosc = System.IO.File.ReadAllBytes( fi.FullName );
            }

            //3. Sprawdzenie czy archiwum lokalne jest włączone
            if ( _ustawienia.SposobPrzechowania == SposobPrzechowaniaPlikow.TylkoArchiwum
                || _ustawienia.SposobPrzechowania == SposobPrzechowaniaPlikow.BazaIArchiwum )
            {
                // The archive copy is made before the database insert. If the insert below throws,
                // the copied file stays in the archive directory without a record.
                nowyPlik.NazwaWArchiwum = _archiwumDyskowe.UmiescPlik( fi );
            }
            //5. Wstawienie informacji do bazy danych wraz z ewentualnie przekopiowanym plikiem
            nowyPlik.ID = this._historia.DodajPlik( nowyPlik, zawartosc );

            // The returned object carries the ID given by the store and, when the file was
            // archived, its archive name.
            return nowyPlik;
        }
        public bool UsunPlik( PlikBiblioteki plik, int idUzytkownika )
        {
            // The archive file is deleted first. If it is missing, ArchiwumService.UsunPlik
            // throws, so the database record is kept.
            if ( string.IsNullOrWhiteSpace( plik.NazwaWArchiwum ) == false )
            {
                _archiwumDyskowe.UsunPlik( plik.NazwaWArchiwum );
            }
            return this._historia.UsunPlik( plik.ID, idUzytkownika );
        }

        public int DodajDokument( DokumentBiblioteki nowyDokument )
        {
            // The right that is checked depends on CzyWzorzec: adding a template and adding an
            // ordinary document are separate rights. The store is called only if Kontroluj
            // returns.
            if ( nowyDokument.CzyWzorzec == true )
            {
                Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Kontroluj( FunkcjaAplikacji.BibliotekaDodanieWzorca );
            }
            else
            {
                Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Kontroluj( FunkcjaAplikacji.BibliotekaDodanieDokumentu );
            }

            return this._historia.DodajDokument( nowyDokument );
        }

        public bool AktualizujDokument( DokumentBiblioteki modyfikowanyDokument )
        {
            // Like DodajDokument, editing a template and editing an ordinary document need
            // different rights.
            if ( modyfikowanyDokument.CzyWzorzec == true )
            {
                Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Kontroluj( FunkcjaAplikacji.BibliotekaEdycjaWzorca );
            }
            else
            {
                Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Kontroluj( FunkcjaAplikacji.BibliotekaEdycjaDokumentu );
            }
            return this._historia.AktualizujDokument( modyfikowanyDokument );
        }

        public bool ZapiszZawartoscPliku( PlikBiblioteki plikDoZapisania, ISaveFileDialog sfd )
        {
            bool wynik = false;

            // The content is fetched before the dialog opens. When it is null, no dialog appears
            // and the method returns false.
            byte[] dane = PobierzZawartoscPliku( plikDoZapisania );

            if ( dane != null )
            {
                // The dialog suggests the original name, but the bytes are written to whatever
                // path the user chooses.
                sfd.FileName = plikDoZapisania.NazwaOryginalna;

                if (System.Windows.Forms.DialogResult.OK == sfd.ShowDialog())
                {
                    System.IO.File.WriteAllBytes(sfd.FileName, dane);
                    wynik = true;
                }
            }

            return wynik;
        }

        public byte[] PobierzZawartoscPliku( PlikBiblioteki plik )
        {
            // A null file is rejected at once, because both lookups below need its ID and archive
            // name.
            if ( plik == null )
                throw new ArgumentException( "Wymagane jest podanie obiektu pliku do pobrania zawartości" );

            // The database is asked first. A non-null result is returned no matter how the
            // settings store files.
            byte[] dane = this._historia.PobierzZawartosc( plik.ID );

            if ( dane != null )
                return dane;

            //Oznacza to, że zawartość jest przechowywana w archiwum dyskowym
            if ( string.IsNullOrWhiteSpace( plik.NazwaWArchiwum ) )
                throw new InvalidOperationException( string.Format( "Nie udało się odnaleźć zawartości pliku: '{0}' ({1}) w bazie ani w archiwum dyskowym (brak nazwy w archiwum).",
                                                            plik.Nazwa, plik.ID ) );

            // Reaching this point means the database had no bytes and the file has an archive
            // name. Under TylkoBaza the result is null even then. For example, a file archived
            // while the setting was TylkoArchiwum returns null after the setting changes to
            // TylkoBaza.
            if ( _ustawienia.SposobPrzechowania == SposobPrzechowaniaPlikow.TylkoArchiwum ||
                _ustawienia.SposobPrzechowania == SposobPrzechowaniaPlikow.BazaIArchiwum )
            {
                // WyszukajPlik throws if the archive directory in the settings is blank.
                System.IO.FileInfo fi = this._archiwumDyskowe.WyszukajPlik( plik.NazwaWArchiwum );

                if ( fi == null || fi.Exists == false )
                    throw new InvalidOperationException( "Nie znaleziono pliku '" + plik.NazwaWArchiwum + "' w archiwum dyskowym" );

                return System.IO.File.ReadAllBytes( fi.FullName );
            }
            else
                return null;
        }

        /// <summary>
        /// The loop stops at the first failure. That error is logged and rethrown with the file's
        /// name, ID and directory. Files already written stay on disk, but their paths are not
        /// returned.
        /// </summary>
        public List<string> ZapiszPlikiWNazwieOryginalnej( List<PlikBiblioteki> plikDoZapisaniaplikiDoZapisania, string katalogDocelowy )
        {
            List<string> sciezkiDoPlikow = new List<string>();

            foreach ( var plik in plikDoZapisaniaplikiDoZapisania )
            {
                try
                {
                    string nazwa = ZapiszPlikWNazwieOryginalnej( plik, katalogDocelowy );
                    sciezkiDoPlikow.Add( nazwa );
                }
                catch ( Exception ex )
                {
                    Loger.Instance.ZalogujBlad( ex );
                    throw new KomunikatZOpisemException( string.Format( "Przy zapisywaniu pliku z biblioteki {0} ({1}) do katalogu: '{2}' wystąpiły błędy: {3}",
                                plik.Nazwa, plik.ID, katalogDocelowy, ex.Message ), ex );
                }
            }

            return sciezkiDoPlikow;
        }

        public string ZapiszPlikWNazwieOryginalnej( PlikBiblioteki plikDoZapisania, string katalogDocelowy )
        {
            if ( string.IsNullOrWhiteSpace( katalogDocelowy ) )
                throw new ArgumentException( "Wymagane jest podanie ścieżki  do katalogu w którym ma zostać zapisany plik" );

            if ( System.IO.Directory.Exists( katalogDocelowy ) == false )
                throw new ArgumentException( "Podana ścieżka do katalogu : '" + katalogDocelowy + "' nie istnieje" );

            string docelowaSciezkaPliku = System.IO.Path.Combine( katalogDocelowy, plikDoZapisania.NazwaOryginalna );

            // An existing file is deleted before the content is fetched. If the fetch then fails,
            // neither the old file nor a new one is left.
            if ( System.IO.File.Exists( docelowaSciezkaPliku ) )
            {
                System.IO.File.Delete( docelowaSciezkaPliku );
            }

            byte[] dane = PobierzZawartoscPliku( plikDoZapisania );

            // Null reaches this point only under TylkoBaza when the database holds no content.
            // Every other missing-content case has already thrown inside PobierzZawartoscPliku.
            if ( dane == null )
                throw new Exception( string.Format( "Brak zawartosci pliku '{0}' ({1}) w bazie lub brak pliku w archiwum lokalnym ({2})",
                    plikDoZapisania.Nazwa, plikDoZapisania.ID, plikDoZapisania.NazwaWArchiwum ) );

            System.IO.File.WriteAllBytes( docelowaSciezkaPliku, dane );
            return docelowaSciezkaPliku;
        }

        public WartoscSlownika PobierzDomyslnyRodzajDokumentu()
        {
            // Returns the first kind in the order the store gives them, or null when there are
            // none.
            return _historia.GetRodzaje().FirstOrDefault();
        }

        public List<PlikBiblioteki> PobierzPlikiDokumentu( int idDokumentu )
        {
            return _historia.PobierzPliki( idDokumentu );
        }
        public List<PlikBiblioteki> PobierzPlikiDokumentow( List<int> idDokumentow )
        {
            return _historia.PobierzPliki( idDokumentow );
        }

        public bool UsunDokument( int idDokumentu, int idUzytkownika )
        {
            // Deleting is refused while the document still has files. Each file must first go
            // through UsunPlik so its archive copy is removed as well.
            var pliki = _historia.PobierzPliki( idDokumentu );
            if ( pliki != null && pliki.Any() )
            {
                throw new InvalidOperationException( string.Format( "Dokument posiada zapisane pliki ({0}). Najpierw musisz usunąć pliki.",
                                                            pliki.Count ) );
            }

            return this._historia.UsunDokument( idDokumentu, idUzytkownika );
        }

        public List<WartoscSlownika> PobierzRodzajeDokumentow()
        {
            return _historia.GetRodzaje();
        }

        #region ILokalneArchiwum
        /// <summary>
        /// Returns the archive service currently in use, which the next OdswiezUstawienia call
        /// replaces.
        /// </summary>
        public ILokalneArchiwum GetArchiwumLokalne()
        {
            return _archiwumDyskowe;
        }

        #endregion
        /// <summary>
        /// The archive service is rebuilt on every call, even when the location has not changed.
        /// </summary>
        public void OdswiezUstawienia( UstawieniaBiblioteki ustawienia )
        {
            this._ustawienia = ustawienia;
            _archiwumDyskowe = new ArchiwumService( _ustawienia.LokalizacjaArchiwum );
        }

    }
}
