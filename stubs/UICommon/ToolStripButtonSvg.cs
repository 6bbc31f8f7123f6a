// Stand-in for the maker's shared UI library, which can't be had here: a toolbar button
// that keeps the name of its SVG icon. There is no icon art, so the button shows its text.
using System.Windows.Forms;

namespace UICommon.Editors
{
    public class ToolStripButtonSvg : ToolStripButton
    {
        public string ImageSvg { get; set; }
    }
}
