using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono wants one form-owning thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NORVOLOR.Extender.Testharness.Tests
{
    /// <summary>
    /// Drives shown forms in tests: pumps their messages and reaches their designer fields.
    /// </summary>
    internal static class FormPump
    {
        /// <summary>
        /// Pumps messages until the condition holds or the seconds run out; returns the condition.
        /// </summary>
        public static bool Until(Func<bool> condition, double seconds = 10)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }

            return condition();
        }

        /// <summary>
        /// Gets a private field of a form, such as a designer control.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }
    }
}
