/*
 * Prompt whose three buttons close it with Yes, No or Cancel.
 */
using System.Windows.Forms;

namespace CalmeVik.GBMMS.Windows.POS
{
    public partial class MessageBoxCash : Form
    {
        public MessageBoxCash()
        {
            InitializeComponent();
        }
    }
}
