/*
 * Holds one System.Drawing image, loaded from an Image, bytes or a file, together with the format
 * used when saving or exporting it. Printing draws the image at natural size or, after
 * UstawSkalowanie, scaled from millimetres using the image's own DPI. Obrot, both Utnij overloads
 * and Przeskaluj replace the held image, so later printing, saving and GetByte see the edited
 * picture.
 */
using DorvaTor.ModelSTD.LOGER;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Printing;

namespace DorvaTor.Model.WYDRUKI
{
    public class PlikObrazka
    {
        /// <summary>
        /// The image that every operation reads; rotation, cropping and rescaling swap it for a new
        /// bitmap.
        /// </summary>
        private Image _obraz;

        public ImageFormat Format { get; private set; } 

        public PlikObrazka(Image obraz, ImageFormat format)
        {
            _obraz = obraz;
            Format = format;
        }

        public PlikObrazka(byte[] obraz, ImageFormat format)
        {
            // The image reads from this stream for its whole life, so the stream stays open.
            MemoryStream ms = new MemoryStream(obraz);
            _obraz = Image.FromStream(ms);
            Format = format;
        }

        public PlikObrazka(string sciezkaDoPliku, ImageFormat format)
        {
            // GDI+ keeps the file locked for as long as an image loaded this way exists.
            _obraz = Image.FromFile(sciezkaDoPliku);
            Format = format;
        }

        public bool SkalujObraz { get; set; }

        public int SkalujDoSzerokosci { get; private set; }

        public int SkalujDoWysokosci { get; private set; }

        /// <summary>
        /// Only a zero size is rejected; the values are target sizes in millimetres for the scaled
        /// print path.
        /// </summary>
        public void UstawSkalowanie(int szerokosc, int wysokosc)
        {
            if (szerokosc == 0 || wysokosc == 0)
            {
                throw new ArgumentException("Trzeba podać wysokiość i szerokość obrazu do przeskalowania");
            }
            SkalujObraz = true;
            SkalujDoSzerokosci = szerokosc;
            SkalujDoWysokosci = wysokosc;
        }

        /// <summary>
        /// The page handler is picked at call time, so UstawSkalowanie must run before this for a
        /// scaled print; one page is printed because the handlers never set HasMorePages.
        /// </summary>
        public void Drukuj(String printerName)
        {// Create the printer settings for our printer
            PrintDocument printDoc = new PrintDocument();

            // Draw the image to the page
            if (SkalujObraz)
            {
                printDoc.PrintPage += PngDoc_PrintPageInch;
            }else
            {
                printDoc.PrintPage += PngDoc_PrintPage;
            }

            PrinterSettings printerSettings = new PrinterSettings();
            printerSettings.PrinterName = printerName;

            // Set the printer settings created
            printDoc.PrinterSettings = printerSettings;

            // Do the actual printing
            printDoc.Print();
        }

        private void PngDoc_PrintPageInch(object sender, PrintPageEventArgs e)
        {
            Rectangle sourceRectangle = new Rectangle(0, 0, _obraz.Width, _obraz.Height);
            /*skalowanie - brak możliwości posługiwania się wydrukami z normalnych przeliczników */
            if(SkalujObraz)
            {
                float convertInch = 25.4f;
                // This simplifies to resolution × target / 25.4: with 203 DPI and a 50 mm target,
                // 203 × 50 / 25.4 ≈ 399.6, which is cut to 399 pixels. The height uses
                // HorizontalResolution and the width uses VerticalResolution.
                float convertedHeight = (_obraz.Height / (_obraz.Height / _obraz.HorizontalResolution * convertInch / SkalujDoWysokosci));
                float convertedWidth = (_obraz.Width / (_obraz.Width / _obraz.VerticalResolution * convertInch / SkalujDoSzerokosci));
                // The whole source image is stretched into this rectangle at the page's top-left
                // corner.
                Rectangle destinationRectangle = new Rectangle(0, 0, (int)convertedWidth, (int)convertedHeight);
                e.Graphics.DrawImage(_obraz, destinationRectangle, sourceRectangle, GraphicsUnit.Pixel);

            }else
            {
                e.Graphics.DrawImage(_obraz, 0, 0);
            }
        }

        private void PngDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Draws the image at the page's top-left corner, sized by the image's own resolution.
            e.Graphics.DrawImage(_obraz, 0, 0);
        }

        public void Zapisz(string sciezkaPliku)
        {
            // Writes a bitmap copy of the current image in Format.
            var newBitmap = new Bitmap((Image)_obraz.Clone());
            newBitmap.Save(sciezkaPliku, Format);
        }

        /// <summary>
        /// Writes raw bytes to the path and returns whether the file exists afterwards; write
        /// errors are logged through Loger and rethrown.
        /// </summary>
        public static Boolean ZapiszPlik(string sciezkaPliku, byte[] bytes)
        {//zapisywanie z byte[]
            FileInfo info = new FileInfo(Path.Combine(new String[]{ sciezkaPliku}));

            if (info.Exists)
            {
                // OpenOrCreate does not truncate, so without this delete, writing 10 bytes over a
                // 100-byte file would leave the old last 90 bytes behind.
                info.Delete();
            }

            FileStream fs = new FileStream(info.FullName, FileMode.OpenOrCreate);
            try
            {
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                throw;
            }
            finally
            {
                fs.Close();
            }

            // A fresh FileInfo is needed because info cached the file's state from before the
            // delete.
            FileInfo plikKoncowy = new FileInfo(info.FullName);

            if (plikKoncowy.Exists)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rotates the image 90 degrees clockwise, so a 400×300 image becomes 300×400.
        /// </summary>
        public void Obrot()
        {
            using (Bitmap fileBitMap = new Bitmap((Bitmap)_obraz.Clone()))
            {
                // The old image is disposed only after its copy exists; a final Clone is kept
                // because the using block disposes fileBitMap.
                _obraz.Dispose();
                fileBitMap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                _obraz = fileBitMap.Clone() as Bitmap;
            }
        }

        /// <summary>
        /// Keeps the top-left width×height region in the original pixel format, e.g. 400×300 from
        /// an 800×600 image; a size larger than the image throws InvalidOperationException.
        /// </summary>
        public void Utnij(int width, int height)
        {
            if (width > _obraz.Width || height > _obraz.Height)
            {
                throw new InvalidOperationException(
                    $"Nieprawidłowe wymiary przycięcią obrazka{Environment.NewLine}" +
                    $"Wymiary obrazka: {_obraz.Width}x{_obraz.Height}(dl x wys){Environment.NewLine}" +
                    $"Wymiary do przycięcia: {width}x{height} (dł x wys)");
            }
            var format = _obraz.PixelFormat;
            var bitmap = new Bitmap((Bitmap)_obraz.Clone());
            _obraz.Dispose();
            _obraz = bitmap.Clone(new Rectangle(0, 0, width, height), format);
        }

        /// <summary>
        /// Chooses an orientation: if the image is strictly larger both ways, the size is used as
        /// given; else if it is larger with width and height swapped, the swapped size is used;
        /// otherwise the size is used as given, which may still throw. A 300×800 image with 600×200
        /// requested is cut to 200×600.
        /// </summary>
        public void Utnij(int width, int height, bool zmienValrelioNieTeWymiary)
        {
            if (_obraz.Width > width && _obraz.Height > height)
            {
                Utnij(width, height);
            }else if (_obraz.Width > height && _obraz.Height > width)
            {
                Utnij(height, width);
            }
            else
            {
                Utnij(width, height);
            }
        }

        /// <summary>
        /// Starts a process with the image path as its file name after checking that the path is
        /// given and the file exists; disposing the Process object releases only the handle, not
        /// the started program.
        /// </summary>
        public static void Otworz(string sciezkaDoPliku)
        {
            if (string.IsNullOrWhiteSpace(sciezkaDoPliku))
            {
                throw new ArgumentException("Brak ścieżki do plku z obrazem do otworzenia");
            }
            if (!File.Exists(sciezkaDoPliku))
            {
                throw new ArgumentException($"Plik z obrazem nie istnieje: {sciezkaDoPliku}");
            }

            using (System.Diagnostics.Process process = new System.Diagnostics.Process()
            {
                StartInfo = new System.Diagnostics.ProcessStartInfo()
                {
                    FileName = sciezkaDoPliku
                }
            })
            {
                process.Start();
            }
        }

        public byte[] GetByte()
        {
            // Encodes a copy of the current image in Format and returns the encoded bytes.
            Bitmap bitmap = new Bitmap((Bitmap)_obraz.Clone());
            byte[] array = null;
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, Format);
                array = stream.ToArray();
            }
            bitmap.Dispose();
            return array;
        }

        /// <summary>
        /// Redraws the image at resolution × size / 25.4 pixels per side, the same millimetre
        /// conversion as the scaled print, and keeps the result as the new image. A zero size gives
        /// a zero-sized rectangle, and the Bitmap constructor then throws ArgumentException.
        /// </summary>
        public void Przeskaluj(int newWidth, int newHeight)
        {
            Rectangle sourceRectangle = new Rectangle(0, 0, _obraz.Width, _obraz.Height);
            float convertInch = 25.4f;
            float convertedHeight = (_obraz.Height / (_obraz.Height / _obraz.HorizontalResolution * convertInch / newHeight));
            float convertedWidth = (_obraz.Width / (_obraz.Width / _obraz.VerticalResolution * convertInch / newWidth));
            Rectangle destinationRectangle = new Rectangle(0, 0, (int)convertedWidth, (int)convertedHeight);
            // The new bitmap uses the default 32-bit ARGB pixel format, whatever format the source
            // had.
            var tmp = new Bitmap(destinationRectangle.Width, destinationRectangle.Height);
            var g = Graphics.FromImage(tmp);
            g.DrawImage(_obraz, destinationRectangle, sourceRectangle, GraphicsUnit.Pixel);
            _obraz = tmp;
            g.Dispose();
        }
    }
}
