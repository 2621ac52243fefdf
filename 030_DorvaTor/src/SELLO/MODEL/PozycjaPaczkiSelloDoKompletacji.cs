/*
 * Represents one Sello parcel line that also carries a thumbnail and an EAN. Konwertuj builds it
 * from named columns of a database row, and KonwertujNaPozycjeDoKompletacji turns it into a
 * PozycjaDoKompletacji. That conversion copies the line's fields, decodes the thumbnail bytes into
 * a frozen BitmapImage and picks the lookup code according to PoleKoduSello. Both own properties
 * raise a change notification through NotifyPropertyChanged only when the assigned value differs
 * from the stored one.
 */
using DorvaTor.Model.KOMPLETACJA;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;

namespace DorvaTor.SELLO.MODEL
{
    /// <summary>
    /// The private fields miniatura and ean are part of this type's serialized state.
    /// </summary>
    [Serializable]
    public class PozycjaPaczkiSelloDoKompletacji : PozycjaPaczkiSello
    {
        /// <summary>
        /// Miniatura towaru
        /// </summary>
        private byte[] miniatura;

        /// <summary>
        /// Numer ean
        /// </summary>
        private string ean;

        /// <summary>
        /// Konwersja na pozycję do komletacji
        /// </summary>
        /// <param name="poleKodu">Pola koodu, które zostaną użyte do wyszukiwania pozycji o danym kodzie</param>
        /// <param name="poleZewnetrzneZLokalizacja">Pole zewnętrzne zawierające lokalizację produktu, tylko jeżeli uwzględniana będzie lokalizacja w programie</param>
        public DorvaTor.Model.KOMPLETACJA.PozycjaDoKompletacji KonwertujNaPozycjeDoKompletacji(PoleKoduSello poleKodu, PoleZewnetrzneTowaruSello poleZewnetrzneZLokalizacja)
        {
            // Every record starts with CzyGrupowac set and an empty DodatkoweKody list; a null
            // location field gives an empty Lokalizacja rather than null.
            PozycjaDoKompletacji rekord = new PozycjaDoKompletacji()
            {
                IdAsortymentu = Id.ToString(),
                Nazwa = Nazwa,
                OpisTowaru = Opis,
                Symbol = SymbolTowaru,
                DodatkoweKody = new List<string>(),
                Ilosc = Liczba,
                CzyGrupowac = true,
                Lokalizacja = poleZewnetrzneZLokalizacja?.WartoscPola ?? string.Empty
            };

            // An empty array counts as no thumbnail, so Miniatura stays unset instead of receiving
            // the null that LoadImage would return.
            if (Miniaturka != null && Miniaturka.Any())
            {
                rekord.Miniatura = LoadImage(Miniaturka);
            }

            // Kod depends on the chosen field: Ean gives the EAN, Symbol gives the item symbol,
            // and SymbolLubEan gives the EAN with the symbol added as an extra code; any other
            // value leaves Kod unassigned here.
            if (poleKodu == PoleKoduSello.Ean)
            {
                rekord.Kod = Ean;
            }
            else if (poleKodu == PoleKoduSello.Symbol)
            {
                rekord.Kod = SymbolTowaru;
            }
            else if (poleKodu == PoleKoduSello.SymbolLubEan)
            {
                // For example, EAN 5901234567890 with symbol ABC-1 gives Kod 5901234567890 and
                // DodatkoweKody [ABC-1].
                rekord.Kod = Ean;
                rekord.DodatkoweKody.Add(SymbolTowaru);
            }

            return rekord;
        }

        /// <summary>
        /// Konwersja na pozycję do komletacji
        /// </summary>
        /// <param name="wiersz">Wiersz w tabeli</param>
        public static PozycjaPaczkiSelloDoKompletacji Konwertuj(DataRow wiersz)
        {
            // Nullable numeric columns become 0 and a null MINIATURA becomes null, while text
            // columns go through ToString, which turns DBNull into an empty string; every listed
            // column must exist in the row.
            PozycjaPaczkiSelloDoKompletacji elementToTworzony = new PozycjaPaczkiSelloDoKompletacji()
            {
                Id = wiersz["ID_POZYCJI"] != DBNull.Value ? Convert.ToInt32(wiersz["ID_POZYCJI"]) : 0,
                IdTowaru = wiersz["ID_TOWARU"] != DBNull.Value ? Convert.ToInt32(wiersz["ID_TOWARU"]) : 0,
                SymbolTowaru = wiersz["SYMBOL_TOWARU"].ToString(),
                Nazwa = wiersz["NAZWA_TOWARU"].ToString(),
                Opis = wiersz["OPIS_TOWARU"].ToString(),
                Liczba = wiersz["PC_ILOSC"] != DBNull.Value ? Convert.ToDecimal(wiersz["PC_ILOSC"]) : 0,
                Ean = wiersz["KOD_TOWARU"].ToString(),
                Miniaturka = wiersz["MINIATURA"] != DBNull.Value ? (byte[])wiersz["MINIATURA"] : null,
            };

            return elementToTworzony;
        }

        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        public PozycjaPaczkiSelloDoKompletacji()
        {

        }

        /// <summary>
        /// Miniatura towaru
        /// </summary>
        public byte[] Miniaturka
        {
            get
            {
                return miniatura;
            }
            set
            {
                // Arrays compare by reference here, so assigning a new array with identical bytes
                // still raises the notification.
                if(Equals(miniatura, value))
                {
                    return;
                }
                miniatura = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Miniaturka)));
            }
        }

        /// <summary>
        /// Numer EAN
        /// </summary>
        public string Ean
        {
            get
            {
                return ean;
            }
            set
            {
                // Ordinal comparison, so values that differ only by letter case count as a change.
                if(string.Equals(ean, value, StringComparison.Ordinal))
                {
                    return;
                }
                ean = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Ean)));
            }
        }

        [Obsolete("Użyj ImageUtils.LoadImage")]
        private static BitmapImage LoadImage(byte[] imageData)
        {
            if (imageData == null || imageData.Length == 0) return null;
            var image = new BitmapImage();
            using (var mem = new MemoryStream(imageData))
            {
                mem.Position = 0;
                image.BeginInit();
                image.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                // OnLoad decodes the whole image during EndInit, which is what lets the
                // MemoryStream be disposed when the using block ends.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.UriSource = null;
                image.StreamSource = mem;
                image.EndInit();
            }
            // Freezing makes the bitmap read-only, so it can be used from threads other than the
            // one that created it.
            image.Freeze();
            return image;
        }
    }
}
