// Stand-in for System.Windows.Interactivity (not served by NuGet).
namespace System.Windows.Interactivity
{
    /// <summary>The actions of one trigger.</summary>
    public class TriggerActionCollection : FreezableCollection<TriggerAction>
    {
        protected override Freezable CreateInstanceCore()
        {
            return new TriggerActionCollection();
        }
    }
}
