/*
 * Contracts for cancellation. They cover cancelling a shipment by id and user, mapping an export
 * method to a carrier canceller, and that canceller acting on list data with an account.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.ANULOWANIE
{
   public interface IAnulujList
   {
      void Anuluj(int idListu, int idUzytkownika);
   }

   public interface IAnulowanieListuPrzewoznikaFactory
   {
      IAnulowanieListuPrzewoznika Get(MetodaEksportuEnum metoda);
   }

   public interface IAnulowanieListuPrzewoznika
   {
      void Anuluj(IDaneListuDoAnulowaniaUPrzewoznika list, IKontoDostepowe konto);
   }
}
