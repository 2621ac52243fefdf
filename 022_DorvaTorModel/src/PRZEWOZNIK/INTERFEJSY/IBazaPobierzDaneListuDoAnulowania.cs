/*
 * Loads cancellation data by shipment id; AnulujList treats a null result as not found.
 */
using DorvaTor.ModelSTD.HISTORIA;

namespace DorvaTor.Model.PRZEWOZNIK.INTERFEJSY
{
   public interface IBazaPobierzDaneListuDoAnulowania
   {
      DaneListuDoAnulowania PobierzDaneListuDoAnulowania(int idListu);
   }
}
