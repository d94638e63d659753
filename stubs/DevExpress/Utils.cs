// Stand-in for DevExpress: shared utility types (appearance, formats, image collections).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Only Default and True exist here; DevExpress also has False.
    /// </summary>
    public enum DefaultBoolean
    {
        Default,
        True
    }

    public enum WordWrap
    {
        Default,
        Wrap
    }

    public enum Trimming
    {
        Default,
        EllipsisCharacter
    }

    /// <summary>
    /// Only None and Custom exist here; DevExpress also has Numeric and DateTime.
    /// </summary>
    public enum FormatType
    {
        None,
        Custom
    }

    // Display format of a value: FormatString is applied to numbers and other formattable values.
    public class FormatInfo
    {
        public FormatInfo()
        {
            FormatString = string.Empty;
            FormatType = FormatType.None;
        }

        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }

        // Text of a value under this format; values that cannot take the format are shown as they are.
        internal string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value)
                return string.Empty;
            IFormattable formattable = value as IFormattable;
            if (formattable != null && !string.IsNullOrEmpty(FormatString) && FormatType != FormatType.None)
            {
                try
                {
                    return formattable.ToString(FormatString, null);
                }
                catch (FormatException)
                {
                }
            }
            return value.ToString();
        }
    }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    // Color and font of a part of a control. Assigning BackColor or Font turns on the
    // matching Use... option.
    public class AppearanceObject
    {
        private Color backColor = Color.Empty;
        private Font font;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
        }

        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); }
        }

        // Never null: the default font is returned while none is set.
        public Font Font
        {
            get { return font ?? Control.DefaultFont; }
            set { font = value; Options.UseFont = value != null; OnChanged(); }
        }

        internal event EventHandler Changed;

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
    }

    // The images of an ImageCollection in serializable form, as kept in a resource file.
    [Serializable]
    public sealed class ImageCollectionStreamer : ISerializable
    {
        private const string ImagesKey = "Images";
        private readonly List<byte[]> images = new List<byte[]>();

        public ImageCollectionStreamer()
        {
        }

        private ImageCollectionStreamer(SerializationInfo info, StreamingContext context)
        {
            foreach (SerializationEntry entry in info)
            {
                if (entry.Name == ImagesKey && entry.Value is byte[][])
                    images.AddRange((byte[][])entry.Value);
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(ImagesKey, images.ToArray());
        }

        internal ImageCollectionStreamer(IEnumerable<Image> source)
        {
            foreach (Image image in source)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    image.Save(stream, ImageFormat.Png);
                    images.Add(stream.ToArray());
                }
            }
        }

        internal List<Image> LoadImages()
        {
            List<Image> result = new List<Image>();
            foreach (byte[] data in images)
            {
                try
                {
                    result.Add(new Bitmap(new MemoryStream(data)));
                }
                catch (ArgumentException)
                {
                }
            }
            return result;
        }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly List<Image> images = new List<Image>();

        public ImageCollection()
        {
            ImageSize = new Size(16, 16);
        }

        public ImageCollection(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        public Size ImageSize { get; set; }

        public ImageCollectionStreamer ImageStream
        {
            get { return new ImageCollectionStreamer(images); }
            set
            {
                images.Clear();
                if (value != null)
                    images.AddRange(value.LoadImages());
            }
        }

        // The image at the index, or null when there is none.
        internal Image GetImage(int index)
        {
            return index >= 0 && index < images.Count ? images[index] : null;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
