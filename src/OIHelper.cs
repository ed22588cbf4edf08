/*
 * Lazily creates and caches one shared instance each of the spectrum, quant, monitoring, image and
 * detector controllers and settings objects, taken from AcquireFactory and ProcessingFactory.
 * After its first read, each property returns the same cached object, since nothing here ever
 * clears a field. The class also offers whole-file byte read and write helpers. It also builds a
 * list of scan sizes that double from the coarsest pixel size towards the finest.
 */
using System;
using NORVOLOR.Extender.Acquisition.Ed;
using NORVOLOR.Extender.Processing.Ed;
using NORVOLOR.Extender.Acquisition.Quant;
using NORVOLOR.Extender.MonitorControl;
using NORVOLOR.Extender.Processing;
using NORVOLOR.Extender.Processing.Quant;
using NORVOLOR.Extender.Acquisition.Image;
using NORVOLOR.Extender.DetectorControl;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace NORVOLOR.Extender.Testharness
{
    public static class OIHelper
    {
        /// <summary>
        /// Backing caches for the properties below; each stays null until its property is first
        /// read, and then keeps whatever the factory returned.
        /// </summary>
        private static IEdSpectrumAcquisitionController edSpectrumController;
        private static IQuantCalibrationController quantCalibrationController;
        private static IQuantCalibrationSettings quantCalibrationSettings;
        private static IEdSpectrumSettings edSpectrumSettings;
        private static IEdSpectrumProcessing edSpectrumProcessing;
        private static IAutoIdSettings autoIdSettings;
        private static ISEMQuantSettings semQuantSettings;
        private static IMonitoringController monitorControl;
        private static IImageAcquisitionController imageController;
        private static IImageAcquisitionSettings imageAcquisitionSettings;
        private static IEdDetectorControl edDetectorControl;
        
        public static IEdSpectrumAcquisitionController EdSpectrumAcquisitionController
        {
            get
            {
                // The factory is called only while the field is null, so a factory that returned
                // null would be called again on the next read.
                if (edSpectrumController == null)
                {
                    edSpectrumController = AcquireFactory.CreateEdSpectrumServer();
                }

                return edSpectrumController;
            }
        }
        public static IQuantCalibrationController QuantCalibrationController
        {
            get
            {
                if (quantCalibrationController == null)
                {
                    quantCalibrationController = AcquireFactory.CreateQuantCalibrationController();
                }

                return quantCalibrationController;
            }
        }
        public static IQuantCalibrationSettings QuantCalibrationSettings
        {
            get
            {
                if (quantCalibrationSettings == null)
                {
                    quantCalibrationSettings = AcquireFactory.CreateQuantCalibrationSettings();
                }

                return quantCalibrationSettings;
            }
        }
        public static IEdSpectrumSettings EdSpectrumSettings
        {
            get
            {
                if (edSpectrumSettings == null)
                {
                    edSpectrumSettings = AcquireFactory.CreateEdSpectrumSettings();
                }

                return edSpectrumSettings;
            }
        }
        public static IEdSpectrumProcessing EdSpectrumProcessing
        {
            get
            {
                if (edSpectrumProcessing == null)
                {
                    edSpectrumProcessing = ProcessingFactory.CreateSpectrumProcessing();
                }

                return edSpectrumProcessing;
            }
        }

        public static IAutoIdSettings AutoIdSettings
        {
            get
            {
                if (autoIdSettings == null)
                {
                    autoIdSettings = ProcessingFactory.CreateAutoIdSettings();
                }

                return autoIdSettings;
            }
        }

        public static ISEMQuantSettings SEMQuantSettings
        {
            get
            {
                if (semQuantSettings == null)
                {
                    semQuantSettings = ProcessingFactory.CreateSEMQuantSettings();
                }

                return semQuantSettings;
            }
        }

        public static IMonitoringController MonitoringController
        {
            get
            {
                if (monitorControl == null)
                {
                    monitorControl = AcquireFactory.CreateMonitorControl();
                }

                return monitorControl;
            }
        }

        public static IImageAcquisitionController ImageAcquisitionController
        {
            get
            {
                if (imageController == null)
                {
                    imageController = AcquireFactory.CreateImageServer();
                }
                return imageController;
            }
        }

        public static IImageAcquisitionSettings ImageSettings
        {
            get 
            {
                if (imageAcquisitionSettings == null)
                {
                    imageAcquisitionSettings = AcquireFactory.CreateImageSettings();
                }
                return imageAcquisitionSettings;
            }
        }
        public static IEdDetectorControl EdDetectorControl
        {
            get 
            {
                if (edDetectorControl == null)
                {
                    // Only the element at index 0 of the factory's result is kept; any further
                    // detector controls it returns are not reachable through this property.
                    edDetectorControl = AcquireFactory.CreateEdDetectorControl()[0];
                }
                return edDetectorControl;

            }
        }

        /// <summary>
        /// Reads the whole file into an array sized to the stream length. A missing path raises
        /// InvalidOperationException instead of a file-not-found exception.
        /// </summary>
        public static byte[] FileToByteArray(string filePath)
        {
            if (!File.Exists(filePath))
            {
                throw new InvalidOperationException("File does not exists!");
            }
            FileStream fs = File.OpenRead(filePath);
            byte[] bytes = new byte[fs.Length];
            // fs.Length is a long, so the count passed to Read is cast to int.
            fs.Read(bytes, 0, (int)fs.Length);
            fs.Close();
            return bytes;
        }
        /// <summary>
        /// Makes data the entire content of the file at filePath, deleting any existing file first.
        /// If data is null, data.Length fails inside the using block after File.Create has already
        /// left an empty file behind.
        /// </summary>
        public static void ByteArrayToFile(string filePath, byte[] data)
        {
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }

            using (FileStream fs = File.Create(filePath))
            {
                fs.Write(data, 0, data.Length);
            }
        }


        /// <summary>
        /// Turns each pixel size into a pixel count across a field of width 1, then doubles from
        /// the coarse count up to the fine one. Example: max 0.01 and min 0.001 give a start of 100
        /// and a limit of 1000, so the result is 100, 200, 400 and 800, and 1600 ends the loop. The
        /// limit is included only when it lies on the doubling sequence. When the start is above
        /// the limit, the collection comes back empty.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification = "This is the signature defined by the contract.")]
        internal static ICollection<double> GetScanSizes(double minimumPixelSize, double maximumPixelSize)
        {
            Collection<double> scanSizes = new Collection<double>();

            // The int casts truncate toward zero, so a pixel size of 0.003 gives 333, not 333.33.
            int initialFOW = (int)(1.0 / maximumPixelSize);
            int steps = (int)(1.0 / minimumPixelSize);
            for (int i = initialFOW; i <= steps; i *= 2)
            {
                // Each value is stored as a double, although it is computed as an int.
                scanSizes.Add(i);
            }
            return scanSizes;
        }


    }
}
