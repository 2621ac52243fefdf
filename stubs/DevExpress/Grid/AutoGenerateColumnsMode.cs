// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Grid), which NuGet does not serve.
namespace DevExpress.Xpf.Grid
{
    /// <summary>How GridControl makes its columns when ItemsSource is set.</summary>
    public enum AutoGenerateColumnsMode
    {
        None,
        AddNew,
        KeepOld,
        RemoveOld
    }
}
