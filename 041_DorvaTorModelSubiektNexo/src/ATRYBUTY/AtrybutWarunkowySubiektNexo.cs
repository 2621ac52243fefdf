/*
 * Pairs a list of attributes with a condition that decides how they are compared. Replacing either
 * property raises change notifications, and ToString lists each attribute name on its own line,
 * followed by the condition's text.
 */
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.SubiektNexo.ATRYBUTY
{
   [Serializable]
   public class AtrybutWarunkowySubiektNexo : IAtrybutWarunkowy, INotifyPropertyChanged
   {
      /// <summary>
      /// The parameterless path starts with an empty list and a fresh condition, so Atrybuty and
      /// Warunek are never null after construction.
      /// </summary>
      public AtrybutWarunkowySubiektNexo()
      {
         Atrybuty = new List<AtrybutSubiektNexoBase>();
         Warunek = new WarunekAtrybutu();
      }
      public AtrybutWarunkowySubiektNexo(List<AtrybutBase> atrybuty, RodzajAtrybutu oczekiwanyRodzaj)
      {
         // Cast throws InvalidCastException if any element is not an AtrybutSubiektNexoBase, and a
         // null list throws ArgumentNullException. The result is a new list, separate from the
         // argument.
         Atrybuty = atrybuty.Cast<AtrybutSubiektNexoBase>().ToList();
         Warunek = new WarunekAtrybutu();
         // The comparison mode is chosen from the expected kind of the attributes.
         Warunek.UstawSposobPorownania(oczekiwanyRodzaj);
      }


      private List<AtrybutSubiektNexoBase> atrybuty;
      /// <summary>
      /// NazwyAtrybutow is computed from this list, so it is notified as well. Adding or removing
      /// items in the existing list raises neither notification.
      /// </summary>
      public List<AtrybutSubiektNexoBase> Atrybuty { get { return atrybuty; } set { if (!object.Equals(this.atrybuty, value)) { this.atrybuty = value; OnPropertyChanged(ArgumentyZmian.NazwyAtrybutow); OnPropertyChanged(ArgumentyZmian.Atrybuty); } } }
      /// <summary>
      /// Recomputed on each read, so it has no backing field.
      /// </summary>
      public string NazwyAtrybutow { get { return ListaAtrybutowSubiektNexoKonwerter.GetNazwy(Atrybuty); } }
      private WarunekAtrybutu warunek;
      public WarunekAtrybutu Warunek { get { return this.warunek; } set { if (!object.Equals(this.warunek, value)) { this.warunek = value; OnPropertyChanged(ArgumentyZmian.Warunek); } } }


      public override string ToString()
      {
         StringBuilder sb = new StringBuilder();
         // Atrybuty and Warunek must be non-null here.
         foreach (var a in Atrybuty)
            sb.AppendLine(a.GetNazwa());
         sb.AppendLine(Warunek.ToString());
         return sb.ToString();
      }

      [field: System.NonSerialized]
      public event PropertyChangedEventHandler PropertyChanged;
      protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) { if (PropertyChanged != null) { this.PropertyChanged(this, eventArgs); } }
   }
}
