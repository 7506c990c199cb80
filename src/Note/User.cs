/*
 * Keeps the user's settings as one Control record in c and stores it as JSON in User.uo under the
 * application base directory. FileReadUser loads that file into c. When the file is missing or
 * unreadable, it writes default settings back at once. Callers change c and then call
 * FileWriteUser to persist it.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace CYVOTRA.Note
{
    public class User
    {
        List<Control> Lc = new List<Control>();
        public Control c = new Control();
        public string APP_PATH = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        public string APP_LCDUSER = "USER\\";
        /// <summary>
        /// 初始化
        /// </summary>
        public User()
        {
            this.Lc = new List<Control>();
            this.c = new Control();

        }
        /// <summary>
        /// 讀取檔案
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="file"></param>
        /// <returns></returns>
        public T FileRead<T>(string file) where T : class
        {
            // Returns null (T is a class) for a missing file, and through the empty catch also for
            // text that is not valid JSON for T; an error while opening the file still throws.
            if(!File.Exists(file)) return default(T);
            using (FileStream fs = File.OpenRead(file))
            using (StreamReader reader = new StreamReader(fs))
            {
                try
                {
                    return JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
                }
                catch (Exception)
                {
                }
            }
            return default(T);
        }
        /// <summary>
        /// 寫入檔案
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="file"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FileWrite<T>(string file, T data) where T : class
        {

            // File.Create truncates an existing file, so the whole record is rewritten each time;
            // the method returns true whenever it returns at all, and errors surface as
            // exceptions.
            using (FileStream stream = File.Create(file))
            using (StreamWriter writer = new StreamWriter(stream))
            {
                writer.Write(JsonConvert.SerializeObject(data));
            }
            return true;
        }
        /// <summary>
        /// 使用者讀取
        /// </summary>
        public void FileReadUser()
        {
            // The path is built by plain concatenation, so APP_PATH must end with a directory
            // separator.
            Control cInFile = FileRead<Control>(APP_PATH + "User.uo");
            if (cInFile == null)
            {
                // Default record: the empty FanSpeedName and PumpSpeedName start with no sensor
                // chosen, since the polling loop matches sensors by exact name.
                Control record = new Control()
                {
                    Display = 0,
                    Temp = 0,
                    Scale = true,
                    FanSpeedSwich = true,
                    FanSpeedRPM = 2000,
                    FanSpeedName = "",
                    PumpSpeedSwich = true,
                    PumpSpeedRPM = 5200,
                    PumpSpeedName = "",
                };

                this.c = record;
                this.Lc = new List<Control>() { c };
                FileWriteUser();
            }
            else
                this.c = cInFile;
        }
        /// <summary>
        /// 使用者寫入
        /// </summary>
        /// <returns></returns>
        public bool FileWriteUser()
        {
            return FileWrite<Control>(APP_PATH + "User.uo", c);
        }
        /// <summary>
        /// 使用者資料
        /// </summary>
        [Serializable]
        public class Control
        {
            /// <summary>
            /// Display picks the table SpeedGaugeBytes uses: 0 and 1 each have a table, and any
            /// other value yields five zero bytes.
            /// </summary>
            public int Display { set; get;}
            public int Temp { set; get; }
            public bool Scale { set; get; }
            public bool FanSpeedSwich { set; get; }
            public int FanSpeedRPM { set; get; }
            public string FanSpeedName { set; get; }
            public bool PumpSpeedSwich { set; get; }
            public int PumpSpeedRPM { set; get; }
            public string PumpSpeedName { set; get; }
        }
    }
}
