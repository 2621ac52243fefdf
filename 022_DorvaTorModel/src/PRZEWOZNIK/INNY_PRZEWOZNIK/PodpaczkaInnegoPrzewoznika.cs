/*
 * Holds an id, a list id, a history id, a number, a dictionary type, a weight, three dimensions
 * and a shape flag, and raises PropertyChanged only when a newly assigned value differs from the
 * stored one. The static Konwertuj builds an instance from a DataRow: it reads the id, list id and
 * number directly and substitutes zero for null type and measure columns. Event handlers sit in a
 * non-serialized field updated by a compare-and-swap loop, and OnPropertyChanged invokes a
 * snapshot of that field.
 */
using System;
using System.ComponentModel;
using System.Data;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK
{
   [Serializable]
   public class PodpaczkaInnegoPrzewoznika : INotifyPropertyChanged
   {
      public PodpaczkaInnegoPrzewoznika()
      {
         // A new dictionary value is created here so that Rodzaj is not null on a fresh instance;
         // Konwertuj replaces it with another new value.
         Rodzaj = new WartoscSlownika();
      }

      private int id;

      public int Id
      {
         get
         {
            return id;
         }
         set
         {
            if (id == value)
            {
               return;
            }

            id = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
         }
      }

      private int idListu;

      public int IdListu
      {
         get
         {
            return idListu;
         }
         set
         {
            if (idListu == value)
            {
               return;
            }

            idListu = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdListu)));
         }
      }

      /// <summary>
      /// IdHistorii is a long while Id and IdListu are int; Konwertuj does not read it, so
      /// converted instances keep 0 until it is assigned separately.
      /// </summary>
      private long idHistorii;

      public long IdHistorii
      {
         get
         {
            return idHistorii;
         }
         set
         {
            if (idHistorii == value)
            {
               return;
            }

            idHistorii = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdHistorii)));
         }
      }

      private string numerPodpaczki;

      public string NumerPodpaczki
      {
         get
         {
            return numerPodpaczki;
         }
         set
         {
            if (string.Equals(numerPodpaczki, value, System.StringComparison.Ordinal))
               return;

            numerPodpaczki = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerPodpaczki)));
         }
      }

      private WartoscSlownika rodzaj;

      public WartoscSlownika Rodzaj
      {
         get
         {
            return rodzaj;
         }
         set
         {
            // Equals(object, object) returns true for two nulls or the same instance and otherwise
            // defers to rodzaj's own Equals, so whether an equal-valued replacement notifies
            // depends on WartoscSlownika.
            if (Equals(rodzaj, value))
               return;

            rodzaj = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Rodzaj)));
         }
      }

      private decimal waga;

      public decimal Waga
      {
         get
         {
            return waga;
         }
         set
         {
            // decimal.Equals compares numeric value, so 1.0 and 1.00 are equal and raise nothing
            // even though their scales differ.
            if (decimal.Equals(waga, value))
               return;

            waga = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
         }
      }

      private decimal dlugosc;

      public decimal Dlugosc
      {
         get
         {
            return dlugosc;
         }
         set
         {
            if (decimal.Equals(dlugosc, value))
               return;

            dlugosc = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dlugosc)));
         }
      }

      private decimal szerokosc;

      public decimal Szerokosc
      {
         get
         {
            return szerokosc;
         }
         set
         {
            if (decimal.Equals(szerokosc, value))
               return;

            szerokosc = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Szerokosc)));
         }
      }

      private decimal wysokosc;

      public decimal Wysokosc
      {

         get
         {
            return wysokosc;
         }
         set
         {
            if (decimal.Equals(wysokosc, value))
               return;

            wysokosc = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wysokosc)));
         }
      }

      private bool czyKsztalt;

      public bool CzyKsztalt
      {
         get
         {
            return czyKsztalt;
         }
         set
         {
            if (czyKsztalt == value)
            {
               return;
            }

            czyKsztalt = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyKsztalt)));
         }
      }

      /// <summary>
      /// The row must contain ID, LIST_ID, NUMER_PP, TYP, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC and
      /// CZY_KSZTALT; a missing column makes the indexer throw an ArgumentException, and DBNull in
      /// ID or LIST_ID makes Convert.ToInt32 throw an InvalidCastException. DBNull in NUMER_PP
      /// gives an empty string.
      /// </summary>
      public static PodpaczkaInnegoPrzewoznika Konwertuj(DataRow dr)
      {
         // The initializer's setters fire PropertyChanged, but no handler can be attached to the
         // object yet, so nothing is notified during conversion.
         PodpaczkaInnegoPrzewoznika PodpaczkaCl = new PodpaczkaInnegoPrzewoznika()
         {
            Id = Convert.ToInt32(dr["ID"]),
            IdListu = Convert.ToInt32(dr["LIST_ID"]),
            NumerPodpaczki = dr["NUMER_PP"].ToString(),
            Rodzaj = new WartoscSlownika()
         };

         // TYP fills only the ID of the new dictionary value, and the other fields of Rodzaj keep
         // their defaults; a null TYP gives ID 0.
         PodpaczkaCl.Rodzaj.ID = dr["TYP"] != System.DBNull.Value ? Convert.ToInt32(dr["TYP"]) : 0;
         // A null measure becomes 0, so after conversion a stored zero and a missing value look
         // the same; for example, a null WAGA leaves Waga at 0.
         PodpaczkaCl.Waga = dr["WAGA"] != System.DBNull.Value ? Convert.ToDecimal(dr["WAGA"]) : 0;
         PodpaczkaCl.Dlugosc = dr["DLUGOSC"] != System.DBNull.Value ? Convert.ToDecimal(dr["DLUGOSC"]) : 0;
         PodpaczkaCl.Szerokosc = dr["SZEROKOSC"] != System.DBNull.Value ? Convert.ToDecimal(dr["SZEROKOSC"]) : 0;
         PodpaczkaCl.Wysokosc = dr["WYSOKOSC"] != System.DBNull.Value ? Convert.ToDecimal(dr["WYSOKOSC"]) : 0;
         // Only the exact text "1" sets the flag; "0", DBNull (whose ToString is empty), "true"
         // and " 1" all give false.
         PodpaczkaCl.CzyKsztalt = dr["CZY_KSZTALT"].ToString() == "1";

         return PodpaczkaCl;
      }

      /// <summary>
      /// Subscribers are excluded from serialization, so a deserialized copy starts with this field
      /// null.
      /// </summary>
      [NonSerialized]
      private PropertyChangedEventHandler PropertyChangedField;

      public event PropertyChangedEventHandler PropertyChanged
      {
         add
         {
            PropertyChangedEventHandler currentHandler = this.PropertyChangedField, previousHandler, newHandler;
            do
            {
               previousHandler = currentHandler;
               newHandler = currentHandler;
#pragma warning disable 3002
               newHandler = (PropertyChangedEventHandler)System.Delegate.Combine(newHandler, value);
#pragma warning restore 3002
               // The exchange succeeds only if the field still holds previousHandler; otherwise
               // the newer delegate returned here drives another pass, so no concurrent
               // subscription is lost.
               currentHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, newHandler, previousHandler);
            }
            while ((object)currentHandler != (object)previousHandler);
         }
         remove
         {
            PropertyChangedEventHandler currentHandler = this.PropertyChangedField, previousHandler, newHandler;
            do
            {
               previousHandler = currentHandler;
               newHandler = currentHandler;
               // Removing a handler that was never subscribed returns the unchanged delegate, and
               // the loop exits after one pass.
               newHandler = (PropertyChangedEventHandler)System.Delegate.Remove(newHandler, value);
               currentHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, newHandler, previousHandler);
            }
            while ((object)currentHandler != (object)previousHandler);
         }
      }

      protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
      {
         // Reading the field once means a concurrent unsubscribe cannot null it between the check
         // and the call.
         PropertyChangedEventHandler handler = this.PropertyChangedField;

         if (handler != null)
            handler.Invoke(this, eventArgs);
      }
   }
}
