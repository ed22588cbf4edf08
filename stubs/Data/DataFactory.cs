// Part of the stand-in for the Extender library: loads saved spectra and images.
using System;
using System.IO;
using System.Runtime.Serialization;
using NORVOLOR.Extender.Data.Ed;
using NORVOLOR.Extender.Data.Image;
using NORVOLOR.Extender.Processing.Ed;

namespace NORVOLOR.Extender.Data
{
    /// <summary>
    /// Reads spectra and images back from the bytes or files the library wrote.
    /// </summary>
    public static class DataFactory
    {
        /// <summary>
        /// Reads a spectrum written by IEdSpectrum.Save; SerializationException for other bytes.
        /// </summary>
        public static IEdSpectrum LoadEdSpectrum(byte[] data)
        {
            return Load(data, EdSpectrum.Read);
        }

        /// <summary>
        /// Reads an image written by IImageCorrection.Save; SerializationException for other bytes.
        /// </summary>
        public static IElectronImage LoadElectronImage(byte[] data)
        {
            return Load(data, ElectronImage.Read);
        }

        /// <summary>
        /// Reads a spectrum from an IEX text file written by IEdSpectrumProcessing.CreateIexSpectrum;
        /// SerializationException for other text.
        /// </summary>
        public static IEdSpectrum LoadEdSpectrumFromIex(string path)
        {
            return Load(File.ReadAllBytes(path), IexFormat.Read);
        }

        private static T Load<T>(byte[] data, Func<BinaryReader, T> read)
        {
            try
            {
                using (var reader = new BinaryReader(new MemoryStream(data)))
                {
                    return read(reader);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidDataException || ex is FormatException || ex is ArgumentException || ex is OverflowException || ex is OutOfMemoryException)
            {
                throw new SerializationException("The data is not a saved " + typeof(T).Name + ".", ex);
            }
        }
    }
}
