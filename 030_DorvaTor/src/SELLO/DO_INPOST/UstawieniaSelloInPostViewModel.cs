/*
 * Declares an internal view model deriving from ustawieniaSelloInPostViewModel that adds nothing
 * but an empty constructor.
 */
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DevExpress.Mvvm;
using System.Windows.Threading;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_INPOST
{
   internal class UstawieniaSelloInPostViewModel :ustawieniaSelloInPostViewModel 
   {
      /// <summary>
      /// Declares no members of its own, so all state comes from the base class.
      /// </summary>
      public UstawieniaSelloInPostViewModel()
      {

      }
   }
}
