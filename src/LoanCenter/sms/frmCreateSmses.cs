/*
 * Lets the user pick one of eight SMS types, show or download message patterns for that type in
 * the upper grid, turn the ticked pattern into one message per recipient in the lower grid, and
 * send those messages to a web service. The combo box index drives all of it. Its change handler
 * maps the index into pt, which the download passes to the service and which filters the local
 * smsPatterns table. CreateSmses_Click branches on the same index to choose a query and the
 * placeholders to fill. The expected order is: choose a type, load or download patterns, tick one,
 * create messages, optionally delete rows, then send; btnSave only becomes enabled once creation
 * yields rows, and a type change disables it again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LoanCenter.sms
{
	/// <summary>
	/// Docked form that keeps its working state in its controls: dgv1 holds the patterns of the
	/// current type and dgv2 the messages built from one of them. The only extra state it keeps is
	/// pt.
	/// </summary>
	public class frmCreateSmses : WeifenLuo.WinFormsUI.Docking.DockContent
	{
		/// <summary>
		/// Pattern type for the current combo selection. It starts as Bill and is overwritten in
		/// cmbSmsType_SelectedIndexChanged. btnOk_Click and the change handler can only use it
		/// after an index is chosen, and choosing one fires that handler first, so by then pt
		/// matches the selection.
		/// </summary>
		LoanCenter.RenvebexSms.SmsPatternTypes pt = LoanCenter.RenvebexSms.SmsPatternTypes.Bill;
		System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// The order of its eight items, set in InitializeComponent, defines indexes 0 to 7.
		/// btnRequestNewPattern_Click and CreateSmses_Click test those raw indexes directly.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbSmsType;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Button btnRequestNewPattern;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.PictureBox picHelpRequestPattern;
		private System.Windows.Forms.PictureBox picHelpDownloadpattern;
		/// <summary>
		/// Pattern grid with the hidden SmsPatternID, IsChecked, rowIndex and SmsPatternText
		/// columns. It is filled by btnOk_Click or cmbSmsType_SelectedIndexChanged and read by
		/// CreateSmses_Click for the ticked pattern text.
		/// </summary>
		private System.Windows.Forms.DataGridView dgv1;
		private System.Windows.Forms.Button CreateSmses;
		/// <summary>
		/// Message grid built by CreateSmses_Click and read row by row by btnSave_Click, which
		/// takes SmsText and PhoneNum from each row.
		/// </summary>
		private System.Windows.Forms.DataGridView dgv2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.PictureBox picHelpCreateSmses;
		private System.Windows.Forms.DataGridViewTextBoxColumn SmsPatternID;
		/// <summary>
		/// Second column of dgv1. dgv1_CellContentClick finds it by the literal index 1 rather than
		/// by name, so its position in the column list matters.
		/// </summary>
		private System.Windows.Forms.DataGridViewCheckBoxColumn IsChecked;
		private System.Windows.Forms.DataGridViewTextBoxColumn rowIndex;
		private System.Windows.Forms.DataGridViewTextBoxColumn SmsPatternText;
		private System.Windows.Forms.DataGridViewTextBoxColumn LocalId;
		private System.Windows.Forms.DataGridViewTextBoxColumn WebId;
		private System.Windows.Forms.DataGridViewTextBoxColumn RowIndex2;
		/// <summary>
		/// dgv2 is read-only, so this image column's click, handled in dgv2_CellContentClick, is
		/// how a user removes a recipient before sending.
		/// </summary>
		private System.Windows.Forms.DataGridViewImageColumn delete;
		private System.Windows.Forms.DataGridViewTextBoxColumn FirstName;
		private System.Windows.Forms.DataGridViewTextBoxColumn LastName;
		private System.Windows.Forms.DataGridViewTextBoxColumn PhoneNum;
		private System.Windows.Forms.DataGridViewTextBoxColumn SmsText;
		/// <summary>
		/// Holds designer components such as imageList1; it is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// btnSave stays disabled until CreateSmses_Click puts at least one row into dgv2.
		/// </summary>
		public frmCreateSmses()
		{
			InitializeComponent();
			btnSave.Enabled=false;
		}
		/// <summary>
		/// Builds the help text in two stages: st, then st2, which is st plus a newline and more
		/// text. Only st2 is shown, in a modal frmHelp.
		/// </summary>
		private void picHelpRequestPattern_Click(object sender, System.EventArgs e)
		{
			string st="الگوها متن پیامک هایی هستند که شما می خواهید این متن ها را برای کاربران تان و برای نوع خاصی از پیامک ها ارسال کنید.";
			         st += " اگر الگو موجود است می توانید یک بار آن را از سایت در خواست کنید تا در سیستم شما ثبت شود بعد از ثبت این الگو در سیستم شما ذخیره خواهد شد ";
			         st += " و نیاز به دریافت مجدد این الگو ندارید . اگر برای یک عملیات خواستید چند الگو داشته باشید به طوری که برایتان قابل انتخاب باشد می توانید درخواست الگوی جدید نمایید.";
			string st2=st+"\nبرای درخواست ایجاد اگوی جدید پس از زدن دکمه 'درخواست ایجاد الگوی جدید' الگوی جدیدتان را ایجاد کرده و در خواست را به سامانه تحت وب ما ارسال کنید";
			         st2+=" پس از بررسی این درخواست ها کارشناسان ما آنها را در سامانه تایید کرده و پس از آن شما قادر به دانلود الگوی درخواست شده خود می باشید.";
			         st2+=" در صورت کمبود زمان جهت تسریع در تایید الگوی جدید با شماره تلفن های شرکت تماس بگیرید.";
			LoanCenter.SystemSettings.frmHelp frm=new LoanCenter.SystemSettings.frmHelp(st2);
			frm.ShowDialog();
		}
		/// <summary>
		/// Shows a fixed help text, built by concatenation, in a modal frmHelp.
		/// </summary>
		private void picHelpDownloadpattern_Click(object sender, System.EventArgs e)
		{
			string st="برای دانلود الگوهای موجود ابتدا نوع پیامک را انتخاب کنید سپس با کلیک بر روی دکمه 'دانلود الگوهای موجود' ";
			         st +="الگوهای تایید شده را دانلود نمایید.\n";
					 st +="اگر الگویی موجو نیست می توانید توسط دکمه 'درخواست ایجاد الگوی جدید' الگوی جدیدی را ایجاد نموده و منتظر تایید آن توسط کارشناسان ما بمانید ";
					 st +="و یا در صورت کمبود زمان جهت تسریع در تایید الگوی جدید با شماره تلفن های شرکت تماس بگیرید.";
			LoanCenter.SystemSettings.frmHelp frm=new LoanCenter.SystemSettings.frmHelp(st);
			frm.ShowDialog();
		}
		/// <summary>
		/// Shows fixed help about which members get messages and how to record their mobile
		/// numbers, in a modal frmHelp.
		/// </summary>
		private void picHelpCreateSmses_Click(object sender, System.EventArgs e)
		{
			string st=" پیامک هایی که تولید خواهند شد بر اساس جعبه انتخاب نوع پیامک که شما آن را انتخاب می کنید تولید خواهند شد.";
					 st +=" توجه داشته باشید که برای افرادی و اعضایی که شماره تلفن همراه آنها در لیست اعضاء ثبت نشده یا به درستی ثبت نشده باشند پیامکی تولید نخواهد شد.\n";
			         st +="همچنین جهت ثبت شماره تلفن همراه اعضاء شما می توانید از طریق منوی 'فهرست اعضاء' و با کلیک ماوس بر روی پیوند 'قلم' یا همان ویرایش ";
			         st +="اقدام به ثبت شماره همراه عضو نمایید";
			LoanCenter.SystemSettings.frmHelp frm=new LoanCenter.SystemSettings.frmHelp(st);
			frm.ShowDialog();
		}

		/// <summary>
		/// Picks a sample pattern and the list of its placeholder tokens for the chosen type and
		/// opens frmRequestNewSmsPattern with them. The combo holds eight items, so indexes 0 to 7
		/// cover every choice. Nothing is read back from the dialog, and the grids are left
		/// unchanged.
		/// </summary>
		private void btnRequestNewPattern_Click(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 while nothing is chosen.
			if(cmbSmsType.SelectedIndex<0)
			{
				common.FarsiMSGBox.Show("نوع پیامک را انتخاب کنید.");
				return;
			}
			// FileName gets the sample pattern text for the chosen type, and TagHelp gets its
			// placeholder tokens separated by hyphens.
			string FileName="";
			string TagHelp="";
			// Type is the raw combo index, not the value mapped through Common.CF.GetSmsType that
			// pt holds.
			int Type=cmbSmsType.SelectedIndex;
			if(cmbSmsType.SelectedIndex==0)
			{
				// Each placeholder is a word wrapped in single quotes. CreateSmses_Click replaces
				// these exact tokens, quotes included, so a pattern has to keep them as written to
				// be filled in. For index 0 these are the three tokens listed in TagHelp.
				FileName="آخرین مانده وام و سرمایه شما در صندوق 'نام صندوق' بدین شرح است.وام  'مبلغ مانده وام' ریال و سرمایه 'مبلغ مانده سرمایه' ریال";
				TagHelp="'نام صندوق'  -  'مبلغ مانده وام'  -  'مبلغ مانده سرمایه'";
			}
			else if(cmbSmsType.SelectedIndex==1)
			{
				FileName="عضو محترم 'نام صندوق' سلام وام درخواستي شما به حسابتان واريز شد";
				TagHelp="'نام صندوق'";
			}
			else if(cmbSmsType.SelectedIndex==2)
			{
				FileName="عضویت شما از 'نام صندوق' از تاریخ 'تاریخ' لغو شد و مانده سرمایه شما پس از گذشت مدت انتظار به شما عودت خواهد شد.";
				TagHelp="'نام صندوق'  -  'تاریخ'";
			}
			else if(cmbSmsType.SelectedIndex==3)
			{
				FileName="عضویت شما در 'نام صندوق' ثبت شد.";
				TagHelp="'نام صندوق'";
			}
			else if(cmbSmsType.SelectedIndex==4)
			{
				// Index 4 has five tokens, and CreateSmses_Click fills all five from the document
				// query.
				FileName="'شماره فیش' در مورخه 'تاریخ' به مبلغ 'مبلغ' ریال بابت 'بابت' در 'نام صندوق' ثبت شد.";
				TagHelp="'شماره فیش'  -  'تاریخ'  -  'مبلغ'  -  'بابت'  -  'نام صندوق'";
			}
			else if(cmbSmsType.SelectedIndex==5)
			{
				FileName="شما درلیست پرداخت وام ماه جاری در 'نام صندوق' قرار دارید.";
				TagHelp="'نام صندوق'";
			}
			else if(cmbSmsType.SelectedIndex==6)
			{
				FileName="مبلغ قسط شما در 'نام صندوق' به مبلغ 'مبلغ' تغییر یافت.";
				TagHelp="'نام صندوق'  -  'مبلغ'";
			}
			else if(cmbSmsType.SelectedIndex==7)
			{
				FileName="مبلغ پاره سهام شما در 'نام صندوق' به مبلغ 'مبلغ' تغییر یافت.";
				TagHelp="'نام صندوق'  -  'مبلغ'";
			}

			// Modal dialog; the request itself is made inside frmRequestNewSmsPattern.
			frmRequestNewSmsPattern frm=new frmRequestNewSmsPattern(FileName,TagHelp,Type);
			frm.ShowDialog();

		}

		/// <summary>
		/// Downloads approved patterns of type pt from the web service, shows them in dgv1, and
		/// replaces the local copy of each in smsPatterns. It needs a stored SMS user name and
		/// password in the setting table.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if(cmbSmsType.SelectedIndex<0)
			{
				common.FarsiMSGBox.Show("نوع پیامک را انتخاب کنید.");
				return;
			}
			// This handle is opened on the setting table and later reused for smsPatterns through
			// SetTableName. Every exit path after this point calls Clear and DisConnect on it.
			common.DBAccess db=common.commonFunction.getDB("setting");
			string st=db.GetString("smsUserName");
			string st2=db.GetString("smsPass");
			// An empty stored password means credentials were never registered, so the download is
			// refused and the user is pointed to the registration menu.
			if(st2.Length<=0)
			{
				common.FarsiMSGBox.Show("ابتدا بایستی نام کاربری و کلمه عبور را از طریق منوی\n'ثبت نام کاربری و کلمه عبور پیامک' وارد کرده سپس اقدام نمایید.");
				db.Clear();
				db.DisConnect();
				return;
			}

			// The bar has a maximum of 5 and is advanced exactly five times: after decryption,
			// after the service proxy is created, after the call, after the error check, and after
			// the loop. DoEvents lets the progress form repaint while all of this runs on the UI
			// thread.
			common.frmProgress ffrm=new common.frmProgress();
			ffrm.label1.Text="در حال دریافت الگوها از سامانه تحت وب...";
			ffrm.TopLevel=true;
			ffrm.progressBar1.Value=0;
			ffrm.progressBar1.Maximum=5;
			ffrm.Show();
			// The password is stored encrypted, so it is decrypted here before it goes to the
			// service. The user name is stored as plain text.
			st2 = new Common.CF().Decrypt(st2, "<ENCRYPTION_KEY>");
            ffrm.progressBar1.Value++;System.Windows.Forms.Application.DoEvents();

			LoanCenter.RenvebexSms.DradarelSmsWS DradarelSmsWoS=new LoanCenter.RenvebexSms.DradarelSmsWS();
			LoanCenter.RenvebexSms.SmsPatternsModel model=new LoanCenter.RenvebexSms.SmsPatternsModel();
			ffrm.progressBar1.Value++;System.Windows.Forms.Application.DoEvents();
			// Any exception from the service call ends with a generic message. The progress form
			// is closed and the database handle released before returning.
			try
			{
				model=DradarelSmsWoS.GetSmsPatterns(st,st2,pt);
				ffrm.progressBar1.Value++;System.Windows.Forms.Application.DoEvents();
			}
			catch
			{
				common.FarsiMSGBox.Show("در سایت sms-service.example مشکلی رخ داده است\nلطفا بعدا اقدام نمایید.");
				db.Clear();
				db.DisConnect();
				ffrm.Close();
				return;
			}

			// An error reported by the service is shown as its own text, after the progress form
			// has closed.
			if(model.HasError)
			{
				ffrm.Close();
				common.FarsiMSGBox.Show(model.Error);
				db.Clear();
				db.DisConnect();
				return;
			}

			ffrm.progressBar1.Value++;System.Windows.Forms.Application.DoEvents();
			// dgv1 is only cleared after a successful download, so a failed one leaves the
			// previous list on screen.
			dgv1.Rows.Clear();
			bool ok=false;
			// Patterns with a non-positive ID are skipped. Each kept one is shown, with odd row
			// indexes (second, fourth, ...) in the alternate colour and a displayed number of
			// Index+1.
			foreach(LoanCenter.RenvebexSms.SmsPatternModel m in model.Patterns)
			{
				if(m.ID<=0)
					continue;
				dgv1.Rows.Add();
				DataGridViewRow r=dgv1.Rows[dgv1.Rows.Count-1];
				if(r.Index % 2 == 1)
					r.DefaultCellStyle.BackColor = LoanCenter.Properties.Settings.Default.GridAlternateColor;

				r.Cells[this.rowIndex.Name].Value=System.Convert.ToString(r.Index+1);
				r.Cells[this.SmsPatternText.Name].Value=m.Text;
				r.Cells[this.SmsPatternID.Name].Value=m.ID;
				// Deletes any local row with the same ID and then inserts a new one, so
				// downloading again replaces a pattern instead of duplicating it. RemoveCondition
				// runs before SetCondition so the delete only matches this ID.
				db.RemoveCondition();db.SetTableName("smsPatterns");
					db.SetCondition("(ID="+m.ID.ToString()+")");
				db.Delete();
				// Clears the condition and the field list left over from the delete, so Insert
				// receives only the three fields added below.
				db.RemoveCondition();db.ResetFieldCount();
				db.AddInteger("ID",(int)m.ID);
				db.AddInteger("SmsPatternType",(int)m.SmsPatternType);
				// Stored text is encrypted; cmbSmsType_SelectedIndexChanged decrypts it when it
				// refills dgv1.
				string str = new Common.CF().Encrypt(m.Text, "<ENCRYPTION_KEY>");
				db.AddString("Text",str);
				db.Insert();
				ok=true;
			}
			ffrm.progressBar1.Value++;System.Windows.Forms.Application.DoEvents();
			ffrm.Close();

			// ok is true only if at least one pattern had a positive ID, so an empty download ends
			// silently.
			if(ok)
				common.FarsiMSGBox.Show("الگوها با موفقیت دانلود شد.");

			db.Clear();
			db.DisConnect();
		}

		/// <summary>
		/// On every type change, maps the index to pt, clears both grids, disables sending, and
		/// shows the patterns already stored locally for that type. pt is assigned before the -1
		/// check, so clearing the selection still stores whatever GetSmsType returns for -1.
		/// </summary>
		private void cmbSmsType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int r=Common.CF.GetSmsType(cmbSmsType.SelectedIndex);
            this.pt=(LoanCenter.RenvebexSms.SmsPatternTypes)r;	
			// Clearing both grids here means a ticked pattern or created messages from another
			// type never carry over into a send.
			dgv1.Rows.Clear();
			dgv2.Rows.Clear();
			btnSave.Enabled=false;
			if(cmbSmsType.SelectedIndex<0)
				return;
			common.DBAccess db=common.commonFunction.getDB("smsPatterns");
			// Filters by the integer value of pt, the same value btnOk_Click writes into
			// SmsPatternType.
			db.SetCondition("SmsPatternType="+((int)pt).ToString());
			System.Data.DataSet ds=db.GetDataSet();
			if(common.commonFunction.isDataSetEmpty(ds))
				return;

			foreach(System.Data.DataRow dr in ds.Tables[0].Rows)
			{
				// Skips rows whose ID is empty or not positive, the same filter btnOk_Click
				// applies to downloaded patterns. A non-numeric ID would make Int32.Parse throw.
				if(dr["ID"].ToString()=="")
					continue;
				if(System.Int32.Parse(dr["ID"].ToString())<=0)
					continue;
				dgv1.Rows.Add();
				DataGridViewRow row=dgv1.Rows[dgv1.Rows.Count-1];
				if(row.Index % 2 == 1)
					row.DefaultCellStyle.BackColor = LoanCenter.Properties.Settings.Default.GridAlternateColor;

				row.Cells[this.rowIndex.Name].Value=System.Convert.ToString(row.Index+1);
				// Reverses the Encrypt done in btnOk_Click before the text is shown.
				string str = new Common.CF().Decrypt(dr["Text"].ToString(), "<ENCRYPTION_KEY>");
				row.Cells[this.SmsPatternText.Name].Value= str;
				row.Cells[this.SmsPatternID.Name].Value=dr["ID"].ToString();
			}
		}

		/// <summary>
		/// Fills dgv2 with one message per recipient for the chosen type. Each branch optionally
		/// asks for a date range, runs its own query, substitutes that type's tokens into the
		/// ticked pattern, and keeps only rows whose phone number passes the mobile check. The
		/// branches differ only in their query, their ID filter and the tokens they replace.
		/// </summary>
		private void CreateSmses_Click(object sender, System.EventArgs e)
		{
			if(cmbSmsType.SelectedIndex<0)
			{
				common.FarsiMSGBox.Show("نوع پیامک را انتخاب کنید.");
				return;
			}
			// Stays at -1 if nothing is ticked; a null cell value means the box was never touched.
			// If several rows were ticked the last one wins, but dgv1_CellContentClick keeps at
			// most one ticked.
			int index=-1;
			foreach(DataGridViewRow ddr in dgv1.Rows)
			{
				if(ddr.Cells[this.IsChecked.Name].Value!=null)
					if(bool.Parse(ddr.Cells[this.IsChecked.Name].Value.ToString()))
						index=ddr.Index;
			}
			
			if(index<0)
			{
				common.FarsiMSGBox.Show("الگویی را انتخاب کنید.");
				return;
			}

			// Opened without a table name; only SelectSql and GetDataSet are used on it.
			common.DBAccess db=common.commonFunction.getDB();
			string st="";
			if(cmbSmsType.SelectedIndex==0)
            {
				// Takes the fiscal year whose start date and end date both equal the latest values
				// in fiscalYears. If no single year holds both, the variables stay NULL, no
				// document matches, and both sums fall back to 0. For each active member with a
				// phone, Capital is creditor minus debtor on non-installment accounts (IsGhest=0)
				// and LoanAmount is debtor minus creditor on installment accounts (IsGhest=1).
				// Heirs are added with code ParentPersonnelCode*100+HeirRow, so parent 1234 with
				// heir row 2 gives 123402.
				st=" declare @fdate int; declare @edate int; \n"+
				   "                         select @fdate=ff.startDate,@edate=ff.endDate from (select MAX(f.startDate) as startDate ,MAX(f.endDate) as endDate from fiscalYears f ) yy inner join \n"+
				   "                               fiscalYears ff on ff.startDate=yy.startDate and ff.endDate=yy.endDate ;\n"+
				   "                        SELECT dbo.Member.ID, dbo.Personnel.PersonnelCode,dbo.Personnel.PhoneNum,\n"+
				   "                               isnull((SELECT SUM(creditor-debtor) FROM docFormals inner join MemberAcountIDs ma on docFormals.accountId=ma.AccountID inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID\n	                            WHERE (docFormals.accountId=ma.AccountID)AND (ma.MemberId=dbo.Member.ID) AND(kc.IsGhest=0)AND(issueDate>=@fdate)AND(issueDate<=@edate)),0) AS Capital,  \n	                           isnull((SELECT SUM(debtor-creditor) FROM docFormals inner join MemberAcountIDs ma on docFormals.accountId=ma.AccountID inner join KossooratCodes kc on ma.KossoratCodeID=kc.ID\n	                            WHERE (docFormals.accountId=ma.AccountID)AND (ma.MemberId=dbo.Member.ID)AND(kc.IsGhest=1)AND(issueDate>=@fdate)AND(issueDate<=@edate)),0) AS LoanAmount \n                        FROM   dbo.Member INNER JOIN dbo.Personnel ON  dbo.Member.PersonelCode = dbo.Personnel.PersonnelCode \n                        WHERE  (dbo.Member.SuspendState="+
                        (int)LoanCenter.MemberList.SuspendState.Ok+")  and dbo.Personnel.PhoneNum!=N''"+
                        "\n                        union all \n                        SELECT dbo.Heir.ID,(dbo.Heir.ParentPersonnelCode*100+dbo.Heir.HeirRow) AS PersonnelCode,Heir.PhoneNum,  \t       \n                               isnull((SELECT SUM(creditor-debtor) FROM docFormals inner join HeirAcountIDs ha on docFormals.accountId=ha.AccountID inner join KossooratCodes kc on ha.KossoratCodeID=kc.ID\n	                            WHERE (docFormals.accountId=ha.AccountID)AND (ha.HeirID=dbo.Heir.ID)AND(kc.IsGhest=0)AND(issueDate>=@fdate)AND(issueDate<=@edate)),0) AS Capital,         \n	                           isnull((SELECT SUM(debtor-creditor) FROM docFormals inner join HeirAcountIDs ha on docFormals.accountId=ha.AccountID inner join KossooratCodes kc on ha.KossoratCodeID=kc.ID\n	                            WHERE (docFormals.accountId=ha.AccountID)AND (ha.HeirID=dbo.Heir.ID)AND(kc.IsGhest=1)AND(issueDate>=@fdate)AND(issueDate<=@edate)),0) AS LoanAmount \n                        FROM   dbo.Heir INNER JOIN dbo.Personnel ON  dbo.Heir.ParentPersonnelCode = dbo.Personnel.PersonnelCode \n"+
                        "                        WHERE  (dbo.Heir.SuspendState="+(int)LoanCenter.MemberList.SuspendState.Ok+")    and dbo.Heir.PhoneNum!=N''";
				db.SelectSql=st;
				System.Data.DataSet ds=db.GetDataSet();
				// When the query returns nothing, the method returns before dgv2 is cleared, so
				// earlier rows stay on screen.
				if(common.commonFunction.isDataSetEmpty(ds))
				{
					common.FarsiMSGBox.Show("اطلاعاتی موجود نیست");
					return;
				}

				// The maximum equals the row count, and the bar advances at the top of every pass,
				// skipped rows included, so it ends exactly at the maximum.
				common.frmProgress ffrm=new common.frmProgress();
				ffrm.label1.Text="در حال خواندن مانده سرمایه و وام...";
				ffrm.TopLevel=true;
				ffrm.progressBar1.Value=0;
				ffrm.progressBar1.Maximum=ds.Tables[0].Rows.Count;
				ffrm.Show();
				dgv2.Rows.Clear();
				// The pattern text is read once from the ticked row and reused for every
				// recipient.
				DataGridViewRow row=dgv1.Rows[index];
				string str=row.Cells[SmsPatternText.Name].Value.ToString();
				foreach(System.Data.DataRow dr in ds.Tables[0].Rows)
				{
					ffrm.progressBar1.Value++;System.Windows.Forms.Application.DoEvents();
					// Skips rows whose ID is empty or not positive; a non-numeric ID would make
					// Int32.Parse throw.
					if(dr["ID"].ToString()=="")
						continue;
					if(System.Int32.Parse(dr["ID"].ToString())<=0)
						continue;
					long longNum=0;
					// Mobile check used in every branch: the number must parse as a long, print as
					// exactly 10 digits, and start with 9. For example, "09123456789" parses to
					// 9123456789, which is 10 digits starting with 9, so it is kept. "912345" has
					// 6 digits and is skipped, and any text that does not parse is skipped.
					if(!long.TryParse(dr["PhoneNum"].ToString(),out longNum))
						continue;
					if(longNum.ToString().Length!=10)
						continue;
					if(longNum.ToString().Substring(0,1)!="9")
						continue;
					// Replace matches each whole quoted token, quotes included. Amounts go through
					// changeToCurencyText, and a pattern that lacks a token is simply left
					// unchanged there.
					string st2=str.Replace("'نام صندوق'",AppSetting.LoanCenterName);
					st2=st2.Replace("'مبلغ مانده وام'",common.commonFunction.changeToCurencyText(dr["LoanAmount"].ToString()));
					st2=st2.Replace("'مبلغ مانده سرمایه'",common.commonFunction.changeToCurencyText(dr["Capital"].ToString()));

					dgv2.Rows.Add();
					DataGridViewRow r=dgv2.Rows[dgv2.Rows.Count-1];
					if(r.Index % 2 == 1)
						r.DefaultCellStyle.BackColor = LoanCenter.Properties.Settings.Default.GridAlternateColor;

					r.Cells[this.RowIndex2.Name].Value=System.Convert.ToString(r.Index+1);
					r.Cells[this.SmsText.Name].Value=st2;
					// The phone is stored as the parsed long, without its leading zero;
					// btnSave_Click reads it back with long.Parse.
					r.Cells[PhoneNum.Name].Value=longNum;
					// Every created row gets LocalId 0.
					r.Cells[this.LocalId.Name].Value=0;
				}
				ffrm.Close();
			}
			else if(cmbSmsType.SelectedIndex==1) //لیست وام های پرداخت شده به اعضاء
			{
				// Date dialog prefilled with the current fiscal year's start and end dates.
				// Cancelling ends creation, and only the start date is checked against that fiscal
				// year.
				LoanCenter.sms.frmSelectDate frmm=new LoanCenter.sms.frmSelectDate();
				frmm.faDate1.SetDate
					(AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId));

				frmm.faDate2.SetDate
					(AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId));

				frmm.ShowDialog();
				if(frmm.FormResult==FormResultTypes.Cancel)
					return;

				if(!AccountingEngin.FiscalYears.isInFiscalYear
					(frmm.faDate1.GetDateLong(),AccountingEngin.AccountingVariables.FiscalYearId))
				{
					common.FarsiMSGBox.Show("تاریخ انتخاب شده در محدوده سال مالی نمی باشد");
					return;
				}
				// Loans with a payDate inside the range, a positive PaymentAmount and the
				// FinalConfirm state, for members and then for heirs. The heir part keeps only
				// loans with no MemberId or a non-positive one. UNION, not UNION ALL, so identical
				// rows appear once.
				st="SELECT  dbo.Personnel.PersonnelCode,dbo.Personnel.FirstName,dbo.Personnel.LastName, dbo.Personnel.AcountNum,dbo.Vams.ID,dbo.Vams.RequestDate, \n"+
                    	"                            dbo.Vams.RequestAmount, dbo.Vams.LoanState, dbo.Vams.OrderNumber,  dbo.Vams.PaymentAmount, \n"+
                    	"                            dbo.Vams.RemainAmount, dbo.Vams.GhestAmount,dbo.Vams.FinishDate, \n"+
                    	"                            dbo.Vams.PayDate , dbo.Vams.PaymentAmount - dbo.Vams.KarmozdAmount AS VarizAmount,dbo.Personnel.PhoneNum\n"+
                        "                    FROM  dbo.Vams INNER JOIN                        \n"+
                        "                          dbo.Member ON dbo.Vams.MemberID = dbo.Member.ID INNER JOIN                        \n"+
                        "                          dbo.Personnel ON dbo.Member.PersonelCode = dbo.Personnel.PersonnelCode   \n"+
                        "                    WHERE   (payDate >= "+frmm.faDate1.GetDateLong().ToString()+")AND(payDate <= "+frmm.faDate2.GetDateLong().ToString()+") "+
                        " AND(PaymentAmount>0)AND(LoanState="+(int)LoanCenter.Loan.LoanState.FinalConfirm+")\n"+
					    "                    union\n"+
					    "                    SELECT  (dbo.Personnel.PersonnelCode *100 + dbo.Heir.HeirRow) as PersonnelCode ,dbo.Personnel.FirstName,dbo.Personnel.LastName, dbo.Heir.AccountNum AS AcountNum, \n"+
						"                            dbo.Vams.ID,dbo.Vams.RequestDate,dbo.Vams.RequestAmount, dbo.Vams.LoanState,  \n                            dbo.Vams.OrderNumber, dbo.Vams.PaymentAmount,dbo.Vams.RemainAmount, dbo.Vams.GhestAmount, \n"+
						"                            dbo.Vams.FinishDate,dbo.Vams.PayDate, dbo.Vams.PaymentAmount - dbo.Vams.KarmozdAmount AS VarizAmount,dbo.Heir.PhoneNum\n"+
						"                    FROM  dbo.Vams INNER JOIN                        \n                          dbo.Heir ON dbo.Vams.HeirId = dbo.Heir.ID INNER JOIN                        \n                          dbo.Personnel ON dbo.Heir.ParentPersonnelCode = dbo.Personnel.PersonnelCode   \n"+
						"                    WHERE   (payDate >= "+frmm.faDate1.GetDateLong().ToString()+")AND(payDate <= "+frmm.faDate2.GetDateLong().ToString()+") AND\n                            (PaymentAmount>0)AND(LoanState="+(int)LoanCenter.Loan.LoanState.FinalConfirm+")"+
						"AND((MemberId IS NULL)OR(MemberId<=0)) ";  
				db.SelectSql=st;
				System.Data.DataSet ds=db.GetDataSet();
				if(common.commonFunction.isDataSetEmpty(ds))
				{
					common.FarsiMSGBox.Show("اطلاعاتی موجود نیست");
					return;
				}

				common.frmProgress ffrm=new common.frmProgress();
				ffrm.label1.Text="در حال خواندن وام های پرداخت شده...";
				ffrm.TopLevel=true;
				ffrm.progressBar1.Value=0;
				ffrm.progressBar1.Maximum=ds.Tables[0].Rows.Count;
				ffrm.Show();
				dgv2.Rows.Clear();
				DataGridViewRow row=dgv1.Rows[index];
				string str=row.Cells[SmsPatternText.Name].Value.ToString();
				foreach(System.Data.DataRow dr in ds.Tables[0].Rows)
				{
					ffrm.progressBar1.Value++;System.Windows.Forms.Application.DoEvents();
					
					// This branch has no ID filter; it applies only the mobile check.
					long longNum=0;
					if(!long.TryParse(dr["PhoneNum"].ToString(),out longNum))
						continue;
					if(longNum.ToString().Length!=10)
						continue;
					if(longNum.ToString().Substring(0,1)!="9")
						continue;
					string st2=str.Replace("'نام صندوق'",AppSetting.LoanCenterName);
					dgv2.Rows.Add();
					DataGridViewRow r=dgv2.Rows[dgv2.Rows.Count-1];
					if(r.Index % 2 == 1)
						r.DefaultCellStyle.BackColor = LoanCenter.Properties.Settings.Default.GridAlternateColor;

					r.Cells[this.RowIndex2.Name].Value=System.Convert.ToString(r.Index+1);
					// The only branch that fills the name columns; only the fund name token is
					// replaced.
					r.Cells[this.FirstName.Name].Value=dr["FirstName"].ToString();
					r.Cells[this.LastName.Name].Value=dr["LastName"].ToString();
					r.Cells[this.SmsText.Name].Value=st2;
					r.Cells[PhoneNum.Name].Value=longNum;
					r.Cells[this.LocalId.Name].Value=0;
				}
				ffrm.Close();
			}
			else if(cmbSmsType.SelectedIndex==2)
			{
				// Cancelled memberships for the chosen range, with the same date dialog and
				// fiscal-year check as the other dated branches.
				LoanCenter.sms.frmSelectDate frmm=new LoanCenter.sms.frmSelectDate();
				frmm.faDate1.SetDate
					(AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId));

				frmm.faDate2.SetDate
					(AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId));

				frmm.ShowDialog();
				if(frmm.FormResult==FormResultTypes.Cancel)
					return;

				if(!AccountingEngin.FiscalYears.isInFiscalYear
					(frmm.faDate1.GetDateLong(),AccountingEngin.AccountingVariables.FiscalYearId))
				{
					common.FarsiMSGBox.Show("تاریخ انتخاب شده در محدوده سال مالی نمی باشد");
					return;
				}
				// Matches Lost or Pension members with no end date whatever the range, plus those
				// with an end date in the range and state Lost, Pension or Resignation, and the
				// same for heirs. The upper bound here is exclusive (<), unlike the other date
				// filters.
				st="select m.PersonelCode,m.SuspendState,m.MembershipEndDate ,p.PhoneNum\n"+
					"                        from Member m inner join Personnel p on m.PersonelCode=p.PersonnelCode \n"+
					"                        where (m.MembershipEndDate is null and (m.SuspendState="+
                    (int)LoanCenter.MemberList.SuspendState.Lost+" or m.SuspendState="+(int)LoanCenter.MemberList.SuspendState.Pension+ 
                    ")) or \n"+
					"                                (m.MembershipEndDate is not null and m.MembershipEndDate>="+
                        frmm.faDate1.GetDateLong().ToString()+" and m.MembershipEndDate<"+
                        frmm.faDate2.GetDateLong().ToString()+"\n"+
					"                                and (m.SuspendState="+(int)LoanCenter.MemberList.SuspendState.Lost+
                        " or m.SuspendState="+(int)LoanCenter.MemberList.SuspendState.Pension+
                        " or m.SuspendState="+(int)LoanCenter.MemberList.SuspendState.Resignation
                         +"))   \n"+
					"                        union \n"+
					"                        select (h.ParentPersonnelCode*100+h.HeirRow)  as PersonelCode ,h.SuspendState,h.MembershipEndDate ,h.PhoneNum\n"+
					"                        from Heir h \n"+
					"                        where (h.MembershipEndDate is null and (h.SuspendState="+
                        (int)LoanCenter.MemberList.SuspendState.Lost+" or h.SuspendState="
                        +(int)LoanCenter.MemberList.SuspendState.Pension+")) or \n"+
					"                                (h.MembershipEndDate is not null and h.MembershipEndDate>="+
                            frmm.faDate1.GetDateLong().ToString()+" and h.MembershipEndDate<"+
                            frmm.faDate2.GetDateLong().ToString()+"\n"+
					"                                and (h.SuspendState="+(int)LoanCenter.MemberList.SuspendState.Lost+
                            " or h.SuspendState="+(int)LoanCenter.MemberList.SuspendState.Pension+
                            " or h.SuspendState="+(int)LoanCenter.MemberList.SuspendState.Resignation+")) ";
				db.SelectSql=st;
				System.Data.DataSet ds=db.GetDataSet();
				if(common.commonFunction.isDataSetEmpty(ds))
				{
					common.FarsiMSGBox.Show("اطلاعاتی موجود نیست");
					return;
				}

				common.frmProgress ffrm=new common.frmProgress();
				ffrm.label1.Text="در حال خواندن اعضاء لغو عضویت شده ...";
				ffrm.TopLevel=true;
				ffrm.progressBar1.Value=0;
				ffrm.progressBar1.Maximum=ds.Tables[0].Rows.Count;
				ffrm.Show();
				dgv2.Rows.Clear();
				DataGridViewRow row=dgv1.Rows[index];
				string str=row.Cells[SmsPatternText.Name].Value.ToString();
				foreach(System.Data.DataRow dr in ds.Tables[0].Rows)
				{
					ffrm.progressBar1.Value++;System.Windows.Forms.Application.DoEvents();
					
					long longNum=0;
					if(!long.TryParse(dr["PhoneNum"].ToString(),out longNum))
						continue;
					if(longNum.ToString().Length!=10)
						continue;
					if(longNum.ToString().Substring(0,1)!="9")
						continue;
					string st2=str.Replace("'نام صندوق'",AppSetting.LoanCenterName);
					// MembershipEndDate is held as a long and shown through
					// DateTimeManager.ChangeDate. A Lost or Pension member with no end date is
					// passed as 0, which ChangeDate shows as empty text.
					st2=st2.Replace("'تاریخ'",System.DateTimeManager.ChangeDate(dr["MembershipEndDate"]==System.DBNull.Value?0:long.Parse(dr["MembershipEndDate"].ToString())));
					dgv2.Rows.Add();
					DataGridViewRow r=dgv2.Rows[dgv2.Rows.Count-1];
					if(r.Index % 2 == 1)
						r.DefaultCellStyle.BackColor = LoanCenter.Properties.Settings.Default.GridAlternateColor;

					r.Cells[this.RowIndex2.Name].Value=System.Convert.ToString(r.Index+1);
					r.Cells[this.SmsText.Name].Value=st2;
					r.Cells[PhoneNum.Name].Value=longNum;
					r.Cells[this.LocalId.Name].Value=0;
				}
				ffrm.Close();
			}
			else if(cmbSmsType.SelectedIndex==3) //خوشامد گویی اعضاء
			{
				// New members and heirs, with the same date dialog and fiscal-year check as the
				// other dated branches.
				LoanCenter.sms.frmSelectDate frmm=new LoanCenter.sms.frmSelectDate();
				frmm.faDate1.SetDate
					(AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId));

				frmm.faDate2.SetDate
					(AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId));

				frmm.ShowDialog();
				if(frmm.FormResult==FormResultTypes.Cancel)
					return;

				if(!AccountingEngin.FiscalYears.isInFiscalYear
					(frmm.faDate1.GetDateLong(),AccountingEngin.AccountingVariables.FiscalYearId))
				{
					common.FarsiMSGBox.Show("تاریخ انتخاب شده در محدوده سال مالی نمی باشد");
					return;
				}

				// Members whose MembershipStartDate lies in the inclusive range, joined to
				// Personnel for the phone, plus heirs, which use their own PhoneNum and the
				// ParentPersonnelCode*100+HeirRow code.
				st="select m.PersonelCode,m.MembershipStartDate,P.PhoneNum\n"+
					"                        from Member m INNER JOIN dbo.Personnel P ON M.PersonelCode = P.PersonnelCode\n"+
					"                        where m.MembershipStartDate>="+frmm.faDate1.GetDateLong().ToString()+" and m.MembershipStartDate<="+
                       frmm.faDate2.GetDateLong().ToString()+ "\n"+
					"                        union\n"+
					"                        select H.ParentPersonnelCode*100+h.HeirRow as PersonelCode ,H.MembershipStartDate,H.PhoneNum\n"+
					"                        from Heir H \n"+
					"                        where H.MembershipStartDate>="+frmm.faDate1.GetDateLong().ToString()+" and H.MembershipStartDate<="+
                    frmm.faDate2.GetDateLong().ToString();

				db.SelectSql=st;
				System.Data.DataSet ds=db.GetDataSet();
				if(common.commonFunction.isDataSetEmpty(ds))
				{
					common.FarsiMSGBox.Show("اطلاعاتی موجود نیست");
					return;
				}

				common.frmProgress ffrm=new common.frmProgress();
				ffrm.label1.Text="در حال خواندن اطلاعات اعضاء جدید ...";
				ffrm.TopLevel=true;
				ffrm.progressBar1.Value=0;
				ffrm.progressBar1.Maximum=ds.Tables[0].Rows.Count;
				ffrm.Show();
				dgv2.Rows.Clear();
				DataGridViewRow row=dgv1.Rows[index];
				string str=row.Cells[SmsPatternText.Name].Value.ToString();
				foreach(System.Data.DataRow dr in ds.Tables[0].Rows)
				{
					ffrm.progressBar1.Value++;System.Windows.Forms.Application.DoEvents();
					
					long longNum=0;
					if(!long.TryParse(dr["PhoneNum"].ToString(),out longNum))
						continue;
					if(longNum.ToString().Length!=10)
						continue;
					if(longNum.ToString().Substring(0,1)!="9")
						continue;
					string st2=str.Replace("'نام صندوق'",AppSetting.LoanCenterName);
					dgv2.Rows.Add();
					DataGridViewRow r=dgv2.Rows[dgv2.Rows.Count-1];
					if(r.Index % 2 == 1)
						r.DefaultCellStyle.BackColor = LoanCenter.Properties.Settings.Default.GridAlternateColor;

					r.Cells[this.RowIndex2.Name].Value=System.Convert.ToString(r.Index+1);
					r.Cells[this.SmsText.Name].Value=st2;
					r.Cells[PhoneNum.Name].Value=longNum;
					r.Cells[this.LocalId.Name].Value=0;
				}
				ffrm.Close();
			}
			else if(cmbSmsType.SelectedIndex==4)
			{
				// Deposit and debt movements, with the same date dialog and fiscal-year check as
				// the other dated branches.
				LoanCenter.sms.frmSelectDate frmm=new LoanCenter.sms.frmSelectDate();
				frmm.faDate1.SetDate
					(AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId));

				frmm.faDate2.SetDate
					(AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId));

				frmm.ShowDialog();
				if(frmm.FormResult==FormResultTypes.Cancel)
					return;

				if(!AccountingEngin.FiscalYears.isInFiscalYear
					(frmm.faDate1.GetDateLong(),AccountingEngin.AccountingVariables.FiscalYearId))
				{
					common.FarsiMSGBox.Show("تاریخ انتخاب شده در محدوده سال مالی نمی باشد");
					return;
				}
			
				// Six parts joined by UNION ALL, each once for members and once for heirs: deposit
				// increases (creditor on IsGhest=0 accounts with the IncreaseCapital document
				// type), deposit decreases (debtor, DecreaseCapital) and debt reductions (creditor
				// on IsGhest=1 accounts, DecreaseLoanDebt). The literal reason column fills the
				// reason token, and attachment serves as FishNo. DISTINCT only removes duplicates
				// within one part, and the final ORDER BY keeps each person's messages next to
				// each other.
				st="SELECT distinct docs.docId,N' افزایش سپرده ' as reason, docs.issueDate,  docFormals.creditor As Amount,docs.attachment AS FishNo,m.PersonelCode,p.PhoneNum\n"+
                    "                        FROM   docRows INNER JOIN                        \n"+
                    "                                docs ON docRows.docId = docs.docId INNER JOIN                        \n"+
                    "                                docMiddles ON docRows.docRowId = docMiddles.docRowId INNER JOIN                        \n"+
                    "                                docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId  inner join\n"+
					"\t\t                        MemberAcountIDs ma on ma.AccountID=docFormals.accountId inner join  \n"+
					"\t\t                        KossooratCodes k on k.ID=ma.KossoratCodeID inner join\n"+
                    "                                Member m  on ma.MemberId=m.ID inner join \n"+
					"\t\t                        Personnel p  on p.PersonnelCode=m.PersonelCode\n"+
                    "                        WHERE (docs.issueDate>="+frmm.faDate1.GetDateLong().ToString()+")AND(docs.issueDate<="+
                    frmm.faDate2.GetDateLong().ToString()+")AND (k.IsGhest=0) and\n"+
                    "                                (docs.DocType=N'"+AccountingEngin.AccountingVariables.DocType_IncreaseCapital+"')  AND p.PhoneNum!=''\n"+
                    "                        union all\n"+
                    "                        SELECT distinct docs.docId,N' افزایش سپرده ' as reason, docs.issueDate,  docFormals.creditor As Amount,docs.attachment AS FishNo,(H.ParentPersonnelCode *100 + h.HeirRow)as PersonelCode,H.PhoneNum\n"+
                    "                        FROM   docRows INNER JOIN                        \n"+
                    "                                docs ON docRows.docId = docs.docId INNER JOIN                        \n"+
                    "                                docMiddles ON docRows.docRowId = docMiddles.docRowId INNER JOIN                        \n"+
                    "                                docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId  inner join \n"+
					"       \t                        HeirAcountIDs ha on ha.AccountID=docFormals.accountId inner join  \n"+
					"\t\t                        KossooratCodes k on k.ID=ha.KossoratCodeID inner join\n"+
					"                                Heir H on ha.HeirID=H.ID \n"+
					"                        WHERE (docs.issueDate>="+frmm.faDate1.GetDateLong().ToString()+")AND(docs.issueDate<="+frmm.faDate2.GetDateLong().ToString()+")AND (k.IsGhest=0) and\n"+
					"                                (docs.DocType=N'"+AccountingEngin.AccountingVariables.DocType_IncreaseCapital+"')  AND H.PhoneNum!=''\n"+
					"                        union all\n"+
					"                        SELECT distinct docs.docId,N' کاهش سپرده ' as reason, docs.issueDate,  docFormals.debtor As Amount,docs.attachment AS FishNo,m.PersonelCode,p.PhoneNum\n"+
                    "                        FROM   docRows INNER JOIN                        \n"+
                    "                                docs ON docRows.docId = docs.docId INNER JOIN                        \n"+
                    "                                docMiddles ON docRows.docRowId = docMiddles.docRowId INNER JOIN                        \n"+
                    "                                docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId  inner join\n"+
					"\t\t                        MemberAcountIDs ma on ma.AccountID=docFormals.accountId inner join  \n"+
					"\t\t                        KossooratCodes k on k.ID=ma.KossoratCodeID inner join\n"+
                    "                                Member m  on ma.MemberId=m.ID inner join \n"+
					"\t\t                        Personnel p  on p.PersonnelCode=m.PersonelCode\n"+
                    "                        WHERE (docs.issueDate>="+frmm.faDate1.GetDateLong().ToString()+")AND(docs.issueDate<="+
                    frmm.faDate2.GetDateLong().ToString()+")AND (k.IsGhest=0) and\n"+
                    "                                (docs.DocType=N'"+AccountingEngin.AccountingVariables.DocType_DecreaseCapital+"') AND p.PhoneNum!=''\n"+
					"                        union all\n"+
					"                        SELECT distinct docs.docId,N' کاهش سپرده ' as reason, docs.issueDate,  docFormals.debtor As Amount,docs.attachment AS FishNo,(H.ParentPersonnelCode *100 + h.HeirRow)as PersonelCode,H.PhoneNum\n"+
					"                        FROM   docRows INNER JOIN                        \n"+
					"                                docs ON docRows.docId = docs.docId INNER JOIN                        \n"+
					"                                docMiddles ON docRows.docRowId = docMiddles.docRowId INNER JOIN                        \n"+
					"                                docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId  inner join \n"+
					"       \t                        HeirAcountIDs ha on ha.AccountID=docFormals.accountId inner join  \n"+
					"\t\t                        KossooratCodes k on k.ID=ha.KossoratCodeID inner join\n"+
					"                                Heir H on ha.HeirID=H.ID \n"+
					"                        WHERE (docs.issueDate>="+frmm.faDate1.GetDateLong().ToString()+")AND(docs.issueDate<="+frmm.faDate2.GetDateLong().ToString()+")AND (k.IsGhest=0) and\n"+
					"                                (docs.DocType=N'"+AccountingEngin.AccountingVariables.DocType_DecreaseCapital+"') AND H.PhoneNum!=''\n"+
					"                        union all\n"+
					"                        SELECT distinct docs.docId,N' کاهش بدهی ' as reason, docs.issueDate,  docFormals.creditor As Amount,docs.attachment AS FishNo,m.PersonelCode,p.PhoneNum\n"+
                    "                        FROM   docRows INNER JOIN                        \n"+
                    "                                docs ON docRows.docId = docs.docId INNER JOIN                        \n"+
                    "                                docMiddles ON docRows.docRowId = docMiddles.docRowId INNER JOIN                        \n"+
                    "                                docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId  inner join \n"+
					"\t\t                        MemberAcountIDs ma on ma.AccountID=docFormals.accountId inner join  \n"+
					"\t\t                        KossooratCodes k on k.ID=ma.KossoratCodeID inner join\n"+
                    "                                Member m  on ma.MemberId=m.ID inner join \n"+
					"\t\t                        Personnel p  on p.PersonnelCode=m.PersonelCode\n"+
                    "                        WHERE (docs.issueDate>="+frmm.faDate1.GetDateLong().ToString()+")AND(docs.issueDate<="+
                     frmm.faDate2.GetDateLong().ToString()+")AND (k.IsGhest=1) and\n"+
                    "                                (docs.DocType=N'"+AccountingEngin.AccountingVariables.DocType_DecreaseLoanDebt+"')  AND p.PhoneNum!=''   \n"+
					"                        union all\n"+
					"                        SELECT distinct docs.docId,N' کاهش بدهی ' as reason, docs.issueDate,  docFormals.creditor As Amount,docs.attachment AS FishNo,(H.ParentPersonnelCode *100 + h.HeirRow)as PersonelCode,H.PhoneNum\n"+
                    "                        FROM   docRows INNER JOIN                        \n"+
                    "                                docs ON docRows.docId = docs.docId INNER JOIN                        \n"+
                    "                                docMiddles ON docRows.docRowId = docMiddles.docRowId INNER JOIN                        \n"+
                    "                                docFormals ON docMiddles.docMiddleId = docFormals.docMiddleId  inner join \n"+
					"       \t                        HeirAcountIDs ha on ha.AccountID=docFormals.accountId inner join  \n"+
					"\t\t                        KossooratCodes k on k.ID=ha.KossoratCodeID inner join\n"+
					"                                Heir H on ha.HeirID=H.ID \n"+
					"                        WHERE (docs.issueDate>="+frmm.faDate1.GetDateLong().ToString()+")AND(docs.issueDate<="+frmm.faDate2.GetDateLong().ToString()+")AND (k.IsGhest=1) and\n"+
					"                                (docs.DocType=N'"+AccountingEngin.AccountingVariables.DocType_DecreaseLoanDebt+"') AND H.PhoneNum!='' order by PersonelCode";
				db.SelectSql=st;
				System.Data.DataSet ds=db.GetDataSet();
				if(common.commonFunction.isDataSetEmpty(ds))
				{
					common.FarsiMSGBox.Show("اطلاعاتی موجود نیست");
					return;
				}

				common.frmProgress ffrm=new common.frmProgress();
				ffrm.label1.Text="در حال خواندن اطلاعات سپرده و بدهی...";
				ffrm.TopLevel=true;
				ffrm.progressBar1.Value=0;
				ffrm.progressBar1.Maximum=ds.Tables[0].Rows.Count;
				ffrm.Show();
				dgv2.Rows.Clear();
				DataGridViewRow row=dgv1.Rows[index];
				string str=row.Cells[SmsPatternText.Name].Value.ToString();
				foreach(System.Data.DataRow dr in ds.Tables[0].Rows)
				{
					ffrm.progressBar1.Value++;System.Windows.Forms.Application.DoEvents();
					// Skips rows whose docId is empty or not positive; a non-numeric docId would
					// make Int32.Parse throw.
					if(dr["docId"].ToString()=="")
						continue;
					if(System.Int32.Parse(dr["docId"].ToString())<=0)
						continue;
					long longNum=0;
					if(!long.TryParse(dr["PhoneNum"].ToString(),out longNum))
						continue;
					if(longNum.ToString().Length!=10)
						continue;
					if(longNum.ToString().Substring(0,1)!="9")
						continue;
					string st2=str.Replace("'نام صندوق'",AppSetting.LoanCenterName);
					// Fills all five tokens; issueDate is a long formatted by ChangeDate and
					// Amount goes through changeToCurencyText.
					st2=st2.Replace("'شماره فیش'",dr["FishNo"].ToString());
					st2=st2.Replace("'تاریخ'",System.DateTimeManager.ChangeDate(long.Parse(dr["issueDate"].ToString()))); 
					st2=st2.Replace("'مبلغ'",common.commonFunction.changeToCurencyText(dr["Amount"].ToString()));
					st2=st2.Replace("'بابت'",dr["reason"].ToString());
					dgv2.Rows.Add();
					DataGridViewRow r=dgv2.Rows[dgv2.Rows.Count-1];
					if(r.Index % 2 == 1)
						r.DefaultCellStyle.BackColor = LoanCenter.Properties.Settings.Default.GridAlternateColor;

					r.Cells[this.RowIndex2.Name].Value=System.Convert.ToString(r.Index+1);
					r.Cells[this.SmsText.Name].Value=st2;
					r.Cells[PhoneNum.Name].Value=longNum;
					r.Cells[this.LocalId.Name].Value=0;
				}
				ffrm.Close();
			}
			else if(cmbSmsType.SelectedIndex==5) //لیست وام های منتظر پرداخت
			{
				// Loans waiting for payment: no date dialog. It takes member and heir loans whose
				// LoanState is one of the four literal values listed, ordered by OrderNumber.
				st = "select * from (\n"+
                     "                        SELECT   Vams.ID,vams.LoanState,vams.OrderNumber,Vams.PaymentAmount,Vams.GhestAmount,\n"+
                     "                                    Member.PersonelCode,Personnel.PhoneNum                 \n"+
                     "                        FROM         Vams INNER JOIN   Member ON Vams.MemberID = Member.ID INNER JOIN                        \n"+
                     "                                    dbo.Personnel ON dbo.Member.PersonelCode = dbo.Personnel.PersonnelCode\n"+
                     "                        WHERE  ((LoanState = 64) OR(LoanState = 2) OR(LoanState = 16) OR(LoanState = 4)) \n"+
                     "                        UNION\n"+
                     "                        SELECT   Vams.ID,vams.LoanState,vams.OrderNumber,Vams.PaymentAmount,Vams.GhestAmount,\n"+
					 "                                (Heir.ParentPersonnelCode*100+Heir.HeirRow) as PersonelCode,Heir.PhoneNum\n"+
					 "                            FROM          Vams INNER JOIN\n                                                Heir ON Vams.HeirID = Heir.ID                         \n"+
					 "                        WHERE  ((LoanState = 64) OR(LoanState = 2) OR(LoanState = 16) OR(LoanState = 4)) ) rr\n"+
					 "                        ORDER BY rr.[OrderNumber] ";
				db.SelectSql=st;
				System.Data.DataSet ds=db.GetDataSet();
				if(common.commonFunction.isDataSetEmpty(ds))
				{
					common.FarsiMSGBox.Show("اطلاعاتی موجود نیست");
					return;
				}

				common.frmProgress ffrm=new common.frmProgress();
				ffrm.label1.Text="در حال خواندن لیست وام های منتظر پرداخت ...";
				ffrm.TopLevel=true;
				ffrm.progressBar1.Value=0;
				ffrm.progressBar1.Maximum=ds.Tables[0].Rows.Count;
				ffrm.Show();
				dgv2.Rows.Clear();
				DataGridViewRow row=dgv1.Rows[index];
				string str=row.Cells[SmsPatternText.Name].Value.ToString();
				foreach(System.Data.DataRow dr in ds.Tables[0].Rows)
				{
					ffrm.progressBar1.Value++;System.Windows.Forms.Application.DoEvents();
					
					long longNum=0;
					if(!long.TryParse(dr["PhoneNum"].ToString(),out longNum))
						continue;
					if(longNum.ToString().Length!=10)
						continue;
					if(longNum.ToString().Substring(0,1)!="9")
						continue;
					// Only the fund name token is replaced for this type.
					string st2=str.Replace("'نام صندوق'",AppSetting.LoanCenterName);
					dgv2.Rows.Add();
					DataGridViewRow r=dgv2.Rows[dgv2.Rows.Count-1];
					if(r.Index % 2 == 1)
						r.DefaultCellStyle.BackColor = LoanCenter.Properties.Settings.Default.GridAlternateColor;

					r.Cells[this.RowIndex2.Name].Value=System.Convert.ToString(r.Index+1);
					r.Cells[this.SmsText.Name].Value=st2;
					r.Cells[PhoneNum.Name].Value=longNum;
					r.Cells[this.LocalId.Name].Value=0;
				}
				ffrm.Close();
			}
			else if(cmbSmsType.SelectedIndex==6) //تغییرات قسط اعضاء
			{
				// Installment changes, with the same date dialog and fiscal-year check as the
				// other dated branches.
				LoanCenter.sms.frmSelectDate frmm=new LoanCenter.sms.frmSelectDate();
				frmm.faDate1.SetDate
					(AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId));

				frmm.faDate2.SetDate
					(AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId));

				frmm.ShowDialog();
				if(frmm.FormResult==FormResultTypes.Cancel)
					return;

				if(!AccountingEngin.FiscalYears.isInFiscalYear
					(frmm.faDate1.GetDateLong(),AccountingEngin.AccountingVariables.FiscalYearId))
				{
					common.FarsiMSGBox.Show("تاریخ انتخاب شده در محدوده سال مالی نمی باشد");
					return;
				}

				// For each person and installment code (IsGhest=1) with IncreaseLoan or
				// DecreaseLoan actions and Form3Operation 3 in the range, the inner query finds
				// the latest record. Its key is IssueDate*1000000+issuetime, so date 5 with time
				// 101530 gives 5101530, and a later date 6 with time 1 gives 6000001, which is
				// larger. Joining back on that key retrieves the Amount of that latest record.
				// Members use HeirRow -1 and heirs HeirRow above 0, so a person with two codes can
				// get two messages.
				st="select distinct rr.PersonCode,rr.FirstName,rr.LastName,rr.KasrCode,rr.IsGhest,f3.Amount,rr.PhoneNum from(\n"+
                    "                    select p.FirstName,p.LastName , f3b.PersonCode,f3b.KasrCode,kc.IsGhest,p.PhoneNum,\n"+
                    "                            max(CAST(f3b.IssueDate as bigint)*1000000+ CAST(f3b.issuetime as bigint)) as ss \n"+
                    "                        from Personnel p inner join Form3Behind f3b on p.PersonnelCode=f3b.PersonCode inner join KossooratCodes kc on f3b.KasrCode=kc.Code\n"+
					"                        where f3b.HeirRow=-1 and (ActionTypeId="+(int)LoanCenter.AboutFunds.ActionTypes.IncreaseLoan+
                    " or ActionTypeId="+(int)LoanCenter.AboutFunds.ActionTypes.DecreaseLoan+
                    ") and  f3b.Form3Operation=3 and\n"+
                    "                            f3b.IssueDate>="+frmm.faDate1.GetDateLong().ToString()+
                    " and f3b.IssueDate<="+frmm.faDate2.GetDateLong().ToString()+
                    " and kc.IsGhest=1\n"+
                    "                        group by p.FirstName,p.LastName,f3b.PersonCode,f3b.KasrCode,kc.IsGhest,HeirRow,p.PhoneNum) rr inner join \n"+
					"                        Form3Behind f3 on(rr.ss=(CAST(f3.IssueDate as bigint)*1000000+ CAST(f3.issuetime as bigint)) and \n"+
					"                        f3.PersonCode=rr.PersonCode and rr.KasrCode=f3.KasrCode) \n"+
					"                    union\n"+
					"                    select distinct rr.PersonCode, rr.FirstName,rr.LastName,rr.KasrCode,rr.IsGhest,f3.Amount,rr.PhoneNum  from(\n"+
					"                    select H.FirstName,H.LastName, (f3b.PersonCode*100+f3b.HeirRow) as PersonCode,f3b.KasrCode,kc.IsGhest,H.PhoneNum,\n"+
					"                            max(CAST(f3b.IssueDate as bigint)*1000000+ CAST(f3b.issuetime as bigint)) as ss \n"+
					"                        from heir H inner join Form3Behind f3b on (H.ParentPersonnelCode=f3b.PersonCode and H.HeirRow=f3b.HeirRow)inner join KossooratCodes kc on f3b.KasrCode=kc.Code\n"+
					"                        where f3b.HeirRow>0 and (ActionTypeId="+(int)LoanCenter.AboutFunds.ActionTypes.IncreaseLoan+" or ActionTypeId="+(int)LoanCenter.AboutFunds.ActionTypes.DecreaseLoan+
					") and f3b.Form3Operation=3 and\n"+
					"                            f3b.IssueDate>="+frmm.faDate1.GetDateLong().ToString()+" and f3b.IssueDate<="+frmm.faDate2.GetDateLong().ToString()+" and kc.IsGhest=1\n"+
					"                        group by H.FirstName,H.LastName,f3b.PersonCode,f3b.KasrCode,kc.IsGhest,f3b.HeirRow,H.PhoneNum) rr inner join \n"+
					"                        Form3Behind f3 on(rr.ss=(CAST(f3.IssueDate as bigint)*1000000+ CAST(f3.issuetime as bigint)) and \n"+
					"                        f3.PersonCode*100+f3.HeirRow=rr.PersonCode and rr.KasrCode=f3.KasrCode) ";
				db.SelectSql=st;
				System.Data.DataSet ds=db.GetDataSet();
				if(common.commonFunction.isDataSetEmpty(ds))
				{
					common.FarsiMSGBox.Show("اطلاعاتی موجود نیست");
					return;
				}

				common.frmProgress ffrm=new common.frmProgress();
				ffrm.label1.Text="در حال خواندن تغغیرات اقساط ...";
				ffrm.TopLevel=true;
				ffrm.progressBar1.Value=0;
				ffrm.progressBar1.Maximum=ds.Tables[0].Rows.Count;
				ffrm.Show();
				dgv2.Rows.Clear();
				DataGridViewRow row=dgv1.Rows[index];
				string str=row.Cells[SmsPatternText.Name].Value.ToString();
				foreach(System.Data.DataRow dr in ds.Tables[0].Rows)
				{
					ffrm.progressBar1.Value++;System.Windows.Forms.Application.DoEvents();
					
					long longNum=0;
					if(!long.TryParse(dr["PhoneNum"].ToString(),out longNum))
						continue;
					if(longNum.ToString().Length!=10)
						continue;
					if(longNum.ToString().Substring(0,1)!="9")
						continue;
					string st2=str.Replace("'نام صندوق'",AppSetting.LoanCenterName);
					// Amount is the value from the latest matching record, formatted as currency.
					st2=st2.Replace("'مبلغ'",common.commonFunction.changeToCurencyText(dr["Amount"].ToString()));
					dgv2.Rows.Add();
					DataGridViewRow r=dgv2.Rows[dgv2.Rows.Count-1];
					if(r.Index % 2 == 1)
						r.DefaultCellStyle.BackColor = LoanCenter.Properties.Settings.Default.GridAlternateColor;

					r.Cells[this.RowIndex2.Name].Value=System.Convert.ToString(r.Index+1);
					r.Cells[this.SmsText.Name].Value=st2;
					r.Cells[PhoneNum.Name].Value=longNum;
					r.Cells[this.LocalId.Name].Value=0;
				}
				ffrm.Close();
			}
			else if(cmbSmsType.SelectedIndex==7) //تغییرات مبلغ پاره سهام 
			{
				// Share amount changes, with the same date dialog and fiscal-year check as the
				// other dated branches.
				LoanCenter.sms.frmSelectDate frmm=new LoanCenter.sms.frmSelectDate();
				frmm.faDate1.SetDate
					(AccountingEngin.FiscalYears.getFiscalYearStartDate(AccountingEngin.AccountingVariables.FiscalYearId));

				frmm.faDate2.SetDate
					(AccountingEngin.FiscalYears.getFiscalYearEndDate(AccountingEngin.AccountingVariables.FiscalYearId));

				frmm.ShowDialog();
				if(frmm.FormResult==FormResultTypes.Cancel)
					return;

				if(!AccountingEngin.FiscalYears.isInFiscalYear
					(frmm.faDate1.GetDateLong(),AccountingEngin.AccountingVariables.FiscalYearId))
				{
					common.FarsiMSGBox.Show("تاریخ انتخاب شده در محدوده سال مالی نمی باشد");
					return;
				}

				// Same latest-record query as the installment branch, but with Form3Operation 4
				// and non-installment codes (IsGhest=0).
				st="select distinct rr.PersonCode,rr.FirstName,rr.LastName,rr.KasrCode,rr.IsGhest,f3.Amount,rr.PhoneNum from(\n"+
                    "                    select p.FirstName,p.LastName , f3b.PersonCode,f3b.KasrCode,kc.IsGhest,p.PhoneNum,\n"+
                    "                            max(CAST(f3b.IssueDate as bigint)*1000000+ CAST(f3b.issuetime as bigint)) as ss \n"+
                    "                        from Personnel p inner join Form3Behind f3b on p.PersonnelCode=f3b.PersonCode inner join KossooratCodes kc on f3b.KasrCode=kc.Code\n"+
					"                        where f3b.HeirRow=-1 and (ActionTypeId="+(int)LoanCenter.AboutFunds.ActionTypes.IncreaseLoan+
                    " or ActionTypeId="+(int)LoanCenter.AboutFunds.ActionTypes.DecreaseLoan+") and f3b.Form3Operation=4 and\n"+
                    "                            f3b.IssueDate>="+frmm.faDate1.GetDateLong().ToString()+
                    " and f3b.IssueDate<="+frmm.faDate2.GetDateLong().ToString()+
                    " and kc.IsGhest=0\n"+
                    "                        group by p.FirstName,p.LastName,f3b.PersonCode,f3b.KasrCode,kc.IsGhest,HeirRow,p.PhoneNum) rr inner join \n"+
					"                        Form3Behind f3 on(rr.ss=(CAST(f3.IssueDate as bigint)*1000000+ CAST(f3.issuetime as bigint)) and \n"+
					"                        f3.PersonCode=rr.PersonCode and rr.KasrCode=f3.KasrCode) \n"+
					"                    union\n"+
					"                    select distinct rr.PersonCode, rr.FirstName,rr.LastName,rr.KasrCode,rr.IsGhest,f3.Amount,rr.PhoneNum  from(\n"+
					"                    select H.FirstName,H.LastName, (f3b.PersonCode*100+f3b.HeirRow) as PersonCode,f3b.KasrCode,kc.IsGhest,H.PhoneNum,\n"+
					"                            max(CAST(f3b.IssueDate as bigint)*1000000+ CAST(f3b.issuetime as bigint)) as ss \n"+
					"                        from heir H inner join Form3Behind f3b on (H.ParentPersonnelCode=f3b.PersonCode and H.HeirRow=f3b.HeirRow)inner join KossooratCodes kc on f3b.KasrCode=kc.Code\n"+
					"                        where f3b.HeirRow>0 and (ActionTypeId="+(int)LoanCenter.AboutFunds.ActionTypes.IncreaseLoan+
                    " or ActionTypeId="+(int)LoanCenter.AboutFunds.ActionTypes.DecreaseLoan+
                    ") and f3b.Form3Operation=4 and\n"+
                    "                            f3b.IssueDate>="+frmm.faDate1.GetDateLong().ToString()+
                    " and f3b.IssueDate<="+frmm.faDate2.GetDateLong().ToString()+
                    " and kc.IsGhest=0\n"+
                    "                        group by H.FirstName,H.LastName,f3b.PersonCode,f3b.KasrCode,kc.IsGhest,f3b.HeirRow,H.PhoneNum) rr inner join \n"+
					"                        Form3Behind f3 on(rr.ss=(CAST(f3.IssueDate as bigint)*1000000+ CAST(f3.issuetime as bigint)) and \n"+
					"                        f3.PersonCode*100+f3.HeirRow=rr.PersonCode and rr.KasrCode=f3.KasrCode) ";
				db.SelectSql=st;
				System.Data.DataSet ds=db.GetDataSet();
				if(common.commonFunction.isDataSetEmpty(ds))
				{
					common.FarsiMSGBox.Show("اطلاعاتی موجود نیست");
					return;
				}

				common.frmProgress ffrm=new common.frmProgress();
				ffrm.label1.Text="در حال خواندن تغغیرات اقساط ...";
				ffrm.TopLevel=true;
				ffrm.progressBar1.Value=0;
				// The progress label reuses the installment branch's text.
				ffrm.progressBar1.Maximum=ds.Tables[0].Rows.Count;
				ffrm.Show();
				dgv2.Rows.Clear();
				DataGridViewRow row=dgv1.Rows[index];
				string str=row.Cells[SmsPatternText.Name].Value.ToString();
				foreach(System.Data.DataRow dr in ds.Tables[0].Rows)
				{
					ffrm.progressBar1.Value++;System.Windows.Forms.Application.DoEvents();
					
					long longNum=0;
					if(!long.TryParse(dr["PhoneNum"].ToString(),out longNum))
						continue;
					if(longNum.ToString().Length!=10)
						continue;
					if(longNum.ToString().Substring(0,1)!="9")
						continue;
					string st2=str.Replace("'نام صندوق'",AppSetting.LoanCenterName);
					st2=st2.Replace("'مبلغ'",common.commonFunction.changeToCurencyText(dr["Amount"].ToString()));
					dgv2.Rows.Add();
					DataGridViewRow r=dgv2.Rows[dgv2.Rows.Count-1];
					if(r.Index % 2 == 1)
						r.DefaultCellStyle.BackColor = LoanCenter.Properties.Settings.Default.GridAlternateColor;

					r.Cells[this.RowIndex2.Name].Value=System.Convert.ToString(r.Index+1);
					r.Cells[this.SmsText.Name].Value=st2;
					r.Cells[PhoneNum.Name].Value=longNum;
					r.Cells[this.LocalId.Name].Value=0;
				}
				ffrm.Close();
			}

			// Early returns above skip this line. They happen before dgv2 is cleared, so they
			// leave dgv2 and btnSave as they were.
			if(dgv2.Rows.Count>0)
				btnSave.Enabled=true;
		}

        
		/// <summary>
		/// Column 1 is IsChecked. After a click there, every other row is unticked, so at most one
		/// pattern stays ticked for CreateSmses_Click.
		/// </summary>
		private void dgv1_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
            if (e.ColumnIndex == 1)
            {
                foreach (DataGridViewRow r in dgv1.Rows)
                    if(!(r.Index==e.RowIndex))
                        r.Cells[IsChecked.Name].Value=false;
            }
		}

		/// <summary>
		/// Removes the clicked row when the delete image column is clicked. The remaining rows keep
		/// the numbers shown in RowIndex2.
		/// </summary>
		private void dgv2_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
            if (e.ColumnIndex == this.delete.Index)
            {
				dgv2.Rows.RemoveAt(e.RowIndex);
            }
		}

		/// <summary>
		/// Sends every dgv2 row to the web service in batches through
		/// SendSmsesFromRenvebexSoftwares. Nothing is written back to the grid, and a successful
		/// run shows no message.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			LoanCenter.RenvebexSms.SmsesModel mm= new LoanCenter.RenvebexSms.SmsesModel();
			// Rows are sent in batches of five, and the t2 rows left over in one last, smaller
			// batch. With 12 rows, t=2 and t2=2: two calls of five, then one of two.
			int t=dgv2.RowCount/5;
			int t2=dgv2.RowCount%5;
			// The first array has five slots when there is at least one full batch, and t2 slots
			// otherwise. No rows at all ends with a message.
			if(t>0)
				mm.Smses= new LoanCenter.RenvebexSms.SmsModel[5];
			else if(t2>0)
				mm.Smses= new LoanCenter.RenvebexSms.SmsModel[t2];
			else
			{
				common.FarsiMSGBox.Show("ردیفی برای ارسال موجود نیست.");
				return;
			}
			int j=0;
			// StartDate and EndDate are both set to today's date value cast to int.
			mm.StartDate=(int)System.DateTimeManager.GetNowDateLong();
			mm.EndDate=(int)System.DateTimeManager.GetNowDateLong();
			// This handle on the Smses table is only used for GetProperValue.
			common.DBAccess db=common.commonFunction.getDB("Smses");
			if(t>0 || t2>0)
			{
				// Runs t times, plus once more when t2 is above 0. With 5 rows (t=1, t2=0) that is
				// one call. With 3 rows (t=0, t2=3) the first pass is already the final one.
				for(int i=0;i<t || (i==t && t2>0);i++)
				{
					// The last partial batch gets a new, smaller array, so no messages from the
					// previous batch are sent again. j moves through dgv2 across all batches and
					// ends at RowCount.
					if(i==t)
						mm.Smses= new LoanCenter.RenvebexSms.SmsModel[t2];
					// One value is fetched per batch and stamped on every message in that batch.
					long l=db.GetProperValue("LoacalId");
					for(int g=0;g<mm.Smses.Length;g++)
					{
						LoanCenter.RenvebexSms.SmsModel m=new LoanCenter.RenvebexSms.SmsModel();
						DataGridViewRow r=dgv2.Rows[j];
						m.Text=r.Cells[this.SmsText.Name].Value.ToString();
						// Parses back the long that CreateSmses_Click stored, so a number without
						// its leading zero is what is sent.
						m.ToNo=long.Parse(r.Cells[this.PhoneNum.Name].Value.ToString());
						m.LocalId=l;
						mm.Smses[g]=m;
						j++;
					}
					LoanCenter.RenvebexSms.DradarelSmsWS h=new LoanCenter.RenvebexSms.DradarelSmsWS();
					// Passes the fixed user name and password literals, common.vars.systemName and
					// the current batch.
					LoanCenter.RenvebexSms.SmsesSentResultModel res=
						h.SendSmsesFromRenvebexSoftwares("<SMS_USERNAME>","<SMS_PASSWORD>",common.vars.systemName,mm);
					// An error or missing charge stops before the next batch. Batches already sent
					// are not undone, and their rows stay in dgv2.
					if(res.HasError)
					{
						common.FarsiMSGBox.Show(res.Error);
						return;
					}
					if(!res.HasCharge)
					{
						// Shows the remaining charge reported by the service.
						common.FarsiMSGBox.Show("مانده شارژ شما "+res.RemainCharge.ToString()+" نمی توانید پیامک ارسال کنید.");
						return;
					}
				}
			}			
		}

		/// <summary>
		/// Standard designer disposal: components is disposed only when disposing is true, before
		/// the base class cleans up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components!=null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds both group boxes, the grids, the buttons and their event wiring. The order of the
		/// cmbSmsType items sets indexes 0 to 7 used by the handlers, and IsChecked has to stay the
		/// second column of dgv1 because dgv1_CellContentClick uses index 1.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateSmses));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.dgv1 = new System.Windows.Forms.DataGridView();
			this.SmsPatternID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.IsChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.rowIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SmsPatternText = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.picHelpDownloadpattern = new System.Windows.Forms.PictureBox();
			this.picHelpRequestPattern = new System.Windows.Forms.PictureBox();
			this.btnRequestNewPattern = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnOk = new System.Windows.Forms.Button();
			this.cmbSmsType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.CreateSmses = new System.Windows.Forms.Button();
			this.dgv2 = new System.Windows.Forms.DataGridView();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.picHelpCreateSmses = new System.Windows.Forms.PictureBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.LocalId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.WebId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RowIndex2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.delete = new System.Windows.Forms.DataGridViewImageColumn();
			this.FirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.LastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PhoneNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SmsText = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picHelpDownloadpattern)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picHelpRequestPattern)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picHelpCreateSmses)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.dgv1);
			this.groupBox3.Controls.Add(this.picHelpDownloadpattern);
			this.groupBox3.Controls.Add(this.picHelpRequestPattern);
			this.groupBox3.Controls.Add(this.btnRequestNewPattern);
			this.groupBox3.Controls.Add(this.btnOk);
			this.groupBox3.Controls.Add(this.cmbSmsType);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Location = new System.Drawing.Point(12, 14);
			this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.groupBox3.Size = new System.Drawing.Size(955, 223);
			this.groupBox3.TabIndex = 21;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "الگو و نوع پیامک";
			// 
			// dgv1
			// 
			this.dgv1.AllowUserToAddRows = false;
			this.dgv1.AllowUserToDeleteRows = false;
			this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgv1.BackgroundColor = System.Drawing.Color.White;
			this.dgv1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.SmsPatternID,
			this.IsChecked,
			this.rowIndex,
			this.SmsPatternText});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgv1.EnableHeadersVisualStyles = false;
			this.dgv1.Location = new System.Drawing.Point(21, 82);
			this.dgv1.MultiSelect = false;
			this.dgv1.Name = "dgv1";
			this.dgv1.RowHeadersVisible = false;
			this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgv1.Size = new System.Drawing.Size(913, 133);
			this.dgv1.TabIndex = 30;
			this.dgv1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellContentClick);
			// 
			// SmsPatternID
			// 
			this.SmsPatternID.HeaderText = "SmsPatternID";
			this.SmsPatternID.Name = "SmsPatternID";
			this.SmsPatternID.ReadOnly = true;
			this.SmsPatternID.Visible = false;
			// 
			// IsChecked
			// 
			this.IsChecked.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.IsChecked.HeaderText = "انتخاب";
			this.IsChecked.Name = "IsChecked";
			this.IsChecked.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.IsChecked.Width = 50;
			// 
			// rowIndex
			// 
			this.rowIndex.HeaderText = "رديف";
			this.rowIndex.Name = "rowIndex";
			this.rowIndex.ReadOnly = true;
			this.rowIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.rowIndex.Width = 50;
			// 
			// SmsPatternText
			// 
			this.SmsPatternText.HeaderText = "متن الگو";
			this.SmsPatternText.Name = "SmsPatternText";
			this.SmsPatternText.ReadOnly = true;
			this.SmsPatternText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.SmsPatternText.Width = 800;
			// 
			// picHelpDownloadpattern
			// 
			this.picHelpDownloadpattern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picHelpDownloadpattern.Image = global::LoanCenter.Properties.Resources.help1;
			this.picHelpDownloadpattern.Location = new System.Drawing.Point(40, 33);
			this.picHelpDownloadpattern.Name = "picHelpDownloadpattern";
			this.picHelpDownloadpattern.Size = new System.Drawing.Size(32, 28);
			this.picHelpDownloadpattern.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picHelpDownloadpattern.TabIndex = 29;
			this.picHelpDownloadpattern.TabStop = false;
			this.picHelpDownloadpattern.Click += new System.EventHandler(this.picHelpDownloadpattern_Click);
			// 
			// picHelpRequestPattern
			// 
			this.picHelpRequestPattern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picHelpRequestPattern.Image = global::LoanCenter.Properties.Resources.help1;
			this.picHelpRequestPattern.Location = new System.Drawing.Point(297, 33);
			this.picHelpRequestPattern.Name = "picHelpRequestPattern";
			this.picHelpRequestPattern.Size = new System.Drawing.Size(32, 28);
			this.picHelpRequestPattern.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picHelpRequestPattern.TabIndex = 28;
			this.picHelpRequestPattern.TabStop = false;
			this.picHelpRequestPattern.Click += new System.EventHandler(this.picHelpRequestPattern_Click);
			// 
			// btnRequestNewPattern
			// 
			this.btnRequestNewPattern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRequestNewPattern.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
			this.btnRequestNewPattern.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.btnRequestNewPattern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRequestNewPattern.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnRequestNewPattern.ImageKey = "ijad_sanad2.png";
			this.btnRequestNewPattern.ImageList = this.imageList1;
			this.btnRequestNewPattern.Location = new System.Drawing.Point(329, 33);
			this.btnRequestNewPattern.Name = "btnRequestNewPattern";
			this.btnRequestNewPattern.Size = new System.Drawing.Size(185, 28);
			this.btnRequestNewPattern.TabIndex = 26;
			this.btnRequestNewPattern.Text = "درخواست ایجاد الگوی جدید";
			this.btnRequestNewPattern.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnRequestNewPattern.UseVisualStyleBackColor = true;
			this.btnRequestNewPattern.Click += new System.EventHandler(this.btnRequestNewPattern_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "ViewN.png");
			this.imageList1.Images.SetKeyName(1, "Search16.png");
			this.imageList1.Images.SetKeyName(2, "print-16.png");
			this.imageList1.Images.SetKeyName(3, "download.png");
			this.imageList1.Images.SetKeyName(4, "ijad_sanad2.png");
			this.imageList1.Images.SetKeyName(5, "help1.png");
			this.imageList1.Images.SetKeyName(6, "OK.png");
			this.imageList1.Images.SetKeyName(7, "Floppy.png");
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonTopBackColor;
			this.btnOk.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonTopBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.btnOk.ImageKey = "download.png";
			this.btnOk.ImageList = this.imageList1;
			this.btnOk.Location = new System.Drawing.Point(72, 33);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(185, 28);
			this.btnOk.TabIndex = 25;
			this.btnOk.Text = "دانلود الگوهای موجود";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// cmbSmsType
			// 
			this.cmbSmsType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSmsType.FormattingEnabled = true;
			this.cmbSmsType.Items.AddRange(new object[] {
			"آخرین مانده وام و سپرده اعضاء",
			"لیست وام های پرداخت شده به اعضاء",
			"لیست اعضاء لغو عضویت شده",
			"خوشامد گویی به اعضای جدید",
			"کاهش و افزایش سپرده و واریزی مربوط به بدهی اعضاء",
			"لیست وام های منتظر پرداخت",
			"تغییرات قسط  اعضاء",
			"تغییرات مبلغ پاره سهام"});
			this.cmbSmsType.Location = new System.Drawing.Point(541, 37);
			this.cmbSmsType.Name = "cmbSmsType";
			this.cmbSmsType.Size = new System.Drawing.Size(290, 24);
			this.cmbSmsType.TabIndex = 21;
			this.cmbSmsType.SelectedIndexChanged += new System.EventHandler(this.cmbSmsType_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(837, 39);
			this.label1.Name = "label1";
			this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.label1.Size = new System.Drawing.Size(97, 21);
			this.label1.TabIndex = 20;
			this.label1.Text = ":نوع پیامک";
			// 
			// CreateSmses
			// 
			this.CreateSmses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CreateSmses.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
			this.CreateSmses.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.CreateSmses.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CreateSmses.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.CreateSmses.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CreateSmses.ImageKey = "OK.png";
			this.CreateSmses.ImageList = this.imageList1;
			this.CreateSmses.Location = new System.Drawing.Point(642, 23);
			this.CreateSmses.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
			this.CreateSmses.Name = "CreateSmses";
			this.CreateSmses.Size = new System.Drawing.Size(142, 30);
			this.CreateSmses.TabIndex = 34;
			this.CreateSmses.Text = "ایجاد پیامک در لیست زیر";
			this.CreateSmses.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.CreateSmses.UseCompatibleTextRendering = true;
			this.CreateSmses.UseVisualStyleBackColor = true;
			this.CreateSmses.Click += new System.EventHandler(this.CreateSmses_Click);
			// 
			// dgv2
			// 
			this.dgv2.AllowUserToAddRows = false;
			this.dgv2.AllowUserToDeleteRows = false;
			this.dgv2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgv2.BackgroundColor = System.Drawing.Color.White;
			this.dgv2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(186)))), ((int)(((byte)(213)))));
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9.75F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgv2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.LocalId,
			this.WebId,
			this.RowIndex2,
			this.delete,
			this.FirstName,
			this.LastName,
			this.PhoneNum,
			this.SmsText});
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9.75F);
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(232)))), ((int)(((byte)(197)))));
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgv2.DefaultCellStyle = dataGridViewCellStyle4;
			this.dgv2.EnableHeadersVisualStyles = false;
			this.dgv2.Location = new System.Drawing.Point(21, 63);
			this.dgv2.MultiSelect = false;
			this.dgv2.Name = "dgv2";
			this.dgv2.ReadOnly = true;
			this.dgv2.RowHeadersVisible = false;
			this.dgv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgv2.Size = new System.Drawing.Size(913, 316);
			this.dgv2.TabIndex = 35;
			this.dgv2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellContentClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.picHelpCreateSmses);
			this.groupBox1.Controls.Add(this.btnSave);
			this.groupBox1.Controls.Add(this.dgv2);
			this.groupBox1.Controls.Add(this.CreateSmses);
			this.groupBox1.Location = new System.Drawing.Point(12, 259);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(954, 396);
			this.groupBox1.TabIndex = 36;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "ایجاد و ثبت پیامک ها";
			// 
			// picHelpCreateSmses
			// 
			this.picHelpCreateSmses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picHelpCreateSmses.Image = global::LoanCenter.Properties.Resources.help1;
			this.picHelpCreateSmses.Location = new System.Drawing.Point(610, 23);
			this.picHelpCreateSmses.Name = "picHelpCreateSmses";
			this.picHelpCreateSmses.Size = new System.Drawing.Size(32, 28);
			this.picHelpCreateSmses.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picHelpCreateSmses.TabIndex = 37;
			this.picHelpCreateSmses.TabStop = false;
			this.picHelpCreateSmses.Click += new System.EventHandler(this.picHelpCreateSmses_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.BackColor = global::LoanCenter.Properties.Settings.Default.ButtonLowBackColor;
			this.btnSave.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::LoanCenter.Properties.Settings.Default, "ButtonLowBackColor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.ImageKey = "Floppy.png";
			this.btnSave.ImageList = this.imageList1;
			this.btnSave.Location = new System.Drawing.Point(308, 23);
			this.btnSave.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(164, 30);
			this.btnSave.TabIndex = 36;
			this.btnSave.Text = "ارسال و ثبت پیامک های زیر";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.UseCompatibleTextRendering = true;
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// LocalId
			// 
			this.LocalId.HeaderText = "LoacalId";
			this.LocalId.Name = "LocalId";
			this.LocalId.ReadOnly = true;
			this.LocalId.Visible = false;
			// 
			// WebId
			// 
			this.WebId.HeaderText = "WebId";
			this.WebId.Name = "WebId";
			this.WebId.ReadOnly = true;
			this.WebId.Visible = false;
			// 
			// RowIndex2
			// 
			this.RowIndex2.HeaderText = "رديف";
			this.RowIndex2.Name = "RowIndex2";
			this.RowIndex2.ReadOnly = true;
			this.RowIndex2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.RowIndex2.Width = 50;
			// 
			// delete
			// 
			this.delete.HeaderText = "";
			this.delete.Image = global::LoanCenter.Properties.Resources.Delete16;
			this.delete.Name = "delete";
			this.delete.ReadOnly = true;
			this.delete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.delete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.delete.Width = 30;
			// 
			// FirstName
			// 
			this.FirstName.HeaderText = "نام";
			this.FirstName.Name = "FirstName";
			this.FirstName.ReadOnly = true;
			// 
			// LastName
			// 
			this.LastName.HeaderText = "نام خانوادگی";
			this.LastName.Name = "LastName";
			this.LastName.ReadOnly = true;
			// 
			// PhoneNum
			// 
			this.PhoneNum.HeaderText = "شماره  همراه";
			this.PhoneNum.Name = "PhoneNum";
			this.PhoneNum.ReadOnly = true;
			this.PhoneNum.Width = 120;
			// 
			// SmsText
			// 
			this.SmsText.HeaderText = "متن پیامک";
			this.SmsText.Name = "SmsText";
			this.SmsText.ReadOnly = true;
			this.SmsText.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.SmsText.Width = 800;
			// 
			// frmCreateSmses
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(237)))), ((int)(((byte)(225)))));
			this.ClientSize = new System.Drawing.Size(991, 667);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox3);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCreateSmses";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ایجاد پیامک";
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picHelpDownloadpattern)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picHelpRequestPattern)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picHelpCreateSmses)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Values start at 1, so a default (zero) SmsState matches none of the named members.
		/// </summary>
		private enum SmsState
		{
			PreparedToSend = 1,
			Sent = 2,
			noSuccessfull = 3,
		}
	}
}
