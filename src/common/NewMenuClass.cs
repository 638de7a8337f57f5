/*
 * Holds one menu entry: its index, key, title, a `Show` flag that starts true, and an icon. The
 * constructor stores the values and then picks the icon from the project resources by matching the
 * key.
 */
using System;
using System.Windows.Forms;
using LoanCenter.Properties;

namespace Common
{
    public class NewMenuClass 
    {
        public string Key;
        public string Title;
        public int Index = 0;
        public System.Drawing.Image icon = null;
        public bool Show = true;

        public NewMenuClass(int Index, string Key, string Title)
        {
            this.Index = Index;
            this.Key = Key;
            this.Title = Title;
            SetImage();
        }
         
        /// <summary>
        /// Starts from `DefaultMenuItem`, so any key not listed keeps that icon. Matching is exact
        /// and case-sensitive: "addmember" would not match "AddMember" and would get the default
        /// icon.
        /// </summary>
        private void SetImage()
        {
            icon = Resources.DefaultMenuItem;
            switch (Key)
            {
                case "AddMember":
                    icon = Resources.addmember;
                    break;
                case "MembersStatics":
                    icon = Resources.MamberList;
                    break;
                case "RepealMembership":
                    icon = Resources.Removember;
                    break;
                case "ViewMemberFacture":
                    icon = Resources.billmember;
                    break;
                case "ViewFullBill":
                    icon = Resources.billFullMember;
                    break;
                case "DesignReaport":
                    icon = Resources.DesignReaport;
                    break;
                case "SearchDocs":
                    icon = Resources.DocsList;
                    break;
                case "NoPayGhest":
                    icon = Resources.NoPayGhest;
                    break;
                case "VarizList":
                    icon = Resources.VarizList;
                    break;
                case "SetRegions":
                    icon = Resources.SetRegions;
                    break;
                case "VamSetting":
                    icon = Resources.Change_16;
                    break;
                case "AccountingSetting":
                    icon = Resources.Cheque;
                    break;
                case "DefineHayatModire":
                    icon = Resources.SessionsImg;
                    break;
                case "ChangePassword":
                    icon = Resources.AdminAndModTalk;
                    break;
                case "UserMenuAccessSetting":
                    icon = Resources.InvertCheck;
                    break;
                case "UsersList":
                    icon = Resources.adamakha;
                    break;

                // The font setting and all three cheque print settings share the same print icon.
                case "SetPrintFonts":
                    icon = Resources.print_16;
                    break;  
                case "SetChequePrintSettingSiba":
                    icon = Resources.print_16;
                    break;
                case "SetChequePrintSettingSepehr":
                    icon = Resources.print_16;
                    break;
                case "SetChequePrintSettingJam":
                    icon = Resources.print_16;
                    break;

                case "SetSystemDate":
                    icon = Resources.date;
                    break;
                case "SetDatabaseConnection":
                    icon = Resources.database;
                    break;
                // "ColorSetting" uses the same database icon as "SetDatabaseConnection".
                case "ColorSetting":
                    icon = Resources.database;
                    break;

                case "CreateBackup":
                    icon = Resources.Floppy;
                    break;
                case "RestoreBackup":
                    icon = Resources.vista_backup_icon;
                    break;
                case "SetBackupPath":
                    icon = Resources.Payment_32;
                    break;
                case "setSoftWareCertificate":
                    icon = Resources.Certificate; 
                    break;
                case "ViewEvents":
                    icon = Resources.ViewEvents;
                    break;
                case "ShowSystemUpdaterForm":
                    icon = Resources.ShowSystemUpdaterForm;
                    break;
                // All three web site entries share one browser icon.
                case "WebSiteVezarat":
                    icon = Resources.IE;
                    break;
                case "WebSiteOstan":
                    icon = Resources.IE;
                    break;
                case "CompanyWebSite":
                    icon = Resources.IE;
                    break;
                    case "AnyDesk":
                    icon = Resources.AnyDesk;
                    break;
            }

        }
    }
}
