using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace wechatSaver
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            CreateDbIfMissing();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new StartForm());
        }

        /// <summary>
        /// LinqHelper opens TotalConfig.dbPath with FailIfMissing=True, so the file is made here
        /// from db/schema.sql beside the exe when it does not exist yet.
        /// </summary>
        public static void CreateDbIfMissing()
        {
            if (File.Exists(TotalConfig.dbPath))
                return;
            Directory.CreateDirectory(Path.GetDirectoryName(TotalConfig.dbPath));
            string schema = File.ReadAllText(Path.Combine(CommonHelper.GetExePath(), "db", "schema.sql"));
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + TotalConfig.dbPath + "; Version=3;UTF8Encoding=True;"))
            {
                conn.Open();
                using (SQLiteCommand command = new SQLiteCommand(schema, conn))
                {
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
