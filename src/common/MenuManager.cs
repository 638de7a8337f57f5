/*
 * Builds the menu tree shown to the current user. Groups are read from `MenuGroups` in `RowOrder`
 * order. For each group, the menus the user is granted in `usermenus` are read in their own row
 * order. A group with no granted menus is left out, and the entry "ViewFullBill" is always
 * dropped. Group and menu indexes are numbered from 1 without gaps over what is kept.
 */
namespace Common
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class MenuManager
    {
        public List<NewMenuGroupClass> GetAllMenus()
        {
            List<NewMenuGroupClass> ResultMenus = new List<NewMenuGroupClass>();

            common.DBAccess db = common.commonFunction.getDB("MenuGroups");

            db.SetOrderBy("RowOrder");

            DataSet ds = db.GetDataSet();

            DataTable MenuGroups = ds.Tables[0];

            // The order is cleared before the same `db` is reused for the per-group queries set
            // through `SelectSql`.
            db.RemoveOrderBy();

            NewMenuGroupClass NewMenuGroup;
            int i = 1;
            foreach (DataRow DR in MenuGroups.Rows)
            {
                NewMenuGroup = new NewMenuGroupClass(i, DR["GroupKey"].ToString(), DR["Title"].ToString());

                // Single quotes are doubled in the user name and group key so each value stays
                // inside its N'…' literal.
                db.SelectSql = "select m.MenuKey,m.Title from Menus m inner join usermenus um on m.MenuKey =um.MenuKey"
                    + " where (username=N'" + (common.Variables.User.Username ?? "").Replace("'", "''") + "' and m.GroupKey=N'" + DR["GroupKey"].ToString().Replace("'", "''") + "') order by m.roworder";

                ds = db.GetDataSet();

                // `i` only advances for groups that are kept, so indexes have no gaps. A group
                // whose only granted menu is "ViewFullBill" is still added, with an empty menu
                // list.
                if (common.commonFunction.isDataSetEmpty(ds)) continue;

                i++;

                DataTable Menus = ds.Tables[0];

                int j = 1;
                foreach (DataRow dr in Menus.Rows)
                {
                    if (dr["MenuKey"].ToString() == "ViewFullBill") continue;
                    NewMenuGroup.Menus.Add(new NewMenuClass(j,dr["MenuKey"].ToString(), dr["Title"].ToString()));
                    j++;
                }
                ResultMenus.Add(NewMenuGroup);
            }

            return ResultMenus;
        }

        /// <summary>
        /// Returns the list it is given unchanged.
        /// </summary>
        public List<NewMenuGroupClass> CheckAccessablity(List<NewMenuGroupClass> allMenus)
        {
            return allMenus;
        }
    }
}
