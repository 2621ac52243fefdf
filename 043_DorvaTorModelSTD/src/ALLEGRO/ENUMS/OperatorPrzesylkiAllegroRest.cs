/*
 * Enumerates shipment carrier codes as enum members whose names match the codes, with a
 * Description attribute where a code can't be a name.
 */
using System.ComponentModel;
namespace DorvaTor.ModelSTD.ALLEGRO.ENUMS
{
	public enum OperatorPrzesylkiAllegroRest
	{
		/// <summary>
		/// A C# identifier can't start with a digit, so this member is renamed and the Description
		/// keeps the code text.
		/// </summary>
		[Description("4PX_EXPRESS")]	   
		FourPX_EXPRESS,
		B2C_EUROPE,
		CHINA_EMS,
		CHINA_POST,
		DB_SCHENKER,
		DHL,
		DPD,
		DTS,
		DEUTSCHE_POST,
		FEDEX,
		FLYT_EXPRESS,
		GEIS,
		GLS,
		GONIEC,
		INPOST,
		LITHUANIAN_POST,
		PEKAES,
		PATRON,
		POCZTA_POLSKA,
		RABEN,
		RHENUS_LOGISTICS,
		ORLEN,
		SF_EXPRESS,
		SUNYOU,
		TNT_EXPRESS,
		UPS,
		X_PRESS_COURIERS,
		YANWEN,
		YUN_EXPRESS,
		OTHER,
		ALLEGRO,
		CNE_EXPRESS,
		NO_LIMIT,
		PICKPACK,
		SUUS,
		WANB_EXPRESS
	}
}
