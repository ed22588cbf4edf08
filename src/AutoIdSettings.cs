/*
 * Hosts a periodic table control in the form's ElementHost and keeps it in step with the auto ID
 * settings in both directions. The constructor creates the control, loads the known, excluded and
 * disabled elements from the settings, and only then attaches the collection handlers, so the
 * loading calls are never written back through them. After that, each element added to or removed
 * from the included or excluded collection sets the matching flag in the settings to true or
 * false.
 */
using NORVOLOR.Extender.Controls;
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;

namespace NORVOLOR.Extender.Testharness
{
    public partial class AutoIdSettings : Form
    {
        public AutoIdSettings()
        {
            this.InitializeComponent();

            // The designer declares this field and sets the host's Child to null without creating
            // the control, so it is created and attached here.
            this.periodicTableAutoId = new PeriodicTableControl();
            this.ehPeriodicTableAutoId.Child = this.periodicTableAutoId;

            // Set up the periodic table
            periodicTableAutoId.IncludeElements(OIHelper.AutoIdSettings.KnownElements.ToArray());
            periodicTableAutoId.ExcludeElements(OIHelper.AutoIdSettings.ExcludedElements.ToArray());
            periodicTableAutoId.EnableElements(false, OIHelper.AutoIdSettings.DisabledElements.ToArray());
            // The handlers are attached after the three loading calls above so that loading does
            // not feed back into the settings it reads from.
            this.periodicTableAutoId.ExcludedElements.CollectionChanged += this.PeriodicTableExcludedElements_CollectionChanged;
            this.periodicTableAutoId.IncludedElements.CollectionChanged += this.PeriodicTableIncludedElements_CollectionChanged;
        }

        void PeriodicTableIncludedElements_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add and Remove are mirrored; a Reset, Replace or Move leaves the settings
            // unchanged.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Each item is cast to int, so a collection holding anything other than ints
                    // would throw InvalidCastException here.
                    foreach (int item in e.NewItems.Cast<int>())
                    {
                        OIHelper.AutoIdSettings.SetKnownElement(item, true);
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (int item in e.OldItems.Cast<int>())
                    {
                        OIHelper.AutoIdSettings.SetKnownElement(item, false);
                    }
                    break;
                default:
                    break;
            }
        }

        void PeriodicTableExcludedElements_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Works like the included handler: added items set the excluded flag and
                    // removed items clear it.
                    foreach (int item in e.NewItems.Cast<int>())
                    {
                        OIHelper.AutoIdSettings.SetExcludedElement(item, true);
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (int item in e.OldItems.Cast<int>())
                    {
                        OIHelper.AutoIdSettings.SetExcludedElement(item, false);
                    }
                    break;
                default:
                    break;
            }
        }

    }
}
