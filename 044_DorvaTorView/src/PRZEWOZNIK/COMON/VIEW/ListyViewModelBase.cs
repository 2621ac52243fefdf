/*
 * Adds a public _historia field to the courier-module base, plus a bindable test-environment flag
 * that raises a change only when it flips.
 */
using DorvaTor.Model.COMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.COMON.VIEW
{
	public class ListyViewModelBase : ModulKurieraViewModelBase
	{
		public Model.HISTORIA.Historia _historia;

		private bool _CzySrodowiskoTestowe;
		public bool CzySrodowiskoTestowe
		{
			get
			{
				return _CzySrodowiskoTestowe;
			}
			set
			{
				if (_CzySrodowiskoTestowe == value)
				{
					return;
				}
				_CzySrodowiskoTestowe = value;
				OnPropertyChanged(nameof(CzySrodowiskoTestowe));
			}
		}
	}
}
