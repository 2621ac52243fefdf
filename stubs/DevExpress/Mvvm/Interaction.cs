// Stand-in for the DevExpress WPF controls (DevExpress.Mvvm.UI.Interactivity), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    /// <summary>Attaches behaviors to an element (Interaction.Behaviors).</summary>
    public static class Interaction
    {
        public static readonly DependencyProperty BehaviorsProperty =
            DependencyProperty.RegisterAttached("Behaviors", typeof(BehaviorCollection), typeof(Interaction), new FrameworkPropertyMetadata(null));

        public static BehaviorCollection GetBehaviors(DependencyObject element)
        {
            BehaviorCollection zachowania = (BehaviorCollection)element.GetValue(BehaviorsProperty);
            if (zachowania == null)
            {
                zachowania = new BehaviorCollection(element);
                element.SetValue(BehaviorsProperty, zachowania);
            }
            return zachowania;
        }
    }
}
