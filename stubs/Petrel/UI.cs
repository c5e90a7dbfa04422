// Stand-in for the host's Ocean API (Slb.Ocean.Petrel.UI): appearance, images and plain controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Slb.Ocean.Petrel.UI
{
    public interface IAppearance
    {
        string Text { get; }
        Bitmap Image { get; }
        event EventHandler<TextChangedEventArgs> TextChanged;
        event EventHandler<ImageChangedEventArgs> ImageChanged;
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(object source) { Source = source; }
        public object Source { get; private set; }
    }

    public class ImageChangedEventArgs : EventArgs
    {
        public ImageChangedEventArgs(object source) { Source = source; }
        public object Source { get; private set; }
    }

    /// <summary>The host's icons; here blank placeholders.</summary>
    public static class PetrelImages
    {
        public static Bitmap Modules { get { return new Bitmap(16, 16); } }
        public static Bitmap Well { get { return new Bitmap(16, 16); } }
    }

    public class NameInfo
    {
        public string Name { get; set; }
    }

    public class ImageInfo
    {
        public Bitmap TypeImage { get; set; }
    }

    public interface INameInfoFactory
    {
        NameInfo GetNameInfo(object domainObject);
    }

    public interface IImageInfoFactory
    {
        ImageInfo GetImageInfo(object domainObject);
    }

    /// <summary>Clicked, it drops the host's selected object under the format typeof(object).</summary>
    public class DropTarget : Button
    {
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            DataObject data = new DataObject();
            data.SetData(typeof(object), Host.Selection);
            OnDragDrop(new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }
    }
}

namespace Slb.Ocean.Petrel.UI.Controls
{
    /// <summary>Shows an object's name; its image is kept, not drawn.</summary>
    public class PresentationBox : TextBox
    {
        public PresentationBox() { ReadOnly = true; }
        public Image Image { get; set; }
    }

    public class BasicButton : Button { }
}
