// Stand-in for the vendor control MagicAjax.UI.Controls.AjaxPanel, written for this project:
// a plain panel that holds its children; its postbacks are ordinary full ones.
using System.Web.UI.WebControls;

namespace MagicAjax.UI.Controls
{
    public class AjaxPanel : Panel
    {
    }
}
