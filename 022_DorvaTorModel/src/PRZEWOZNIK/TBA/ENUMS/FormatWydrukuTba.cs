/*
 * Two TBA print kinds, List and Etykieta; List is zero.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS
{
	public enum FormatWydrukuTba
	{
        List,
        Etykieta
	}
}
