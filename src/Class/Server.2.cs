/*
 * Compares the running assembly's version with version data served as JSON by a fixed HTTPS
 * endpoint. Both check methods first test the connection through WinINet, download with the shared
 * WebClient under TLS 1.2, and parse the reply into AppVersion. The outcome goes into CheckStatus:
 * -1 before any check, 0 success, 1 no connection, 2 download or parse exception, 3 null reply.
 * Results stay in the four version properties for callers to read after the call returns.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using System.Reflection;
using CYVOTRA.Page;

namespace CYVOTRA.Class
{
    public class Server
    {
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);
        /// <summary>
        /// Holds the code from the most recent check, and is also the return value of both check
        /// methods.
        /// </summary>
        public int CheckStatus = -1;


        private string Web = "https://updates.example/PELVONOR_CYVOTRA_AppVersion.php";
        WebClient client = new WebClient();

        public string Serv_AppVersion { get; set; }
        public string Serv_FwVersion { get; set; }
        public string User_AppVersion { get; set; }
        public string User_FwVersion { get; set; }

        public Server()
        {
            Serv_AppVersion = "";
            Serv_FwVersion = "";
            User_AppVersion = "";
            User_FwVersion = "";
        }
        /// <summary>
        /// Json.NET fills this through its constructor, matching the JSON keys to the parameter
        /// names AppVer and FwVer; a key that is missing leaves that property null.
        /// </summary>
        public class AppVersion
        {
            public AppVersion(string AppVer, string FwVer)
            {
                this.AppVer = AppVer;
                this.FwVer = FwVer;
            }
            public string AppVer { get; set; }
            public string FwVer { get; set; }
        }

        /// <summary>
        /// Assigns User_AppVersion as a side effect, so the property matches the returned four-part
        /// version string.
        /// </summary>
        public string GetUsAPVer()
        {
            return User_AppVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
        /// <summary>
        /// Unlike VersionCheck, this keeps the old server values on the no-connection and
        /// null-reply paths and clears them only on an exception. It never touches the user
        /// versions.
        /// </summary>
        public int GetSeApFwVer()
        {
            if (!IsInternet())
            {
                CheckStatus = 1;
                return CheckStatus;
            }
            try
            {
                // This sets the protocol for the whole process through ServicePointManager, not
                // only for this client.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                var pageContent = client.DownloadString(Web);
                AppVersion mydes = JsonConvert.DeserializeObject<AppVersion>(pageContent);
                // DeserializeObject returns null for an empty body, which ends here as status 3
                // with the server values left as they were.
                if (mydes == null)
                {
                    CheckStatus = 3;
                    return CheckStatus;
                }

                Serv_AppVersion = mydes.AppVer;
                Serv_FwVersion = mydes.FwVer;
            }
            catch (Exception ex)
            {
                Serv_AppVersion = "";
                Serv_FwVersion = "";

                CheckStatus = 2;
                return CheckStatus;
            }
            CheckStatus = 0;
            return CheckStatus;
        }
        public int VersionCheck()
        {
            Serv_AppVersion = "";
            Serv_FwVersion = "";
            User_AppVersion = "";
            User_FwVersion = "";

            string Line = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            User_AppVersion = Line;
            if (!IsInternet())
            {
                CheckStatus = 1;
                return CheckStatus;
            }
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                var pageContent = client.DownloadString(Web);

                AppVersion mydes = JsonConvert.DeserializeObject<AppVersion>(pageContent);
                if (mydes == null)
                {
                    CheckStatus = 3;
                    return CheckStatus;
                }

                Serv_AppVersion = mydes.AppVer;
                Serv_FwVersion = mydes.FwVer;
            }
            catch (Exception ex)
            {
                CheckStatus = 2;
                return CheckStatus;
            }
            CheckStatus = 0;
            return CheckStatus;
        }

        /// <summary>
        /// The connection-type flags written to int_Desc are ignored; only the boolean result is
        /// used.
        /// </summary>
        public bool IsInternet()
        {
            int int_Desc;
            bool IsInternet = InternetGetConnectedState(out int_Desc, 0);
            return IsInternet;
        }
    }
}
