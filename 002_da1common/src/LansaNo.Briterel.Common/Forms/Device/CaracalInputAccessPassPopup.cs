/*
 * Dialog that masks typed input and exposes it through InputAccessPass after OK or Cancel closes
 * it.
 */
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Forms.Device
{
    public partial class CaracalInputAccessPassPopup : BaseDialog
    {
        public CaracalInputAccessPassPopup()
        {
            InitializeComponent();
        }

        public string InputAccessPass
        {
            // Reads the text box directly, so the value is returned even after Cancel.
            get { return this.accessPassTextBox.Text; }
        }
    }
}
