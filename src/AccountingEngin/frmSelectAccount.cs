using System;
using System.Windows.Forms;
using common;

namespace AccountingEngin
{
    /// <summary>
    /// انتخاب حساب از زيرمجموعه يک حساب
    /// Lists an account and the accounts under it as a tree and returns the one chosen. With
    /// onlySubAccounts set, only an account below the root that has no sub-accounts can be chosen,
    /// which is what a voucher row is posted to; otherwise any account of the tree, the root too.
    /// Root 0 is the whole chart (the menu's سرفصل‌ها و حساب‌ها), where accounts are added and edited.
    /// </summary>
    public partial class frmSelectAccount : Form
    {
        /// <summary>
        /// Stays CANCEL_STATE unless OK is pressed with an account that may be chosen; then
        /// NEXT_STATE, and GetSelectedAccount returns it.
        /// </summary>
        public int winState = vars.CANCEL_STATE;
        long rootAccountId = -1;
        bool onlySubAccounts = false;
        AccountClass selectedAccount = null;

        public frmSelectAccount(string rootAccountId, bool onlySubAccounts)
        {
            InitializeComponent();
            // A root id that is not a number lists nothing.
            if (!long.TryParse(rootAccountId, out this.rootAccountId)) this.rootAccountId = -1;
            this.onlySubAccounts = onlySubAccounts;
            btnNew.Visible = btnEdit.Visible = this.rootAccountId == 0;
            LoadAccounts();
        }

        /// <summary>
        /// The account confirmed with OK, or null. It is kept when OK is pressed, because the
        /// tree's selection is not reliable once the window has closed.
        /// </summary>
        public AccountClass GetSelectedAccount()
        {
            return selectedAccount;
        }

        /// <summary>
        /// The root and its sub-accounts, read level by level with the Accounts queries; formal
        /// accounts are the last level and are not asked for children.
        /// </summary>
        private void LoadAccounts()
        {
            tvAccounts.BeginUpdate();
            tvAccounts.Nodes.Clear();
            // The chart's own node: the general accounts are those with parent 0.
            AccountClass root = new AccountClass { title = "سرفصل\u200Cها و حساب\u200Cها" };
            if (rootAccountId != 0)
            {
                DBAccess db = commonFunction.getDB();
                root = Accounts.getAccountById(db, rootAccountId);
                db.Clear();
            }
            if (root != null)
            {
                TreeNode rootNode = AddNode(tvAccounts.Nodes, root);
                AddSubAccounts(rootNode, root);
                rootNode.Expand();
                tvAccounts.SelectedNode = rootNode;
            }
            tvAccounts.EndUpdate();
        }

        private void AddSubAccounts(TreeNode node, AccountClass parent)
        {
            if (parent.accountLevel >= AccountingVariables.FormalAccountLevel)
                return;
            AccountClass[] subs = Accounts.getFormalAccounts(parent.accountId);
            if (subs == null)
                return;
            foreach (AccountClass ac in subs)
            {
                TreeNode child = AddNode(node.Nodes, ac);
                AddSubAccounts(child, ac);
            }
        }

        private TreeNode AddNode(TreeNodeCollection nodes, AccountClass ac)
        {
            TreeNode n = nodes.Add("[" + ac.accountCode + "] " + ac.title);
            n.Tag = ac;
            return n;
        }

        /// <summary>
        /// Selects the first account, in tree order after the selected one, whose code starts with
        /// the text or whose title contains it; the search wraps round to the top.
        /// </summary>
        private void FindNext(bool fromNext)
        {
            string text = txtSearch.Text.Trim();
            if (text.Length == 0) return;
            System.Collections.Generic.List<TreeNode> all = new System.Collections.Generic.List<TreeNode>();
            CollectNodes(tvAccounts.Nodes, all);
            int start = all.IndexOf(tvAccounts.SelectedNode);
            for (int k = 0; k < all.Count; k++)
            {
                int i = (start + (fromNext ? 1 : 0) + k + all.Count) % all.Count;
                AccountClass ac = (AccountClass)all[i].Tag;
                if (ac.accountCode.ToString().StartsWith(text) ||
                    commonFunction.RepairFarsiText(ac.title).Contains(commonFunction.RepairFarsiText(text)))
                {
                    tvAccounts.SelectedNode = all[i];
                    all[i].EnsureVisible();
                    return;
                }
            }
        }

        private static void CollectNodes(TreeNodeCollection nodes, System.Collections.Generic.List<TreeNode> all)
        {
            foreach (TreeNode n in nodes)
            {
                all.Add(n);
                CollectNodes(n.Nodes, all);
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            FindNext(false);
        }

        private void btnFindNext_Click(object sender, EventArgs e)
        {
            FindNext(true);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            AccountClass ac = tvAccounts.SelectedNode == null ? null : (AccountClass)tvAccounts.SelectedNode.Tag;
            if (ac == null)
            {
                FarsiMSGBox.Show("هيچ حسابي انتخاب نشده است");
                return;
            }
            if (onlySubAccounts && (ac.accountId == rootAccountId || tvAccounts.SelectedNode.Nodes.Count > 0))
            {
                FarsiMSGBox.Show("يکي از حسابهاي زيرمجموعه را که حساب ديگري زير آن نيست انتخاب کنيد");
                return;
            }
            selectedAccount = ac;
            winState = vars.NEXT_STATE;
            Close();
        }

        /// <summary>
        /// A sub-account under the selected account; under the chart's node a general account (parent null).
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            AccountClass ac = (AccountClass)tvAccounts.SelectedNode.Tag;
            EditAccount(ac.accountId == 0 ? null : ac, null);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            AccountClass ac = (AccountClass)tvAccounts.SelectedNode.Tag;
            if (ac.accountId == 0)
            {
                FarsiMSGBox.Show("هيچ حسابي انتخاب نشده است");
                return;
            }
            DBAccess db = commonFunction.getDB();
            AccountClass parent = Accounts.getAccountById(db, ac.parentId);
            db.Clear();
            EditAccount(parent, ac);
        }

        /// <summary>
        /// frmAccountEdit for a new account (account null, its code typed) or for the selected one; after a
        /// save the copies of the account in the vouchers follow it (a new account under a leaf takes its postings;
        /// one that already has sub-accounts has them below it) and the tree is read again.
        /// </summary>
        private void EditAccount(AccountClass parent, AccountClass account)
        {
            frmAccountEdit frm = new frmAccountEdit(LoanCenter.AppSetting.LoanCenterID, parent, account, account == null);
            frm.ShowDialog();
            if (frm.winState != vars.NEXT_STATE)
                return;
            if (account == null && (parent == null || !parent.hasChild))
                Accounts.CascadeNewSubAccount(frm.getAccount());
            else if (account != null)
                Accounts.CascadeAccountChange(frm.getAccount());
            LoadAccounts();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tvAccounts_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Nodes.Count == 0)
                btnOK_Click(sender, e);
        }

        private void tvAccounts_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOK_Click(sender, e);
                e.Handled = true;
            }
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                FindNext(true);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                tvAccounts.Focus();
                e.Handled = true;
            }
        }
    }
}
