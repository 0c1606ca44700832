/*
 * Starts the desktop searcher's Windows Forms interface and picks the startup path from a settings
 * file under the user's application-data folder. An optional first argument, such as a folder
 * passed from a context menu, is handed to the main form. If the settings mark a first run, the
 * flag is cleared and saved, then an indexing form runs before the main form. With no settings
 * file, a separate first-run executable is launched instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.IO;


namespace WindowsApplication2
{
    static class Program
    {
        public const string FOLDERSYMBOL = "*";
        public static string ExeAddress = Application.ExecutablePath;
        /// <summary>
        /// Cuts the executable path at its last slash or backslash, so "C:\App\x.exe" gives
        /// "C:\App".
        /// </summary>
        public static string ExeDir = ExeAddress.Substring(0, ExeAddress.LastIndexOfAny(new char[] { '\\', '/' }));
        public static string AppPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Telderex Desktop Searcher";
        public static string indexFilesDir = AppPath + "\\Index Files";
        public static string xmlFilePath = indexFilesDir + "\\Index.xml";
        public static string xmlSettingsPath = AppPath + "\\settings.xml";

        // custom file types
        public static string[] pictureSet = new string[] { "jpg", "jpeg", "bmp", "gif", "ico", "png", "psd" };
        public static string[] musicSet = new string[] { "mp3", "wma", "acc", "ac3", "mid", "midi", "mp1", "mp2", "mpa", "wav", "wave", "ogg" };
        public static string[] videoSet = new string[] { "3gp", "dvix", "avi", "dv", "flv", "hdmov", "mov", "ifo", "mkv", "mmv", "mp2v", "mpeg", "mpg", "mpv2", "ogm", "qt", "rmm", "rm", "rmvb", "rv", "vob", "wmv" };
        public static string[] customSet;
        
        public static List<IndexFileInfo> OriginalIndexFilesInfo = new List<IndexFileInfo>();
        public static SearchOptions options = SearchOptions.GetDefaultSearchOptions();
        public static ProgramSettings ps;
        [STAThread]
        static void Main(string[] args)
        {
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Only exceptions raised on the UI thread reach this handler.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            string arg = string.Empty;
            
            //if started with context menu
            try
            {
                // With no arguments this throws, and the empty catch leaves arg as an empty
                // string.
                arg = args[0];
            }
            catch
            { }
            if (args.Length > 0 && args[0].Contains("\""))
            {
                // A folder passed as "C:\" reaches args as C:" because a backslash before a
                // closing quote is read as an escaped quote, so the quote is turned back into a
                // backslash.
                arg = args[0].Replace('"', '\\');
            }
            
            

            

            // Created before the settings file is read or written under it.
            if (!Directory.Exists(AppPath))
            {
                Directory.CreateDirectory(AppPath);
            }
            
            if (File.Exists(xmlSettingsPath))
            {
                ps = new ProgramSettings().Load(xmlSettingsPath) as ProgramSettings;
                if(ps.ftu)
                {

                    ps.ftu = false;
                    // Saved before the indexing form opens, so a later start skips indexing even
                    // if this run is closed early.
                    ps.Save(xmlSettingsPath);
                    Application.Run(new Indexing());
                    // Application.Run blocks, so the main form opens only after the indexing form
                    // has closed.
                    Application.Run(new Form1(arg));
                }
                else
                {
                    Application.Run(new Form1(arg));
                }
            }
            else
            {
                // This process then ends without opening any form.
                Process.Start(ExeDir + "\\ftu.exe", "StartFtu!");
            }

        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            MessageBox.Show("Program has been reached to an unknown error:\n" + e.Exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Ends the message loop after the error is shown.
            Application.Exit();
        }
    }
}
