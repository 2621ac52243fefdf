/*
 * Holds a header with a title and a date string, plus a list of number entries, each with an
 * operator, a type and a blokada field. Odczytaj loads it from an XML file in the main storage
 * location.
 */
using System;
using System.Collections.Generic;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.PLMN
{
  public class header
  {
    public string tytul { get; set; }
    public string data { get; set; }
  }

  public class plmn
  {
    public string numer { get; set; }
    public string @operator { get; set; }
    public string typ { get; set; }
    public string blokada { get; set; }
  }

  public class tablica
  {
    public const String FILE_NAME = "T2-PLMN_T9-MVNO.xml";

    public header header;
    public List<plmn> numery;

    public tablica()
    {
      header = new header();
      numery = new List<plmn>();
    }

    public static tablica Odczytaj()
    {
      // If deserialization gives null, an empty instance with an empty header and an empty list is
      // returned, so callers never get null.
      return Serializacja.DeSerializeObject<tablica>(FILE_NAME, MiejsceZapisu.Glowny) ?? new tablica();
    }
  }
}
