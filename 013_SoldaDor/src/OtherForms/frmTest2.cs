/*
 * Krypton-styled test form whose designer half places one spectrum trace control.
 */
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace SoldaDor.OtherForms
{
    public partial class frmTest2 : KryptonForm
    {
        public frmTest2()
        {
            // Creates and positions that control; it is null before this call.
            InitializeComponent();
        }
    }
}
