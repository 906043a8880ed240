/*
 * Exercises ScreenImage's capture, lookup, conversion and override for the primary screen, each
 * test starting from an empty work folder set up by WorkFolder. Found asserts that a file exists
 * and returns it: with false it finds the capture, and with true it finds the saver image. The
 * tests expect the saver lookup to fall back to the capture file until a separate saver image
 * exists.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Bubbles.Tests
{
    public class ScreenImageTests : WorkFolder
    {
        private readonly ScreenImage _images = App.ScreenImage;
        private readonly Screen _screen = Screen.PrimaryScreen;

        private string Found(bool saver)
        {
            Assert.True(_images.FileSearch(_screen, out string file, saver));
            return file;
        }

        [Fact]
        public void CaptureAllWritesTheCapturesThenTheSaverImages()
        {
            // Without the flag only captures are written, so the saver lookup below returns the
            // capture's path.
            Assert.True(_images.CaptureAll());
            string capture = Found(false);
            Assert.True(File.Exists(capture));
            Assert.Equal(capture, Found(true));

            // With true a separate saver image appears, and the capture itself stays where it was.
            Assert.True(_images.CaptureAll(true));
            Assert.NotEqual(capture, Found(true));
            Assert.Equal(capture, Found(false));
        }

        [Fact]
        public void FileSearchFindsNothingInAnEmptyFolder()
        {
            Assert.False(_images.FileSearch(_screen, out _, true));
            Assert.False(_images.FileSearch(_screen, out _, false));
        }

        [Fact]
        public void ConvertImageReplacesAnExistingSaverImageOnlyWhenAsked()
        {
            _images.CaptureAll();
            // An unknown device name yields false even when replacement is allowed.
            Assert.False(_images.ConvertImage(true, "no such screen"));
            Assert.True(_images.ConvertImage(false, _screen.DeviceName));
            string image = Found(true);
            // Marker text shows whether a later conversion overwrote the existing saver image.
            File.WriteAllText(image, "kept");

            // With an empty device name and no replacement, the existing image is kept. With
            // replacement it becomes a byte-for-byte copy of the capture.
            Assert.False(_images.ConvertImage(false, string.Empty));
            Assert.Equal("kept", File.ReadAllText(image));
            Assert.True(_images.ConvertImage(true, string.Empty));
            Assert.Equal(File.ReadAllBytes(Found(false)), File.ReadAllBytes(image));
        }

        [Fact]
        public void OverrideDeletesTheSaverImages()
        {
            _images.CaptureAll();
            _images.CaptureAll(true);
            // Override reports true when it removed saver images, after which the lookup falls
            // back to the capture. A second call has nothing to remove and returns false.
            Assert.True(_images.Override());
            Assert.Equal(Found(false), Found(true));
            Assert.False(_images.Override());
        }
    }
}
