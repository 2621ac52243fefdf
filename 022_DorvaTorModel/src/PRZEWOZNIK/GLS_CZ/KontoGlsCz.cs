/*
 * Holds an account's sender, login, password and customer number as a serializable object that
 * raises PropertyChanged when one of these values actually changes. Each setter compares the new
 * value with the current one first, ordinally for strings and with Equals for the sender, and
 * returns early on a match, so assigning the same value sends no notification. Subscribers are
 * kept in a non-serialized field that is updated by a lock-free compare-and-swap loop.
 * OnPropertyChanged reads that field once before invoking it.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_CZ
{
   [Serializable]
   public class KontoGlsCz : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
   {
      public KontoGlsCz()
      {
         // The constructor creates a sender object, so Nadawca is not null after construction
         // unless null is assigned later.
         Nadawca = new KontrahentGlsCz();
      }

      private KontrahentGlsCz nadawca;

      public KontrahentGlsCz Nadawca
      {
         get
         {
            return nadawca;
         }
         set
         {
            // object.Equals falls back to reference equality because KontrahentGlsCz does not
            // override Equals, so a different instance with identical field values still counts as
            // a change and raises the event.
            if (Equals(nadawca, value))
            {
               return;
            }

            nadawca = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nadawca)));
         }
      }

      private string login;

      public string Login
      {
         get
         {
            return login;
         }
         set
         {
            // The comparison is ordinal, so a change only in letter case, such as "abc" to "ABC",
            // still counts as a change and notifies.
            if (string.Equals(login, value, StringComparison.Ordinal))
               return;

            login = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Login)));
         }
      }

      private string haslo;

      public string Haslo
      {
         get
         {
            return haslo;
         }
         set
         {
            if (string.Equals(haslo, value, StringComparison.Ordinal))
               return;

            haslo = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Haslo)));
         }
      }

      private string numerKlienta;

      public string NumerKlienta
      {
         get
         {
            return numerKlienta;
         }
         set
         {
            if (string.Equals(numerKlienta, value, StringComparison.Ordinal))
               return;

            numerKlienta = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerKlienta)));
         }
      }

      /// <summary>
      /// NonSerialized keeps subscribers out of the serialized data; after deserialization the
      /// field is null until something subscribes.
      /// </summary>
      [NonSerialized]
      private PropertyChangedEventHandler PropertyChangedField;

      public event PropertyChangedEventHandler PropertyChanged
      {
         add
         {
            // Combine builds a new delegate, and CompareExchange installs it only if the field
            // still holds the handler read before; if another thread changed the field meanwhile,
            // the loop retries on the newer value, so no concurrent subscription is lost.
            PropertyChangedEventHandler currentHandler = PropertyChangedField, newHandler, previousHandler;
            do
            {
               previousHandler = currentHandler;
               newHandler = currentHandler;
#pragma warning disable 3002
               newHandler = (PropertyChangedEventHandler)Delegate.Combine(newHandler, value);
#pragma warning restore 3002
               currentHandler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedField, newHandler, currentHandler);
            }
            while ((object)currentHandler != (object)previousHandler);
         }
         remove
         {
            PropertyChangedEventHandler currentHandler = PropertyChangedField, newHandler, previousHandler;
            do
            {
               previousHandler = currentHandler;
               // Removing a handler that was never added returns the same delegate, so the
               // exchange succeeds and the loop ends after one pass.
               newHandler = (PropertyChangedEventHandler)Delegate.Remove(previousHandler, value);
               currentHandler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedField, newHandler, previousHandler);
            }
            while ((object)currentHandler != (object)previousHandler);
         }
      }

      protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
      {
         // A concurrent unsubscribe can set the field to null between the check and the call, but
         // the local copy still holds the delegate, so the call does not throw a
         // NullReferenceException.
         PropertyChangedEventHandler handler = PropertyChangedField;
         if (handler != null)
            handler.Invoke(this, eventArgs);
      }
   }
}
