/*
 * Checks for program updates. VersionCheck stores the running assembly's version and, when WinINet
 * reports a connection, downloads a JSON document from Web into Serv_AppVersion and
 * Serv_FwVersion. GetSeApFwVer does the same download without touching the user fields. Each check
 * returns and stores a code in CheckStatus: 0 success, 1 no connection, 2 the download or parse
 * threw, 3 the JSON parsed to null, and -1 until a check runs.
 */
using Newtonsoft.Json;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace CYVOTRA.Class
{
    public class Server
    {
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

        public Server()
        {
            this.Serv_AppVersion = "";
            this.Serv_FwVersion = "";
            this.User_AppVersion = "";
            this.User_FwVersion = "";
        }

        public int CheckStatus = -1;

        public string Serv_AppVersion { get; set; }
        public string Serv_FwVersion { get; set; }

        public string User_AppVersion { get; set; }
        public string User_FwVersion { get; set; }

        private string Web = "https://www.vendor.example/PELVONOR_CYVOTRA_AppVersion.php";
        private System.Net.WebClient client = new System.Net.WebClient();
        public class AppVersion
        {
            /// <summary>
            /// AppVersion has no parameterless constructor, so Json.NET builds it through this one
            /// and matches the JSON property names to the parameter names without regard to case.
            /// </summary>
            public AppVersion(string AppVer, string FwVer)
            {
                this.AppVer = AppVer;
                this.FwVer = FwVer;
            }
            public string AppVer { get; set; }
            public string FwVer { get; set; }
        }

        public string GetUsAPVer()
        {
            return this.User_AppVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
        public int GetSeApFwVer()
        {
            if (!this.IsInternet()) return this.CheckStatus = 1;

            try
            {
                // This sets the protocol for every later ServicePointManager connection in the
                // process, not only this request; it must come before DownloadString so the HTTPS
                // handshake uses TLS 1.2.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                AppVersion app = JsonConvert.DeserializeObject<AppVersion>(client.DownloadString(Web));

                // An empty body or a literal null deserializes to null, so this returns 3 and the
                // server fields keep their earlier values.
                if (app == null) return this.CheckStatus = 3;


                this.Serv_AppVersion = app.AppVer;
                System.Console.WriteLine("@@@ Server APP ver is :" + Serv_AppVersion);
                this.Serv_FwVersion = app.FwVer;
            }
            catch (Exception)
            {
                this.Serv_AppVersion = "";
                this.Serv_FwVersion = "";
                return this.CheckStatus = 2;
            }
            

            return this.CheckStatus = 0;
        }

        public int VersionCheck()
        {
            // Unlike GetSeApFwVer, all four fields are cleared first, so after any failed check
            // the server fields are empty strings.
            this.Serv_AppVersion = "";
            this.Serv_FwVersion = "";
            this.User_AppVersion = "";
            this.User_FwVersion = "";

            this.User_AppVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            if (!this.IsInternet()) return this.CheckStatus = 1;

            try
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                AppVersion app = JsonConvert.DeserializeObject<AppVersion>(client.DownloadString(Web));

                if (app == null) return this.CheckStatus = 3;

                this.Serv_AppVersion = app.AppVer;
                this.Serv_FwVersion = app.FwVer;
            }
            catch (Exception) {
                return this.CheckStatus = 2;
            }
            return this.CheckStatus = 0;
        }

        public bool IsInternet()
        {
            int n;

            return InternetGetConnectedState(out n, 0);

        }
    }
}
