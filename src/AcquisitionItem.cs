/*
 * Wraps a spectrum as a list box item whose Label shows the spectrum's label with a completion
 * percentage in front once progress is above zero. The constructor subscribes to the spectrum's
 * DataChanged event. The handler runs the refresh on the list box's UI thread, and the refresh
 * puts the same object back into its own slot so the list box redraws it. Progress is the live
 * time or the real time, depending on the mode, converted from seconds to milliseconds and
 * compared with AcquisitionTime.
 */
using System;
using System.Collections.Generic;
using NORVOLOR.Extender.Data.Ed;
using System.Windows.Forms;
using NORVOLOR.Extender.Acquisition.Ed;



namespace NORVOLOR.Extender.Testharness
{
    // This class will be bound to each item in the List
    // It listens to the events of spectrum objects
    // and updates the item label accordingly.
    public class AcquisitionItem
    {
        ListBox parentListBox;

        public IEdSpectrum EdSpectrum
        {
            get;
            private set;
        }

        public string Label
        {
            get
            {
                // The ratio is a percentage only if AcquisitionTime is in milliseconds, e.g. 2.5 s
                // of progress gives 2500 against 10000, which shows "(25.00%)". When both are
                // zero, 0/0 is NaN and the plain label is shown.
                double percent = (this.CurrentProgress / this.AcquisitionTime) * 100.0;

                if (percent > 0.0)
                {
                    return string.Format(System.Globalization.CultureInfo.CurrentCulture,
                        "({0:0.00}%) {1}", percent, this.EdSpectrum.Label);
                }
                else
                {
                    return this.EdSpectrum.Label;
                }
            }
        }

        public EdAcquireMode AcquisitionMode
        {
            get;
            private set;
        }

        public double AcquisitionTime
        {
            get;
            private set;
        }

        public double CurrentProgress
        {
            get
            {
                // Only the live time stream mode measures progress in live time; every other mode
                // uses real time.
                if (this.AcquisitionMode == EdAcquireMode.EdLiveTimeStream)
                {
                    return (this.EdSpectrum.LiveTimeSeconds * 1000);
                }
                else
                {
                    return (this.EdSpectrum.RealTimeSeconds * 1000);
                }
            }
        }

        public AcquisitionItem(IEdSpectrum edSpectrum, EdAcquireMode mode, double acquisitionTime, ListBox parent)
        {
            this.parentListBox = parent;
            this.EdSpectrum = edSpectrum;
            this.AcquisitionMode = mode;
            this.AcquisitionTime = acquisitionTime;

            // attach to Spectrum object events
            this.EdSpectrum.DataChanged += OnEdSpectrumDataChanged;
        }

        // used to invalidate a listbox item to force label update
        static void UpdateListBoxItem(ListBox listbox, Object item)
        {
            // IndexOf matches by Equals, so an item that is no longer in the list is skipped
            // without error.
            int index = listbox.Items.IndexOf(item);
            if (index >= 0)
            {
                // The selection is captured first because ClearSelected drops it, and it is
                // restored after the reassignment.
                int selectedIndex = listbox.SelectedIndex;
                listbox.BeginUpdate();
                try
                {
                    listbox.ClearSelected();
                    // Assigning the item to its own slot makes the list box read the item's text
                    // again.
                    listbox.Items[index] = item;
                    listbox.SelectedIndex = selectedIndex;
                }
                finally
                {
                    // EndUpdate sits in finally so the list box repaints even if the reassignment
                    // throws.
                    listbox.EndUpdate();
                }
            }
        }

        public void OnEdSpectrumDataChanged(object sender, EventArgs e)
        {
            if (parentListBox.InvokeRequired)
            {
                // fire the UpdateListBoxItem on the parent thread
                parentListBox.Invoke((Action)delegate ()
                {
                    // Invoke is synchronous, so the thread that raised DataChanged waits until the
                    // UI thread has refreshed the item.
                    AcquisitionItem.UpdateListBoxItem(this.parentListBox, this);
                });
            }
        }
    }
}
