using System;
using System.Collections.Generic;
using System.Linq;
using BraraTia.SoundFoundation.Projects;

namespace BraraTia.SoundMaker.Preview.Service
{
    /// <summary>
    /// The items monitored by realtime edit (the "SndEdit" list column) and their states.
    /// </summary>
    public static class SndEdit
    {
        private static readonly Dictionary<Component, SndEditState> targets = new Dictionary<Component, SndEditState>();

        /// <summary>Raised when an item starts or stops being monitored.</summary>
        public static event EventHandler MonitoringTargetsChanged;

        /// <summary>Raised when the state of a monitored item changes.</summary>
        public static event EventHandler StateChanged;

        /// <summary>Gets the monitored items.</summary>
        public static Component[] MonitoringTargets
        {
            get { return targets.Keys.ToArray(); }
        }

        /// <summary>
        /// Starts monitoring <paramref name="component"/> when <paramref name="value"/> is true,
        /// stops it when false.
        /// </summary>
        public static void SetSndEdit(Component component, object value)
        {
            bool monitored = Convert.ToBoolean(value);
            if (monitored == targets.ContainsKey(component))
            {
                return;
            }
            if (monitored)
            {
                targets.Add(component, SndEditState.Updating);
            }
            else
            {
                targets.Remove(component);
            }
            if (MonitoringTargetsChanged != null)
            {
                MonitoringTargetsChanged(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns the state of a monitored item, or null for an item not monitored.
        /// </summary>
        public static object GetSndEditState(Component component)
        {
            SndEditState state;
            return targets.TryGetValue(component, out state) ? (object)state : null;
        }

        internal static void SetState(Component component, SndEditState state)
        {
            if (targets.ContainsKey(component))
            {
                targets[component] = state;
                if (StateChanged != null)
                {
                    StateChanged(component, EventArgs.Empty);
                }
            }
        }
    }
}
