// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Editors.Settings), which NuGet does not serve.
using System;

namespace DevExpress.Xpf.Editors.Settings
{
    /// <summary>Text editor settings of a column; a numeric or date mask used as display format formats the shown text.</summary>
    public class TextEditSettings : BaseEditSettings
    {
        public MaskType MaskType { get; set; }

        public string Mask { get; set; }

        public bool MaskUseAsDisplayFormat { get; set; }

        public override string GetDisplayText(object value)
        {
            if (MaskUseAsDisplayFormat && !string.IsNullOrEmpty(Mask) && value is IFormattable formatowalna
                && (MaskType == MaskType.Numeric || MaskType == MaskType.DateTime))
                return formatowalna.ToString(Mask, null);
            return base.GetDisplayText(value);
        }
    }
}
