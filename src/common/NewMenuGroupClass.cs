/*
 * Holds one menu group: its index, key, title, icon and the list of its menus, which starts empty
 * and is filled by `MenuManager`. The constructor picks the icon by matching the key. A key not
 * listed leaves the icon null, because there is no default here as there is for `NewMenuClass`.
 */
namespace Common
{
    using System;
    using System.Collections.Generic;
    using LoanCenter.Properties;
    using System.Windows.Forms;

    public class NewMenuGroupClass
    {
        public int Index;
        public string Key;
        public List<NewMenuClass> Menus = new List<NewMenuClass>();
        public string Title;
        public System.Drawing.Image icon = null;

        public NewMenuGroupClass(int Index, string Key, string Title)
        {
            this.Index = Index;
            this.Key = Key;
            this.Title = Title;
            SetImage();
        }

        /// <summary>
        /// Key matching is exact and case-sensitive, so a group key stored with different casing
        /// gets no icon.
        /// </summary>
        private void SetImage()
        {
            switch (Key)
            {
                case "MemberGroup":
                    icon = Resources.MemberGroups;
                    break;
                case "VamsGroup":
                    icon = Resources.VamsGroup;
                    break;
                case "EditsGroup":
                    icon = Resources.EditsGroup;
                    break;
                case "AccountingGroup":
                    icon = Resources.AccountingGroup;
                    break;
                case "SendAndRecieveGroup":
                    icon = Resources.SendAndRecieveGroup;
                    break;
                case "BasicTablesGroup":
                    icon = Resources.BasicTablesGroup;
                    break;
                case "RequestGroup":
                    icon = Resources.RequestGroup;
                    break;
                case "ReportsGroup":
                    icon = Resources.ReportsGroup;
                    break;
                case "SettingsGroup":
                    icon = Resources.SettingsGroup;
                    break;
                case "SupportGroup":
                    icon = Resources.SupportGroup;
                    break;
            }

        }
    }
}
