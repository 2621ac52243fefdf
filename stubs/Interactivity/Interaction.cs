// Stand-in for System.Windows.Interactivity (not served by NuGet).
namespace System.Windows.Interactivity
{
    /// <summary>Attaches triggers to an element (Interaction.Triggers).</summary>
    public static class Interaction
    {
        /// <summary>
        /// Only triggers are attached here; the library's Interaction also carries Behaviors.
        /// </summary>
        public static readonly DependencyProperty TriggersProperty =
            DependencyProperty.RegisterAttached("Triggers", typeof(TriggerCollection), typeof(Interaction), new FrameworkPropertyMetadata(null));

        public static TriggerCollection GetTriggers(DependencyObject obj)
        {
            TriggerCollection wyzwalacze = (TriggerCollection)obj.GetValue(TriggersProperty);
            if (wyzwalacze == null)
            {
                wyzwalacze = new TriggerCollection(obj);
                obj.SetValue(TriggersProperty, wyzwalacze);
            }
            return wyzwalacze;
        }
    }
}
