// Part of the stand-in for the Extender library: the export image types and the helpers the WPF controls share.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

namespace NORVOLOR.Extender.Controls.Common
{
    /// <summary>
    /// The encodings a control can export its picture in.
    /// </summary>
    public enum ExportImageType
    {
        /// <summary>Windows bitmap.</summary>
        Bmp,

        /// <summary>Portable network graphics.</summary>
        Png,

        /// <summary>Tagged image file format.</summary>
        Tiff,
    }

    /// <summary>
    /// Runs a control's update on the control's own Dispatcher, whichever thread asks for it; asks
    /// that arrive while one is queued share it.
    /// </summary>
    internal sealed class DispatchedUpdate
    {
        private readonly DispatcherObject owner;
        private readonly Action update;
        private int queued;

        internal DispatchedUpdate(DispatcherObject owner, Action update)
        {
            this.owner = owner;
            this.update = update;
        }

        /// <summary>Queues the update; fits EventHandler.</summary>
        internal void Request(object sender, EventArgs e)
        {
            if (Interlocked.Exchange(ref this.queued, 1) == 0)
            {
                this.owner.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.queued = 0;
                    this.update();
                }));
            }
        }

        /// <summary>Queues the update; fits PropertyChangedEventHandler.</summary>
        internal void Request(object sender, PropertyChangedEventArgs e)
        {
            this.Request(sender, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Makes the text the controls draw.
    /// </summary>
    internal static class DrawingText
    {
        /// <summary>Lays out a text in one colour, size and family (the system's when null).</summary>
        internal static FormattedText Create(string text, Color color, double size, double pixelsPerDip, FontFamily family = null)
        {
            var typeface = new Typeface(family ?? SystemFonts.MessageFontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal);
            return new FormattedText(text, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, typeface, size, new SolidColorBrush(color), pixelsPerDip);
        }

        /// <summary>Rounds a positive step to 1, 2 or 5 times a power of ten.</summary>
        internal static double NiceStep(double rough)
        {
            double power = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            double fraction = rough / power;
            return (fraction < 1.5 ? 1 : fraction < 3.5 ? 2 : fraction < 7.5 ? 5 : 10) * power;
        }
    }
}
