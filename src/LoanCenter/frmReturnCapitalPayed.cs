/*
 * Lists capital-return records from the Esterdads table, or, when the state combo is at index 3,
 * capital-decrease accounting documents, for either members or their heirs, and offers list
 * printing, per-row or bulk slip printing and Excel export. LoadData picks one of four base
 * queries from chkVoras and the state index, then appends the date, state, person, heir, region
 * and bank conditions, then the GROUP BY needed by the index-3 queries, and binds the result to
 * dgv1. PrintFish rebuilds a similar query on its own and feeds a Stimulsoft slip report. The
 * IsFirstTime2 flag is shared by the constructor and the filter handlers: while it is true,
 * LoadData does nothing, so a batch of control changes costs one reload at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using WeifenLuo.WinFormsUI.Docking;
using common;
using Janus.Windows.GridEX;
using AccountingEngin;




namespace LoanCenter
{
	public partial class frmReturnCapitalPayed : DockContent
	{

		#region Cunstructor 
		/// <summary>
		/// The order matters: grid columns exist before any binding, and the combos and the date
		/// range (the last 30 days up to today) are set while IsFirstTime2 still holds its initial
		/// true value. Any load those steps trigger returns early, and the explicit LoadData at the
		/// end runs once with every filter in place.
		/// </summary>
		public frmReturnCapitalPayed()
		{
			InitializeComponent();
			SetUpGEXPayedLoans();
			FillBankCombo();
			faDate1.SetDate(DateTimeManager.subtractInteger( DateTimeManager.GetNowDateLong(),30));
			faDate2.SetDate(DateTimeManager.GetNowDateLong());
			Common.CF.FillActiveRegionsCombo(cmbRegion,true);
			FillPersonCombo();
			IsFirstTime2 = false;
		   LoadData();
		}
		
		#endregion
		#region CombosLoadAndLocalVariables
		/// <summary>
		/// Guard for LoadData. Handlers set it to true around steps that change several filters,
		/// then clear it and load once.
		/// </summary>
		private bool IsFirstTime2 = true;
		/// <summary>
		/// Member base query; the constant -1 AS HeirRow keeps its column set the same as the heir
		/// query's. It has no WHERE clause, because LoadData and PrintFish always append one that
		/// starts with " WHERE".
		/// </summary>
		private string SelectSQLMember= "SELECT     dbo.Personnel.PersonnelCode,  dbo.Personnel.LastName + ' ' + dbo.Personnel.FirstName AS NameAndFamily, dbo.Personnel.OrganizationalUnitDesc,   " +
		    " dbo.Personnel.AcountNum, dbo.ActiveRegions.Title AS RegionName, dbo.ActiveRegions.Code AS RegionCode,  dbo.ActiveRegions.ID AS RegionId, dbo.Esterdads.ID,   " +
			" dbo.Esterdads.MemberID, dbo.Esterdads.HeirId, dbo.Esterdads.ReqNum, dbo.Esterdads.RequestDate,  dbo.Esterdads.EsterdadState, dbo.Esterdads.OrderNumber,   " +
			" dbo.Esterdads.PaymentAmount, dbo.Esterdads.PayDate, dbo.Esterdads.docId, - 1 AS HeirRow,Member.MemberNum "+
										"  FROM         dbo.Member INNER JOIN                        dbo.Personnel ON dbo.Member.PersonelCode = dbo.Personnel.PersonnelCode INNER JOIN                        dbo.ActiveRegions ON dbo.Personnel.AreaCodeID = dbo.ActiveRegions.ID INNER JOIN                        dbo.Esterdads ON dbo.Member.ID = dbo.Esterdads.MemberID ";
		/// <summary>
		/// Heir form of the Esterdads query: the name and account come from Heir, MemberNum is
		/// HeirNum, and the person is reached through ParentPersonnelCode.
		/// </summary>
		string SelectSQLHeir = "SELECT     dbo.Personnel.PersonnelCode,  dbo.Heir.LastName + ' ' + dbo.Heir.FirstName AS NameAndFamily, dbo.Personnel.OrganizationalUnitDesc,   dbo.Heir.AccountNum AS AcountNum, dbo.ActiveRegions.Title AS RegionName,   "
			+ " dbo.ActiveRegions.Code AS RegionCode, dbo.ActiveRegions.ID AS RegionId,   dbo.Esterdads.ID, dbo.Esterdads.MemberID, dbo.Esterdads.HeirId, dbo.Esterdads.ReqNum,   dbo.Esterdads.RequestDate, dbo.Esterdads.EsterdadState, "+
							" dbo.Esterdads.OrderNumber, dbo.Esterdads.PaymentAmount, dbo.Esterdads.PayDate, dbo.Esterdads.docId, dbo.Heir.HeirRow,Heir.HeirNum as MemberNum  FROM         dbo.Heir INNER JOIN                        dbo.Personnel ON dbo.Heir.ParentPersonnelCode = dbo.Personnel.PersonnelCode INNER JOIN                        dbo.ActiveRegions ON dbo.Personnel.AreaCodeID = dbo.ActiveRegions.ID INNER JOIN                        dbo.Esterdads ON dbo.Heir.ID = dbo.Esterdads.HeirId";
		
		
		/// <summary>
		/// Used when the state combo is at index 3. It reads capital-decrease accounting documents
		/// instead of Esterdads and sums rr.debtor per document. ID is a docFormalId of the row,
		/// which PrintFish looks up for that row's slip. The constant columns (0 as EsterdadState
		/// and so on) keep the result shaped like the Esterdads queries, so the grid and slip code
		/// bind to either.
		/// </summary>
		string SelectSQLMemberBardashtSarmaye="SELECT     dbo.Personnel.PersonnelCode,  dbo.Personnel.LastName + ' ' + dbo.Personnel.FirstName AS NameAndFamily,  dbo.Personnel.OrganizationalUnitDesc,   "+
                            " dbo.Personnel.AcountNum, dbo.ActiveRegions.Title AS RegionName,  dbo.ActiveRegions.Code AS RegionCode,  dbo.ActiveRegions.ID AS RegionId ,max(rr.docFormalId) as ID,  Member.ID as MemberID,-1 as HeirId,0 as ReqNum,0 as RequestDate ,0 as EsterdadState,0 as OrderNumber,   "+
							" sum(rr.debtor) as PaymentAmount, rr.issueDate as PayDate,rr.docId,- 1 AS HeirRow,Member.MemberNum  FROM "+
							" dbo.Member INNER JOIN  dbo.Personnel ON dbo.Member.PersonelCode = dbo.Personnel.PersonnelCode INNER JOIN  dbo.ActiveRegions ON dbo.Personnel.AreaCodeID = dbo.ActiveRegions.ID inner join  "+
                            " dbo.MemberAcountIDs on dbo.Member.ID=dbo.MemberAcountIDs.MemberId inner join  dbo.kossooratCodes on dbo.MemberAcountIDs.KossoratCodeID=dbo.kossooratCodes.ID inner join  " +
		                    	" (select distinct docs.docId, docFormals.*  from docs inner join docRows on docs.docId=docRows.docId inner join "+
								" docMiddles on docRows.docRowId=docMiddles.docRowId inner join "+
								" docFormals on docMiddles.docMiddleId=docFormals.docMiddleId "+
								" where DocType=N'"+AccountingVariables.DocType_DecreaseCapital+"' and isManual=0) rr on MemberAcountIDs.AccountID=rr.accountId  ";
		/// <summary>
		/// Appended after every filter, because GROUP BY must follow WHERE. Every selected column
		/// that is not aggregated is listed, so each output row is one member, document and issue
		/// date. For example, debtor rows of 100 and 50 in one document become a single row with
		/// PaymentAmount 150, whose ID is the larger docFormalId.
		/// </summary>
		private string groupbyMember=" group by PersonnelCode,  LastName,FirstName , OrganizationalUnitDesc ,AcountNum,ActiveRegions.Title, ActiveRegions.Code, ActiveRegions.ID, Member.ID,docId,MemberNum,issueDate";
		/// <summary>
		/// Here MemberID is filled with Heir.ID, so the "MemberId IS NULL or &lt;=0" filter that
		/// LoadData applies to heir rows would remove every row; LoadData skips that filter at
		/// index 3.
		/// </summary>
		string SelectSQLHeirBardashtSarmaye="SELECT     dbo.Personnel.PersonnelCode,  dbo.Heir.LastName + ' ' + dbo.Heir.FirstName AS NameAndFamily,   dbo.Personnel.OrganizationalUnitDesc,   "+
                            " dbo.Heir.AccountNum AS AcountNum, dbo.ActiveRegions.Title AS RegionName,  "+
							" dbo.ActiveRegions.Code AS RegionCode, dbo.ActiveRegions.ID AS RegionId  ,max(rr.docFormalId) as ID,  Heir.ID as MemberID,Heir.ID as HeirId,0 as ReqNum,0 as RequestDate ,0 as EsterdadState,0 as OrderNumber,   "+
							" sum(rr.debtor) as PaymentAmount, rr.issueDate as PayDate,rr.docId,dbo.Heir.HeirRow,Heir.HeirNum as MemberNum  FROM dbo.Heir INNER JOIN  "+
                           " dbo.Personnel ON dbo.Heir.ParentPersonnelCode = dbo.Personnel.PersonnelCode INNER JOIN  dbo.ActiveRegions ON dbo.Personnel.AreaCodeID = dbo.ActiveRegions.ID INNER JOIN  "+
                            " dbo.HeirAcountIDs on dbo.Heir.ID=dbo.HeirAcountIDs.HeirID inner join  dbo.kossooratCodes on dbo.HeirAcountIDs.KossoratCodeID=dbo.kossooratCodes.ID inner join    "+
	                     " (select distinct docs.docId, docFormals.*  from docs inner join docRows on docs.docId=docRows.docId inner join  "+
						" docMiddles on docRows.docRowId=docMiddles.docRowId inner join  "+
						" docFormals on docMiddles.docMiddleId=docFormals.docMiddleId  "+
						" where DocType=N'"+AccountingVariables.DocType_DecreaseCapital+"' and isManual=0) rr on  rr.accountId=HeirAcountIDs.AccountID  ";

		
		/// <summary>
		/// Also groups on Heir.HeirRow, because that column is selected, and it lets the heir
		/// filter on Heir.HeirRow work with this query.
		/// </summary>
		private string	groupbyHeir=" group by PersonnelCode,  Heir.LastName,Heir.FirstName , OrganizationalUnitDesc ,Heir.AccountNum,ActiveRegions.Title, ActiveRegions.Code, ActiveRegions.ID,  Heir.ID,docId,Heir.HeirNum,issueDate,Heir.HeirRow";
		
		
		/// <summary>
		/// Fills cmbBank from BanksSetting, showing Name and using ID as both value and code. It
		/// clears first so that a second call does not duplicate items. With no rows the combo
		/// stays empty, its selectedValue stays -1, and LoadData adds no bank filter.
		/// </summary>
		void FillBankCombo()
		{
				DBAccess DB=commonFunction.getDB("Heir");
			cmbBank.Clear();

			DB.SetTableName("BanksSetting");
			DataSet ds=DB.GetDataSet();
			DB.Clear();
		
			if(!commonFunction.isDataSetEmpty(ds))
			{
				
				foreach(DataRow  dr in ds.Tables[0].Rows)
				{
					// Convert.ToInt64 throws if an ID is not numeric.
					cmbBank.Add(dr["Name"].ToString(),Convert.ToInt64(dr["ID"].ToString()),dr["ID"].ToString());
					
				}
			}

		
		}
		/// <summary>
		/// In heir mode the person search is limited to persons who have heirs; otherwise every
		/// person is searchable.
		/// </summary>
		void FillPersonCombo()
		{
			SearchFormItems item=Common.CF.GetAllPersonsSearchSetting();
			if(chkVoras.Checked)
			{item=Common.CF.GetAllPersonsHasHeirSearchSetting();}
			
			
		
			person.FillFromDb(commonFunction.getDB(),item);
		}

		/// <summary>
		/// Clears the heir list and resets its selection before the early return, so that in member
		/// mode no heir ID above 0 is left to filter on.
		/// </summary>
		void ShowVoras()
		{
			cmbVoras.Clear();
			cmbVoras.SelectedValue=-1;

			if(!chkVoras.Checked)
				return;
			DBAccess DB=commonFunction.getDB("Heir");
			// Single quotes are doubled so the code stays inside the N'...' literal; a null code
			// becomes an empty string.
			string parentCode=(person.SelectedItem.Code ?? "").Replace("'","''");
			string condition="(ParentPersonnelCode=N'"+parentCode+"')";
			DB.SetCondition(condition);
			DataSet ds=DB.GetDataSet();
			DB.Clear();
		
			if(commonFunction.isDataSetEmpty(ds))
				return;
			
			foreach(DataRow  dr in ds.Tables[0].Rows)
			{
				// Each item's value and code are the HeirRow, and its text is "[Relation]First
				// Last".
				cmbVoras.AddItem(Convert.ToInt32(dr["HeirRow"].ToString()),"["+dr["Relation"].ToString()+"]"+dr["FirstName"].ToString()+" "+dr["LastName"].ToString(),dr["HeirRow"].ToString());
			}
			// With exactly one heir, that heir is selected at once, taking the value from the ID
			// column of the item table.
			if(cmbVoras.Items.Rows.Count==1)
			{
				cmbVoras.SelectedValue= Convert.ToInt64(cmbVoras.Items.Rows[0]["ID"].ToString());
			}
			
			
		}

		#endregion
		#region Public Methods
		
		/// <summary>
		/// The column keys must match the query's column names for binding. The exceptions are
		/// RowIndex, which FormattingRow fills, and PrintFish, which is an action link. PrintMode
		/// decides which columns appear when Print_Click prints the grid.
		/// </summary>
		void SetUpGEXPayedLoans()
		{

			GridEXTable tableLayout =new GridEXTable();
			#region Add Column


			GridEXColumn column0 = tableLayout.Columns.Add("RowIndex", ColumnType.Text,EditType.NoEdit);
			column0.Caption="رديف";
			column0.Width =73;
			column0.Key ="RowIndex";
			column0.PrintMode=ColumnPrintMode.DisplayContent;
			
			// Hidden, but GEXPayedList_LinkClicked reads it to know which record's slip to print.
			GridEXColumn column01 = tableLayout.Columns.Add("ID", ColumnType.Text,EditType.NoEdit);
			column01.Caption="شناسه";
			column01.Width =73;
			column01.Key ="ID";
			column01.Visible =false ;
			column01.PrintMode=ColumnPrintMode.NoPrint;

			
			GridEXColumn column1=tableLayout.Columns.Add("PayDate",ColumnType.Text);
			column1.Caption="تاريخ پرداخت";
			column1.Width =73;
			column1.Key ="PayDate";
			// The date is a long; the mask splits its digits, so 12345678 is shown as 1234/56/78.
			column1.FormatString="####/##/##";
			column1.PrintMode=ColumnPrintMode.NoPrint;
			
			
			GridEXColumn column2 = tableLayout.Columns.Add("PersonnelCode", ColumnType.Text);
			column2.Caption="کد پرسنلی";
			column2.Width =73;
			column2.Key ="PersonnelCode";
			column2.PrintMode=ColumnPrintMode.DisplayContent;

			GridEXColumn column4 = tableLayout.Columns.Add("NameAndFamily", ColumnType.Text);
			column4.Caption="نام خانوادگی و نام";
			column4.Width =150;
			column4.Key ="NameAndFamily";
			column4.PrintMode=ColumnPrintMode.DisplayContent;
			

			GridEXColumn column5 = tableLayout.Columns.Add("PaymentAmount", ColumnType.Text);
			column5.Caption="مبلغ استرداد";
			column5.Width =120;
			column5.Key ="PaymentAmount";
			column5.PrintMode=ColumnPrintMode.DisplayContent;
		
		
			GridEXColumn column7 = tableLayout.Columns.Add("RegionName", ColumnType.Text);
			column7.Caption="نام منطقه";
			column7.Width =150;
			column7.Key ="RegionName";
			column7.PrintMode=ColumnPrintMode.NoPrint;

			GridEXColumn column8 = tableLayout.Columns.Add("AcountNum",ColumnType.Text);
			column8.Caption="شماره حساب";
			column8.Width =130;
			column8.Key ="AcountNum";
			column8.PrintMode=ColumnPrintMode.DisplayContent;


			// A link column showing the print icon; clicking it is handled in
			// GEXPayedList_LinkClicked.
			GridEXColumn column10 = tableLayout.Columns.Add("PrintFish", ColumnType.LinkLabel);
			column10.Width =25;
			column10.Key ="PrintFish";
			column10.Image=Properties.Resources.print_16;
			column10.PrintMode=ColumnPrintMode.NoPrint;

			GridEXColumn column12 = tableLayout.Columns.Add("MemberNum",ColumnType.Text);
			column12.Caption="شماره عضویت";
			column12.Width =130;
			column12.Key ="MemberNum";
			column12.PrintMode=ColumnPrintMode.DisplayContent;


			
			
			#endregion

			dgv1.RootTable = tableLayout;
		}

		/// <summary>
		/// Builds the SQL in this order: base query, WHERE with the date range, AND conditions,
		/// GROUP BY. The order has to stay as it is, because each appended piece relies on what
		/// came before it.
		/// </summary>
		void LoadData()
		{
			if(IsFirstTime2)
				return;
			DataTable dt=new DataTable("PayedReturnCapitalsDT");
			dt.Clear();
			string SelectSQL=SelectSQLMember;
			if(chkVoras.Checked)
			{
				if(cmbEsterdadState.SelectedIndex==3)
					SelectSQL=SelectSQLHeirBardashtSarmaye ;
				else
					SelectSQL=SelectSQLHeir ;

			}
			else
			{
				if(cmbEsterdadState.SelectedIndex==3)
					SelectSQL=SelectSQLMemberBardashtSarmaye ;
				else
					SelectSQL=SelectSQLMember;
			}
			// Index 3 filters on the document issue date and keeps only kossoorat codes with
			// IsGhest=0. Index 2 also keeps rows whose payDate is 0. Both bounds are inclusive:
			// with dates 100 and 200 as longs, payDate values from 100 through 200 pass.
			if(cmbEsterdadState.SelectedIndex==3)
				SelectSQL=SelectSQL+" WHERE   (rr.issueDate >= "+faDate1.GetDateLong().ToString()+")AND(rr.issueDate <= "+faDate2.GetDateLong().ToString()+") and KossooratCodes.IsGhest=0 ";
			else
			{
				if(cmbEsterdadState.SelectedIndex==2)
					SelectSQL=SelectSQL+" WHERE   ((payDate >= "+faDate1.GetDateLong().ToString()+")AND(payDate <= "+faDate2.GetDateLong().ToString()+") or payDate=0 ) ";
				else
			SelectSQL=SelectSQL+" WHERE   (payDate >= "+faDate1.GetDateLong().ToString()+")AND(payDate <= "+faDate2.GetDateLong().ToString()+") ";
						}

			// Index 1 keeps only EsterdadState 32 and index 2 keeps every other state. Indexes 0
			// and 3 add no state condition.
			if(cmbEsterdadState.SelectedIndex==1)
			{
				SelectSQL=SelectSQL+"AND(EsterdadState="+32 +")";
			
			}
			else if(cmbEsterdadState.SelectedIndex==2)
			{
				SelectSQL=SelectSQL+"AND(EsterdadState<>"+32 +")";
			
			}
			// If the code does not parse, TryParse leaves 0 and the filter becomes
			// PersonnelCode=0.
			if(person.SelectedItem.ID>0)
			{
				long personnelCode;
				long.TryParse(person.SelectedItem.Code, out personnelCode);
				SelectSQL=SelectSQL+"AND(PersonnelCode="+personnelCode.ToString()+")";
			}
			if(chkVoras.Checked)
			{
				// Limits heir-mode Esterdads rows to those with no member ID. This is skipped at
				// index 3, where MemberID holds Heir.ID.
				if(cmbEsterdadState.SelectedIndex!=3)

					SelectSQL+="AND((MemberId IS NULL)OR(MemberId<=0))";
				if(cmbVoras.SelectedItem.ID>0)
				{
					// Uses the heir table's qualified column; this exists only in the heir base
					// queries, which chkVoras guarantees here.
					SelectSQL=SelectSQL+"AND(Heir.HeirRow="+cmbVoras.SelectedItem.ID.ToString()+")";
				}

			}
			if(cmbRegion.selectedValue>0)
			{
				SelectSQL=SelectSQL+"AND(ActiveRegions.ID="+cmbRegion.selectedValue.ToString()+")";
			
			}
			// The bank filter goes through regions: it keeps rows whose region has the chosen
			// BankType.
			if(cmbBank.selectedValue>0)
			{
				SelectSQL=SelectSQL+"AND(dbo.ActiveRegions.ID IN (SELECT ID FROM ActiveRegions WHERE BankType="+cmbBank.selectedValue.ToString()+"))";
			
			}
			
			// GROUP BY is appended only for the two index-3 queries, matching the base query that
			// was picked.
			if(cmbEsterdadState.SelectedIndex==3)
			{
				if(chkVoras.Checked)
					SelectSQL+=groupbyHeir;
				else
					SelectSQL+=groupbyMember;
		}
		DBAccess DB=commonFunction.getDB();
			DB.SelectSql=SelectSQL;
			DataSet ds=DB.GetDataSet();
		
			// With no rows, binding to null empties the grid rather than leaving the previous
			// result on screen.
			if(commonFunction.isDataSetEmpty(ds))
			{
				dgv1.SetDataBinding(null,"PayedReturnCapitalsDT");
			}
			 else
			{
			   dt=ds.Tables[0].Copy();
			
			
		dgv1.SetDataBinding(dt,"PayedReturnCapitalsDT");
			}
		// Totals are set after each binding: the sum of amounts and the count of rows through
		// RegionName. The total row itself is visible only while Print_Click prints.
		dgv1.RootTable.Columns["PaymentAmount"].AggregateFunction =AggregateFunction.Sum;
		dgv1.RootTable.Columns["RegionName"].AggregateFunction =AggregateFunction.Count;
			dgv1.RootTable.TotalRowFormatStyle.BackColor =Color.LightYellow;
			
			DB.Clear();
		}
		#endregion

		#region Form Action
		private void faDate1_DateChanged(object sender, EventArgs e)
		{

			LoadData();
		}
		private void faDate2_DateChanged(object sender, EventArgs e)
		{

			LoadData();
		}
		
		/// <summary>
		/// The row number is taken from the row's AbsolutePosition when the row is formatted, not
		/// from the query.
		/// </summary>
		private void GEXPayedList_FormattingRow(object sender, RowLoadEventArgs e)
		{
			e.Row.Cells["RowIndex"].Text =e.Row.AbsolutePosition.ToString();
			e.Row.Cells["PrintFish"].ToolTipText="چاپ فيش";

			
		}

		#region Print Form
		
		#endregion

		

		#region Button Event Handler

		/// <summary>
		/// Uses saved print options when a file exists for this form and grid; otherwise po is null
		/// and the last argument tells print to work without them. The total row is switched on
		/// only for the duration of the print call.
		/// </summary>
		private void Print_Click(object sender, EventArgs e)
		{
			PrintedOption po = null;
			if (File.Exists(PrintManagment.GetPrintOptionFileName(this, null, dgv1)))
			{
				po = PrintManagment.GetPrintedOptions(PrintManagment.GetPrintOptionFileName(this, null, dgv1));
			}
			
			PrintDataGridEX pd = new PrintDataGridEX();
			dgv1.TotalRow =Janus.Windows.GridEX.InheritableBoolean.True;
			pd.print(dgv1, this, po, po == null);
			dgv1.TotalRow =Janus.Windows.GridEX.InheritableBoolean.False;
			
		}
		/// <summary>
		/// The hidden ID holds an Esterdads ID, or at index 3 the max docFormalId, and PrintFish
		/// filters on the matching column for the current state index.
		/// </summary>
		private void GEXPayedList_LinkClicked(object sender, ColumnActionEventArgs e)
		{
			if(e.Column.Key.Equals("PrintFish"))
			{
				long esID=Convert.ToInt64(dgv1.CurrentRow.Cells["ID"].Value.ToString());
				PrintFish(esID);

			}
		}	
		/// <summary>
		/// -1 means no single record, so PrintFish prints slips for every record that matches the
		/// current date, state, person and region filters.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			PrintFish(-1);
		}
		
		/// <summary>
		/// Queries the database again rather than reading the grid. Unlike LoadData, the bulk
		/// branch requires a positive amount and adds no bank, heir-selection or MemberId
		/// condition, so its rows are not always the grid's rows. Every slip field is stored as
		/// text.
		/// </summary>
		void PrintFish(long esterdadId)
		{
			
			DataTable dtPrintEsterdad=new DataTable();
			DataColumn co1=new DataColumn("PersonCode",typeof(string));
			DataColumn co2=new DataColumn ("NameAndFamily",typeof(string));
			DataColumn co5=new DataColumn ("VarizDate",typeof(string));
			DataColumn co16=new DataColumn ("AllAmount",typeof(string));
		
			DataColumn co17=new DataColumn ("KarmozdAmount",typeof(string));
			DataColumn co18=new DataColumn ("PayedAmount",typeof(string));
			DataColumn co19=new  DataColumn("Account",typeof(string));
			DataColumn co20=new DataColumn("RegionName",typeof(string));
			DataColumn co22=new DataColumn("OrganizationalUnitDesc",typeof(string));
			DataColumn co23=new DataColumn("MemberNum",typeof(string));
		
            
			dtPrintEsterdad.Columns.Add(co1);
			dtPrintEsterdad.Columns.Add(co2);
			dtPrintEsterdad.Columns.Add(co5);
			dtPrintEsterdad.Columns.Add(co16);
		
			dtPrintEsterdad.Columns.Add(co17);
			dtPrintEsterdad.Columns.Add(co18);
			dtPrintEsterdad.Columns.Add(co19);
			dtPrintEsterdad.Columns.Add(co20);
			dtPrintEsterdad.Columns.Add(co22);
			dtPrintEsterdad.Columns.Add(co23);

			int recordC=0;
			string SelectSQL=SelectSQLMember;
			if(chkVoras.Checked)
			{
				if(cmbEsterdadState.SelectedIndex==3)
					SelectSQL=SelectSQLHeirBardashtSarmaye ;
				else
					SelectSQL=SelectSQLHeir ;

			}
			else
			{
				if(cmbEsterdadState.SelectedIndex==3)
					SelectSQL=SelectSQLMemberBardashtSarmaye ;
				else
					SelectSQL=SelectSQLMember;
			}
			if(esterdadId>0)
			{
				if(cmbEsterdadState.SelectedIndex==3)
				{
					// A single document still needs the GROUP BY so its debtor rows are summed
					// into one slip, as in the grid.
					if(chkVoras.Checked)
						SelectSQL=SelectSQL+" WHERE rr.docFormalId="+esterdadId.ToString()+" and KossooratCodes.IsGhest=0 "+groupbyHeir;
					else
						SelectSQL=SelectSQL+" WHERE rr.docFormalId="+esterdadId.ToString()+" and KossooratCodes.IsGhest=0 "+groupbyMember;
					
				}
				else				
					SelectSQL=SelectSQL+" WHERE Esterdads.ID="+esterdadId.ToString();
			}
			else
			{
				if(cmbEsterdadState.SelectedIndex==3)
				{
					if(chkVoras.Checked)
					 SelectSQL=SelectSQL+" WHERE   (rr.issueDate >= "+faDate1.GetDateLong().ToString()+")AND(rr.issueDate <= "+faDate2.GetDateLong().ToString()+") and (KossooratCodes.IsGhest=0) AND(rr.debtor>0)";
					else
						SelectSQL=SelectSQL+" WHERE   (rr.issueDate >= "+faDate1.GetDateLong().ToString()+")AND(rr.issueDate <= "+faDate2.GetDateLong().ToString()+") and (KossooratCodes.IsGhest=0) AND(rr.debtor>0)";
				}
				else
					SelectSQL=SelectSQL+" WHERE   (PayDate >= "+faDate1.GetDateLong().ToString()+")AND(PayDate <= "+faDate2.GetDateLong().ToString()+") AND(PaymentAmount>0)";

				if(cmbEsterdadState.SelectedIndex==1)
				{
					SelectSQL=SelectSQL+"AND(EsterdadState="+32 +")";
			
				}
				else if(cmbEsterdadState.SelectedIndex==2)
				{
					SelectSQL=SelectSQL+"AND(EsterdadState<>"+32 +")";
			
				}
				if(person.SelectedItem.ID>0)
				{
					long personnelCode;
					long.TryParse(person.SelectedItem.Code, out personnelCode);
					SelectSQL=SelectSQL+"AND(PersonnelCode="+personnelCode.ToString()+")";
				}

				if(cmbRegion.selectedValue>0)
				{
					SelectSQL=SelectSQL+"AND(ActiveRegions.ID="+cmbRegion.selectedValue.ToString()+")";
			
				}
				if(cmbEsterdadState.SelectedIndex==3)
					SelectSQL+=chkVoras.Checked?groupbyHeir:groupbyMember;
			}

			DBAccess DB=commonFunction.getDB();
			DB.SelectSql=SelectSQL;
			DataSet ds=DB.GetDataSet();
			if(!commonFunction.isDataSetEmpty(ds))
			{
				foreach(DataRow dr in ds.Tables[0].Rows)
				{
					DataRow drpe=dtPrintEsterdad.NewRow();
					drpe["PersonCode"]=commonFunction.getFarsiText(dr["PersonnelCode"].ToString());
					drpe["NameAndFamily"]=commonFunction.getFarsiText(dr["NameAndFamily"].ToString());
					// At index 3, PayDate is the document issue date. The long date is converted
					// to display form and then passed through getFarsiText.
					drpe["VarizDate"]=commonFunction.getFarsiText(DateTimeManager.ChangeDate(Convert.ToInt64(dr["PayDate"].ToString())));
					if(dr["AcountNum"]!=null)
					{
						drpe["Account"]=commonFunction.getFarsiText(dr["AcountNum"].ToString());
					}
					else
						drpe["Account"]="";
					if(dr["OrganizationalUnitDesc"]!=null)
					{
						drpe["OrganizationalUnitDesc"]=commonFunction.getFarsiText(dr["OrganizationalUnitDesc"].ToString());
					}
					else
						drpe["OrganizationalUnitDesc"]="";
						drpe["RegionName"]=commonFunction.getFarsiText(dr["RegionName"].ToString());

				// The amount is read as a double, formatted as currency text, then passed through
				// getFarsiText.
				double allAmount=Convert.ToDouble(dr["PaymentAmount"].ToString());
				
				drpe["AllAmount"]=commonFunction.getFarsiText(commonFunction.changeToCurencyText(allAmount.ToString()));

				drpe["MemberNum"] = commonFunction.getFarsiText(dr["MemberNum"].ToString());
				
				

					dtPrintEsterdad.Rows.Add(drpe);
					// Logs one print event for each slip, keyed by the row's personnel code.
					EventsLogManager.SaveEvent(new EventsLogClass("ليست استردادها","چاپ سرمايه پرداخت شده " + dr["NameAndFamily"].ToString() ,Convert.ToInt64(dr["PersonnelCode"].ToString()),0, EventLogOperation.Print ));
				}
				recordC=ds.Tables[0].Rows.Count;

			}
			// With no rows, no report is loaded or shown.
			if(recordC>0)
			{
					// The slip layout is an encrypted report resource, and the table is registered
					// under the name "data", which DataBand1 is pointed to below.
					stiReport1.LoadEncryptedReport(Properties.Resources.ReturnCapitalFishes,"REPORT_PASSWORD");
					stiReport1.RegData("data", dtPrintEsterdad);
				// The SandooghName report variable changes with the fund type: one fixed title for
				// Zaroori, the configured title for Etebar, and another fixed title for any other
				// type.
				if(AppSetting.SandooghType==SandooghTypes.Zaroori)
				{
					((Stimulsoft.Report.Components.StiExpression)stiReport1.Dictionary.Variables["SandooghName"]).Value="صندوق وام ضروری";
				}
				else if(AppSetting.SandooghType==SandooghTypes.Etebar)
				{
					((Stimulsoft.Report.Components.StiExpression)stiReport1.Dictionary.Variables["SandooghName"]).Value=AppSetting.ReportTitleForEtebar;
				}
				else
				{
					((Stimulsoft.Report.Components.StiExpression)stiReport1.Dictionary.Variables["SandooghName"]).Value="صندوق قرض الحسنه";
				}			((Stimulsoft.Report.Components.StiDataBand)stiReport1.Pages[0].Components["DataBand1"]).DataSourceName="data";
					
				    stiReport1.Show();
			}
		
			
			DB.Clear();
	
		}
		#endregion

		/// <summary>
		/// Opens the print-options dialog for this form and grid; Print_Click looks for an options
		/// file keyed by the same pair.
		/// </summary>
		private void btnPrintSetting_Click(object sender, EventArgs e)
		{
			frmGetPrintOption Fpo = new frmGetPrintOption(this, dgv1);
			Fpo.ShowDialog();	
		}

		/// <summary>
		/// In heir mode the heir list is rebuilt with loading held off, so resetting the heir
		/// selection does not reload on its own, and then one load runs.
		/// </summary>
		void person_ItemSelected(object sender, ItemSelectedEventArgs e)
		{

			if(chkVoras.Checked)
			{
				IsFirstTime2=true;
				ShowVoras();
				IsFirstTime2=false;
			}
			LoadData();
		}

		void cmbRegion_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadData();
		}

		void cmbEsterdadState_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadData();
		}

		/// <summary>
		/// Switching between member and heir mode clears both selections, enables the heir controls
		/// only in heir mode, and refills the person search for that mode. The flag turns all of
		/// this into a single reload.
		/// </summary>
		void chkVoras_CheckedChanged(object sender, EventArgs e)
		{

			IsFirstTime2=true;
			cmbVoras.SelectedValue=-1;
			person.SelectedValue=-1;
			cmbVoras.Enabled=chkVoras.Checked;
			label6.Enabled=chkVoras.Checked;

			FillPersonCombo();
			IsFirstTime2=false;
			LoadData();
		
		}

		void cmbVoras_ItemSelected(object sender, ItemSelectedEventArgs e)
		{
			LoadData();
		}

		/// <summary>
		/// Key handling is passed to the shared handler; KeyPreview on the form routes keys here
		/// first.
		/// </summary>
		private void frmReturnCapitalPayed_KeyDown(object sender, KeyEventArgs e)
		{
			string keyCode = e.KeyCode.ToString().ToUpper();
			Common.CF.HandleKeyDown(this, sender, e);

		}

		private void cmbBank_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadData();
		}

		#endregion

		/// <summary>
		/// The export itself runs in saveFileDialog1_FileOk, which is called only when the user
		/// confirms a file name.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			saveFileDialog1.ShowDialog();
			
		}

		/// <summary>
		/// FileMode.Create overwrites an existing file. GridInfoExport is bound to dgv1, so it
		/// writes the grid as shown. After export, Explorer opens on the file's folder, and any
		/// exception shows a message instead.
		/// </summary>
		private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{ 
				System.IO.FileStream f = new System.IO.FileStream(saveFileDialog1.FileName, FileMode.Create); 
				GridInfoExport.Export(f); 
				f.Close();
				System.IO.FileInfo f1 = new FileInfo(saveFileDialog1.FileName);
				string dir=f1.DirectoryName;

				Process prs = new Process();
				prs.StartInfo.FileName = "explorer.exe";
				prs.StartInfo.Arguments = dir;
				prs.Start();
			}
			catch
			{
				FarsiMSGBox.Show("خطائی پیش آمد، لطفا دروباره تلاش نمائید");
			} 
		
		}


	


	}
}
