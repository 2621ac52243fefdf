/*
 * A constant-text attribute whose constructor presets both the general kind (Tekst) and the nexo
 * kind (StalyTekst), and whose label is always "Tekst".
 */
using DorvaTor.Model.SubiektNexo.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;

using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.ATRYBUTY
{
   [System.Serializable]
   public class AtrybutSubiektNexoStalyTekst : AtrybutSubiektNexoBase, INotifyPropertyChanged
   {
      public AtrybutSubiektNexoStalyTekst()
         : base()
      {

         // Both kinds are set here rather than passed in, so every instance, including one created
         // by a deserializer before it reads values, starts as constant text.
         Rodzaj = RodzajAtrybutu.Tekst;
         RodzajNexo = RodzajAtrybutuSubiektNexo.StalyTekst;
      }


      public override string GetNazwa()
      {
         return "Tekst";
      }

      [field: System.NonSerialized]
      public event PropertyChangedEventHandler PropertyChanged;
      protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) { if (PropertyChanged != null) { this.PropertyChanged(this, eventArgs); } }
   }
}
