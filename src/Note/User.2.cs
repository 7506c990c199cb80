//CYVOTRA.Note
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;
using System.IO.Compression;
using System.Runtime;
using System.Collections.Generic;
using Microsoft.Win32;
using CYVOTRA.Page;
using Newtonsoft.Json;

namespace CYVOTRA.Note
{
    /// <summary>
    /// Holds one set of display and fan/pump settings in c and keeps it as JSON in User.uo under
    /// the application base folder.
    /// </summary>
    public class User
    {
        List<Control> Lc = new List<Control>();
        public Control c = new Control();

        public User()
        {
            Lc = new List<Control>();
            c = new Control();
        }
        [Serializable]
        public class Control
        {
            /// <summary>
            /// StartWindow.SpeedGaugeBytes reads 0 and 1 here to pick one of its two display
            /// patterns.
            /// </summary>
            public int Display { get; set; }
            public int Temp { get; set; }
            public bool Scale { get; set; }
            public bool FanSpeedSwich { get; set; }
            public int FanSpeedRPM { get; set; }
            public string FanSpeedName { get; set; }
            public bool PumpSpeedSwich { get; set; }
            public int PumpSpeedRPM { get; set; }
            public string PumpSpeedName { get; set; }
        }


        public string APP_PATH = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        public string APP_LCDUSER = "USER\\";

        /// <summary>
        /// Returns null both when the file is missing and when its JSON cannot be read into T, so
        /// callers cannot tell the two cases apart; an empty file also gives null.
        /// </summary>
        public T FileRead<T>(string file) where T : class
        {
            if (!File.Exists(file)) return null;
            using (StreamReader stream = File.OpenText(file))
            {
                var serializer = new JsonSerializer();
                try
                {
                    return serializer.Deserialize(stream, typeof(T)) as T;
                }
                catch (Exception error) {}
                return null;
            }
        }
        /// <summary>
        /// File.CreateText replaces any existing file. The method either returns true or throws; it
        /// never returns false.
        /// </summary>
        public bool FileWrite<T>(string file, T data) where T : class
        {
            using (StreamWriter stream = File.CreateText(file))
            {
                var serializer = new JsonSerializer();
                serializer.Serialize(stream, data);
            }
            return true;
        }
        /// <summary>
        /// A missing or unreadable settings file is replaced on disk by defaults: Display 0, Temp
        /// 0, Scale on, fan at 2000 RPM and pump at 5200 RPM, both switches on and both sensor
        /// names empty. This means the first run always writes User.uo.
        /// </summary>
        public void FileReadUser()
        {
            var user = FileRead<Control>(APP_PATH + "User.uo");
            if (user == null)
            {
                Control Ql = new Control();
                Ql.Display = 0;
                Ql.Temp = 0;
                Ql.Scale = true;
                Ql.FanSpeedSwich = true;
                Ql.FanSpeedRPM = 2000;
                Ql.FanSpeedName = "";
                Ql.PumpSpeedSwich = true;
                Ql.PumpSpeedRPM = 5200;
                Ql.PumpSpeedName = "";
                c = Ql;
                Lc = new List<Control>() { c };
                FileWriteUser();
            }
            else
                c = user;
        }
        /// <summary>
        /// Overwrites User.uo with the current c; call it after changing c so that FileReadUser
        /// finds the change on the next start.
        /// </summary>
        public bool FileWriteUser()
        {
            return FileWrite<Control>(APP_PATH + "User.uo", c);
        }
    }
}
