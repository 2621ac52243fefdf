/*
 * A serializable contractor record whose address and contact properties each raise
 * PropertyChanged, with its own cached event args, only when the assigned value actually differs.
 * The event is excluded from binary serialization, so a deserialized copy starts with no
 * subscribers.
 */
using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.DOKUMENTY
{
   [System.Serializable]
   public class KontrahentSubiektNexo : INotifyPropertyChanged
   {
      /// <summary>
      /// Leaves every string null and both ids 0 until they are assigned.
      /// </summary>
      public KontrahentSubiektNexo()
      {
      }

      #region From Nexo

      private long id;
      /// <summary>
      /// Numeric ids are compared with !=, so setting the current value again raises nothing.
      /// </summary>
      public long Id { get { return this.id; } set { if (this.id != value) { this.id = value; OnPropertyChanged(ArgumentyZmian.Id); } } }
      private long idAdresu;
      /// <summary>
      /// Held separately from Id, so the contractor and the address can be set independently, each
      /// with its own notification.
      /// </summary>
      public long IdAdresu { get { return this.idAdresu; } set { if (this.idAdresu != value) { this.idAdresu = value; OnPropertyChanged(ArgumentyZmian.IdAdresu); } } }
      private string nazwa;
      /// <summary>
      /// string.Equals is ordinal and case-sensitive. Changing "abc" to "ABC" raises a change, and
      /// so does switching between null and an empty string.
      /// </summary>
      public string Nazwa { get { return this.nazwa; } set { if (!string.Equals(this.nazwa, value)) { this.nazwa = value; OnPropertyChanged(ArgumentyZmian.Nazwa); } } }
      private string nazwaPelna;
      public string NazwaPelna { get { return this.nazwaPelna; } set { if (!string.Equals(this.nazwaPelna, value)) { this.nazwaPelna = value; OnPropertyChanged(ArgumentyZmian.NazwaPelna); } } }
      private string sygnatura;
      public string Sygnatura { get { return this.sygnatura; } set { if (!string.Equals(this.sygnatura, value)) { this.sygnatura = value; OnPropertyChanged(ArgumentyZmian.Sygnatura); } } }
      private string email;
      public string Email { get { return this.email; } set { if (!string.Equals(this.email, value)) { this.email = value; OnPropertyChanged(ArgumentyZmian.Email); } } }
      private string telefon;
      public string Telefon { get { return this.telefon; } set { if (!string.Equals(this.telefon, value)) { this.telefon = value; OnPropertyChanged(ArgumentyZmian.Telefon); } } }
      private string kodPanstwa;
      /// <summary>
      /// KodPanstwa and NazwaPanstwa are independent. Setting one does not update the other.
      /// </summary>
      public string KodPanstwa { get { return this.kodPanstwa; } set { if (!string.Equals(this.kodPanstwa, value)) { this.kodPanstwa = value; OnPropertyChanged(ArgumentyZmian.KodPanstwa); } } }
      private string nazwaPanstwa;
      public string NazwaPanstwa { get { return this.nazwaPanstwa; } set { if (!string.Equals(this.nazwaPanstwa, value)) { this.nazwaPanstwa = value; OnPropertyChanged(ArgumentyZmian.NazwaPanstwa); } } }
      private string kodPocztowy;
      public string KodPocztowy { get { return this.kodPocztowy; } set { if (!string.Equals(this.kodPocztowy, value)) { this.kodPocztowy = value; OnPropertyChanged(ArgumentyZmian.KodPocztowy); } } }
      private string miejscowosc;
      public string Miejscowosc { get { return this.miejscowosc; } set { if (!string.Equals(this.miejscowosc, value)) { this.miejscowosc = value; OnPropertyChanged(ArgumentyZmian.Miejscowosc); } } }
      private string ulica;
      /// <summary>
      /// Street, house number and unit number are separate strings, and each notifies on its own.
      /// </summary>
      public string Ulica { get { return this.ulica; } set { if (!string.Equals(this.ulica, value)) { this.ulica = value; OnPropertyChanged(ArgumentyZmian.Ulica); } } }
      private string numerDomu;
      public string NumerDomu { get { return this.numerDomu; } set { if (!string.Equals(this.numerDomu, value)) { this.numerDomu = value; OnPropertyChanged(ArgumentyZmian.NumerDomu); } } }
      private string numerLokalu;
      public string NumerLokalu { get { return this.numerLokalu; } set { if (!string.Equals(this.numerLokalu, value)) { this.numerLokalu = value; OnPropertyChanged(ArgumentyZmian.NumerLokalu); } } }
      #endregion

      /// <summary>
      /// Without this, serialization would try to include every subscriber attached to the event.
      /// </summary>
      [field: System.NonSerialized]
      public event PropertyChangedEventHandler PropertyChanged;
      /// <summary>
      /// With no subscribers, the event is null and the call does nothing.
      /// </summary>
      protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) { if (PropertyChanged != null) { this.PropertyChanged(this, eventArgs); } }
   }
}
