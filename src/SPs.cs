/*
 * Holds watermark settings (colour, font, text, position, image size, font size and an alpha
 * value) and stores them as a binary-serialized file whose path is the given prefix with "pss.s"
 * appended. Save always writes a fresh file, and Load reads it back or returns defaults when no
 * file exists. During Load, a nested binder limits deserialization to types from this assembly or
 * a short list of System.Drawing types.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Runtime;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
namespace SignedPicture
{
    /// <summary>
    /// BinaryFormatter requires this attribute and writes every field, private ones included, so
    /// renaming or retyping a field changes what older files can load into.
    /// </summary>
    [Serializable]
    public class SPs
    {
        Color c = Color.Plum;
        Font f = new Font("Arial", 10);
        string wm = "www.watermark.example";
        LocationSelector.Position p;
        Size sz = new Size(0, 0);
        float fsz = 10;
        decimal alpahblend = 255m;
        public static void Save (SPs SPSettings, string path)
        {
            // The prefix is concatenated as is, so "C:\data\" gives "C:\data\pss.s", while
            // "C:\data" gives "C:\datapss.s". Deleting first is needed because FileMode.CreateNew
            // throws IOException when the file already exists.
            if (File.Exists(path + "pss.s"))
                File.Delete(path + "pss.s");
            IFormatter formatter = new BinaryFormatter();
            FileStream stream = new FileStream(path + "pss.s", FileMode.CreateNew);
            formatter.Serialize(stream, SPSettings);
            stream.Close();
        }
        public static SPs Load(string path)
        { 
            if (File.Exists(path + "pss.s"))
            {
                IFormatter formatter = new BinaryFormatter();
                // The binder is consulted for each type named in the stream, so a file naming any
                // unlisted type fails with SerializationException before that type is created.
                formatter.Binder = new SettingsBinder();
                FileStream stream = new FileStream(path + "pss.s", FileMode.Open);
                SPs s = (SPs)formatter.Deserialize(stream);
                stream.Close();
                return s;
            }
            // With no file, the caller gets the field initializer defaults.
            return new SPs();
        }
        public decimal AlphaBlend
        {
            get
            {
                return alpahblend;
            }
            set
            {
                alpahblend = value;
            }
        }

        public Color ForeColor
        {
            get
            {
                return c;
            }
            set
            { 
                c = value;
            }
        }
        public float FontSize
        {
            get { return fsz; }
            set { fsz = value; }
        }
        public Font Font
        {
            get { return f; }
            set { f = value; }
        }
        public string Watermark
        {
            get { return wm; }
            set { wm = value; }
        }
        public LocationSelector.Position Position
        {
            get { return p; }
            set { p = value; }
        }
        public Size ImageSize
        {
            get { return sz; }
            set { sz = value; }
        }

        sealed class SettingsBinder : SerializationBinder
        {
            static readonly string[] drawingTypes = new string[]
            {
                "System.Drawing.Color",
                "System.Drawing.Font",
                "System.Drawing.Size",
                "System.Drawing.FontStyle",
                "System.Drawing.GraphicsUnit",
                "System.Drawing.KnownColor"
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only the simple name is compared, so a different version, culture or key token
                // in the stream still matches.
                string simpleName = new AssemblyName(assemblyName).Name;
                Assembly own = typeof(SPs).Assembly;
                if (simpleName == own.GetName().Name)
                {
                    // Passing false returns null for an unknown name instead of throwing, so
                    // control falls through to the System.Drawing check.
                    Type t = own.GetType(typeName, false);
                    if (t != null)
                        return t;
                }
                Assembly drawing = typeof(Color).Assembly;
                // A drawing type binds only if both its assembly name and its exact full type name
                // match an entry in the list.
                if (simpleName == drawing.GetName().Name && Array.IndexOf(drawingTypes, typeName) >= 0)
                {
                    Type t = drawing.GetType(typeName, false);
                    if (t != null)
                        return t;
                }
                throw new SerializationException("Unexpected type in settings file: " + typeName);
            }
        }
    }

}
