/*
 * Asks whether to enable the tabs for courier modules that the enabled export methods need but
 * that are not switched on. When MetodaDoModulu finds any such modules, answering Yes enables
 * their tabs through AdminPrefs, and moduly.Zapisz runs on either answer. When none are found,
 * nothing is shown or saved.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.MODULY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.COMON
{
	public class PytanieOWlaczenieModulu
	{
		public static void SprawdzIZapytaj(IMessageBoxService messageService, List<MetodaEksportu> dostepneMetody, IModulyPrzewoznika moduly)
		{
			List<InterfejsPrzewoznika> modulyDoWlaczenia = MetodaDoModulu.GetModulyDoWlaczenia(dostepneMetody, moduly);
			if (modulyDoWlaczenia.Any())
			{
				if (messageService.Show("Włączyłeś kuriera dla którego nie masz uruchomionego modułu. Czy włączyć odpowiednią zakładkę?", "Kurierzy", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
				{
					MetodaDoModulu.WlaczZakladki(modulyDoWlaczenia, AdminPrefs.Instance);
				}
				moduly.Zapisz();
			}
		}
	}
}
