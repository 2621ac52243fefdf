/*
 * Resolves an export method to its carrier's label cancellation handler by looking the enum up in
 * the shared MetodyEksportu registry and switching on that method's carrier interface.
 */
using DorvaTor.Model.PRZEWOZNIK.ANULOWANIE;
using DorvaTor.View.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.COMON
{
	public class AnulowanieListuPrzewoznikaFactory : IAnulowanieListuPrzewoznikaFactory
	{
		public IAnulowanieListuPrzewoznika Get(MetodaEksportuEnum metoda)
		{
			// An enum value missing from the registry throws here instead of yielding null.
			MetodaEksportu metodaEksportu = MetodyEksportu.Instance.GetMetoda(metoda) ?? throw new Exception($"Nie znaleziono metody {metoda} w MetodyEksportu. Zgłoś problem producentowi.");

			switch (metodaEksportu.Interfejs)
			{
				case InterfejsPrzewoznika.Schenker: return new AnulowanieListuSchenker();
			}
			// Callers get null for any interface other than Schenker and must check for it.
			return null;
		}
	}
}
