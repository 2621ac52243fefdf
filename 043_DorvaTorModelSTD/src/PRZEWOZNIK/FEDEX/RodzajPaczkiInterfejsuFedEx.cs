/*
 * Pairs a carrier interface value, fixed by the constructor to InterfejsPrzewoznika.FedEx, with a
 * RodzajPaczki choice, and renders both as text.
 */
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX
{
	public class RodzajPaczkiInterfejsuFedEx : RodzajPaczkiInterfejsuBase
	{
		private RodzajPaczki typ;

		public RodzajPaczkiInterfejsuFedEx()
		{
			this.Api = InterfejsPrzewoznika.FedEx;
		}

		public RodzajPaczki Typ
		{
			get
			{
				return this.typ;
			}
			set
			{
				if (this.typ == value)
				{
					return;
				}
				this.typ = value;
				// The literal "Typ" must keep matching the property name, or bindings will not
				// pick up the change.
				this.OnPropertyChanged(new PropertyChangedEventArgs("Typ"));
			}
		}

		public override string ToString()
		{
			return String.Concat(EnumExtension.GetOpisAlboWartosc(this.Api), " - ", EnumExtension.GetOpisAlboWartosc(this.Typ));
		}
	}
}
