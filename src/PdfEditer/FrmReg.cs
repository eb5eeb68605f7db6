/*
 * Shows a registration dialog that opens a web page in the default browser as soon as it is built,
 * then checks the typed key when the button is pressed. A key passes when it is not one of five
 * listed fifteen-digit strings and contains each of the digits 4, 9, 7 and 1 at least once. On a
 * pass a fixed text is written to reg.dat under the user's application data folder, and on a fail
 * a retry message is shown; in both cases the form then closes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace PdfEditer
{
    public partial class FrmReg : Form
    {
        /// <summary>
        /// The page is opened from the constructor, so this happens each time the form is created,
        /// before it is shown.
        /// </summary>
        public FrmReg()
        {
            InitializeComponent();

            string url = "http://" + "www.pdf-editor" + ".example";
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch (System.ComponentModel.Win32Exception noBrowser)
            {
                // A Win32Exception is reported only when its ErrorCode equals this exact value;
                // other Win32 errors are dropped without a message.
                if (noBrowser.ErrorCode == -2147467259)
                    MessageBox.Show(noBrowser.Message);
            }
            catch (System.Exception other)
            {
                MessageBox.Show(other.Message);
            }
        }

        /// <summary>
        /// The designer wires this to btnCheck's Click, so it runs once per button press and not on
        /// each keystroke.
        /// </summary>
        private void txtKey_TextChanged(object sender, EventArgs e)
        {
            string strContent = txtKey.Text;
            bool c = false;
            bool b = false;
            bool n = false;
            bool x = false;
            // Each flag records only whether its digit appears somewhere, so order and count don't
            // matter: "4971" and "1a4b9c7" both set all four, while empty text leaves all false.
            for(int i=0;i< txtKey.Text.Length; i++)
            {
                if (txtKey.Text.Substring(i,1) == "4") c = true;
                if (txtKey.Text.Substring(i, 1) == "9") b = true;
                if (txtKey.Text.Substring(i, 1) == "7") n = true;
                if (txtKey.Text.Substring(i, 1) == "1") x = true;
            }
            // An exact match with any of these five strings is rejected no matter what the digit
            // test would give.
            if (string.Compare(strContent,"111111111111111")!=0 && string.Compare(strContent, "252525252525252") != 0 && string.Compare(strContent, "333333333333333") != 0 && string.Compare(strContent, "555555555555555") != 0 && string.Compare(strContent, "222222222222222") != 0)
            {
                if (c & b & n & x)
                {
                    MessageBox.Show("Grazie. Riavviare l'applicazione per iniziare ad usarla senza limitazioni. Saluti!", "Grazie", MessageBoxButtons.OK);
                    // CreateDirectory leaves an existing folder as it is, and FileMode.Create
                    // overwrites any earlier reg.dat.
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/PdfEditor");
                    FileStream fs = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/PdfEditor/reg.dat", FileMode.Create);
                    StreamWriter fd = new StreamWriter(fs);
                    string strRes = "VpIfSI_kJn_IypNq_ft_yDGoNrijv_qd_pEYS_dxgFNXO_DYgJrM_w-s_4IROi-BA_7mYsfVi-ybN_iDkDRr-_TT_navV_dvOj_huo_LrR_xQG_jSQ_F";
                    fd.Write(strRes);
                    fd.Flush();
                    fd.Close();
                    fs.Close();
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Riprova per favore.", "Chiave non valida", MessageBoxButtons.OK);
                    this.Close();
                }
            }
            else
            {
                MessageBox.Show("Riprova per favore.", "Chiave non valida", MessageBoxButtons.OK);
                this.Close();
            }
        }
    }
}
