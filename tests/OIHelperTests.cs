/*
 * Checks three OIHelper rules directly: the list of scan sizes built from a smallest and a largest
 * pixel size, the refusal of a missing file, and that writing bytes over a longer file leaves only
 * the new bytes.
 */
using System;
using System.IO;
using Xunit;

namespace NORVOLOR.Extender.Testharness.Tests
{
    /// <summary>
    /// OIHelper's rules that the image and file jobs rest on.
    /// </summary>
    public class OIHelperTests
    {
        [Fact]
        public void GetScanSizesDoublesFromTheLargestPixelUpToTheSmallest()
        {
            // Pixel sizes 1/1024 and 1/128 give 128 doubled up to 1024, the inverse of the
            // smallest pixel.
            Assert.Equal(new double[] { 128, 256, 512, 1024 }, OIHelper.GetScanSizes(1.0 / 1024, 1.0 / 128));

            // 1/1000 is not on the doubling sequence from 128, so the last size stays below it.
            Assert.Equal(new double[] { 128, 256, 512 }, OIHelper.GetScanSizes(1.0 / 1000, 1.0 / 128));
        }

        [Fact]
        public void FileToByteArrayRefusesAMissingFile()
        {
            // A random GUID name in the temp folder, never created, so the file does not exist.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

            Assert.Throws<InvalidOperationException>(() => OIHelper.FileToByteArray(path));
        }

        [Fact]
        public void ByteArrayToFileReplacesALongerFileWithExactlyTheNewBytes()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(path, new byte[] { 9, 9, 9, 9, 9, 9 });

                OIHelper.ByteArrayToFile(path, new byte[] { 1, 2, 3 });

                // Reading back three bytes rather than six shows that no tail of the older, longer
                // content survives.
                Assert.Equal(new byte[] { 1, 2, 3 }, OIHelper.FileToByteArray(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
