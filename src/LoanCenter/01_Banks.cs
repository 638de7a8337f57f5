/*
 * Caches the rows of the BanksSetting table, ordered by ID, in a static list of BanksClass
 * objects. GetAllBanks fills the list on first use and returns null while it is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LoanCenter
{
    /// <summary>
    /// Data holder for one BanksSetting row.
    /// </summary>
    public class BanksClass
    {
        public string Name = "";
        public int OrganizationCode = 0;
        public int StageCode = 0;
        public string EmmployeeType = "";
        public int filialCode = 0;
        public long ID = 0;

    }

    public class Banks
    {
        public static List<BanksClass> AllBanks = new List<BanksClass>();

        public static void LoadAllBanks()
        {
            // Clears first, so calling this again replaces the cache instead of appending
            // duplicates.
            AllBanks.Clear();
            common.DBAccess db = common.commonFunction.getDB("BanksSetting");

            db.SetOrderBy("[ID]");
            System.Data.DataSet BanksDataSet = db.GetDataSet();

            // The dataset is already read, so the db object can be released before the rows are
            // processed.
            db.Clear();

            if (common.commonFunction.isDataSetEmpty(BanksDataSet))
            {
                return;
            }
            BanksClass RC;
            foreach (System.Data.DataRow dr in BanksDataSet.Tables[0].Rows)
            {
                RC = new BanksClass();
              
                RC.Name = dr["Name"].ToString();
                // Convert.ToInt32 and ToInt64 throw on an empty or non-numeric cell, leaving the
                // cache partly filled.
                RC.OrganizationCode = System.Convert.ToInt32(dr["OrganizationCode"].ToString());
                RC.StageCode = System.Convert.ToInt32(dr["StageCode"].ToString());
                RC.EmmployeeType = dr["EmmployeeType"].ToString();
                RC.filialCode = System.Convert.ToInt32(dr["filialCode"].ToString());
                RC.ID = System.Convert.ToInt64(dr["ID"].ToString());
               
                AllBanks.Add(RC);
            }
          
        }

      
        /// <summary>
        /// Like Regions.GetAllRegions: if the table is empty, every call queries the database again
        /// and returns null.
        /// </summary>
        public static BanksClass[] GetAllBanks()
        {
            if (AllBanks.Count == 0)
            {
                LoadAllBanks();
            }
            if (AllBanks.Count == 0)
                return null;
            return AllBanks.ToArray();
        }
    }
}
