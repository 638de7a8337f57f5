/*
 * Holds process-wide static settings: version numbers, office and fiscal-year context, and the
 * current user, which any code can read or overwrite.
 */
using System.Collections.Generic;
using Common;


namespace common
{
    /// <summary>
    /// Global System Variables.
    /// </summary>
    public class Variables
    {
        public Variables()
        {
        }
        
        public static int dbVersion = 14040905;
        /// <summary>
        /// ExistSystemUpdate reports an update only when the remote version is strictly greater
        /// than this, so a remote 14041005 yields false.
        /// </summary>
        public static int SoftwareVersion = 14041005;
        
        
        public static int MustBeGetNewVersion = 139203;

        public static string OfficeName = "";
        public static long OfficeId = -1;
        public static long DaraeiCode = -1;
        public static long FiscalYearId = -1;

        /// <summary>
        /// Stays null until assigned, so readers must check it before use.
        /// </summary>
        public static UserDetail User = null;
        public static int CountofRows = 26;


    }

    public  class UserDetail
    {
        public string Username ;
        public string FirstName ;
        public string LastName ;

        public List<Rules> rules = new List<Rules>();
    }


}
