/*
 * Holds process-wide static configuration: constants, plain static fields shared by all code,
 * properties backed by the application's user settings, and endpoint addresses built from one
 * host. Settings-backed properties read Settings.Default on every get. They call Save on every
 * set, so each assignment is written to the settings store at once. Endpoint properties join
 * mainHost with a fixed path each time they are read. The plain static fields are not persisted by
 * this class and start from their initial values on each run.
 */
using System;
using System.IO;
using wechatSaver.Properties;

namespace wechatSaver
{


    public class TotalConfig
    {
        public static string thisversion = "20240103_t1";

        /// <summary>
        /// Computed on each read as the executable's folder, then a "db" subfolder, then the file
        /// name. It is not cached, so it follows whatever GetExePath returns.
        /// </summary>
        public static string dbPath { get { return Path.Combine(CommonHelper.GetExePath(), "db", "wechatsaverdb.db"); } }

        public static string key = "<KEY>";
        public static string encrykey = @"<ENCRYPTION_KEY>";

        public static string cssPath = "";

    
        
        /// <summary>
        /// Base of every endpoint property below. Because those are computed on each read, changing
        /// this field redirects all of them at once.
        /// </summary>
        public static string mainHost = "http://r.vendor.example/r";

        public static int MonitorInterval = 10;   



        public static string savedmacfinger = "";
        public static string passedmac = "";


        public static bool isvip = false;
        public static string homestr = "";   
        public static string checkstr = "";    
        public static string commentstr = "";
       
        public static bool commentkeyexpire = true;
      
        /// <summary>
        /// Fixed message text. It tells the user to redo steps 5 and 6 under the data-generation
        /// tab, using a different article of the same account, and then start downloading again.
        /// </summary>
        public static string breakreason = "由于微信官方限制，获取阅读数留言需每半小时手动操作一次，请去[生成数据]栏重新操作第5、6步(不要刷新同一篇，请打开此号的另一篇文章)，然后点击[开始下载]。";

        public static string username = "";

 
        /// <summary>
        /// Turns underscores back into spaces for searching, e.g. "a_b_c" becomes "a b c". It
        /// throws if the stored setting is null.
        /// </summary>
        public static string GetlastSogouSearchWord_forsearch()
        {
            return lastSogouSearchWord.Replace("_", " ");
        }

        /// <summary>
        /// Setting this saves the settings immediately. Assigning in a loop writes the store once
        /// per assignment.
        /// </summary>
        public static string lastSogouSearchWord
        {
            get
            {
                return Settings.Default.lastsogouword;
            }
            set
            {
                Settings.Default.lastsogouword = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// Null, empty or the setting's placeholder 未设置保存目录 means no save folder has been
        /// chosen yet. StartForm then opens the settings page.
        /// </summary>
        public static string mainDir
        {
            get
            {
                return Settings.Default.savedir;
            }
            set
            {
                Settings.Default.savedir = value;
                Settings.Default.Save();
            }
        }





        /// <summary>
        /// The same read-through and save-on-set pattern as lastSogouSearchWord; passedstr and
        /// passedjwt below follow it too.
        /// </summary>
        public static string jwt
        {
            get
            {
                return Settings.Default.jwt;
            }
            set
            {
                Settings.Default.jwt = value;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// True only when the stored jwt is longer than 10 characters. An 11-character value
        /// passes, while a 10-character or empty value fails. A null setting would throw on Length.
        /// </summary>
        public static bool Checkjwt
        {
            get
            {
                if (Settings.Default.jwt.Length>10)
                {
                    return true;
                }
                return false;
            }
        }



        public static string passedstr
        {
            get
            {
                return Settings.Default.passedstr;
            }
            set
            {
                Settings.Default.passedstr = value;
                Settings.Default.Save();
            }
        }

        public static string passedjwt
        {
            get
            {
                return Settings.Default.passedjwt;
            }
            set
            {
                Settings.Default.passedjwt = value;
                Settings.Default.Save();
            }
        }
 




        /// <summary>
        /// Each address ends in a slash, so callers can append a value directly, e.g. mainHost +
        /// "/searchBiz/" + value.
        /// </summary>
        public static string searchBizurl
        {
            get
            {
                return mainHost + "/searchBiz/";
            }
        }
        public static string requestQRImgurl
        {
            get
            {
                return mainHost + "/RequestQR/";
            }
        }
        public static string checkQRScanResulturl
        {
            get
            {
                return mainHost + "/CheckQRScanedLoop/";
            }
        }
        public static string MonitorArturl
        {
            get
            {
                return mainHost + "/HandleMonitorArt/";
            }
        }


        public static string GenArturl
        {
            get
            {
                return mainHost + "/GetArtFromJson/";
            }
        }


        public static string Reporturl
        {
            get
            {
                return mainHost + "/Report/";
            }
        }
        public static string CommonCheckurl
        {
            get
            {
                return mainHost + "/CommonCheck/";
            }
        }

        
        /// <summary>
        /// Both start as "nofound" until assigned. The fields are public, so code may bypass the
        /// pass-through properties below, which do no checking.
        /// </summary>
        public static string _wxversion = "nofound";
        public static string _osversion = "nofound";
        public static string WxVersion
        {
            get
            {
                return _wxversion;

            }
            set
            {
                _wxversion = value;
            }
        }

        public static string OSVersion
        {
            get
            {
                return _osversion;

            }
            set
            {
                _osversion = value;
            }
        }






        public static string CheckVersionurl
        {
            get
            {
                return mainHost + "/CheckVersion/";
            }
        }



        public static string testbiz = "";
        public static string lastcommentkey = "";

        public static int lastkeystamp = 0;

        public static  bool debugmode = false;
        public static string enddata = "";

        /// <summary>
        /// These are separate static copies that share names with TaskConfig's instance fields.
        /// Assigning one does not update the other.
        /// </summary>
        public static string nowbiz = "";
        public static string nowbizname = "";

    }
}
