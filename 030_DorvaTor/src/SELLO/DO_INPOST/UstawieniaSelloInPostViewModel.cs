using DorvaTor.View.COMON.OGOLNE;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST.DEFINICJE;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.UTILS.Decimaly;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DevExpress.Mvvm;
using DorvaTor.View.COMON.ROZNE;
using System.Windows.Threading;
using DorvaTor.View.COMON.ROZNE.Pracownik;
using DorvaTor.WebTrucker.Misc;
using DorvaTor.WebTrucker.Model;
using DorvaTor.ModelSTD.ADMIN;
using DorvaTor.Model.EWYD;
using DorvaTor.View.COMON.MOJE_URZADZENIA;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_INPOST
{
   /// <summary>
   /// The public behaviour comes entirely from the base class; this type adds only a parameterless
   /// constructor.
   /// </summary>
   internal class UstawieniaSelloInPostViewModel :ustawieniaSelloInPostViewModel 
   {
      /// <summary>
      /// The constructor is empty, so any initialization happens in the base class.
      /// </summary>
      public UstawieniaSelloInPostViewModel()
      {

      }
   }
}
