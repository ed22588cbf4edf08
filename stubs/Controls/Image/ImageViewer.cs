// Part of the stand-in for the Extender library: the WPF viewer that shows electron images.
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;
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
    /// which come from the scan thread, through its own Dispatcher. A left-button drag zooms or
    /// pans the shown area as <see cref="InteractionTool"/> says; a double click shows the whole
    /// image again.
    /// </summary>
    public class ImageViewer : FrameworkElement
    {
        private readonly DispatchedUpdate redraw;
        private IImageCorrection displayImage;
        private ElectronImage watchedImage;
        private BitmapSource bitmap;
        private volatile bool bitmapStale;
        private Rect? shown;
        private Rect drawn;
        private Point? dragStart;
        private Point dragEnd;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageViewer"/> class, showing no image.
        /// </summary>
        public ImageViewer()
        {
            this.redraw = new DispatchedUpdate(this, this.InvalidateVisual);
            this.Loaded += (sender, e) => this.Watch(true);
            this.Unloaded += (sender, e) => this.Watch(false);
        }

        /// <summary>Gets or sets the image shown, whole; null clears the viewer.</summary>
        public IImageCorrection DisplayImage
        {
            get => this.displayImage;
            set
            {
                this.displayImage = value;
                this.bitmapStale = true;
                this.shown = null;
                this.Watch(this.IsLoaded);
            }
        }

        /// <summary>Gets or sets what a drag does.</summary>
        public ImageInteractionTool InteractionTool { get; set; }

        /// <summary>Draws the background, the header, the shown area of the image, the scale bar and, while zooming, the dragged rectangle.</summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(new SolidColorBrush(ImageViewerStyle.BackgroundColor), null, new Rect(this.RenderSize));
            var image = this.displayImage as ElectronImage;
            if (image == null || image.Width == 0 || image.Height == 0)
            {
                this.drawn = Rect.Empty;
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

            // The scale bar spans a round number of image pixels, about a quarter of the shown width.
            Rect shown = this.Shown(image);
            int barPixels = Math.Max(1, (int)DrawingText.NiceStep(shown.Width / 4.0));
            FormattedText barText = DrawingText.Create(
                barPixels.ToString(CultureInfo.InvariantCulture) + " px", foreground, ImageViewerStyle.ScaleBarFontSize, pixelsPerDip);
            double top = header.Height + 6;
            double available = Math.Max(0, this.RenderSize.Height - top - barText.Height - 10);
            double scale = Math.Min(this.RenderSize.Width / shown.Width, available / shown.Height);
            var area = new Rect((this.RenderSize.Width - (shown.Width * scale)) / 2, top, shown.Width * scale, shown.Height * scale);
            this.drawn = area;
            drawingContext.PushClip(new RectangleGeometry(area));
            drawingContext.DrawImage(this.bitmap, new Rect(area.Left - (shown.X * scale), area.Top - (shown.Y * scale), image.Width * scale, image.Height * scale));
            drawingContext.Pop();

            var bar = new Rect(area.Left, area.Bottom + 4, barPixels * scale, 3);
            drawingContext.DrawRectangle(new SolidColorBrush(foreground), null, bar);
            drawingContext.DrawText(barText, new Point(bar.Right + 6, bar.Top + 1 - (barText.Height / 2)));
            if (this.dragStart is Point start && this.InteractionTool == ImageInteractionTool.Zoom)
            {
                var pen = new Pen(new SolidColorBrush(foreground), 1);
                drawingContext.DrawRectangle(new SolidColorBrush(foreground) { Opacity = 0.2 }, pen, new Rect(start, this.dragEnd));
            }
        }

        /// <summary>Starts a drag with the tool, or shows the whole image on a double click.</summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                this.shown = null;
                this.InvalidateVisual();
            }
            else if (this.InteractionTool != ImageInteractionTool.None && this.displayImage is ElectronImage && this.drawn.Width > 0 && this.CaptureMouse())
            {
                this.dragStart = this.dragEnd = e.GetPosition(this);
            }
        }

        /// <summary>Pans the shown area by the dragged distance, within the image, or follows the dragged rectangle while zooming.</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this.dragStart is Point start && this.displayImage is ElectronImage image)
            {
                this.dragEnd = e.GetPosition(this);
                if (this.InteractionTool == ImageInteractionTool.Pan)
                {
                    Rect shown = this.Shown(image);
                    Vector shift = this.ImagePoint(shown, start) - this.ImagePoint(shown, this.dragEnd);
                    shown.X = Math.Max(0, Math.Min(image.Width - shown.Width, shown.X + shift.X));
                    shown.Y = Math.Max(0, Math.Min(image.Height - shown.Height, shown.Y + shift.Y));
                    this.shown = shown;
                    this.dragStart = this.dragEnd;
                }

                this.InvalidateVisual();
            }
        }

        /// <summary>Ends the drag; while zooming, shows the dragged rectangle's part of the image if it spans a pixel each way.</summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            if (this.dragStart is Point start)
            {
                if (this.InteractionTool == ImageInteractionTool.Zoom && this.displayImage is ElectronImage image)
                {
                    Rect shown = this.Shown(image);
                    Rect dragged = Rect.Intersect(
                        new Rect(this.ImagePoint(shown, start), this.ImagePoint(shown, e.GetPosition(this))), new Rect(0, 0, image.Width, image.Height));
                    if (dragged.Width >= 1 && dragged.Height >= 1)
                    {
                        this.shown = dragged;
                    }
                }

                this.ReleaseMouseCapture();
            }
        }

        /// <summary>Ends the drag.</summary>
        protected override void OnLostMouseCapture(MouseEventArgs e)
        {
            this.dragStart = null;
            this.InvalidateVisual();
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

        /// <summary>Gets the area of the image shown, in image pixels: the zoomed or panned one, else the whole image.</summary>
        private Rect Shown(ElectronImage image) => this.shown ?? new Rect(0, 0, image.Width, image.Height);

        /// <summary>Gets the image position, in pixels, under a point of the control, as the shown area was last drawn.</summary>
        private Point ImagePoint(Rect shown, Point point)
        {
            double scale = this.drawn.Width / shown.Width;
            return new Point(shown.X + ((point.X - this.drawn.X) / scale), shown.Y + ((point.Y - this.drawn.Y) / scale));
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
