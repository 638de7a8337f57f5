namespace common
{
    using System;
    using System.Net;
    using LoanCenter.solrozaUpdate;
    using LoanCenter.Properties;
    using System.IO;
    
    /// <summary>
    /// System Updater calsss.
    /// </summary>
    public class SystemUpdater
    {
        /// <summary>
        /// Gets the web updater.
        /// </summary>
        /// <returns></returns>
        public SystemUpdaterWebService GetWebUpdater()
        {
            SystemUpdaterWebService webUpdater = new SystemUpdaterWebService();

            // Without the proxy setting the service keeps its default connection settings.
            if (Settings.Default.UseProxyServer)
            {
                WebProxy proxy = new WebProxy(Settings.Default.ProxyServer, Settings.Default.ProxyPort);

                // Credentials are attached only when a proxy user name is set; an empty name
                // leaves the proxy without credentials.
                if (!Settings.Default.ProxyUser.Equals(""))
                    proxy.Credentials = new NetworkCredential(Settings.Default.ProxyUser, Settings.Default.ProxyPassword);

                webUpdater.Proxy = proxy;
            }

            return webUpdater;
        }

        /// <summary>
        /// Determines whether [is system update exist].
        /// </summary>
        /// <param name="RemoteVersion">The remote version.</param>
        /// <param name="PublishDate">The publish date.</param>
        /// <returns>
        /// 	<c>true</c> if [is system update exist] [the specified remote version]; otherwise, <c>false</c>.
        /// </returns>
        public bool ExistSystemUpdate(ref long RemoteVersion, ref long PublishDate)
        {
            SystemUpdaterWebService webUpdater = new SystemUpdaterWebService();
            webUpdater = GetWebUpdater();

            bool flag;

            // A failure of the service call propagates to the caller, and the out values are left
            // unchanged.
            try { flag = webUpdater.ExistUpdate(vars.systemName); }
            catch (Exception ex) { throw ex; }
            if (flag)
            {
                // Both values are fetched only when the service reports an update, so on false
                // they keep whatever the caller passed in.
                RemoteVersion = webUpdater.GetLastVersion(vars.systemName);
                PublishDate = webUpdater.GetLastPublishDate(vars.systemName);

                // The service flag alone is not trusted; an update counts only when the remote
                // version is strictly greater than the running build, so an equal or older release
                // reports false.
                if (RemoteVersion <= Variables.SoftwareVersion)
                    flag = false;
            }
            return flag;

        }
        public long GetRemoteVersion()
        {
            SystemUpdaterWebService webUpdater =  GetWebUpdater();
            return webUpdater.GetLastVersion(vars.systemName);
        }
        public long GetRemotePublishDate()
        {
            SystemUpdaterWebService webUpdater = GetWebUpdater();
            return webUpdater.GetLastPublishDate(vars.systemName);
        }
        /// <summary>
        /// Gets the updated files URL.
        /// </summary>
        /// <returns></returns>
        public string[] GetUpdatedFilesURL(string UserName , int HashedPassword)
        {
            SystemUpdaterWebService webUpdater = GetWebUpdater();
            
            string[] fileURLs = null;
            // The caller supplies the already hashed password as an int; it is passed to the
            // service unchanged.
            fileURLs = webUpdater.GetUpdatedFilesURL_Etebar(vars.systemName , UserName , HashedPassword);
            return fileURLs;
        }
        /// <summary>
        /// Determines whether the specified file name is downloaded.[under SystemUpdate directory]
        /// </summary>
        /// <param name="FileName">Name of the file.</param>
        /// <returns>
        /// 	<c>true</c> if the specified file name is downloaded; otherwise, <c>false</c>.
        /// </returns>
        public bool IsDownloaded(string FileName)
        {
            // Both the folder and the file must exist under the install path; a missing folder is
            // reported as not downloaded.
            if (!Directory.Exists(commonFunction.getInstallPath() + "\\SystemUpdate\\DownLoaded"))
                return false;
            if (!File.Exists(commonFunction.getInstallPath() + "\\SystemUpdate\\DownLoaded\\" + FileName))
                return false;
            return true;
    }
    }
}
