/*
 * Wraps one user-defined field definition as a selectable attribute. The constructor stores the
 * field and its kind, then derives the general Rodzaj from the field's type. GetNazwa builds a
 * label by mapping the field's table name to a document type.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using DorvaTor.Model.SubiektNexo.ATRYBUTY.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;

namespace DorvaTor.Model.SubiektNexo.ATRYBUTY
{
   [Serializable]
   public class AtrybutPolaWlasnegoSubiektNexo : AtrybutSubiektNexoBase, INotifyPropertyChanged
   {
      /// <summary>
      /// A parameterless constructor is required by XmlSerializer. Pole stays null until it is set,
      /// so GetNazwa cannot be called before that.
      /// </summary>
      public AtrybutPolaWlasnegoSubiektNexo() { }
      public AtrybutPolaWlasnegoSubiektNexo(PoleWlasne2Nexo pole, RodzajAtrybutuSubiektNexo rodzajNexo)
      {
         RodzajNexo = rodzajNexo;
         Pole = pole;
         // Pole is assigned first, and Rodzaj is derived from pole.Typ, so pole must not be null
         // here.
         Rodzaj = PoleNaRodzajAtrybutu.Wyznacz(pole.Typ);
      }

      private PoleWlasne2Nexo pole;
      /// <summary>
      /// Raises a change only when object.Equals reports a different value. Assigning the same
      /// instance again stays silent.
      /// </summary>
      public PoleWlasne2Nexo Pole { get { return this.pole; } set { if (!object.Equals(this.pole, value)) { this.pole = value; OnPropertyChanged(ArgumentyZmian.Pole); } } }

      public override string GetNazwa()
      {
         var tabeliSource = new TabeleZPolamiWlasnymiDokumentow();
         // The table name stored in the database is resolved to its enum value, and that enum
         // value is resolved to the object type shown in the label.
         var enumTabeli = tabeliSource.GetPoNazwieZBazy(Pole.NazwaTabeli);
         var typDokumentu = tabeliSource.GetTypObiektu(enumTabeli);

         return "PW: " + typDokumentu + " - " + Pole.NazwaPola;
      }


      /// <summary>
      /// Keeps subscribers out of binary serialization.
      /// </summary>
      [field: NonSerialized]
      public event PropertyChangedEventHandler PropertyChanged;
      protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) { if (PropertyChanged != null) { this.PropertyChanged(this, eventArgs); } }

   }
}
