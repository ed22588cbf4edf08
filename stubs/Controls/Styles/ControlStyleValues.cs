// Part of the stand-in for the Extender library: the store behind the controls' static styles.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace NORVOLOR.Extender.Controls.Styles
{
    /// <summary>
    /// The current values of one static style by property name, with its defaults; every change
    /// raises Changed, so the controls that draw with the style redraw.
    /// </summary>
    internal sealed class ControlStyleValues
    {
        private readonly Dictionary<string, object> defaults;
        private readonly Dictionary<string, object> values;

        internal ControlStyleValues(Dictionary<string, object> defaults)
        {
            this.defaults = defaults;
            this.values = new Dictionary<string, object>(defaults);
        }

        /// <summary>Raised after a value changed, on the thread that changed it.</summary>
        internal event EventHandler Changed;

        /// <summary>Gets the value of the calling property.</summary>
        internal T Get<T>([CallerMemberName] string name = null)
        {
            return (T)this.values[name];
        }

        /// <summary>Sets the value of the calling property.</summary>
        internal void Set(object value, [CallerMemberName] string name = null)
        {
            this.values[name] = value;
            this.Changed?.Invoke(null, EventArgs.Empty);
        }

        /// <summary>Puts every value back to its default.</summary>
        internal void Reset()
        {
            foreach (KeyValuePair<string, object> pair in this.defaults)
            {
                this.values[pair.Key] = pair.Value;
            }

            this.Changed?.Invoke(null, EventArgs.Empty);
        }
    }
}
