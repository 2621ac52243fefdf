// Stand-in for System.Windows.Interactivity (not served by NuGet).
using System.Reflection;

namespace System.Windows.Interactivity
{
    /// <summary>Fires when the associated element raises the event named EventName, passing on the event's arguments.</summary>
    public class EventTrigger : TriggerBase
    {
        private EventInfo _zdarzenie;
        private Delegate _obsluga;

        /// <summary>
        /// This is a plain property with no default. In the library, EventName is a dependency
        /// property that defaults to Loaded and re-hooks the event when it is changed.
        /// </summary>
        public string EventName { get; set; }

        protected override void OnAttached()
        {
            _zdarzenie = AssociatedObject.GetType().GetEvent(EventName);
            if (_zdarzenie == null)
                throw new ArgumentException("Element " + AssociatedObject.GetType().Name + " nie ma zdarzenia " + EventName + ".");
            _obsluga = Delegate.CreateDelegate(_zdarzenie.EventHandlerType, this, typeof(EventTrigger).GetMethod(nameof(OnEvent), BindingFlags.NonPublic | BindingFlags.Instance));
            _zdarzenie.AddEventHandler(AssociatedObject, _obsluga);
        }

        protected override void OnDetaching()
        {
            if (_zdarzenie != null)
                _zdarzenie.RemoveEventHandler(AssociatedObject, _obsluga);
            _zdarzenie = null;
            _obsluga = null;
        }

        private void OnEvent(object sender, EventArgs eventArgs)
        {
            InvokeActions(eventArgs);
        }

        protected override Freezable CreateInstanceCore()
        {
            return new EventTrigger();
        }
    }
}
