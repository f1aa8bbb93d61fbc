using System.Drawing;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Picks one of the custom part icons loaded from the custom images folder, or none.
    /// CustomIconSelected gives its name, "" for none.
    /// </summary>
    public class FormSelectPartIcon : EditDialog
    {
        private readonly ListView lvIcons;

        public FormSelectPartIcon()
        {
            Text = "Select Part Icon";
            lvIcons = AddField(null, new ListView { View = View.LargeIcon, MultiSelect = false, HideSelection = false }, 300);
            ImageList images = new ImageList { ImageSize = new Size(32, 32), ColorDepth = ColorDepth.Depth32Bit };
            lvIcons.LargeImageList = images;
            lvIcons.Items.Add(new ListViewItem("(none)") { Tag = "" });
            if (GlobalSettings.Instance.CustomPartIcons != null)
            {
                foreach (var icon in GlobalSettings.Instance.CustomPartIcons)
                {
                    images.Images.Add(icon.Key, icon.Value);
                    lvIcons.Items.Add(new ListViewItem(icon.Key, icon.Key) { Tag = icon.Key });
                }
            }
            lvIcons.Items[0].Selected = true;
            lvIcons.DoubleClick += (s, e) => bnOk.PerformClick();
        }

        public string CustomIconSelected()
        {
            return lvIcons.SelectedItems.Count == 0 ? "" : (string)lvIcons.SelectedItems[0].Tag;
        }
    }
}
