/*
 * A serializable payment record with plain auto-properties. Nothing in it validates values or
 * raises change notifications.
 */
namespace DorvaTor.Model.SubiektNexo.DOKUMENTY
{
   [System.Serializable]
   public class PlatnoscSubiektNexo
   {
      public PlatnoscSubiektNexo()
      {
      }

      #region From Nexo

      public int Id { get; set; }
      public int IdDokumentu { get; set; }
      /// <summary>
      /// The property is named idFormyPlatnosci, in lower case, and that name is used wherever it
      /// is referenced.
      /// </summary>
      public int idFormyPlatnosci { get; set; }
      public string NazwaFormyPlatnosci { get; set; }
      public decimal KwotaPlatnosci { get; set; }
      public decimal KwotaDokumentu { get; set; }
      /// <summary>
      /// A whole number of days.
      /// </summary>
      public int TerminDni { get; set; }
      #endregion

   }
}
