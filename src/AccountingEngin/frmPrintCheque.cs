using System;
using System.Collections.Generic;
using System.Windows.Forms;
using common;
using LoanCenter;

namespace AccountingEngin
{
    /// <summary>
    /// چاپ چک
    /// Prints one cheque on the form of one of the three banks: with the page layout of that bank's
    /// cheque print setting (ChequeManager.PrintCheque, rptCheque), or with the bank's report
    /// template (ChequeManager.PrintCheque222). The signers printed are the cheque's non-empty
    /// signer names in order.
    /// </summary>
    public partial class frmPrintCheque : Form
    {
        chequeClass cheque = null;

        public frmPrintCheque(chequeClass cheque)
        {
            InitializeComponent();
            this.cheque = cheque;
            lblCheque.Text = "چک شماره " + cheque.serialNo.ToString() + " به مبلغ " +
                commonFunction.changeToCurencyText(cheque.amount.ToString()) + " ريال در وجه " + cheque.recieverName;
            rdoSiba.Checked = true;
        }

        /// <summary>
        /// The cheque print setting name of the chosen bank, as its file name begins.
        /// </summary>
        private string GetChequeName()
        {
            if (rdoSepehr.Checked) return "sepehr";
            if (rdoJam.Checked) return "jam";
            return "siba";
        }

        private BanksType GetBank()
        {
            if (rdoSepehr.Checked) return BanksType.Saderat;
            if (rdoJam.Checked) return BanksType.Melat;
            return BanksType.Meli;
        }

        private string[] GetSigners()
        {
            List<string> signers = new List<string>();
            foreach (string s in new string[] { cheque.signer1, cheque.signer2, cheque.signer3, cheque.signer4, cheque.signer5 })
            {
                if (s != null && !s.Trim().Equals(""))
                    signers.Add(s.Trim());
            }
            return signers.ToArray();
        }

        /// <summary>
        /// The two options start as the chosen bank's print setting has them.
        /// </summary>
        private void rdoBank_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked)
                return;
            Common.ChequePrintSetting cps = new Common.ChequePrintSetting(GetChequeName());
            chkPorfarajh.Checked = cps.PrintPorFarajh;
            chkShowX.Checked = cps.ShowX;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            new ChequeManager().PrintCheque(cheque, GetSigners(), GetChequeName());
        }

        private void btnPrintReport_Click(object sender, EventArgs e)
        {
            new ChequeManager().PrintCheque222(cheque, GetBank(), chkPorfarajh.Checked, chkShowX.Checked);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmPrintCheque_KeyDown(object sender, KeyEventArgs e)
        {
            Common.CF.HandleKeyDown(this, sender, e);
        }
    }
}
