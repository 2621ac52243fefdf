// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Bars), which NuGet does not serve.
namespace DevExpress.Xpf.Bars
{
    /// <summary>A menu customization: the item named ItemName is taken out of the menu.</summary>
    public class RemoveBarItemAndLinkAction
    {
        public string ItemName { get; set; }
    }
}
