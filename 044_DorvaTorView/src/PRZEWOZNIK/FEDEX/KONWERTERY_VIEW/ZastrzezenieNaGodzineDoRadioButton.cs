/*
 * Binds a FedEx delivery-hour enum to a group of radio buttons, each identified by its
 * ConverterParameter string "brak", "17_19" or "19_22".
 */
using System;
using System.Windows.Data;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX.KONWERTERY_VIEW
{
    [ValueConversion(typeof(ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.ZastrzezenieDoreczeniaNaGodz), typeof(bool))]
    public class ZastrzezenieNaGodzineDoRadioButton : IValueConverter
    {
       
     /// <summary>
     /// Returns true only for the button whose parameter matches the current value. An unknown
     /// parameter gives Binding.DoNothing. The value must be a ZastrzezenieDoreczeniaNaGodz, or the
     /// cast throws.
     /// </summary>
     public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        //strona modelu
        ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.ZastrzezenieDoreczeniaNaGodz v = (ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.ZastrzezenieDoreczeniaNaGodz)value;

        //strona radiobutton
        string radioProperty = parameter as string;

        //porównania
        if(radioProperty=="brak")
        {
            if (v == ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.ZastrzezenieDoreczeniaNaGodz.Brak) return true;
            else return false;
        }
        if (radioProperty == "17_19")
        {
            if (v == ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.ZastrzezenieDoreczeniaNaGodz.Zd_17_19) return true;
            else return false;
        }
        if (radioProperty == "19_22")
        {
            if (v == ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.ZastrzezenieDoreczeniaNaGodz.Zd_19_22) return true;
            else return false;
        }
        
        return Binding.DoNothing;
    }
     /// <summary>
     /// Only a button being checked writes back. An unchecked button returns Binding.DoNothing, so
     /// when one button turns off as another turns on, the source is not overwritten.
     /// </summary>
     public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if((bool)value)
        {
            //strona radiobutton
            string radioProperty = parameter as string;
            //strona modelu
            
            if(radioProperty=="brak") return ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.ZastrzezenieDoreczeniaNaGodz.Brak;
            if (radioProperty == "17_19") return ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.ZastrzezenieDoreczeniaNaGodz.Zd_17_19;
            if (radioProperty == "19_22") return ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.ZastrzezenieDoreczeniaNaGodz.Zd_19_22;
            // An unrecognised parameter also leaves the source unchanged.
            return Binding.DoNothing;
            
        }
        
        return Binding.DoNothing;
    }
   
    }
}
