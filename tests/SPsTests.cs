/*
 * xUnit tests for SPs persistence, each in a fresh temp folder: a save and load round trip
 * followed by an overwrite, the defaults when no file exists, and Load throwing for serialized
 * ArrayList and Point payloads.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;
namespace SignedPicture
{
    public class SPsTests
    {
        static string NewFolder()
        {
            // The GUID name keeps tests apart, and the trailing slash lets callers append a file
            // name directly, as in dir + "pss.s".
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()) + "/";
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void SaveThenLoadGivesBackEveryProperty()
        {
            string dir = NewFolder();
            SPs s = new SPs();
            s.ForeColor = Color.Red;
            s.Font = new Font("DejaVu Sans", 12, FontStyle.Bold);
            s.FontSize = 14;
            s.Watermark = "first";
            s.Position = LocationSelector.Position.BottomRight;
            s.ImageSize = new Size(640, 480);
            s.AlphaBlend = 128;
            SPs.Save(s, dir);
            SPs l = SPs.Load(dir);
            Assert.Equal(Color.Red, l.ForeColor);
            // Fonts are checked by name and style only.
            Assert.Equal(s.Font.Name, l.Font.Name);
            Assert.Equal(FontStyle.Bold, l.Font.Style);
            Assert.Equal(14, l.FontSize);
            Assert.Equal("first", l.Watermark);
            Assert.Equal(LocationSelector.Position.BottomRight, l.Position);
            Assert.Equal(new Size(640, 480), l.ImageSize);
            Assert.Equal(128, l.AlphaBlend);
            // A second save into the same folder must replace the first value.
            s.Watermark = "second";
            SPs.Save(s, dir);
            Assert.Equal("second", SPs.Load(dir).Watermark);
        }

        [Fact]
        public void LoadWithNoFileGivesDefaults()
        {
            SPs l = SPs.Load(NewFolder());
            Assert.Equal(Color.Plum, l.ForeColor);
            Assert.Equal("www.watermark.example", l.Watermark);
            Assert.Equal(10, l.FontSize);
            Assert.Equal(LocationSelector.Position.TopLeft, l.Position);
            Assert.Equal(new Size(0, 0), l.ImageSize);
            Assert.Equal(255, l.AlphaBlend);
        }

        [Fact]
        public void LoadRefusesTypesTheBinderDoesNotAllow()
        {
            foreach (object o in new object[] { new ArrayList(), new Point(1, 2) })
            {
                string dir = NewFolder();
                // The payload goes under the file name Load reads, so the missing-file defaults
                // cannot hide the expected exception.
                using (FileStream fs = File.Create(dir + "pss.s"))
                    new BinaryFormatter().Serialize(fs, o);
                Assert.Throws<SerializationException>(() => SPs.Load(dir));
            }
        }
    }
}
