/*
 * Stores a party's name, address, country, postal code, city, contact, e-mail and phone as
 * serializable strings, and reports changes through INotifyPropertyChanged. Every setter compares
 * the new text ordinally with the stored value and raises PropertyChanged with the property's name
 * only when they differ. The event keeps its handlers in a non-serialized field that a
 * compare-and-swap retry loop updates, and OnPropertyChanged takes one snapshot of that field
 * before invoking it. KontoGlsCz holds an instance as its sender and compares it by reference.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_CZ
{
   [Serializable]
   public class KontrahentGlsCz : INotifyPropertyChanged
   {
      /// <summary>
      /// Every field starts as null, so a new instance reports null for all properties until they
      /// are assigned.
      /// </summary>
      public KontrahentGlsCz()
      {

      }

      private string nazwa;

      public string Nazwa
      {
         get
         {
            return nazwa;
         }
         set
         {
            // string.Equals treats two nulls as equal, so assigning null to a new instance raises
            // nothing, while changing null to an empty string, or back, does raise because the two
            // differ.
            if (string.Equals(nazwa, value, System.StringComparison.Ordinal))
               return;

            nazwa = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
         }
      }

      private string adres;

      public string Adres
      {
         get
         {
            return adres;
         }
         set
         {
            if (string.Equals(adres, value, System.StringComparison.Ordinal))
               return;

            adres = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Adres)));
         }
      }

      private string kraj;

      public string Kraj
      {
         get
         {
            return kraj;
         }
         set
         {
            if (string.Equals(kraj, value, System.StringComparison.Ordinal))
               return;

            kraj = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kraj)));
         }
      }

      private string kodPocztowy;

      public string KodPocztowy
      {
         get
         {
            return kodPocztowy;
         }
         set
         {
            // The postal code is kept as text, so leading zeros and inner spaces are preserved,
            // and only an exact ordinal match suppresses the notification.
            if (string.Equals(kodPocztowy, value, System.StringComparison.Ordinal))
               return;

            kodPocztowy = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodPocztowy)));
         }
      }

      private string miasto;

      public string Miasto
      {
         get
         {
            return miasto;
         }
         set
         {
            if (string.Equals(miasto, value, System.StringComparison.Ordinal))
               return;

            miasto = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Miasto)));
         }
      }

      private string kontakt;

      public string Kontakt
      {
         get
         {
            return kontakt;
         }
         set
         {
            if (string.Equals(kontakt, value, System.StringComparison.Ordinal))
               return;

            kontakt = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kontakt)));
         }
      }

      private string email;

      public string Email
      {
         get
         {
            return email;
         }
         set
         {
            // An e-mail that differs only in letter case still notifies, because the ordinal
            // comparison does not ignore case.
            if (string.Equals(email, value, System.StringComparison.Ordinal))
               return;

            email = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Email)));
         }
      }
      private string telefon;

      public string Telefon
      {
         get
         {
            return telefon;
         }
         set
         {
            if (string.Equals(telefon, value, System.StringComparison.Ordinal))
               return;

            telefon = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Telefon)));
         }
      }

      /// <summary>
      /// This field is excluded from serialization, so a serialized copy of the object carries no
      /// subscribers; it stays null until the first add.
      /// </summary>
      [NonSerialized]
      private PropertyChangedEventHandler PropertyChangedField;

      public event PropertyChangedEventHandler PropertyChanged
      {
         add
         {
            PropertyChangedEventHandler currentHandler = PropertyChangedField, newHandler, previousHandler;
            do
            {
               previousHandler = currentHandler;
#pragma warning disable 3002
               // Combining with a null previous handler returns value itself, so the first
               // subscription stores that delegate directly.
               newHandler = (PropertyChangedEventHandler)Delegate.Combine(previousHandler, value);
#pragma warning restore 3002
               // If another thread replaced the field after it was read, CompareExchange returns
               // that newer delegate, the loop condition sees it differ from previousHandler, and
               // the combine runs again on it.
               currentHandler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedField, newHandler, previousHandler);
            }
            while ((object)currentHandler != (object)previousHandler);
         }
         remove
         {
            PropertyChangedEventHandler currentHandler = PropertyChangedField, newHandler, previousHandler;
            do
            {
               previousHandler = currentHandler;
               // Delegate.Remove drops the last occurrence of value from the invocation list, so
               // removing the only handler leaves the field null.
               newHandler = (PropertyChangedEventHandler)Delegate.Remove(previousHandler, value);
               currentHandler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedField, newHandler, previousHandler);
            }
            while ((object)currentHandler != (object)previousHandler);
         }
      }

      protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
      {
         // The local snapshot makes a concurrent unsubscribe between the null check and the
         // invocation harmless.
         PropertyChangedEventHandler handler = PropertyChangedField;

         if (handler != null)
            handler.Invoke(this, eventArgs);
      }
   }
}
