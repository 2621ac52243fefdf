/*
 * Holds DPD export options, default parcel dimensions and weight, and insurance rules used by
 * ZlecenieDoDPD.Konwertuj. Odczytaj and Zapisz read and write the options as XML under one fixed
 * file name in the settings location.
 */
using System;
using System.Xml.Serialization;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_DPD
{
  [Serializable]
  public class ZlecenieDoDPDUstawienia
  {
    private const String NAZWA_PLIKU = "zlecenie_dpd_ustawienia.xml";

    /// <summary>
    /// OdbiorWlasny starts as Brak and item weights are used by default. Dimensions, default weight
    /// and insurance amount start at zero.
    /// </summary>
    public ZlecenieDoDPDUstawienia()
    {
      OdbiorWlasny = OdbiorWlasny.Brak;
      WstawiajWagePozycji = true;
    }

    public OdbiorWlasny OdbiorWlasny { get; set; }
    public Boolean DoRakWlasnych { get; set; }
    public Boolean ZwrotDokumentow { get; set; }
    public Boolean DoreczenieDoOsobyFizycznej { get; set; }
    public Boolean PaczkaDox { get; set; }
    public Boolean UslugaWniesienia { get; set; }

    public Int32 DomyslnaDlugosc { get; set; }
    public Int32 DomyslnaWysokosc { get; set; }
    public Int32 DomyslnaSzerokosc { get; set; }
    public Decimal DomyslnaWaga { get; set; }
    public Boolean WstawiajWagePozycji { get; set; }

    public Boolean UbezpieczenieZWartosci { get; set; }
    public Decimal DomyslnaKwotaUbezpieczenia { get; set; }
    public Boolean ZwiekszajUbezpieczenieDoKwotyPobrania { get; set; }

    public static ZlecenieDoDPDUstawienia Odczytaj()
    {
      // A null deserialization result falls back to a new instance with the constructor's
      // defaults.
      return Serializacja.DeSerializeObject<ZlecenieDoDPDUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new ZlecenieDoDPDUstawienia();
    }

    public void Zapisz()
    {
      // Writes to the same file name and location that Odczytaj reads, so saved values come back
      // on the next read.
      Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
    }
  }
}
