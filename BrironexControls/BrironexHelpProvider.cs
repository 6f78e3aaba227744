/*
 * Stores a help topic string for each component object in a dictionary. Setting a null topic
 * deletes the entry, and asking for an unknown component gives null.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace BrironexControls
{
    /// <summary>
    /// Keeps the help topic of each component of a form.
    /// </summary>
    public class BrironexHelpProvider : Component
    {
        private readonly Dictionary<object, string> topics = new Dictionary<object, string>();

        public void SetHelpTopic(object component, string topic)
        {
            if (topic == null)
            {
                // Removing a component that has no topic does nothing.
                topics.Remove(component);
            }
            else
            {
                topics[component] = topic;
            }
        }

        public string GetHelpTopic(object component)
        {
            string topic;
            return topics.TryGetValue(component, out topic) ? topic : null;
        }
    }
}
