/*
 * Builds balanced accounting documents for loan-centre events and computes several fiscal-year
 * totals from saved documents. The events are capital withdrawals, loan payments and returned
 * capital, deduction and salary lists, operator salaries and a spreadsheet import. Most builders
 * follow one path. They fill dw.db from commonFunction.getDB when it is null and set
 * KeepConnection. They fill header fields from AccountingVariables, with docId -1 and a number
 * from getProperDocNo, and append rows one at a time through MergDocRows or Array.Resize. They
 * then save through dw.SaveDoc, clear dw.db and return the saved document. The single worker in
 * dw, and its db, is shared by every method of an instance. Many builders return null without
 * saving when their inputs total zero or less.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common;
using LoanCenter;
using System.Windows.Forms;

namespace AccountingEngin
{
    /// <summary>
    /// Each instance is bound to one organisation id, which is passed as the org for headers, most
    /// rows, doc numbers and BalanceManager lookups.
    /// </summary>
    public class LoanCenterDocWorker
    {
        /// <summary>
        /// Stays -1 only until the constructor runs; every method reads it, so an instance is
        /// usable only through the constructor below.
        /// </summary>
        long orgId = -1;
        /// <summary>
        /// Created once per instance and reused by every builder. Its db is filled lazily by the
        /// first method that needs it and cleared at the end of most builders.
        /// </summary>
        DocWorker dw = new DocWorker();

        /// <summary>
        /// Stores the organisation id used by all later calls; nothing else is prepared here.
        /// </summary>
        public LoanCenterDocWorker(long orgId)
        {
            this.orgId = orgId;
        }


        /// <summary>
        /// Saves one document that moves money out of several accounts into one balancing account.
        /// PickAmounts[j] paired with AccountIDs[j] gives the true-flag rows, and a single
        /// false-flag row of amount goes to a cheque bank account, a chosen account or a default
        /// account. The header sums are both set to amount, so callers must pass picks that add up
        /// to amount for the two sides to match.
        /// </summary>
        public docClass CreateDecreaseCapitalDoc(List<long> PickAmounts, List<long> AccountIDs, long issueDaet, decimal amount, chequeClass cheque, string FullName, long selectedAccID)
        {
            // The db is only created when absent, so a db left by an earlier call on the same
            // instance is reused here.
            if (dw.db == null)
                dw.db = common.commonFunction.getDB();
            dw.db.KeepConnection = true;
            docClass doc = new docClass();
            // With no cheque the attachment text stays empty. Otherwise it is a fixed prefix
            // followed by the cheque serial number, and the cheque branch below reuses that same
            // text for the row detail.
            if (cheque == null)
            {
                doc.attachment = "";
            }
            else
            {
                doc.attachment = "چک شماره " + cheque.serialNo;
            }
            // Both sums come from the caller's amount rather than from the rows, so a mismatch
            // between picks and amount is not corrected here.
            doc.debtorSum = amount;
            doc.creditorSum = amount;
            doc.docId = -1;
            // The number is taken per organisation and current fiscal year before any row exists,
            // so it is fixed even if saving fails later.
            doc.docNo = dw.getProperDocNo(orgId, AccountingVariables.FiscalYearId);
            doc.docType = AccountingVariables.DocType_DecreaseCapital;
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = issueDaet;
            doc.orgId = orgId;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;
            doc.title = AccountingVariables.DocTitle_DecreaseCapital + " " + FullName;

            // div starts null and collects the rows; rows is a one-slot buffer whose slot is
            // refilled and merged before each reuse.
            docRowClass[] div = null;
            docRowClass[] rows = new docRowClass[1];


            //Fill Pick Rows
            doc.docRows = new docRowClass[PickAmounts.Count + 1];
            // The lists are copied to arrays and read by the same index, so AccountIDs needs at
            // least PickAmounts.Count entries. For example, picks {300, 200} with accounts {11,
            // 12} give rows ordered 1 and 2 on accounts 11 and 12, totalling 500.
            long[] picks = PickAmounts.ToArray();
            long[] accs = AccountIDs.ToArray();
            // Row order is j + 1, so pick rows are numbered from 1 upward in list order.
            for (int j = 0; j < PickAmounts.Count; j++)
            {
                rows[0] = dw.createDocRow(orgId, accs[j], true, picks[j], doc.issueDate, j + 1, null, "");
                div = dw.MergDocRows(div, rows, false);
            }

            //Fill DecreaseCapital
            if (cheque == null && selectedAccID <= 0)
            {
                rows[0] = dw.createDocRow(orgId, AccountingVariables.BestankaranMotefaregheAccountId, false, amount, doc.issueDate, PickAmounts.Count, null, "");
                div = dw.MergDocRows(div, rows, false);
            }
            else if (cheque == null && selectedAccID > 0)
            {
                rows[0] = dw.createDocRow(orgId, selectedAccID, false, amount, doc.issueDate, PickAmounts.Count, null, "");
                div = dw.MergDocRows(div, rows, false);
            }
            else
            {
                // The cheque id travels in a list to createDocRow, which ties the row to that
                // cheque.
                List<long> dl = new List<long>();
                dl.Add(cheque.chequeId);
                rows[0] = dw.createDocRow(orgId, cheque.bankAccountId, false, amount, doc.issueDate, PickAmounts.Count, dl, "");
                div = dw.MergDocRows(div, rows, false);
                // The detail carries the attachment text, the row's own flag, the full amount and
                // the serial number as text.
                dw.AttachDetail(rows[0], doc.attachment, rows[0].isDebtor, amount, cheque.serialNo.ToString());
            }


            doc.docRows = div;
            // The returned document is whatever SaveDoc gives back, which replaces the local
            // instance.
            doc = dw.SaveDoc(doc);

            // Clearing after the save leaves dw.db non-null but emptied for the next call on this
            // instance.
            if (dw.db != null)
                dw.db.Clear();
            return doc;
        }

        /// <summary>
        /// Does the same withdrawal as the list-based overload, but each PickFromCapitalClass
        /// carries its own account, amount and name. The total is computed here, not passed in.
        /// There is no selected-account option: without a cheque the balancing row always goes to
        /// BestankaranMotefaregheAccountId.
        /// </summary>
        public docClass CreateDecreaseCapitalDoc(PickFromCapitalClass[] list, long issueDaet, chequeClass cheque)
        {
            if (dw.db == null)
                dw.db = common.commonFunction.getDB();
            dw.db.KeepConnection = true;
            // Sums every entry's amount; for entries of 400 and 250 the header and the balancing
            // row both get 650, so this overload always balances.
            long _amount = 0;
            foreach (PickFromCapitalClass til in list)
                _amount += til.amount;

            docClass doc = new docClass();
            if (cheque == null)
            {
                doc.attachment = "";
            }
            else
            {
                doc.attachment = "چک شماره " + cheque.serialNo;
            }
            doc.debtorSum = _amount;
            doc.creditorSum = _amount;
            doc.docId = -1;
            doc.docNo = dw.getProperDocNo(orgId, AccountingVariables.FiscalYearId);
            doc.docType = AccountingVariables.DocType_DecreaseCapital;
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = issueDaet;
            doc.orgId = orgId;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;
            doc.title = AccountingVariables.DocTitle_DecreaseCapital;
            // The person's name is appended only when exactly one entry is given; with several
            // entries the title is the bare doc title.
            if (list.Length == 1)
            {
                doc.title += " " + list[0].FullName;
            }

            // Counts rows written so far; each row gets docrowOrder + 1 and then the counter
            // advances, so orders run 1, 2, 3 and so on.
            int docrowOrder = 0;
            docRowClass[] div = null;
            docRowClass[] rows = new docRowClass[1];

            //Fill Pick Rows
            foreach (PickFromCapitalClass til in list)
            {
                rows[0] = dw.createDocRow(orgId, til.accountId, true, til.amount, doc.issueDate, docrowOrder + 1, null, "");
                div = dw.MergDocRows(div, rows, false);
                docrowOrder++;
            }

            // The single false-flag row carries the whole computed total, either on the default
            // account or, with a cheque, on the cheque's bank account.
            if (cheque == null)
            {
                rows[0] = dw.createDocRow(orgId, AccountingVariables.BestankaranMotefaregheAccountId, false, _amount, doc.issueDate, docrowOrder + 1, null, "");
                div = dw.MergDocRows(div, rows, false);
                docrowOrder++;
            }
            else
            {
                //Fill DecreaseCapital
                List<long> dl = new List<long>();
                // Only the one cheque id is attached, even though the row covers the total of
                // every entry.
                dl.Add(cheque.chequeId);
                rows[0] = dw.createDocRow(orgId, cheque.bankAccountId, false, _amount, doc.issueDate, docrowOrder + 1, dl, "");
                dw.AttachDetail(rows[0], doc.attachment, rows[0].isDebtor, _amount, cheque.serialNo.ToString());
                div = dw.MergDocRows(div, rows, false);
            }

            doc.docRows = div;
            // As in the other overload, the saved document replaces the local one before dw.db is
            // cleared.
            doc = dw.SaveDoc(doc);

            if (dw.db != null)
                dw.db.Clear();
            return doc;
        }

        /// <summary>
        /// Clears a member's or heir's loan-type balances against their capital-type balances and
        /// optionally adds a RemainKarmozd transfer. IsGhest marks the account kind: 1 for the loan
        /// side, 0 for capital and 2 for the accounts credited with the RemainKarmozd part.
        /// Balances come from BalanceManager for the current fiscal year. HeirRow above zero
        /// selects Heir.Accounts, otherwise Member.Accounts, so the matching object must be
        /// non-null.
        /// </summary>
        public docClass CreateDecreaseCapitalAndLoanDoc(long personId, int HeirRow, long issueDate, string FullName, MemberClass Member, HeirClass Heir, long RemainKarmozd)
        {
            // The balance manager is bound to this instance's orgId and is reused for every
            // balance lookup below.
            BalanceManager bm = new BalanceManager(orgId);
            AccountBalanceClass balance = null;
            decimal soodSaleJari = 0;
            decimal Brosteh = 0;

            if (dw.db == null)
                dw.db = common.commonFunction.getDB();
            dw.db.KeepConnection = true;
            List<long> capitalAccountIds = new List<long>();
            List<decimal> capitalAmount = new List<decimal>();
            List<long> soodSaleJariAccountIds = new List<long>();
            List<decimal> soodSaleJariAmount = new List<decimal>();

            // The heir and member branches are identical except for the account collection they
            // walk; a change to one branch needs the same change in the other.
            if (HeirRow > 0)
            {
                foreach (HeirAccountsClass bv in Heir.Accounts)
                {
                    if (bv.IsGhest == 1)
                    {
                        balance = bm.getAccountBalance(bv.AccountID, AccountingVariables.FiscalYearId, true, dw.db);
                        if (balance != null)
                        {
                            // Brosteh accumulates debtorRemain minus creditorRemain over every
                            // IsGhest 1 account. Each non-zero net is also kept, so that it can be
                            // written later as a false-flag row of the same amount.
                            Brosteh += balance.debtorRemain - balance.creditorRemain;
                            if (balance.debtorRemain - balance.creditorRemain != 0)
                            {
                                soodSaleJariAccountIds.Add(bv.AccountID);
                                soodSaleJariAmount.Add(balance.debtorRemain - balance.creditorRemain);
                            }
                        }
                    }
                }
                // Only a positive Brosteh is spread over capital accounts; when it is zero or
                // negative, no capital rows are written, but the loan-side rows still are.
                if (Brosteh > 0)
                {
                    decimal _brosteh = Brosteh;
                    foreach (HeirAccountsClass bv in Heir.Accounts)
                    {
                        if (bv.IsGhest == 0)
                        {
                            balance = bm.getAccountBalance(bv.AccountID, AccountingVariables.FiscalYearId, true, dw.db);
                            if (balance != null)
                            {
                                // A greedy walk in account order: each capital account's net
                                // credit (creditorRemain minus debtorRemain) is taken whole while
                                // it is smaller than what is left, and the last one takes only the
                                // rest. For example, Brosteh 700 against credits 500 and 400
                                // yields rows of 500 and 200.
                                if (balance.creditorRemain - balance.debtorRemain != 0)
                                {
                                    if (_brosteh > 0)
                                    {
                                        if (_brosteh > balance.creditorRemain - balance.debtorRemain)
                                        {
                                            capitalAccountIds.Add(bv.AccountID);
                                            capitalAmount.Add(balance.creditorRemain - balance.debtorRemain);
                                            _brosteh -= balance.creditorRemain - balance.debtorRemain;
                                        }
                                        else
                                        {
                                            capitalAccountIds.Add(bv.AccountID);
                                            capitalAmount.Add(_brosteh);
                                            _brosteh = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Mirror of the heir branch over Member.Accounts, with the same two passes and the
                // same greedy allocation.
                foreach (MemberAccountsClass bv in Member.Accounts)
                {
                    if (bv.IsGhest == 1)
                    {
                        balance = bm.getAccountBalance(bv.AccountID, AccountingVariables.FiscalYearId, true, dw.db);
                        if (balance != null)
                        {
                            Brosteh += balance.debtorRemain - balance.creditorRemain;
                            if (balance.debtorRemain - balance.creditorRemain != 0)
                            {
                                soodSaleJariAccountIds.Add(bv.AccountID);
                                soodSaleJariAmount.Add(balance.debtorRemain - balance.creditorRemain);
                            }
                        }
                    }
                }
                if (Brosteh > 0)
                {
                    decimal _brosteh = Brosteh;
                    foreach (MemberAccountsClass bv in Member.Accounts)
                    {
                        if (bv.IsGhest == 0)
                        {
                            balance = bm.getAccountBalance(bv.AccountID, AccountingVariables.FiscalYearId, true, dw.db);
                            if (balance != null)
                            {
                                if (balance.creditorRemain - balance.debtorRemain != 0)
                                {
                                    if (_brosteh > 0)
                                    {
                                        if (_brosteh > balance.creditorRemain - balance.debtorRemain)
                                        {
                                            capitalAccountIds.Add(bv.AccountID);
                                            capitalAmount.Add(balance.creditorRemain - balance.debtorRemain);
                                            _brosteh -= balance.creditorRemain - balance.debtorRemain;
                                        }
                                        else
                                        {
                                            capitalAccountIds.Add(bv.AccountID);
                                            capitalAmount.Add(_brosteh);
                                            _brosteh = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
            // The header is built only after all balances are read, because its sums depend on
            // Brosteh.
            docClass doc = new docClass();
            doc.attachment = "ندارد";
            // The sums start at Brosteh and grow by RemainKarmozd below, so with RemainKarmozd 50
            // and Brosteh 700 both sides are 750.
            doc.debtorSum = Brosteh;
            doc.creditorSum = doc.debtorSum;
            doc.docId = -1;
            doc.docNo = dw.getProperDocNo(orgId, AccountingVariables.FiscalYearId);
            doc.docType = AccountingVariables.DocType_DecreaseCapitalAndLoan;
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = issueDate;
            doc.orgId = orgId;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;
            doc.title = AccountingVariables.DocTitle_DecreaseCapitalAndLoan + " " + FullName;

            // Rows are grown one slot at a time with Array.Resize and written at docrowOrder,
            // unlike the MergDocRows buffer used by other builders.
            doc.docRows = new docRowClass[0];
            int docrowOrder = 0;

            //Fill Pick Rows
            for (int i = 0; i < capitalAccountIds.Count; i++)
            {
                // Capital rows are true-flag, use the amounts chosen by the greedy allocation and
                // keep the order of capitalAccountIds.
                Array.Resize(ref doc.docRows, doc.docRows.Length + 1);
                doc.docRows[docrowOrder] = dw.createDocRow(orgId, capitalAccountIds[i], true, capitalAmount[i], doc.issueDate, docrowOrder + 1, null, "");
                docrowOrder++;
            }

            //Karmozd and LoanFromMembers             
            if (RemainKarmozd > 0)
            {
                // Ten-slot arrays are filled by reference by ExistAccountsOfSalhayeAti; only slot
                // 1 of ids is read here.
                long[] ids = new long[10];
                long[] nums = new long[10];
                long KarmozAccountId = AccountingVariables.KarmozeSalhayeAtiAccountId;
                // An empty error string means the ids were found and slot 1 replaces the default
                // KarmozeSalhayeAtiAccountId; any other text keeps the default.
                string Error = Common.CF.ExistAccountsOfSalhayeAti(ref ids, ref nums);
                if (Error == "")
                    KarmozAccountId = ids[1];


                // RemainKarmozd is added to both sums because this block writes one true-flag row
                // of that amount plus the false-flag IsGhest 2 rows.
                doc.debtorSum += RemainKarmozd;
                doc.creditorSum += RemainKarmozd;
                decimal SoodSaleJari = 0;
                // Balances for IsGhest 2 accounts are read through this separate db rather than
                // dw.db.
                common.DBAccess db_balance = common.commonFunction.getDB();
                Array.Resize(ref doc.docRows, doc.docRows.Length + 1);
                // This row is written at the current docrowOrder without advancing it. The rows
                // after it in this block advance docrowOrder before they write, and the block
                // then leaves it at the next free row, as the capital rows do.
                doc.docRows[docrowOrder] = dw.createDocRow(LoanCenter.AppSetting.LoanCenterID, KarmozAccountId, true, RemainKarmozd, doc.issueDate, docrowOrder + 1, null, "");
                
                // The walk follows the same heir-or-member choice as above, now for IsGhest 2
                // accounts.
                if (HeirRow > 0)
                {
                    foreach (HeirAccountsClass bv in Heir.Accounts)
                    {
                        if (bv.IsGhest == 2)
                        {
                            balance = null;
                            AccountBalanceClass db = bm.getAccountBalance(bv.AccountID, AccountingVariables.FiscalYearId, true, db_balance);
                            if (db != null)
                            {
                                // Each IsGhest 2 account gets a false-flag row of its own net
                                // debit balance, so the block only balances when those nets add up
                                // to RemainKarmozd.
                                SoodSaleJari = db.debtorRemain - db.creditorRemain;
                                Array.Resize(ref doc.docRows, doc.docRows.Length + 1);
                                docrowOrder++;
                                doc.docRows[docrowOrder] = dw.createDocRow(AppSetting.LoanCenterID, bv.AccountID, false, SoodSaleJari, doc.issueDate, docrowOrder + 1, null, "");
                            }
                        }
                    }
                }
                else
                {
                    foreach (MemberAccountsClass bv in Member.Accounts)
                    {
                        if (bv.IsGhest == 2)
                        {
                            balance = null;
                            AccountBalanceClass db = bm.getAccountBalance(bv.AccountID, AccountingVariables.FiscalYearId, true, db_balance);
                            if (db != null)
                            {
                                SoodSaleJari = db.debtorRemain - db.creditorRemain;
                                Array.Resize(ref doc.docRows, doc.docRows.Length + 1);
                                docrowOrder++;
                                doc.docRows[docrowOrder] = dw.createDocRow(AppSetting.LoanCenterID, bv.AccountID, false, SoodSaleJari, doc.issueDate, docrowOrder + 1, null, "");
                            }
                        }
                    }
                }
                // Moves the counter past the last row written in this block, so the loan-side rows
                // below start at a fresh position.
                docrowOrder++;
            }
            //Fill Loan Rows for person that not return capital
            for (int i = 0; i < soodSaleJariAccountIds.Count; i++)
            {
                // Writes the IsGhest 1 nets saved earlier as false-flag rows, in the order they
                // were found.
                Array.Resize(ref doc.docRows, doc.docRows.Length + 1);
                doc.docRows[docrowOrder] = dw.createDocRow(orgId, soodSaleJariAccountIds[i], false, soodSaleJariAmount[i], doc.issueDate, docrowOrder + 1, null, "");
                docrowOrder++;
            }

            // The saved document is returned after dw.db is cleared.
            doc = dw.SaveDoc(doc);

            if (dw.db != null)
                dw.db.Clear();
            return doc;
        }


        /// <summary>
        /// Saves one document for paid loans, returned capital or both. Loan rows hit each person's
        /// loan account, which is created when missing. The payment side goes to the bank, to a
        /// Bestankaran account or to cheques. Interest, Karmozd, salary, BelaAvaz and
        /// TransferToCapital rows are added as needed. Which karmozd rows appear depends on
        /// LoanManager.NahveyeDaryaftKarmozd. monthNo and SandooghType are not read.
        /// </summary>
        public docClass CreatePaymentLoanDoc(int monthNo, long issueDaet, PaymentLoanClass[] loanList, ReturnCapitalClass[] capitalList, chequeClass[] cheques, SandooghTypes SandooghType, long BestankaranAccountID)
        {
            // Returns null only when both lists are null; an empty non-null list still produces a
            // document.
            if (loanList == null && capitalList == null)
                return null;

            // BelaAvazSum counts the full amount of each loan with BelaAvaz above zero.
            // PaymentLoanSum counts every loan, and TransferToCapitalSum gathers the parts moved
            // to capital instead of paid out.
            long BelaAvazSum = 0;
            long PaymentLoanSum = 0;
            long TransferToCapitalSum = 0;
            
            if (loanList != null)
            {
                foreach (PaymentLoanClass loan in loanList)
                {
                    if (loan.BelaAvaz > 0)
                        BelaAvazSum += loan.amount;
                    PaymentLoanSum += loan.amount;
                    TransferToCapitalSum += loan.TransferToCapital;
                }
            }

            // CapitalSum totals the returned capital and is paid out on the same payment side as
            // the loans.
            long CapitalSum = 0;
            if (capitalList != null)
            {
                foreach (ReturnCapitalClass capital in capitalList)
                    CapitalSum += capital.amount;
            }


            long loansAmount = 0;
            long loansCostAmount = 0;
            long totalOperatorSallaryAmount = 0;
            long karmozAccountId = 0;

            // Three parallel ArrayLists keyed by position: amounts and account ids per distinct
            // Sal value, built only in mode 1.
            ArrayList sallaryAmount = new ArrayList();
            ArrayList sallaryAccountId = new ArrayList();
            ArrayList sallaryEstehghaghi = new ArrayList();


            long PaymentAccountAmount = 0;
            // Karmozd is only split out when some loan amount is positive; a capital-only call
            // skips this block and leaves loansAmount at zero.
            if (PaymentLoanSum > 0)
            {
                // In mode 1, loansAmount is the full loan total. loansCostAmount totals each
                // loan's soodSaleJari, and every soodSalhayeAti entry is merged by its Sal value.
                if (Common.LoanManager.NahveyeDaryaftKarmozd == 1)
                {
                    foreach (PaymentLoanClass loan in loanList)
                    {
                        loansAmount += loan.amount;
                        loansCostAmount += loan.soodSaleJari.amount;
                        // Reassigned per loan, so the single karmozd row below uses the last
                        // loan's soodSaleJari account for the combined cost.
                        karmozAccountId = loan.soodSaleJari.accountid;

                        foreach (KarmozdSalhayeAti sallary in loan.soodSalhayeAti)
                        {
                            totalOperatorSallaryAmount += sallary.amount;
                            // Entries with the same Sal are added together and keep the account id
                            // of the first entry seen. For Sal values A 10, B 20 and A 5 the lists
                            // hold A 15 and B 20, and totalOperatorSallaryAmount is 35.
                            if (sallaryAmount.Count > 0)
                            {
                                int indx = sallaryEstehghaghi.IndexOf(sallary.Sal);
                                if (indx >= 0)
                                {
                                    // The stored values are boxed longs, so they are read back
                                    // through ToString and long.Parse before adding.
                                    sallaryAmount[indx] = (long.Parse(sallaryAmount[indx].ToString()) + sallary.amount);
                                }
                                else
                                {
                                    sallaryAmount.Add(sallary.amount);
                                    sallaryAccountId.Add(sallary.accountid);
                                    sallaryEstehghaghi.Add(sallary.Sal);
                                }
                            }
                            else
                            {
                                sallaryAmount.Add(sallary.amount);
                                sallaryAccountId.Add(sallary.accountid);
                                sallaryEstehghaghi.Add(sallary.Sal);
                            }
                        }
                    }
                }
                else
                {
                    // In other modes the paid-out amount leaves out soodSaleJari, except for
                    // BelaAvaz loans, which are paid out in full. With loan A 1000 (soodSaleJari
                    // 100) and BelaAvaz loan B 500, loansAmount is 900 + 500 = 1400.
                    foreach (PaymentLoanClass loan in loanList)
                    {
                        if (loan.BelaAvaz > 0)
                        {
                            PaymentAccountAmount += loan.amount;
                            loansAmount += loan.amount;
                        }
                        else
                            loansAmount += (loan.amount - loan.soodSaleJari.amount);
                    }
                }                
            }

            if (dw.db == null)
                dw.db = common.commonFunction.getDB();
            dw.db.KeepConnection = true;
            docClass doc = new docClass();
            if (cheques == null)
            {
                doc.attachment = "";
            }
            else
            {
                doc.attachment = common.commonFunction.getFarsiText(cheques.Length.ToString()) + " مورد ليست پرداخت";
            }
            // Using the loans A and B above, both sums are 1500 + 0 + 0 + 0 + 500 = 2000. That
            // matches the true-flag rows (1000, 500 and the BelaAvaz expense of 500) and the
            // false-flag rows (B's reversal of 500, payment of 1400 and interest of 100).
            doc.debtorSum = PaymentLoanSum + CapitalSum + loansCostAmount + totalOperatorSallaryAmount + BelaAvazSum;
            doc.creditorSum = PaymentLoanSum + CapitalSum + loansCostAmount + totalOperatorSallaryAmount + BelaAvazSum;
            doc.docId = -1;
            doc.docNo = dw.getProperDocNo(orgId, AccountingVariables.FiscalYearId);


            // The type and title follow which lists are present. A name is appended only for a
            // single loan or a single capital entry, and never when both lists are given.
            if (loanList != null && capitalList != null)
            {
                doc.docType = AccountingVariables.DocType_PaymentLoan_And_ReturnCapital;
                doc.title = AccountingVariables.DocTitle_PaymentLoan_And_ReturnCapital;
            }
            else if (loanList != null)
            {
                doc.docType = AccountingVariables.DocType_PaymentLoan;
                doc.title = AccountingVariables.DocTitle_PaymentLoan;
                if (loanList.Length == 1)
                {
                    doc.title += " " + loanList[0].FullName;
                }
            }
            else
            {
                doc.docType = AccountingVariables.DocType_ReturnCapital;
                doc.title = AccountingVariables.DocTitle_ReturnCapital;
                if (capitalList.Length == 1)
                {
                    doc.title += " " + capitalList[0].FullName;
                }
            }
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = issueDaet;
            doc.orgId = orgId;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;

            int docrowOrder = 0;
            docRowClass[] div = null;
            docRowClass[] rows = new docRowClass[1];


            //Fill Loan Rows
            if (loanList != null)
            {                
                // parentLevel is passed by reference into every CreateMemberAccount call of this
                // method, so its value carries from one account creation to the next.
                long parentLevel = 0;
                common.DBAccess db_acctemp = common.commonFunction.getDB();
                
                foreach (PaymentLoanClass loan in loanList)
                {
                    // The person's loan account is found by person, HeirRow and KasrCode; a result
                    // of zero or less means none exists and one is created below.
                    long accId2 = Accounts.getPersonAccountId(loan.personId,loan.HeirRow, dw.db, loan.KasrCode);
                    Common.LoanManager lm = new Common.LoanManager();
                    Common.MemberClass m = new Common.MemberClass();
                    Common.HeirClass h = new Common.HeirClass();
                    // Member data is fetched when HeirRow is zero or less, otherwise heir data,
                    // only to supply ids and region for account creation.
                    if (loan.HeirRow <= 0)
                        m = lm.GetMember(loan.personId);
                    else
                        h = lm.GetHeir(loan.personId, loan.HeirRow);
                    if (accId2 <= 0)
                    {
                        if (loan.HeirRow <= 0)
                            accId2 = Common.LoanManager.CreateMemberAccount(loan.personId, m.MemberId, 0, 0, loan.KasrCode, loan.FullName, m.regionId, "LoanAccount", db_acctemp, ref parentLevel, false);
                        else
                            accId2 = Common.LoanManager.CreateMemberAccount(loan.personId, 0, h.HeirId, loan.HeirRow, loan.KasrCode, loan.FullName, h.regionId, "LoanAccount", db_acctemp, ref parentLevel, false);
                    }


                    // Each loan adds a true-flag row of its full amount on the person's loan
                    // account.
                    rows[0] = dw.createDocRow(orgId, accId2, true, loan.amount, doc.issueDate, docrowOrder + 1, null, "");
                    div = dw.MergDocRows(div, rows, false);
                    docrowOrder++;

                    //Bela Avaz
                    if (BelaAvazSum > 0)
                    {
                        // A BelaAvaz loan immediately gets a false-flag row of the same amount on
                        // the same account, so its net effect there is zero and the cost goes to
                        // the BelaAvaz expense row at the end.
                        if (loan.BelaAvaz > 0)
                        {
                            rows[0] = dw.createDocRow(orgId, accId2, false, loan.amount, doc.issueDate, docrowOrder + 1, null, "");
                            div = dw.MergDocRows(div, rows, false);
                            docrowOrder++;
                        }
                    }
                }


                //Fill Karmozd Loan if KarmozdNahveyeDaryaft=1
                if (Common.LoanManager.NahveyeDaryaftKarmozd == 1)
                {
                    foreach (PaymentLoanClass loan in loanList)
                    {
                        if (loan.soodSaleJari.amount > 0)
                        {
                            // Mode 1 looks up a second account per person, by KarmozdCode, and
                            // creates it the same way when it is missing.
                            long accId2 = Accounts.getPersonAccountId(loan.personId, loan.HeirRow, dw.db, loan.KarmozdCode);
                            Common.LoanManager lm = new Common.LoanManager();
                            Common.MemberClass m = new Common.MemberClass();
                            Common.HeirClass h = new Common.HeirClass();
                            if (loan.HeirRow <= 0)
                                m = lm.GetMember(loan.personId);
                            else
                                h = lm.GetHeir(loan.personId, loan.HeirRow);
                            if (accId2 <= 0)
                            {
                                if (loan.HeirRow <= 0)
                                    accId2 = Common.LoanManager.CreateMemberAccount(loan.personId, m.MemberId, 0, 0, loan.KarmozdCode, loan.FullName, m.regionId, "KarmozdAccount", db_acctemp, ref parentLevel, false);
                                else
                                    accId2 = Common.LoanManager.CreateMemberAccount(loan.personId, 0, h.HeirId, loan.HeirRow, loan.KarmozdCode, loan.FullName, h.regionId, "KarmozdAccount", db_acctemp, ref parentLevel, false);
                            }
                            // The true-flag karmozd row carries soodSaleJari plus every
                            // soodSalhayeAti amount of that loan. Across all loans this equals
                            // loansCostAmount plus totalOperatorSallaryAmount, which the
                            // false-flag karmozd and salary rows repay.
                            long sum = 0;
                            foreach (KarmozdSalhayeAti sal in loan.soodSalhayeAti)
                                sum += sal.amount;
                            rows[0] = dw.createDocRow(orgId, accId2, true, loan.soodSaleJari.amount + sum, doc.issueDate, docrowOrder + 1, null, "");
                            div = dw.MergDocRows(div, rows, false);
                            docrowOrder++;
                        }
                    }
                }
                // The extra db used for account creation is cleared once all loan rows are
                // written.
                db_acctemp.Clear();
            }

            //Fill Capital Rows
            if (capitalList != null)
            {
                foreach (ReturnCapitalClass capital in capitalList)
                {
                    // Each capital entry gets a true-flag row on the person's account found by
                    // KasrCode; no account is created here when none exists.
                    rows[0] = dw.createDocRow(orgId, Accounts.getPersonAccountId(capital.personId,capital.HeirRow, dw.db, capital.KasrCode), true, capital.amount, doc.issueDate, docrowOrder + 1, null, "");
                    div = dw.MergDocRows(div, rows, false);
                    docrowOrder++;
                }
            }

            // Without cheques, one false-flag row pays CapitalSum + loansAmount -
            // TransferToCapitalSum; with capital 300, loansAmount 1400 and a transfer of 200, it
            // pays 1500.
            if (cheques == null && BestankaranAccountID <= 0)
            {
                if (AccountingVariables.BankAccountId > 0)
                    rows[0] = dw.createDocRow(orgId, AccountingVariables.BankAccountId, false, CapitalSum + loansAmount - TransferToCapitalSum, doc.issueDate, docrowOrder + 1, null, "");
                else
                {
                    // When no bank account is configured, the bank account of the organisation's
                    // active cheque book is used.
                    ChequeManager cm = new ChequeManager();
                    long bookId = cm.getActiveChequeBook(orgId);
                    long accId = cm.getActiveChequeBankAccountId(bookId);

                    rows[0] = dw.createDocRow(orgId, accId, false, CapitalSum + loansAmount - TransferToCapitalSum, doc.issueDate, docrowOrder + 1, null, "");
                }

                div = dw.MergDocRows(div, rows, false);
                docrowOrder++;
            }
            else if (cheques == null && BestankaranAccountID > 0)
            {
                rows[0] = dw.createDocRow(orgId, BestankaranAccountID, false, CapitalSum + loansAmount - TransferToCapitalSum, doc.issueDate, docrowOrder + 1, null, "");
                div = dw.MergDocRows(div, rows, false);
                docrowOrder++;
            }
            else
            {
                // Each cheque becomes its own false-flag row with its own amount, so the cheques
                // must total the same payment figure for the document to balance.
                foreach (chequeClass cheque in cheques)
                {
                    List<long> chequeids = new List<long>();
                    chequeids.Add(cheque.chequeId);
                    rows[0] = dw.createDocRow(orgId, cheque.bankAccountId, false, cheque.amount, doc.issueDate, docrowOrder + 1, chequeids, "");
                    dw.AttachDetail(rows[0], "چک شماره " + cheque.serialNo.ToString(), false, cheque.amount, cheque.serialNo.ToString());
                    div = dw.MergDocRows(div, rows, false);
                    docrowOrder++;
                }
            }

            //Add TransferToCapitalSum
            if (TransferToCapitalSum > 0)
            {
                
                // Each loan with a TransferToCapital part gets a false-flag row on the account
                // found by the first deduction code of the member or heir, so DeductionsCode needs
                // at least one entry.
                foreach (PaymentLoanClass loan in loanList)
                {
                    if (loan.TransferToCapital > 0)
                    {
                        Common.LoanManager lm = new Common.LoanManager();
                        Common.MemberClass m = new Common.MemberClass();
                        Common.HeirClass h = new Common.HeirClass();
                        if (loan.HeirRow <= 0)
                            m = lm.GetMember(loan.personId);
                        else
                            h = lm.GetHeir(loan.personId, loan.HeirRow);
                        if (loan.HeirRow <= 0)
                            rows[0] = dw.createDocRow(orgId, Accounts.getPersonAccountId(loan.personId, loan.HeirRow, dw.db, (int)m.DeductionsCode[0].DeductionsCodeID), false, loan.TransferToCapital, doc.issueDate, docrowOrder + 1, null, "");
                        else
                            rows[0] = dw.createDocRow(orgId, Accounts.getPersonAccountId(loan.personId, loan.HeirRow, dw.db, (int)h.DeductionsCode[0].DeductionsCodeID), false, loan.TransferToCapital, doc.issueDate, docrowOrder + 1, null, "");
                        
                        div = dw.MergDocRows(div, rows, false);
                        docrowOrder++;
                    }
                }
            }

            // In mode 1 loansAmount equals PaymentLoanSum, so this row appears only in the other
            // mode; there it holds the soodSaleJari of the non-BelaAvaz loans, 100 in the example
            // above.
            if (loanList != null && PaymentLoanSum - loansAmount > 0)
            {
                rows[0] = dw.createDocRow(orgId, AccountingVariables.LoanIntrestRevenueAccountId, false, PaymentLoanSum - loansAmount, doc.issueDate, docrowOrder++, null, "");
                div = dw.MergDocRows(div, rows, false);
            }

            //Fill Karmozd Rows
            if (loansCostAmount > 0)
            {
                // The whole mode 1 cost goes to one false-flag row on karmozAccountId.
                rows[0] = dw.createDocRow(orgId, karmozAccountId, false, loansCostAmount, doc.issueDate, docrowOrder++, null, "");
                div = dw.MergDocRows(div, rows, false);
            }
            if (totalOperatorSallaryAmount > 0)
            {
                // One false-flag row is written per distinct Sal, with the merged amount and the
                // first-seen account.
                for (int i = 0; i < sallaryAmount.Count; i++)
                {
                    rows[0] = dw.createDocRow(orgId, long.Parse(sallaryAccountId[i].ToString()), false, long.Parse(sallaryAmount[i].ToString()), doc.issueDate, docrowOrder++, null, "");
                    div = dw.MergDocRows(div, rows, false);
                }
            }

            //Fill BelaAvaz Accounts
            if (BelaAvazSum > 0)
            {
                // The BelaAvaz total becomes one true-flag row, which matches the per-loan
                // reversal rows written earlier.
                rows[0] = dw.createDocRow(orgId, AccountingVariables.HazinehBelaAvazAccountId, true, BelaAvazSum, doc.issueDate, docrowOrder++, null, "");
                div = dw.MergDocRows(div, rows, false);
            }

            doc.docRows = div;
            doc = dw.SaveDoc(doc);

            if (dw.db != null)
                dw.db.Clear();
            return doc;
        }



        /// <summary>
        /// Saves one karmozd document from a table with RemainAmount, sood and MemberAccountId
        /// columns. Each row with a non-zero sood gets a true-flag row on its member account, and
        /// one false-flag row of the total goes to KarmozeSaleJariAccountId. monthNo is not read.
        /// </summary>
        public docClass CreateSetLoanKarmozdDoc(int monthNo, long issueDaet, DataTable dt)
        {
            if (dw.db == null)
                dw.db = common.commonFunction.getDB();
            dw.db.KeepConnection = true;
            long karmozSum = 0;
            // The first pass only totals sood. Convert.ToInt64 on the cell text throws for text
            // that is not an integer, so every row must hold numeric RemainAmount and sood values.
            foreach (DataRow dr in dt.Rows)
            {
                long remain = System.Convert.ToInt64(dr["RemainAmount"].ToString());
                long sood = System.Convert.ToInt64(dr["sood"].ToString());
                karmozSum += sood;
            }

            // A zero total returns null before any header or number is taken, so nothing is saved.
            if (karmozSum == 0)
                return null;

            docClass doc = new docClass();
            doc.attachment = "";
            doc.debtorSum = karmozSum;
            doc.creditorSum = karmozSum;
            doc.docId = -1;
            doc.docNo = dw.getProperDocNo(orgId, AccountingVariables.FiscalYearId);
            doc.docType = AccountingVariables.DocType_SetLoanKarmozd;
            doc.title = AccountingVariables.DocTitle_SetLoanKarmozd;
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = issueDaet;
            doc.orgId = orgId;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;

            int docrowOrder = 0;
            docRowClass[] div = null;
            docRowClass[] rows = new docRowClass[1];
            foreach (DataRow dr in dt.Rows)
            {
                long remain = System.Convert.ToInt64(dr["RemainAmount"].ToString());
                long sood = System.Convert.ToInt64(dr["sood"].ToString());
                // Rows with zero sood get no row; for sood values 30, 0 and 20 there are two
                // true-flag rows and a balancing row of 50.
                if (sood == 0)
                    continue;
                long memberBalance = System.Convert.ToInt64(dr["MemberAccountId"].ToString());
                long kossoratBalance = System.Convert.ToInt64(dr["KossoratAccountId"].ToString());

                rows[0] = dw.createDocRow(orgId, memberBalance, true, sood, doc.issueDate, docrowOrder + 1, null, "");
                div = dw.MergDocRows(div, rows, false);
                docrowOrder++;
            }

            // The balancing row takes the next order after the member rows.
            rows[0] = dw.createDocRow(orgId, AccountingVariables.KarmozeSaleJariAccountId, false, karmozSum, doc.issueDate, docrowOrder + 1, null, "");
            div = dw.MergDocRows(div, rows, false);
            docrowOrder++;

            doc.docRows = div;
            doc = dw.SaveDoc(doc);

            if (dw.db != null)
                dw.db.Clear();
            return doc;
        }

        /// <summary>
        /// Saves a manual document moving loan remains for one region and month. Rows are kept only
        /// when the code in column 1 is in codes, and each amount is column 6 plus column 7. Each
        /// row becomes a true-flag row on its AccountId, with one false-flag row of the total on
        /// TransferLoanRemainAccountId. pgs is a progress bar advanced as rows are processed.
        /// </summary>
        public docClass CreateDocTransferLoanRemain(long issueDate, string monthName, LoanCenter.RegionClass reg, DataTable dtKossorat, List<long> codes, ProgressBar pgs)
        {
            // An empty table returns null before the progress bar is touched.
            if (dtKossorat.Rows.Count == 0)
                return null;
            
            decimal loanRemain = 0;
            decimal loanInterestRemain = 0;
            decimal cost = 0;
            decimal cost2 = 0;

            foreach (DataRow dr in dtKossorat.Rows)
            {
                // The code in column 1 is parsed with Convert.ToInt64, so every row needs a
                // numeric code even when it is later skipped.
                if (codes.IndexOf(System.Convert.ToInt64(dr[1].ToString())) == -1)
                {
                    continue;
                }

                // Text that does not parse counts as zero instead of failing. Rows of 100 + 10 and
                // 50 + 0 give cost 160.
                if (!decimal.TryParse(dr[6].ToString(), out loanRemain))
                    loanRemain = 0;
                if (!decimal.TryParse(dr[7].ToString(), out loanInterestRemain))
                    loanInterestRemain = 0;
                cost += loanRemain + loanInterestRemain;
            }

            // A total of zero or less returns null, so no document number is consumed.
            if (cost <= 0)
                return null;

            if (dw.db == null)
                dw.db = common.commonFunction.getDB();
            dw.db.KeepConnection = true;

            pgs.Value = 0;
            // The maximum is twice the row count, although each row advances the bar once here and
            // one more step comes at the end.
            pgs.Maximum = dtKossorat.Rows.Count * 2;

            docClass doc = new docClass();
            doc.attachment = "";
            doc.debtorSum = cost;
            doc.creditorSum = cost;
            doc.docId = -1;
            doc.docNo = dw.getProperDocNo(orgId, AccountingVariables.FiscalYearId);
            doc.docType = AccountingVariables.DocType_TransferLoanRemain;
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            // Unlike most builders in this class, this document is flagged manual.
            doc.isManual = true;
            doc.issueDate = issueDate;
            doc.orgId = orgId;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;
            doc.title = AccountingVariables.DocTitle_TransferLoanRemain + " تا پايان ماه " + monthName + " برای " + reg.Title;

            int docrowOrder = 0;
            docRowClass[] div = null;
            docRowClass[] rows = new docRowClass[1];
            rows[0] = new docRowClass();
            long acc = 0;

            foreach (DataRow dr in dtKossorat.Rows)
            {
                pgs.Value += 1;
                if (codes.IndexOf(System.Convert.ToInt64(dr[1].ToString())) == -1)
                {
                    continue;
                }
                // The order advances only for kept rows, so filtered rows leave no gaps and the
                // balancing row follows the last kept one.
                docrowOrder++;

                if (!decimal.TryParse(dr[6].ToString(), out loanRemain))
                    loanRemain = 0;
                if (!decimal.TryParse(dr[7].ToString(), out loanInterestRemain))
                    loanInterestRemain = 0;

                acc = System.Convert.ToInt64(dr["AccountId"].ToString());
                rows[0] = dw.createDocRow(orgId, acc, true, loanRemain + loanInterestRemain, doc.issueDate, docrowOrder, null, "");
                div = dw.MergDocRows(div, rows, false);
            }

            docrowOrder++;
            // One false-flag row carries the whole cost, which matches the true-flag rows because
            // both passes use the same filter and parsing.
            rows[0] = dw.createDocRow(orgId, AccountingVariables.TransferLoanRemainAccountId, false, cost, doc.issueDate, docrowOrder, null, "");
            div = dw.MergDocRows(div, rows, false);


            pgs.Value += 1;
            doc.docRows = div;
            doc = dw.SaveDoc(doc);

            if (dw.db != null)
                dw.db.Clear();
            return doc;
        }

        /// <summary>
        /// Saves a manual document moving capital remains for one region and month. The debit is
        /// one true-flag row of the total on TransferCapitalRemainAccountId, and each kept table
        /// row adds a false-flag row of its remain minus its returned part on its AccountId.
        /// </summary>
        public docClass CreateDocTransferCapitalRemain(long issueDate, string monthName, LoanCenter.RegionClass reg, DataTable dtKossorat, List<long> codes, ProgressBar pgs)
        {
            if (dtKossorat.Rows.Count == 0)
                return null;

            decimal remain;
            decimal remainReturn;
            decimal remainReff = 0;

            remain = 0;

            foreach (DataRow dr in dtKossorat.Rows)
            {
                if (codes.IndexOf(System.Convert.ToInt64(dr[1].ToString())) == -1)
                {
                    continue;
                }

                // Retired regions take remain from column 6 and others from column 4; the returned
                // part always comes from column 7, and text that does not parse counts as zero.
                if (reg.IsRetired)
                {
                    if (!decimal.TryParse(dr[6].ToString(), out remain))
                        remain = 0;
                }
                else
                {
                    if (!decimal.TryParse(dr[4].ToString(), out remain))
                        remain = 0;
                }

                if (!decimal.TryParse(dr[7].ToString(), out remainReturn))
                    remainReturn = 0;
                // For remains of 300 and 120 with returned parts of 100 and 20, remainReff is 200
                // + 100 = 300.
                remainReff += remain - remainReturn;
            }

            if (remainReff <= 0)
                return null;

            if (dw.db == null)
                dw.db = common.commonFunction.getDB();
            dw.db.KeepConnection = true;

            pgs.Value = 0;
            pgs.Maximum = dtKossorat.Rows.Count * 2;

            docClass doc = new docClass();
            doc.attachment = "";
            doc.debtorSum = remainReff;
            doc.creditorSum = remainReff;
            doc.docId = -1;
            doc.docNo = dw.getProperDocNo(orgId, AccountingVariables.FiscalYearId);
            doc.docType = AccountingVariables.DocType_TransferCapitalRemain;
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = true;
            doc.issueDate = issueDate;
            doc.orgId = orgId;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;
            doc.title = AccountingVariables.DocTitle_TransferCapitalRemain + " تا پايان ماه " + monthName + " برای " + reg.Title;

            pgs.Value += 1;
            int docrowOrder = 0;
            docRowClass[] div = null;
            docRowClass[] rows = new docRowClass[1];


            docrowOrder++;
            // The balancing true-flag row is written first with order 1, so member rows start at
            // order 2.
            rows[0] = dw.createDocRow(orgId, AccountingVariables.TransferCapitalRemainAccountId, true, remainReff, doc.issueDate, docrowOrder, null, "");
            div = dw.MergDocRows(div, rows, false);

            long acc = 0;

            foreach (DataRow dr in dtKossorat.Rows)
            {
                pgs.Value += 1;
                if (codes.IndexOf(System.Convert.ToInt64(dr[1].ToString())) == -1)
                {
                    continue;
                }
                if (reg.IsRetired)
                {
                    if (!decimal.TryParse(dr[6].ToString(), out remain))
                        remain = 0;
                }
                else
                {
                    if (!decimal.TryParse(dr[4].ToString(), out remain))
                        remain = 0;
                }

                if (!decimal.TryParse(dr[7].ToString(), out remainReturn))
                    remainReturn = 0;
                // For regions that are not retired, rows whose remain equals their returned part
                // are skipped, since they would add a zero row; retired regions keep such rows
                // with a zero amount.
                if (remain == remainReturn)
                {
                    if (!reg.IsRetired)
                    {
                        continue;
                    }
                }

                docrowOrder++;

                acc = System.Convert.ToInt64(dr["AccountId"].ToString());
                // Amounts can be negative when the returned part exceeds the remain; they still
                // count toward remainReff and are written as they are.
                rows[0] = rows[0] = dw.createDocRow(orgId, acc, false, remain - remainReturn, doc.issueDate, docrowOrder, null, "");
                div = dw.MergDocRows(div, rows, false);
            }

            doc.docRows = div;
            doc = dw.SaveDoc(doc);

            if (dw.db != null)
                dw.db.Clear();
            return doc;
        }

        /// <summary>
        /// Saves a document that debits BankAccountId with the column 7 total of the rows whose
        /// column 1 code is in codes. Each such row is credited on its debtorAccountId, giving one
        /// true-flag row followed by false-flag rows.
        /// </summary>
        public docClass CreateDocForLoanDebtorList(long BankAccountId, long issueDate, string monthName, LoanCenter.RegionClass reg, DataTable dtKossorat, List<long> codes, ProgressBar pgs)
        {
            if (dtKossorat.Rows.Count == 0)
                return null;

            decimal loanSum = 0;

            foreach (DataRow dr in dtKossorat.Rows)
            {
                if (codes.IndexOf(System.Convert.ToInt64(dr[1].ToString())) == -1)
                {
                    continue;
                }
                // Convert.ToDecimal throws on text that is not a number, unlike the TryParse used
                // by the transfer builders, so column 7 must be numeric in every matching row.
                loanSum += System.Convert.ToDecimal(dr[7].ToString());
            }
            if (loanSum <= 0)
                return null;

            if (dw.db == null)
                dw.db = common.commonFunction.getDB();
            dw.db.KeepConnection = true;

            pgs.Value = 0;
            pgs.Maximum = dtKossorat.Rows.Count * 2;

            docClass doc = new docClass();
            doc.attachment = "";
            doc.debtorSum = loanSum;
            doc.creditorSum = loanSum;
            doc.docId = -1;
            doc.docNo = dw.getProperDocNo(orgId, AccountingVariables.FiscalYearId);
            doc.docType = AccountingVariables.DocType_TakeLoanDebtor;
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = issueDate;
            doc.orgId = orgId;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;
            doc.title = AccountingVariables.DocTitle_TakeLoanDebtor + " در " + monthName + " برای " + reg.Title;

            long docrowIndex = 1;
            pgs.Value += 1;
            docRowClass[] dl1 = new docRowClass[1];
            // The bank row is row 1 and seeds the array that later rows are merged into.
            dl1[0] = dw.createDocRow(orgId, BankAccountId, true, loanSum, doc.issueDate, docrowIndex, null, "");

            docRowClass[] rows = new docRowClass[1];
            foreach (DataRow dr in dtKossorat.Rows)
            {
                pgs.Value += 1;
                if (codes.IndexOf(System.Convert.ToInt64(dr[1].ToString())) == -1)
                {
                    continue;
                }
                // The index advances only for matching rows, so the credit rows run from 2 upward
                // without gaps.
                docrowIndex++;

                long debtorAccountId = System.Convert.ToInt64(dr["debtorAccountId"].ToString());
                rows[0] = dw.createDocRow(orgId, debtorAccountId, false, System.Convert.ToDecimal(dr[7].ToString()), doc.issueDate, docrowIndex, null, "");
                dl1 = dw.MergDocRows(dl1, rows, false);
            }
            doc.docRows = dl1;
            doc = dw.SaveDoc(doc);

            if (dw.db != null)
                dw.db.Clear();
            return doc;
        }

        /// <summary>
        /// Same shape as CreateDocForLoanDebtorList, using DocType_TakeCapitalCreditor and each
        /// row's creditorAccountId. It works with whatever dw.db already holds, since it neither
        /// fills nor configures it before getProperDocNo.
        /// </summary>
        public docClass CreateDocsForCapitalCreditorList(long BankAccountId, long issueDate, string monthName, LoanCenter.RegionClass reg, DataTable dtKossorat, List<long> codes, ProgressBar pgs)
        {
            if (dtKossorat.Rows.Count == 0)
                return null;

            decimal loanSum = 0;

            foreach (DataRow dr in dtKossorat.Rows)
            {
                if (codes.IndexOf(System.Convert.ToInt64(dr[1].ToString())) == -1)
                {
                    continue;
                }
                loanSum += System.Convert.ToDecimal(dr[7].ToString());
            }
            if (loanSum <= 0)
                return null;

            pgs.Value = 0;
            pgs.Maximum = dtKossorat.Rows.Count * 2;

            docClass doc = new docClass();
            doc.attachment = "";
            doc.debtorSum = loanSum;
            doc.creditorSum = loanSum;
            doc.docId = -1;
            doc.docNo = dw.getProperDocNo(orgId, AccountingVariables.FiscalYearId);
            doc.docType = AccountingVariables.DocType_TakeCapitalCreditor;
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = issueDate;
            doc.orgId = orgId;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;
            doc.title = AccountingVariables.DocTitle_TakeCapitalCreditor + " در " + monthName + " برای " + reg.Title;

            long docrowIndex = 1;
            docRowClass[] dl1 = new docRowClass[1];
            pgs.Value += 1;
            // One true-flag bank row of the column 7 total, then one false-flag row per matching
            // table row, so both sides equal loanSum.
            dl1[0] = dw.createDocRow(orgId, BankAccountId, true, loanSum, doc.issueDate, docrowIndex, null, "");

            docRowClass[] rows = new docRowClass[1];
            foreach (DataRow dr in dtKossorat.Rows)
            {
                pgs.Value += 1;
                if (codes.IndexOf(System.Convert.ToInt64(dr[1].ToString())) == -1)
                {
                    continue;
                }
                docrowIndex++;
                long creditorAccountId = System.Convert.ToInt64(dr["creditorAccountId"].ToString());
                rows[0] = dw.createDocRow(orgId, creditorAccountId, false, System.Convert.ToDecimal(dr[7].ToString()), doc.issueDate, docrowIndex, null, "");
                dl1 = dw.MergDocRows(dl1, rows, false);
            }
            doc.docRows = dl1;
            doc = dw.SaveDoc(doc);

            if (dw.db != null)
                dw.db.Clear();
            return doc;


        }

        /// <summary>
        /// Saves a salary-list document. Every row whose column 1 code is not in KarmozdCodes
        /// counts toward a true-flag row on BedehkarAccountId. Rows coded in GhestCodes and then
        /// those in PareSahamCodes become false-flag rows on their AccountId. The totals of each
        /// group are returned through ghestAmount and pareSahamAmount. Balance requires every
        /// counted row to carry a code from one of the two lists.
        /// </summary>
        public docClass CreateDocForSallaryList(long BedehkarAccountId, long issueDate, string monthName, LoanCenter.RegionClass reg, DataTable dtKossorat, List<long> GhestCodes, List<long> PareSahamCodes, List<long> KarmozdCodes, ProgressBar pgs, ref long ghestAmount, ref long pareSahamAmount)
        {

            // Both outputs are reset before any early return, so a null result always comes with
            // zero amounts.
            ghestAmount = 0;
            pareSahamAmount = 0;
            long amount = 0;
            if (dtKossorat.Rows.Count == 0)
                return null;

            Common.KossooratCodes kc = new Common.KossooratCodes();
            List<Common.KossooratCodes> koscodes = kc.GetKossooratCodes(Common.KossooratType.karmozd);

            decimal loanSum = 0;

            foreach (DataRow dr in dtKossorat.Rows)
            {
                // Here KarmozdCodes works as an exclusion list; those rows are left to
                // CreateDocForTakeKarmozdSallaryList.
                if (KarmozdCodes.IndexOf(System.Convert.ToInt64(dr[1].ToString())) >= 0)
                {
                    continue;
                }
                amount = 0;
                // long.TryParse leaves amount at zero for text that is not an integer, so such
                // rows add nothing.
                long.TryParse(dr[7].ToString(), out amount);
                loanSum += amount;
            }
            if (loanSum <= 0)
                return null;

            if (dw.db == null)
                dw.db = common.commonFunction.getDB();
            dw.db.KeepConnection = true;

            pgs.Value = 0;
            pgs.Maximum = dtKossorat.Rows.Count * 2;

            docClass doc = new docClass();
            doc.attachment = "";
            doc.debtorSum = loanSum;
            doc.creditorSum = loanSum;
            doc.docId = -1;
            doc.docNo = dw.getProperDocNo(orgId, AccountingVariables.FiscalYearId);
            doc.docType = AccountingVariables.DocType_GetSallaryFile;
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = issueDate;
            doc.orgId = orgId;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;
            doc.title = AccountingVariables.DocTitle_GetSallaryFile + " در " + monthName + " برای " + reg.Title;

            long docrowIndex = 1;
            docRowClass[] dl1 = new docRowClass[1];
            docRowClass[] dl2 = null;
            pgs.Value += 1;
            // The single true-flag row carries the full non-karmozd total and is row 1.
            dl1[0] = dw.createDocRow(orgId, BedehkarAccountId, true, loanSum, doc.issueDate, docrowIndex, null, "");

            docRowClass[] rows = new docRowClass[1];
            foreach (DataRow dr in dtKossorat.Rows)
            {
                if (KarmozdCodes.IndexOf(System.Convert.ToInt64(dr[1].ToString())) >= 0)
                {
                    continue;
                }
                pgs.Value += 1;
                docrowIndex++;
                // A code in both lists is treated as Ghest, because this test comes first.
                if (GhestCodes.IndexOf(System.Convert.ToInt64(dr[1].ToString())) >= 0)
                {
                    amount = 0;
                    long.TryParse(dr[7].ToString(), out amount);
                    // Zero amounts skip the row after the index has advanced, so row numbers may
                    // skip a value.
                    if (amount == 0)
                        continue;
                    ghestAmount += amount;
                    long account = System.Convert.ToInt64(dr["AccountId"].ToString());
                    rows[0] = dw.createDocRow(orgId, account, false, amount, doc.issueDate, docrowIndex, null, "");
                    dl1 = dw.MergDocRows(dl1, rows, false);

                }
                else if (PareSahamCodes.IndexOf(System.Convert.ToInt64(dr[1].ToString())) >= 0)
                {
                    amount = 0;
                    long.TryParse(dr[7].ToString(), out amount);
                    if (amount == 0)
                        continue;
                    pareSahamAmount = pareSahamAmount + amount;

                    long account = System.Convert.ToInt64(dr["AccountId"].ToString());
                    rows[0] = dw.createDocRow(orgId, account, false, amount, doc.issueDate, docrowIndex, null, "");
                    // PareSaham rows go into a separate array so that they can be placed after all
                    // Ghest rows.
                    dl2 = dw.MergDocRows(dl2, rows, false);
                }
            }
            // dl2 stays null when no PareSaham row had an amount; otherwise the final order is the
            // bedehkar row, then the Ghest rows, then the PareSaham rows.
            if (dl2 != null)
            {
                if (dl2.Length > 0)
                {
                    List<docRowClass> l = new List<docRowClass>();
                    l.AddRange(dl1);
                    l.AddRange(dl2);
                    dl1 = l.ToArray();
                }
            }
            doc.docRows = dl1;
            doc = dw.SaveDoc(doc);

            if (dw.db != null)
                dw.db.Clear();
            return doc;


        }
        /// <summary>
        /// Saves the karmozd part of a salary list: only rows whose column 1 code is in
        /// KarmozdCodes count. The total is returned through karmozdAmount.
        /// </summary>
        public docClass CreateDocForTakeKarmozdSallaryList(long BedehkarAccountId, long issueDate, string monthName, LoanCenter.RegionClass reg, DataTable dtKossorat, List<long> KarmozdCodes, ProgressBar pgs, ref long karmozdAmount)
        {
            karmozdAmount = 0;
            long amount = 0;
            if (dtKossorat.Rows.Count == 0)
                return null;

            Common.KossooratCodes kc = new Common.KossooratCodes();
            List<Common.KossooratCodes> koscodes = kc.GetKossooratCodes(Common.KossooratType.karmozd);

            long loanSum = 0;

            foreach (DataRow dr in dtKossorat.Rows)
            {
                if (KarmozdCodes.IndexOf(System.Convert.ToInt64(dr[1].ToString())) == -1)
                {
                    continue;
                }
                amount = 0;
                long.TryParse(dr[7].ToString(), out amount);
                loanSum += amount;
            }
            if (loanSum <= 0)
                return null;

            // KarmozeSaleJariAccountId is the default, replaced by slot 0 of ids when
            // ExistAccountsOfSalhayeAti returns an empty error string.
            long KarmozAccountId = AccountingVariables.KarmozeSaleJariAccountId;

            long[] ids = new long[10];
            long[] nums = new long[10];
            string Error = Common.CF.ExistAccountsOfSalhayeAti(ref ids, ref nums);
            if (Error == "")
                KarmozAccountId = ids[0];

            // The output is set only after the total is known to be positive, so a null result
            // leaves it at zero.
            karmozdAmount = loanSum;

            if (dw.db == null)
                dw.db = common.commonFunction.getDB();
            dw.db.KeepConnection = true;

            pgs.Value = 0;
            pgs.Maximum = dtKossorat.Rows.Count * 2;

            docClass doc = new docClass();
            doc.attachment = "";
            doc.debtorSum = loanSum * 2;//amount of loanSum transfer again cause of transfer others account to karmoz account
            doc.creditorSum = loanSum * 2;
            doc.docId = -1;
            doc.docNo = dw.getProperDocNo(orgId, AccountingVariables.FiscalYearId);
            doc.docType = AccountingVariables.DocType_TakeLoanKarmozd;
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = issueDate;
            doc.orgId = orgId;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;
            doc.title = AccountingVariables.DocTitle_TakeLoanKarmozd + " در " + monthName + " برای " + reg.Title;

            long docrowIndex = 1;
            docRowClass[] dl1 = new docRowClass[1];
            docRowClass[] dl2 = null;
            pgs.Value += 1;
            // The document opens with two true-flag rows of the same total, the second on the
            // karmozd account. Against them stand the per-row false-flag rows and a final
            // false-flag row of the total, so each side is twice the total. For row amounts 40 and
            // 60 that is 200 on each side.
            dl1[0] = dw.createDocRow(orgId, BedehkarAccountId, true, loanSum, doc.issueDate, docrowIndex, null, "");
            docRowClass[] rows1 = new docRowClass[1];
            docrowIndex++;
            rows1[0] = dw.createDocRow(orgId, KarmozAccountId, true, loanSum, doc.issueDate, docrowIndex, null, "");
            dl1 = dw.MergDocRows(dl1, rows1, false);

            docRowClass[] rows = new docRowClass[1];
            foreach (DataRow dr in dtKossorat.Rows)
            {
                if (KarmozdCodes.IndexOf(System.Convert.ToInt64(dr[1].ToString())) == -1)
                {
                    continue;
                }
                pgs.Value += 1;
                docrowIndex++;
                if (KarmozdCodes.IndexOf(System.Convert.ToInt64(dr[1].ToString())) >= 0)
                {
                    amount = 0;
                    long.TryParse(dr[7].ToString(), out amount);
                    // Zero amounts are skipped after the index has advanced, as in the salary list
                    // builder.
                    if (amount == 0)
                        continue;

                    long account = System.Convert.ToInt64(dr["AccountId"].ToString());
                    rows1[0] = dw.createDocRow(orgId, account, false, amount, doc.issueDate, docrowIndex, null, "");
                    dl1 = dw.MergDocRows(dl1, rows1, false);

                }
            }
            docrowIndex++;
            // The closing false-flag row moves the full total to LoanIntrestRevenueAccountId.
            rows1[0] = dw.createDocRow(orgId, AccountingVariables.LoanIntrestRevenueAccountId, false, loanSum, doc.issueDate, docrowIndex, null, "");
            dl1 = dw.MergDocRows(dl1, rows1, false);
            doc.docRows = dl1;
            doc = dw.SaveDoc(doc);

            if (dw.db != null)
                dw.db.Clear();
            return doc;
        }

        /// <summary>
        /// Saves a payment document for operator salaries. The true-flag side is split into one row
        /// for isHayatModire people and one for everyone else, each with a detail line per person.
        /// It is balanced by one false-flag row on BestankaranMotefaregheAccountId, or one per
        /// cheque. A null list returns null; an empty list still saves a document with zero sums.
        /// </summary>
        public docClass CreateOperatorSalaryPaymentDoc(OperatorSalaryClass[] list, chequeClass[] cheques, long issueDate)
        {
            if (list == null)
                return null;

            decimal sum = 0;

            // The header sum covers every person in both groups.
            foreach (OperatorSalaryClass sla in list)
                sum += sla.amount;

            if (dw.db == null)
                dw.db = common.commonFunction.getDB();
            dw.db.KeepConnection = true;
            docClass doc = new docClass();
            doc.attachment = "";
            doc.debtorSum = sum;
            doc.creditorSum = doc.debtorSum;
            doc.docId = -1;
            doc.docNo = dw.getProperDocNo(orgId, AccountingVariables.FiscalYearId);
            doc.docType = AccountingVariables.DocType_OperatorSalaryPayment;
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = issueDate;
            doc.orgId = orgId;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;
            doc.title = AccountingVariables.DocTitle_OperatorSalaryPayment;
            if (list.Length == 1)
            {
                doc.title += " " + list[0].FullName;
            }

        
            
            // Stuff totals only people without isHayatModire, so sum - Stuff is the isHayatModire
            // total.
            decimal Stuff = 0;

            foreach (OperatorSalaryClass sla in list)
            {
                if (!sla.isHayatModire)
                    Stuff += sla.amount;
            }

            int docrowOrder = 0;
            int DetailOrder = 0;
            docRowClass[] div = null;
            docRowClass[] rows = new docRowClass[1];
            List<docDetailClass> dd = new List<docDetailClass>();

            // This row goes to OperatorSalaryPaymentAccountId and is written only when the
            // isHayatModire total is positive. For amounts 500 (isHayatModire) and 300, it gets
            // 500 and the next row 300.
            if (sum - Stuff > 0)
            {
                rows[0] = dw.createDocRow(orgId, AccountingVariables.OperatorSalaryPaymentAccountId, true, sum - Stuff, doc.issueDate, docrowOrder + 1, null, "");
                // The detail list is reused for both rows; AttachDetails receives a new array from
                // ToArray, so clearing the list afterwards does not empty the attached details.
                dd.Clear();
                foreach (OperatorSalaryClass sla in list)
                {
                    if (!sla.isHayatModire)
                        continue;
                    // Each detail repeats one person's amount and name at MainAccountLevel;
                    // DetailOrder keeps counting across both salary rows.
                    docDetailClass dte = new docDetailClass();
                    dte.amount = sla.amount;
                    dte.billNo = "";
                    dte.docDetailId = -1;
                    dte.docId = -1;
                    dte.isDebtor = true;
                    dte.parentLevel = AccountingVariables.MainAccountLevel;
                    dte.relationId = -1;
                    dte.rowOrder = DetailOrder + 1;
                    dte.title = sla.FullName;
                    dd.Add(dte);
                    DetailOrder++;
                }
                dw.AttachDetails(rows[0], dd.ToArray());
                div = dw.MergDocRows(div, rows, false);
                docrowOrder++;
            }
            if (Stuff > 0)
            {
                rows[0] = dw.createDocRow(orgId, AccountingVariables.StuffOvertimePaymentAccountId, true, Stuff, doc.issueDate, docrowOrder + 1, null, "");
                dd.Clear();
                foreach (OperatorSalaryClass sla in list)
                {
                    if (sla.isHayatModire)
                        continue;
                    docDetailClass dte = new docDetailClass();
                    dte.amount = sla.amount;
                    dte.billNo = "";
                    dte.docDetailId = -1;
                    dte.docId = -1;
                    dte.isDebtor = true;
                    dte.parentLevel = AccountingVariables.MainAccountLevel;
                    dte.relationId = -1;
                    dte.rowOrder = DetailOrder + 1;
                    dte.title = sla.FullName;
                    dd.Add(dte);
                    DetailOrder++;
                }
                dw.AttachDetails(rows[0], dd.ToArray());
                div = dw.MergDocRows(div, rows, false);
                docrowOrder++;
            }

            //Fill Cheque Rows
            if (cheques == null)
            {
                // Without cheques, the whole sum goes to one false-flag row.
                rows[0] = dw.createDocRow(orgId, AccountingVariables.BestankaranMotefaregheAccountId, false, sum, doc.issueDate, docrowOrder + 1, null, "");
                div = dw.MergDocRows(div, rows, false);
                docrowOrder++;
            }
            else
            {
                AccountClass acc;
                foreach (chequeClass cheque in cheques)
                {
                    // The bank account is read so that the cheque detail can use its accountLevel
                    // as parentLevel.
                    acc = AccountingEngin.Accounts.getAccountById(dw.db, cheque.bankAccountId);
                    List<long> chequeids = new List<long>();
                    chequeids.Add(cheque.chequeId);
                    // Each cheque adds a false-flag row of its own amount, so the cheques must
                    // total sum for the document to balance.
                    rows[0] = dw.createDocRow(orgId, cheque.bankAccountId, false, cheque.amount, doc.issueDate, docrowOrder + 1, chequeids, "");
                    docDetailClass[] dch = new docDetailClass[1];
                    dch[0] = new docDetailClass();
                    dch[0].amount = cheque.amount;
                    dch[0].billNo = "";
                    dch[0].docDetailId = -1;
                    dch[0].docId = -1;
                    dch[0].isDebtor = false;
                    dch[0].parentLevel = acc.accountLevel;
                    dch[0].relationId = -1;
                    dch[0].rowOrder = DetailOrder + 1;
                    dch[0].title = "چک شماره " + cheque.serialNo.ToString();
                    dw.AttachDetails(rows[0], dch);
                    div = dw.MergDocRows(div, rows, false);
                    docrowOrder++;
                }
            }

            doc.docRows = div;
            doc = dw.SaveDoc(doc);

            if (dw.db != null)
                dw.db.Clear();
            return doc;
        }

        /// <summary>
        /// Returns this fiscal year's stored OperatorPart plus the GetMaxOperatorSalaryPart result
        /// for every saved loan document. That result uses each document's summed PaymentAmount and
        /// KarmozdAmount from Vams.
        /// </summary>
        public long GetKarmozdOperatorSallaryPart()
        {
            if (dw.db == null)
                dw.db = common.commonFunction.getDB();
            dw.db.KeepConnection = true;
            DataSet ds;
            // The fiscal year id is inserted into the SQL text; only the first returned row is
            // read.
            string sql = "SELECT OperatorPart  FROM LoanInterestParts  WHERE (fiscalYearId=" + AccountingVariables.FiscalYearId+ ")";
            dw.db.RemoveCondition();
            dw.db.RemoveOrderBy();
            dw.db.SelectSql = sql;
            ds = dw.db.GetDataSet();
            
            long parts = 0;
            // A missing table, a null cell or empty text leaves the stored part at zero.
            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                if (ds.Tables[0].Rows[0]["OperatorPart"] != null)
                {
                    if (!ds.Tables[0].Rows[0]["OperatorPart"].ToString().Equals(""))
                    {
                        parts = System.Convert.ToInt64(ds.Tables[0].Rows[0]["OperatorPart"].ToString());
                    }
                }
            }

            // Vams rows are grouped per document for docs of the current fiscal year. Documents of
            // DocType_MainFirstDoc or DocType_TransferDebtorToOther are excluded, as are rows
            // whose ReqNum equals a fixed text value.
            sql = "SELECT SUM(KarmozdAmount) AS KarmozdAmount, SUM(PaymentAmount) AS PaymentAmount, docId FROM Vams   WHERE (docId IN (SELECT docId FROM docs WHERE (fiscalYearId=" + AccountingVariables.FiscalYearId
          + ")AND(DocType<>N'" + AccountingVariables.DocType_MainFirstDoc + "') AND"
           + "(DocType<>N'" + AccountingVariables.DocType_TransferDebtorToOther + "') )) AND(ReqNum<>N'خودکار')  GROUP BY docId ";
            dw.db.RemoveCondition();
            dw.db.RemoveOrderBy();
            dw.db.SelectSql = sql;
            ds = dw.db.GetDataSet();
            long tmpPart = 0;
            
            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The operator part is computed per document, not on the year total, so each
                    // document's own range and cap apply.
                    tmpPart += GetMaxOperatorSalaryPart(System.Convert.ToInt64(dr["PaymentAmount"].ToString()), System.Convert.ToInt64(dr["KarmozdAmount"].ToString()));
                }
            }

            if (dw.db != null)
                dw.db.Clear();
            return tmpPart + parts;
        }

        /// <summary>
        /// Returns this fiscal year's stored CostPart plus, per loan document, KarmozdAmount minus
        /// its operator part. With the same query as GetKarmozdOperatorSallaryPart, the two
        /// per-document results add up to that document's KarmozdAmount.
        /// </summary>
        public long GetKarmozdCostPart()
        {
            if (dw.db == null)
                dw.db = common.commonFunction.getDB();
            dw.db.KeepConnection = true;
            DataSet ds;
            string sql = "SELECT CostPart  FROM LoanInterestParts  WHERE (fiscalYearId=" + AccountingVariables.FiscalYearId + ")";
            dw.db.RemoveCondition();
            dw.db.RemoveOrderBy();
            dw.db.SelectSql = sql;
            ds = dw.db.GetDataSet();

            long parts = 0;
            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                if (ds.Tables[0].Rows[0]["CostPart"] != null)
                {
                    if (!ds.Tables[0].Rows[0]["CostPart"].ToString().Equals(""))
                    {
                        parts = System.Convert.ToInt64(ds.Tables[0].Rows[0]["CostPart"].ToString());
                    }
                }
            }

            sql = "SELECT SUM(KarmozdAmount) AS KarmozdAmount, SUM(PaymentAmount) AS PaymentAmount, docId FROM Vams   WHERE (docId IN (SELECT docId FROM docs WHERE (fiscalYearId=" + AccountingVariables.FiscalYearId
            + ")AND(DocType<>N'" + AccountingVariables.DocType_MainFirstDoc + "') AND"
             + "(DocType<>N'" + AccountingVariables.DocType_TransferDebtorToOther + "'))) AND(ReqNum<>N'خودکار')  GROUP BY docId ";
            dw.db.RemoveCondition();
            dw.db.RemoveOrderBy();
            dw.db.SelectSql = sql;
            ds = dw.db.GetDataSet();
            long tmpPart = 0;
           
            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    long a = GetMaxOperatorSalaryPart(System.Convert.ToInt64(dr["PaymentAmount"].ToString()), System.Convert.ToInt64(dr["KarmozdAmount"].ToString()));
                    // For a document with KarmozdAmount 1000 whose operator part is 150, the cost
                    // part grows by 850.
                    tmpPart += System.Convert.ToInt64(dr["KarmozdAmount"].ToString()) - a;
                }
            }

            if (dw.db != null)
                dw.db.Clear();
            return (tmpPart + parts);
        }
        /// <summary>
        /// Returns the stored CostPart plus the credit remain of the loan interest revenue account,
        /// instead of recomputing per document from Vams.
        /// </summary>
        public long GetKarmozdCostPartwithRemainKarmozd()
        {
            if (dw.db == null)
                dw.db = common.commonFunction.getDB();
            dw.db.KeepConnection = true;
            DataSet ds;
            string sql = "SELECT CostPart  FROM LoanInterestParts  WHERE (fiscalYearId=" + AccountingVariables.FiscalYearId + ")";
            dw.db.RemoveCondition();
            dw.db.RemoveOrderBy();
            dw.db.SelectSql = sql;
            ds = dw.db.GetDataSet();

            long parts = 0;
            if (!common.commonFunction.isDataSetEmpty(ds))
            {
                if (ds.Tables[0].Rows[0]["CostPart"] != null)
                {
                    if (!ds.Tables[0].Rows[0]["CostPart"].ToString().Equals(""))
                    {
                        parts = System.Convert.ToInt64(ds.Tables[0].Rows[0]["CostPart"].ToString());
                    }
                }
            }

            // This method leaves dw.db as it is after the query.
            return (GetRemainKarmozed() + parts);
        }
        /// <summary>
        /// Reads LoanIntrestRevenueAccountId's balance for the current fiscal year, using a fresh
        /// db and AppSetting.LoanCenterID rather than orgId.
        /// </summary>
        public long GetRemainKarmozed()
        {
            common.DBAccess db = common.commonFunction.getDB();
            BalanceManager bm = new BalanceManager(LoanCenter.AppSetting.LoanCenterID);
            AccountBalanceClass d = bm.getAccountBalance(AccountingVariables.LoanIntrestRevenueAccountId, AccountingVariables.FiscalYearId, true, db);
            if (db != null)
                db.Clear();
            // The decimal creditorRemain is cast to long, dropping any fractional part; a missing
            // balance gives 0.
            if (d != null)
                return (long)d.creditorRemain;
            else
                return 0;
        }

        /// <summary>
        /// Returns the debtorRemain of OperatorSalaryPaymentAccountId for the current fiscal year,
        /// cast to long, or 0 when no balance is found.
        /// </summary>
        public long GetAllSallaryPaymented()
        {
            common.DBAccess db = common.commonFunction.getDB();
            BalanceManager bm = new BalanceManager(orgId);
            long sallary = 0;
            AccountBalanceClass salaryC = bm.getAccountBalance(AccountingVariables.OperatorSalaryPaymentAccountId, AccountingVariables.FiscalYearId, false, db);
            if (salaryC != null)
                sallary += (long)salaryC.debtorRemain;
            return sallary;
        }

        /// <summary>
        /// Sums debtor minus creditor over rows of this fiscal year's documents whose account has
        /// isCost set to 1.
        /// </summary>
        public long GetAllCostPaymented()
        {
            common.DBAccess db = common.commonFunction.getDB();
            string sql = "SELECT Sum(docRows.debtor-docRows.creditor) AS SumOfDebtor  FROM docRows " +
                    " WHERE (docRows.docId IN (SELECT docId FROM docs WHERE FiscalYearId=" + AccountingVariables.FiscalYearId + ") ) " +
                    " AND (docRows.accountId IN(SELECT accountId FROM accounts WHERE (isCost=1) )) ";
            db.SelectSql = sql;
            System.Data.DataSet SumSet = db.GetDataSet();
            long costPaymated = 0;
            // An empty result or a null sum, which SQL gives when no rows match, yields 0.
            if (!common.commonFunction.isDataSetEmpty(SumSet))
            {
                if (SumSet.Tables[0].Rows[0]["SumOfDebtor"] != null)
                {
                    if (!SumSet.Tables[0].Rows[0]["SumOfDebtor"].ToString().Equals(""))
                    {
                        costPaymated = System.Convert.ToInt64(SumSet.Tables[0].Rows[0]["SumOfDebtor"].ToString());
                    }
                }
            }
            return costPaymated;
        }

        /// <summary>
        /// Same query as GetAllCostPaymented, reduced by the salary total from
        /// GetAllSallaryPaymented.
        /// </summary>
        public long GetAllCostPaymentedWithoutSallary()
        {
            common.DBAccess db = common.commonFunction.getDB();
            string sql = "SELECT Sum(docRows.debtor-docRows.creditor) AS SumOfDebtor  FROM docRows " +
                    " WHERE (docRows.docId IN (SELECT docId FROM docs WHERE FiscalYearId=" + AccountingVariables.FiscalYearId + ") ) " +
                    " AND (docRows.accountId IN(SELECT accountId FROM accounts WHERE (isCost=1) )) ";
            db.SelectSql = sql;
            System.Data.DataSet SumSet = db.GetDataSet();
            long costPaymated = 0;
            if (!common.commonFunction.isDataSetEmpty(SumSet))
            {
                if (SumSet.Tables[0].Rows[0]["SumOfDebtor"] != null)
                {
                    if (!SumSet.Tables[0].Rows[0]["SumOfDebtor"].ToString().Equals(""))
                    {
                        costPaymated = System.Convert.ToInt64(SumSet.Tables[0].Rows[0]["SumOfDebtor"].ToString());
                    }
                }
            }
            // With costs of 900 and salaries of 400, this returns 500.
            return costPaymated -= GetAllSallaryPaymented();
        }

        /// <summary>
        /// Returns the operator's share of one loan document's karmozd, using the
        /// OperatorsLoanPartRanges table, whose entries each have loanAmount, OperatorsPartPercent
        /// and OperatorsPartMax. The table needs at least one entry, and the loop assumes
        /// loanAmount rises with the index.
        /// </summary>
        public long GetMaxOperatorSalaryPart(long loansSumAmount, long karmozdAmount)
        {
            // A zero karmozd gives zero regardless of the loan amount.
            if (karmozdAmount == 0)
                return 0;

            long sallary = karmozdAmount;
            long remainSallary = 0;
            long overSallary = 0;

            // At or below the first range's loanAmount, the share is OperatorsPartPercent of
            // karmozdAmount, capped at OperatorsPartMax. For karmozd 1000, a 10 percent rate and a
            // cap of 80, 100 is cut down to 80.
            if (loansSumAmount == AccountingVariables.OperatorsLoanPartRanges[0].loanAmount)
            {
                overSallary = AccountingVariables.OperatorsLoanPartRanges[0].OperatorsPartMax;
                if (Common.CF.GetLongValue(AccountingVariables.OperatorsLoanPartRanges[0].OperatorsPartPercent * karmozdAmount / 100) < overSallary)
                {
                    overSallary = Common.CF.GetLongValue(AccountingVariables.OperatorsLoanPartRanges[0].OperatorsPartPercent * karmozdAmount / 100);
                }
                return overSallary;
            }
            else if (loansSumAmount < AccountingVariables.OperatorsLoanPartRanges[0].loanAmount)
            {
                overSallary = Common.CF.GetLongValue(AccountingVariables.OperatorsLoanPartRanges[0].OperatorsPartPercent * sallary / 100);
                if (overSallary > AccountingVariables.OperatorsLoanPartRanges[0].OperatorsPartMax)
                {
                    overSallary = AccountingVariables.OperatorsLoanPartRanges[0].OperatorsPartMax;
                }
                return overSallary;
            }
            else
            {

                // Ranges after the first are scanned up to, but not including, the last entry. An
                // exact loanAmount match returns that range's maximum directly.
                for (int i = 1; i < AccountingVariables.OperatorsLoanPartRanges.Length - 1; i++)
                {
                    if (loansSumAmount == AccountingVariables.OperatorsLoanPartRanges[i].loanAmount)
                    {
                        overSallary = AccountingVariables.OperatorsLoanPartRanges[i].OperatorsPartMax;
                        return overSallary;
                    }
                    else if (loansSumAmount < AccountingVariables.OperatorsLoanPartRanges[i].loanAmount)
                    {
                        // Below range i, the share starts from the previous range's maximum. It
                        // then adds range i's percent of LoanFee times the amount above the
                        // previous range's loanAmount, and the result is capped at range i's
                        // maximum.
                        overSallary = AccountingVariables.OperatorsLoanPartRanges[i - 1].OperatorsPartMax;


                        remainSallary = loansSumAmount - AccountingVariables.OperatorsLoanPartRanges[i - 1].loanAmount;
                        remainSallary = Common.CF.GetLongValue(Common.LoanManager.LoanFee * remainSallary);

                        overSallary += Common.CF.GetLongValue(AccountingVariables.OperatorsLoanPartRanges[i].OperatorsPartPercent * remainSallary / 100);
                        if (overSallary > AccountingVariables.OperatorsLoanPartRanges[i].OperatorsPartMax)
                        {
                            overSallary = AccountingVariables.OperatorsLoanPartRanges[i].OperatorsPartMax;
                        }
                        else if (overSallary == 0)
                        {
                            // A zero result is also raised to range i's maximum.
                            overSallary = AccountingVariables.OperatorsLoanPartRanges[i].OperatorsPartMax;
                        }
                        return overSallary;
                    }
                }

                // Above every scanned range, and whenever the table has one or two entries, the
                // last entry's maximum is returned.
                overSallary = AccountingVariables.OperatorsLoanPartRanges[AccountingVariables.OperatorsLoanPartRanges.Length - 1].OperatorsPartMax;
                return overSallary;
            }
        }

        /// <summary>
        /// Saves one document from spreadsheet rows. Their PareSahamRemain values are collected
        /// from SrarmayeAccountId entries against excel[0].PareSahamAccount. Their VamRemain values
        /// are collected onto VamAccountId entries and balanced by one row on excel[0].VamAccount.
        /// </summary>
        public docClass CreateDocForBazExcel(List<LoanCenter.ExcelData> excel, long issueDate, LoanCenter.RegionClass reg, ProgressBar pgs)
        {
            long TotalAmount = 0;
            long debtorSum = 0;
            long creditorSum = 0;

            // Each side is totalled separately and both go into TotalAmount. PareSaham remains of
            // 200 and Vam remains of 300 give a header of 500 on each side.
            foreach (LoanCenter.ExcelData exc in excel)
            {
                TotalAmount += exc.PareSahamRemain;
                creditorSum += exc.PareSahamRemain;
                TotalAmount += exc.VamRemain;
                debtorSum += exc.VamRemain;
            }


            // A positive total implies a non-empty list, which protects the excel[0] reads below.
            if (TotalAmount <= 0)
                return null;

            if (dw.db == null)
                dw.db = common.commonFunction.getDB("Docs");
            dw.db.KeepConnection = true;

            pgs.Value = 0;
            // The bar gets four steps per spreadsheet row, but at most two per row are used.
            pgs.Maximum = excel.Count * 4;

            docClass doc = new docClass();
            doc.attachment = "";
            doc.debtorSum = TotalAmount;
            doc.creditorSum = TotalAmount;
            doc.docId = -1;
            dw.db.SetTableName("Docs");
            doc.docNo = dw.getProperDocNo(orgId, AccountingVariables.FiscalYearId);            
            doc.docType = AccountingVariables.DocType_Manual;
            doc.fiscalYearId = AccountingVariables.FiscalYearId;
            doc.isFinalized = false;
            doc.isManual = false;
            doc.issueDate = issueDate;
            doc.orgId = orgId;
            doc.signer1 = AccountingVariables.signer1;
            doc.signer2 = AccountingVariables.signer2;
            doc.signer3 = AccountingVariables.signer3;
            doc.signer4 = AccountingVariables.signer4;
            doc.signer5 = AccountingVariables.signer5;
            // The title depends on whether AppSetting.LoanCenterID equals one fixed value.
            if(LoanCenter.AppSetting.LoanCenterID==23001)
                doc.title = "دریافت لیست بازنشستگان برای اولین بار برای " + reg.Title;
            else
                doc.title = "دریافت فایل اکسل برای " + reg.Title;

            int docrowOrder = 1;
            docRowClass[] div = null;
            docRowClass[] rows = new docRowClass[1];

            if (creditorSum > 0)
            {
                pgs.Value += 1;
                // The header row takes excel[0].PareSahamAccount with the full PareSaham total;
                // each positive remain then adds a false-flag row on that row's SrarmayeAccountId.
                rows[0] = dw.createDocRow(orgId, excel[0].PareSahamAccount, true, creditorSum, doc.issueDate, docrowOrder, null, "");
                foreach (LoanCenter.ExcelData exc in excel)
                {
                    if (exc.PareSahamRemain > 0)
                    {
                        docrowOrder++;
                        div = new docRowClass[1];
                        div[0] = dw.createDocRow(orgId, exc.SrarmayeAccountId, false, exc.PareSahamRemain, doc.issueDate, docrowOrder, null, "");
                        rows = dw.MergDocRows(rows, div, false);
                    }
                    pgs.Value += 1;
                }
            }
            // When there are no PareSaham rows, rows[0] is still empty and docrowOrder is still 1,
            // so the first Vam row fills that slot instead of being merged.
            if (debtorSum > 0)
            {
                foreach (LoanCenter.ExcelData exc in excel)
                {
                    if (exc.VamRemain > 0)
                    {
                         //فقط برای مورد اول هنوز هیچ حسابی درج نشده است
                        if (docrowOrder == 1)
                        {
                            rows[0] = dw.createDocRow(orgId, exc.VamAccountId, true, exc.VamRemain, doc.issueDate, docrowOrder, null, "");
                        }
                        else
                        {
                            div = new docRowClass[1];
                            div[0] = dw.createDocRow(orgId, exc.VamAccountId, true, exc.VamRemain, doc.issueDate, docrowOrder, null, "");
                            rows = dw.MergDocRows(rows, div, false);
                        }
                        docrowOrder++;
                    }
                    pgs.Value += 1;
                }
                div = new docRowClass[1];
                // The closing false-flag row on excel[0].VamAccount carries the whole Vam total
                // and matches the true-flag VamAccountId rows.
                div[0] = dw.createDocRow(orgId, excel[0].VamAccount, false, debtorSum, doc.issueDate, docrowOrder, null, "");
                rows = dw.MergDocRows(rows, div, false);
            }


            doc.docRows = rows;
            doc = dw.SaveDoc(doc);
            if (dw.db != null)
                dw.db.Clear();
            return doc;
        }
    }
}
