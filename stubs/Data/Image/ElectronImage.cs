// Part of the stand-in for the Extender library: the image class behind IElectronImage.
using System;
using System.Drawing;
using System.IO;

namespace NORVOLOR.Extender.Data.Image
{
    /// <summary>
    /// A width by height grid of pixel values, filled line by line while it is acquired.
    /// </summary>
    public class ElectronImage : IElectronImage
    {
        /// <summary>The first bytes of the image format.</summary>
        internal const string ImageMagic = "IMG1";

        private readonly int[] pixels;

        /// <summary>
        /// Initializes a new, black instance of the <see cref="ElectronImage"/> class.
        /// </summary>
        public ElectronImage(int width, int height)
        {
            this.Width = width;
            this.Height = height;
            this.pixels = new int[width * height];
            this.Label = string.Empty;
        }

        /// <summary>Raised when pixel values change.</summary>
        public event EventHandler DataChanged;

        /// <inheritdoc/>
        public string Label { get; set; }

        /// <summary>Gets the width in pixels.</summary>
        public int Width { get; }

        /// <summary>Gets the height in pixels.</summary>
        public int Height { get; }

        /// <inheritdoc/>
        public int GetData(Point point)
        {
            if (point.X < 0 || point.X >= this.Width || point.Y < 0 || point.Y >= this.Height)
            {
                throw new ArgumentOutOfRangeException(nameof(point), point, "The point lies outside the image.");
            }

            return this.pixels[(point.Y * this.Width) + point.X];
        }

        /// <summary>
        /// Gets a copy of the pixel values, row by row.
        /// </summary>
        public int[] GetPixels()
        {
            return (int[])this.pixels.Clone();
        }

        /// <summary>
        /// Sets one row of pixels and raises DataChanged.
        /// </summary>
        public void SetRow(int y, int[] values)
        {
            Array.Copy(values, 0, this.pixels, y * this.Width, this.Width);
            this.DataChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <inheritdoc/>
        public byte[] Save()
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write(ImageMagic);
                writer.Write(this.Label ?? string.Empty);
                writer.Write(this.Width);
                writer.Write(this.Height);
                foreach (int value in this.pixels)
                {
                    writer.Write(value);
                }

                writer.Flush();
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Reads an image written by <see cref="Save"/>; EndOfStreamException or
        /// InvalidDataException for other bytes.
        /// </summary>
        internal static ElectronImage Read(BinaryReader reader)
        {
            if (reader.ReadString() != ImageMagic)
            {
                throw new InvalidDataException("Not an electron image.");
            }

            string label = reader.ReadString();
            var image = new ElectronImage(reader.ReadInt32(), reader.ReadInt32()) { Label = label };
            for (int i = 0; i < image.pixels.Length; i++)
            {
                image.pixels[i] = reader.ReadInt32();
            }

            return image;
        }

        /// <summary>Gets the label, which the image queue list shows.</summary>
        public override string ToString()
        {
            return this.Label;
        }
    }
}
