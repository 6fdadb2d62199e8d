// Stand-in for the vendor rich-text editor FreeTextBoxControls.FreeTextBox, written for this project:
// a multi-line text box whose Text (HTML allowed) posts back.
using System.Web.UI.WebControls;

namespace FreeTextBoxControls
{
    public class FreeTextBox : TextBox
    {
        public FreeTextBox()
        {
            TextMode = TextBoxMode.MultiLine;
            Rows = 10;
            Columns = 60;
        }
    }
}
