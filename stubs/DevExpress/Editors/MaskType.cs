// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Editors), which NuGet does not serve.
namespace DevExpress.Xpf.Editors
{
    /// <summary>Kind of the edit mask of a text editor.</summary>
    public enum MaskType
    {
        None,
        Simple,
        Regular,
        RegEx,
        Numeric,
        DateTime
    }
}
