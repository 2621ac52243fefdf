using System.Text;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.SubiektNexo.DOKUMENTY
{
   /// <summary>
   /// The shipping address worked out for a Subiekt nexo document (AdresDoWysylkiSubiektNexoService):
   /// from a party, its delivery address or the document's delivery place.
   /// </summary>
   [System.Serializable]
   public class AdresSubiektNexo
   {
      public AdresSubiektNexo()
      {
      }

      public string Nazwa { get; set; }
      public string Telefon { get; set; }
      public string Email { get; set; }
      public string KodKraju { get; set; }
      public string NazwaKraju { get; set; }
      public string KodPocztowy { get; set; }
      public string Miejscowosc { get; set; }
      public string Ulica { get; set; }
      public string NumerDomu { get; set; }
      public string NumerLokalu { get; set; }

      /// <summary>
      /// The address as lines of text: name, "country postcode town", street with numbers.
      /// </summary>
      public string GetString()
      {
         var sb = new StringBuilder();
         sb.AppendLine(Nazwa);
         sb.AppendLine(KodKraju + " " + KodPocztowy + " " + Miejscowosc);
         sb.AppendLine(StringUtilsStd.GetUlicaZNumerem(Ulica, NumerDomu, NumerLokalu));
         return sb.ToString();
      }
   }
}
