// Part of the stand-in for the Extender library: the auto-ID settings.
using System.Collections.Generic;
using System.Linq;
using NORVOLOR.Extender.Common;

namespace NORVOLOR.Extender.Processing
{
    /// <summary>
    /// The elements that auto-identification must and must not report. An element is either known
    /// or excluded, never both: marking it one way clears the other.
    /// </summary>
    public class AutoIdentificationSettings : IAutoIdSettings
    {
        private readonly SortedSet<int> known = new SortedSet<int>();
        private readonly SortedSet<int> excluded = new SortedSet<int>();

        /// <inheritdoc/>
        public IEnumerable<int> KnownElements => this.known.ToArray();

        /// <inheritdoc/>
        public IEnumerable<int> ExcludedElements => this.excluded.ToArray();

        /// <summary>Gets H, He and Li: their lines lie below what an ED detector sees.</summary>
        public IEnumerable<int> DisabledElements => new[] { 1, 2, 3 };

        /// <inheritdoc/>
        public void SetKnownElement(int atomicNumber, bool known)
        {
            Set(this.known, this.excluded, atomicNumber, known);
        }

        /// <inheritdoc/>
        public void SetExcludedElement(int atomicNumber, bool excluded)
        {
            Set(this.excluded, this.known, atomicNumber, excluded);
        }

        private static void Set(SortedSet<int> set, SortedSet<int> other, int atomicNumber, bool add)
        {
            ElementProperties.CheckAtomicNumber(atomicNumber);
            if (add)
            {
                set.Add(atomicNumber);
                other.Remove(atomicNumber);
            }
            else
            {
                set.Remove(atomicNumber);
            }
        }
    }
}
