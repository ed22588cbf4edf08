// Part of the stand-in for the Extender library: the WPF viewer that shows electron images.
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using NORVOLOR.Extender.Controls.Common;
using NORVOLOR.Extender.Controls.Styles;
using NORVOLOR.Extender.Data;
using NORVOLOR.Extender.Data.Image;

namespace NORVOLOR.Extender.Controls.Image
{
    /// <summary>
    /// What a drag on the image viewer does.
    /// </summary>
    public enum ImageInteractionTool
    {
        /// <summary>Nothing.</summary>
        None,

        /// <summary>Zooms into the dragged area.</summary>
        Zoom,

        /// <summary>Moves the shown area.</summary>
        Pan,
    }

    /// <summary>
    /// Shows an image's pixels in grey, from black at its lowest value to white at its highest,
    /// fitted below a header with the image's label and above a scale bar, in the colours and
    /// fonts of <see cref="ImageViewerStyle"/>. While it is loaded it follows the image's changes,
    /// which come from the scan thread, through its own Dispatcher.
    /// </summary>
    public class ImageViewer : FrameworkElement
    {
        private readonly DispatchedUpdate redraw;
        private IImageCorrection displayImage;
        private ElectronImage watchedImage;
        private BitmapSource bitmap;
        private volatile bool bitmapStale;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageViewer"/> class, showing no image.
        /// </summary>
        public ImageViewer()
        {
            this.redraw = new DispatchedUpdate(this, this.InvalidateVisual);
            this.Loaded += (sender, e) => this.Watch(true);
            this.Unloaded += (sender, e) => this.Watch(false);
        }

        /// <summary>Gets or sets the image shown; null clears the viewer.</summary>
        public IImageCorrection DisplayImage
        {
            get => this.displayImage;
            set
            {
                this.displayImage = value;
                this.bitmapStale = true;
                this.Watch(this.IsLoaded);
            }
        }

        /// <summary>Gets or sets what a drag does.</summary>
        public ImageInteractionTool InteractionTool { get; set; }

        /// <summary>Draws the background, the header, the image and the scale bar.</summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(new SolidColorBrush(ImageViewerStyle.BackgroundColor), null, new Rect(this.RenderSize));
            var image = this.displayImage as ElectronImage;
            if (image == null || image.Width == 0 || image.Height == 0)
            {
                return;
            }

            if (this.bitmapStale)
            {
                this.bitmapStale = false;
                this.bitmap = CreateBitmap(image);
            }

            double pixelsPerDip = VisualTreeHelper.GetDpi(this).PixelsPerDip;
            Color foreground = ImageViewerStyle.ForegroundColor;
            FormattedText header = DrawingText.Create(
                image.Label ?? string.Empty, foreground, ImageViewerStyle.HeaderFontSize, pixelsPerDip, ImageViewerStyle.HeaderFontFamily);
            drawingContext.DrawText(header, new Point(4, 2));

            // The scale bar spans a round number of image pixels, about a quarter of its width.
            int barPixels = Math.Max(1, (int)DrawingText.NiceStep(image.Width / 4.0));
            FormattedText barText = DrawingText.Create(
                barPixels.ToString(CultureInfo.InvariantCulture) + " px", foreground, ImageViewerStyle.ScaleBarFontSize, pixelsPerDip);
            double top = header.Height + 6;
            double available = Math.Max(0, this.RenderSize.Height - top - barText.Height - 10);
            double scale = Math.Min(this.RenderSize.Width / image.Width, available / image.Height);
            var area = new Rect((this.RenderSize.Width - (image.Width * scale)) / 2, top, image.Width * scale, image.Height * scale);
            drawingContext.DrawImage(this.bitmap, area);

            var bar = new Rect(area.Left, area.Bottom + 4, barPixels * scale, 3);
            drawingContext.DrawRectangle(new SolidColorBrush(foreground), null, bar);
            drawingContext.DrawText(barText, new Point(bar.Right + 6, bar.Top + 1 - (barText.Height / 2)));
        }

        /// <summary>Gets the pixels as 8-bit grey, scaled from their lowest to their highest value.</summary>
        private static BitmapSource CreateBitmap(ElectronImage image)
        {
            int[] pixels = image.GetPixels();
            int lowest = pixels.Min();
            int highest = pixels.Max();
            double factor = highest > lowest ? 255.0 / (highest - lowest) : 0;
            byte[] grey = pixels.Select(value => (byte)((value - lowest) * factor)).ToArray();
            return BitmapSource.Create(image.Width, image.Height, 96, 96, PixelFormats.Gray8, null, grey, image.Width);
        }

        private void OnImageDataChanged(object sender, EventArgs e)
        {
            this.bitmapStale = true;
            this.redraw.Request(sender, e);
        }

        /// <summary>Follows the image's and the style's changes while loaded, and nothing otherwise.</summary>
        private void Watch(bool loaded)
        {
            if (this.watchedImage != null)
            {
                this.watchedImage.DataChanged -= this.OnImageDataChanged;
            }

            ImageViewerStyle.Changed -= this.redraw.Request;
            this.watchedImage = loaded ? this.displayImage as ElectronImage : null;
            if (loaded)
            {
                ImageViewerStyle.Changed += this.redraw.Request;
            }

            if (this.watchedImage != null)
            {
                this.watchedImage.DataChanged += this.OnImageDataChanged;
            }

            this.InvalidateVisual();
        }
    }
}
