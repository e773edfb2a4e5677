using System.Windows.Forms;
namespace SOLLATRA.CommonGUILib
{
    /// <summary>
    /// 由 PopupModelessDialog 在后台线程中显示的弹出窗体
    /// </summary>
    public class PopupDialog : Form
    {
    }
}
