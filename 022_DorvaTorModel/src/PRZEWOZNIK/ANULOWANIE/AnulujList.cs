/*
 * Cancels a shipment listed in the send history. It first checks the id and loads the cancellation
 * data. Then it finds the access account for that data's account guid and export method, and picks
 * the carrier-specific canceller for the same method. It asks that carrier to cancel, and only
 * then deletes the local record for the given user. A missing or unsupported piece at any step
 * throws before anything is changed.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.ANULOWANIE
{
   public class AnulujList : IAnulujList
   {
      private readonly IBazaPobierzDaneListuDoAnulowania _daneListu;
      private readonly IAnulowanieListuPrzewoznikaFactory _przewoznicy;
      private readonly IUsuwanieListu _usuwanieListu;
      private readonly IKontaDostepowePoMetodzie _konta;

      public AnulujList(IBazaPobierzDaneListuDoAnulowania daneListu, IAnulowanieListuPrzewoznikaFactory przewoznicy, IUsuwanieListu usuwanieListu, IKontaDostepowePoMetodzie konta)
      {
         _daneListu = daneListu ?? throw new ArgumentNullException(nameof(daneListu));
         _przewoznicy = przewoznicy ?? throw new ArgumentNullException(nameof(przewoznicy));
         _usuwanieListu = usuwanieListu ?? throw new ArgumentNullException(nameof(usuwanieListu));
         _konta = konta ?? throw new ArgumentNullException(nameof(konta));
      }
      public void Anuluj(int idListu, int idUzytkownika)
      {
         // Zero and negative ids are rejected before any lookup is made.
         if (idListu <= 0)
         {
            throw new ArgumentException("Brak identyfikatora listu.");
         }

         var daneListu = _daneListu.PobierzDaneListuDoAnulowania(idListu);
         if (daneListu == null)
         {
            throw new Exception($"Nie znaleziono listu o identyfikatorze ({idListu}) w historii nadań.");
         }

         // The account is looked up by both guid and export method, so the same guid under a
         // different method is a different account.
         var konto = _konta.PobierzKonto(daneListu.GuidKonta, daneListu.MetodaEksportu);
         if (konto == null)
         {
            throw new Exception($"Nie znaleziono konta dostępowego {daneListu.GuidKonta}dla metody: {daneListu.MetodaEksportu}");
         }

         // The factory returns null for methods that have no carrier canceller, and that case is
         // reported as unsupported.
         var przewoznik = _przewoznicy.Get(daneListu.MetodaEksportu);

         if (przewoznik == null)
         {
            throw new Exception($"Anulowanie listów metody ({daneListu.MetodaEksportu}) nie jest obecnie wspierane.");
         }

         przewoznik.Anuluj(daneListu, konto);

         // This runs only if the carrier call returned without throwing, so a failed carrier
         // cancellation leaves the history entry in place.
         _usuwanieListu.UsunList(idListu, idUzytkownika);
      }
   }
}
