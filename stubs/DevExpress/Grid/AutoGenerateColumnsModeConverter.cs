// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.Xpf.Grid
{
    /// <summary>Reads AutoGenerateColumnsMode from XAML; "False" and "True" (of the older bool setting) stand for None and AddNew.</summary>
    public class AutoGenerateColumnsModeConverter : EnumConverter
    {
        public AutoGenerateColumnsModeConverter() : base(typeof(AutoGenerateColumnsMode))
        {
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string tekst)
            {
                if (string.Equals(tekst.Trim(), bool.FalseString, StringComparison.OrdinalIgnoreCase))
                    return AutoGenerateColumnsMode.None;
                if (string.Equals(tekst.Trim(), bool.TrueString, StringComparison.OrdinalIgnoreCase))
                    return AutoGenerateColumnsMode.AddNew;
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
