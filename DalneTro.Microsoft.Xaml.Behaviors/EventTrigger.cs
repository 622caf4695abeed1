using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Markup;

namespace DalneTro.Microsoft.Xaml.Behaviors
{
    /// <summary>
    /// Invokes its actions when the named event of its element is raised.
    /// </summary>
    [ContentProperty(nameof(Actions))]
    public class EventTrigger
    {
        public string EventName { get; set; }

        public Collection<TriggerAction> Actions { get; } = new Collection<TriggerAction>();

        /// <summary>
        /// Subscribes to the element's event named by EventName.
        /// </summary>
        public void Attach(object element)
        {
            EventInfo eventInfo = element.GetType().GetEvent(EventName);
            MethodInfo handler = typeof(EventTrigger).GetMethod(nameof(OnEvent), BindingFlags.Instance | BindingFlags.NonPublic);
            eventInfo.AddEventHandler(element, Delegate.CreateDelegate(eventInfo.EventHandlerType, this, handler));
        }

        private void OnEvent(object sender, EventArgs eventArgs)
        {
            foreach (TriggerAction action in Actions)
            {
                action.Invoke(eventArgs);
            }
        }
    }

    /// <summary>
    /// An action that a trigger invokes.
    /// </summary>
    public abstract class TriggerAction
    {
        public abstract void Invoke(object parameter);
    }
}
