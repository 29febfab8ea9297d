/*
 * Console entry point for a CSV-driven attachment import. Main reads name=value arguments, falls
 * back to app settings and then built-in defaults for the success folder and the size limit, and
 * checks the success folder, the input CSV and the optional log file before any upload starts. It
 * then stores the folder and the byte limit in Bussiness's static fields and runs
 * Bussiness.Attach, so those fields must be set first. Every error path returns straight away and
 * skips the closing "Press Enter" pause; only a completed run or a help-after-missing-arguments
 * path waits for a key.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Importer
{
    class Program
    {
        /// <summary>
        /// Returns early, without pausing, on a bad --max-size, an unknown option, --help, --v, an
        /// uncreatable success folder, a missing input file or an unusable log path.
        /// </summary>
        static void Main(string[] args)
        {
            FTPAttachments.Result[] arrResult = null;
            bool noMove = false;

            Console.WriteLine("============================ FTP Attachments Importer ==========================");
            Console.WriteLine("Version: " + Assembly.GetExecutingAssembly().GetName().Version);
            if (args != null && args.Length > 0)
            {
                string strInputFilePath = "";
                string strLogFilePath = null;
                string strSuccessFolder = "";
                int iMaxFileSize = 0;
                #region set values for input parameters
                // Arguments are handled in order, so for a repeated option the last value wins,
                // while --help or --v ends the program as soon as it is reached.
                for (int i = 0; i < args.Length; i++)
                {
                    Char[] arrCharSperator = new Char[] { '=' };
                    // Splitting into at most two parts keeps any later '=' inside the value, so
                    // "--input-file=C:\a=b.csv" gives the name "--input-file" and the value
                    // "C:\a=b.csv".
                    string[] arrParms = (args != null && args.Length > i && args[i] != null ? args[i].Split(arrCharSperator, 2) : null);
                    if (arrParms != null && arrParms.Length > 0 && arrParms[0] != null)
                    {
                        // The three flags pass even without a value; any other name needs a
                        // non-empty value after '='. A name-only argument such as "--log-file"
                        // just prints an invalid-format message and parsing goes on.
                        if ((arrParms[0].ToLower() == "--help" || arrParms[0].ToLower() == "--v") || arrParms[0].ToLower() == "--do-not-move" || (arrParms.Length > 1 && arrParms[1] != ""))
                        {
                            switch (arrParms[0].ToLower())
                            {
                                case "--log-file":
                                    // Trim('"') strips quotes left at either end of the value.
                                    strLogFilePath = arrParms[1].Trim('"');
                                    break;
                                case "--input-file":
                                    strInputFilePath = arrParms[1].Trim('"');
                                    break;
                                case "--max-size":
                                    try
                                    {
                                        // Both a value that is not a whole number, such as "abc",
                                        // and a zero or negative one, such as "0", end the program
                                        // with the same message.
                                        iMaxFileSize = int.Parse(arrParms[1].Trim('"'));
                                        if (iMaxFileSize <= 0)
                                        {
                                            Console.WriteLine(Importer.Properties.Resources.INVALID_MAX_FILE_SIZE);
                                            return;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        Console.WriteLine(Importer.Properties.Resources.INVALID_MAX_FILE_SIZE);
                                        return;
                                    }
                                    break;
                                case "--success-folder":
                                    strSuccessFolder = arrParms[1].Trim('"');
                                    break;
                                case "--do-not-move":
                                    noMove = true;
                                    break;
                                case "--help":
                                    ShowHelp();
                                    return;
                                case "--v":
                                case "--V":
                                    ShowVersion();
                                    return;
                                // Reached only by an unknown name that carried a value; the whole
                                // run stops here.
                                default:
                                    Console.WriteLine(Importer.Properties.Resources.INVALID_ARGUMENTS);
                                    return;
                            }
                        }
                        else Console.WriteLine("Invalid " + arrParms[0] + " format.");
                    }
                }
                #endregion

                #region If successFolder or MaxSize not found set from App.Config
                // Precedence is command line, then the SuccessFolder app setting, then the
                // relative folder "Success", which resolves against the current working directory.
                if (String.IsNullOrEmpty(strSuccessFolder)) strSuccessFolder = System.Configuration.ConfigurationManager.AppSettings["SuccessFolder"];
                if (String.IsNullOrEmpty(strSuccessFolder)) strSuccessFolder = "Success";
                if (!(iMaxFileSize > 0))
                {
                    try
                    {
                        // A missing MaxSize setting or text that is not a number throws here, and
                        // the catch leaves the value at 0 so the next line applies the 10 MB
                        // default.
                        iMaxFileSize = int.Parse(System.Configuration.ConfigurationManager.AppSettings["MaxSize"]);
                    }
                    catch (Exception) { }
                    if (!(iMaxFileSize > 0)) iMaxFileSize = 10;
                }
                #endregion



                Console.WriteLine();
                Console.WriteLine("Arguments:");
                Console.WriteLine("SuccessFolder : " + strSuccessFolder);
                Console.WriteLine("MaxFileSize : " + iMaxFileSize);
                Console.WriteLine("ApplicationPath : " + strInputFilePath);
                Console.WriteLine("LogFilePath : " + strLogFilePath);
                Console.WriteLine("Move file to success folder: " + !noMove);
                Console.WriteLine();

                // After the defaults above, strSuccessFolder is never empty here, so in practice
                // this branch depends on whether --input-file was given.
                if (strInputFilePath != null && strInputFilePath.Length > 0 && strSuccessFolder != null && strSuccessFolder.Length > 0)
                {
                    //if movement is not disabled, check if SuccessFolder exists and set it's value to Bussiness.m_strSuccessFolder
                    if (!noMove)
                    {
                        try
                        {
                            if (!System.IO.Directory.Exists(strSuccessFolder))
                                System.IO.Directory.CreateDirectory(strSuccessFolder);
                            Importer.Bussiness.m_strSuccessFolder = strSuccessFolder;
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.Message);
                            return; 
                        }
                    }

                    if (!System.IO.File.Exists(strInputFilePath))
                    {
                        Console.WriteLine(Importer.Properties.Resources.CSV_NOT_FOUND);
                        return;
                    }

                    System.IO.FileInfo objFileInfo = null;
                    System.IO.FileStream objFileStream = null;
                    try
                    {
                        //Check whether log file path is accessable
                        if (strLogFilePath != null && strLogFilePath != "")
                        {
                            objFileInfo = new System.IO.FileInfo(strLogFilePath);
                            if (!System.IO.Directory.Exists(objFileInfo.DirectoryName))
                                System.IO.Directory.CreateDirectory(objFileInfo.DirectoryName);

                            // Opening with OpenOrCreate proves the path is writable without
                            // truncating an existing log; the stream is closed in finally, and
                            // Global.LogFilePath is set only when the open succeeded.
                            objFileStream = objFileInfo.Open(System.IO.FileMode.OpenOrCreate);
                            Global.LogFilePath = strLogFilePath;
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(Importer.Properties.Resources.INVALID_LOG_FILE_PATH + ex.Message);
                        return;
                    }
                    finally
                    {
                        if (objFileStream != null)
                            objFileStream.Close();
                    }

                    // Converts megabytes to bytes, for example 10 becomes 10 × 1024 × 1024 =
                    // 10485760.
                    Importer.Bussiness.m_dMaxSize = (double)iMaxFileSize * 1024 * 1024;
                    
                    //Do Importer and get result
                    arrResult = Importer.Bussiness.Attach(strInputFilePath, noMove);
                }
                else
                {
                    Console.WriteLine(Importer.Properties.Resources.REQUIRED_ARGS_MISSING + " See the help given below:");
                    ShowHelp();
                }
            }
            else
            {
                Console.WriteLine(Importer.Properties.Resources.REQUIRED_ARGS_MISSING + " Required fields missing. See the help given below:");
                ShowHelp();
            }
            Console.WriteLine("Press Enter key to exit...");
            // Read returns after the Enter key, so the console window stays open until the user
            // responds.
            Console.In.Read();
        }
        /// <summary>
        /// Printed both for --help and whenever the input file argument is absent.
        /// </summary>
        public static void ShowHelp() 
        {
            Console.WriteLine("");
            Console.WriteLine("This application accepts 4 parameters:");
            Console.WriteLine("");
            Console.WriteLine("[--input-file] (required): \n"
                     + "\tPath of CSV file to be imported, CSV file must be in specified file format\n");
            Console.WriteLine("[--success-folder] (optional): \n" +
                     "\tPath of success folder, if file attached successfully to salesforce as an FTPAttachments object, that file will be moved in this folder.\n");
            Console.WriteLine("[--log-file] (optional): \n" +
                     "\tPath of log file.\n");
            Console.WriteLine("[--max-size] (optional): \n" +
                     "\tMax file size that can be attached to salesforce. If not specified default 10MB max file size will be used.\n");
            Console.WriteLine("[--do-not-move] (optional): \n" +
                     "\tIf specified as commandline argument, files on successful upload to Salesforce will not be moved to success folder.\n");
        }

        public static void ShowVersion()
        {
            Console.WriteLine("");
            Console.WriteLine(Assembly.GetExecutingAssembly().GetName().Name + ", " + Assembly.GetExecutingAssembly().GetName().Version);
        }
    }
}
