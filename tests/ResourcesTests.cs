/*
 * These xUnit tests use reflection to check the static non-public properties of Resources by
 * declared type: 30 pictures that return Bitmaps and 6 sounds whose streams open with a WAVE
 * header. They also swap the shared Resources.Culture and put it back, and check that
 * Settings.Default is one synchronized instance.
 */
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using PROG7311_POE_PART_1.Properties;
using Xunit;

namespace PROG7311_POE_PART_1.Tests {
    
    public class ResourcesTests {
        
        /// <summary>
        /// The filter uses exact type equality, so a property declared as a subclass or base type
        /// is left out.
        /// </summary>
        private static PropertyInfo[] PropertiesOfType<T>() {
            return typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(T)).ToArray();
        }
        
        [Fact]
        public void EveryPicturePropertyGivesABitmap() {
            PropertyInfo[] pictures = PropertiesOfType<Bitmap>();
            // The count is exact, so adding or removing a picture resource means changing this
            // number.
            Assert.Equal(30, pictures.Length);
            foreach (PropertyInfo picture in pictures) {
                Assert.True(picture.GetValue(null) is Bitmap, picture.Name + " gives no Bitmap");
            }
        }
        
        [Fact]
        public void ALookupInAnotherCultureFallsBackToTheNeutralResources() {
            // Culture is static state shared by every test, so it is restored in finally even when
            // the assertion fails.
            CultureInfo before = Resources.Culture;
            try {
                Resources.Culture = new CultureInfo("fr-FR");
                // Only non-null is asserted.
                Assert.NotNull(Resources.bookRed);
            }
            finally {
                Resources.Culture = before;
            }
        }
        
        [Fact]
        public void EverySoundPropertyGivesAWaveStream() {
            PropertyInfo[] sounds = PropertiesOfType<UnmanagedMemoryStream>();
            Assert.Equal(6, sounds.Length);
            foreach (PropertyInfo sound in sounds) {
                Stream stream = (Stream)sound.GetValue(null);
                Assert.True(stream != null, sound.Name + " gives no stream");
                // In a RIFF file, bytes 0 to 3 are "RIFF", 4 to 7 a chunk size (skipped here) and
                // 8 to 11 "WAVE".
                byte[] header = new byte[12];
                // A short read fails here before the header checks run.
                Assert.Equal(12, stream.Read(header, 0, 12));
                Assert.Equal("RIFF", Encoding.ASCII.GetString(header, 0, 4));
                Assert.Equal("WAVE", Encoding.ASCII.GetString(header, 8, 4));
            }
        }
        
        [Fact]
        public void SettingsDefaultIsOneSynchronizedObjectThatSavesAndReloads() {
            Assert.Same(Settings.Default, Settings.Default);
            Assert.True(Settings.Default.IsSynchronized);
            // No assertion follows, so this passes if Save and Reload don't throw.
            Settings.Default.Save();
            Settings.Default.Reload();
        }
    }
}
