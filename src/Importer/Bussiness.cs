/*
 * Imports files listed in a four-column CSV into Salesforce as attachments through the
 * FTPAttachments web service. Attach reads each row, turns it into a string array with GetRow and
 * passes it to AttachToSalesforce. AttachToSalesforce checks the file, logs in through GetService
 * on first use, builds one attachment record and moves the file to the success folder after a
 * successful upload. The two service fields are static and shared by every row and every call, so
 * one login session is reused. m_strSuccessFolder and m_dMaxSize are read here but not set, so
 * they must be assigned before Attach runs.
 */
using System;
using System.IO;
using System.Configuration;

namespace Importer
{
    class Bussiness
    {
        #region Variables
        /// <summary>
        /// Created on the first attachment that passes the size check, then reused for all later
        /// rows and calls; its Url and session id are used to build m_WebService10.
        /// </summary>
        public static Sforce.SforceService m_service = null;
        /// <summary>
        /// Built once from m_service's URL and session id; while it stays null no upload is
        /// attempted and the row's Result keeps its default values.
        /// </summary>
        public static FTPAttachments.FTPAttachmentsWebService10 m_WebService10 = null;
        /// <summary>
        /// Destination directory for uploaded files; the move target joins this value, "//" and the
        /// file's original on-disk name.
        /// </summary>
        public static string m_strSuccessFolder = "";
        /// <summary>
        /// Compared against the file length in bytes, and a file is sent only when it is strictly
        /// smaller, so with the default 0 every file is rejected as too large.
        /// </summary>
        public static double m_dMaxSize;
        #endregion

        #region Methods

        /// <summary>
        /// Logs in against the SFUrl endpoint with the SFLogin and SFPassword settings. If the
        /// password has not expired, the binding is switched to the server URL returned by the
        /// login and carries its session id in the session header. If it has expired, the binding
        /// is returned still pointing at the login URL with no session header set.
        /// </summary>
        public static Sforce.SforceService GetService()
        {
            Sforce.SforceService binding = new Sforce.SforceService();

            string un = ConfigurationManager.AppSettings["SFLogin"];
            string pw = ConfigurationManager.AppSettings["SFPassword"];

            binding.Url = ConfigurationManager.AppSettings["SFUrl"];
            Sforce.LoginResult loginResult = binding.login(un, pw);

            if (!loginResult.passwordExpired)
            {
                //use the new dynamically generated url
                binding.Url = loginResult.serverUrl;
                //use the sessionId for the remaining sessions
                //the login asigns a new sessionId
                binding.SessionHeaderValue = new Sforce.SessionHeader();
                binding.SessionHeaderValue.sessionId = loginResult.sessionId;
                //reasign URL as per the Salesforce documentaion
                binding.Url = loginResult.serverUrl;
            }

            return binding;
        }
        
        /// <summary>
        /// Returns one Result per processed row, where the columns are field name, parent record
        /// ID, folder and file path. Processing stops at the end of the file, at the evaluation
        /// limit, or after a storage-limit error. If the CSV cannot be read, a single Unknown
        /// failure is added. If no result was collected, the returned one-element array holds null.
        /// </summary>
        public static FTPAttachments.Result[] Attach(string strCSVFilePath, bool bDo_not_move)
        {
            System.Collections.ArrayList alResult = new System.Collections.ArrayList();
            FTPAttachments.Result[] oResult = new FTPAttachments.Result[1];
            LumenWorks.Framework.IO.Csv.CsvReader fileData = null;
            FTPAttachments.Result oException = new FTPAttachments.Result();
            try
            {
                // The false argument means the reader expects no header, so the first line is
                // treated as a data row.
                fileData = new LumenWorks.Framework.IO.Csv.CsvReader(new StreamReader(strCSVFilePath), false);                

                //set the missing field action to be able to set it later and throw exception
                fileData.MissingFieldAction = LumenWorks.Framework.IO.Csv.MissingFieldAction.ParseError;
                fileData.FieldCount = 4;

                // ReadNextRecord is evaluated before bForward in the loop condition, so when this
                // check returns false one record is read but none is processed.
                bool bForward = FTPAttachmentsService.CheckSubscription();

                fileData.SkipEmptyLines = true;

                if(bForward)
                    Console.WriteLine("CSV File found.\nAttaching to salesforce...");

                int iSuccessRecordCount = 0;

                while (fileData.ReadNextRecord() && bForward)
                {
                    // Only successful rows count toward the limit. Example: with MaxRecords 10 and
                    // UsedRecords 8, after two successes 10 <= 2 + 8 holds, so the third row is
                    // not attempted.
                    if (Global.IsEval && Global.MaxRecords <= iSuccessRecordCount + Global.UsedRecords)
                    {
                        Console.WriteLine("You have reached maximum file import limits. Aborting Import process . . . ");
                        Global.Log("You have reached maximum file import limits. Aborting Import process . . . ");
                        break;
                    }
                    string[] arrData = GetRow(fileData);
                    FTPAttachments.Result rTemp = AttachToSalesforce(arrData, bDo_not_move);
                    alResult.Add(rTemp);

                    if (rTemp != null)
                        Console.WriteLine("\n" + rTemp.ErrorMsg);
                    // After a storage-limit failure, the row's result is kept and logged, and no
                    // further rows are attempted.
                    if (rTemp.ErrorMsg != null && rTemp.ErrorMsg.Contains("[STORAGE_LIMIT_EXCEEDED]"))
                    {
                        Global.Log(rTemp.ErrorMsg);
                        break;
                    }
                    
                    if(rTemp.Success) iSuccessRecordCount++;
                }
                // Reports only this run's successful rows, and only in evaluation mode; an
                // exception thrown inside the loop jumps to the catch and skips this call.
                if(Global.IsEval)
                    FTPAttachmentsService.IncrementUploadsRecords(iSuccessRecordCount);
            }
            catch (Exception oExc)
            {
                oException.ErrorCode = FTPAttachments.ErrorCode.Unknown;
                oException.Success = false;
                oException.ErrorMsg = "[Failure] Error in reading CSV file specified. " + oExc.Message;
                alResult.Add(oException);
                Console.WriteLine("Exception : " + oExc.Message);
                Global.Log(oExc);
            }
            finally
            {
                if (fileData != null)
                    fileData.Dispose();
            }
            if (alResult != null && alResult.Count > 0)
                oResult = (FTPAttachments.Result[])alResult.ToArray(typeof(FTPAttachments.Result));
            
            return oResult;
        }

        /// <summary>
        /// Copies the current record into an array of FieldCount strings. Any field whose read
        /// throws, such as a column missing from a short row, becomes an empty string, so a
        /// three-column row yields "" as the file path.
        /// </summary>
        private static string[] GetRow(LumenWorks.Framework.IO.Csv.CsvReader csv)
        {
            string[] arrData = new string[csv.FieldCount];
            for (int i = 0; i < arrData.Length; i++)
            {
                try
                {
                    arrData[i] = csv[i].ToString();
                }
                catch (Exception)
                {
                    arrData[i] = "";
                }

            }

            return arrData;
        }

        /// <summary>
        /// Uploads the file named in column 3 as one attachment to the record whose ID is in column
        /// 1, using column 0 as the field name and column 2 as the folder. On success the service's
        /// message is replaced with a "[Success]" text and the file is moved unless bDo_not_move is
        /// set; every failure message starts with "[Failure]".
        /// </summary>
        private static FTPAttachments.Result AttachToSalesforce(string[] arrData, bool bDo_not_move)
        {
            FTPAttachments.Result[] arrResult = new FTPAttachments.Result[1];
            arrResult[0] = new FTPAttachments.Result();
            bool bAttach = true;
            string strFilePath = arrData[3];
            FileInfo fInfo = new FileInfo(strFilePath);
            // A missing file returns at once with DoesNotExist, before any login or size check.
            if (!fInfo.Exists)
            {
                arrResult[0] = GetResult("[Failure] File could not be attached to " + arrData[1] + ". File does not exsits.", false);
                arrResult[0].ErrorCode = FTPAttachments.ErrorCode.DoesNotExist;
                Global.Log("[Failure] File could not be attached to " + arrData[1] + ". File does not exsits.");
                return arrResult[0];
            }

            string strFileName = "";
            try
            {
                strFileName = Path.GetFileName(strFilePath);
            }
            catch (Exception exc)
            {
                bAttach = false;
                Global.Log("[Failure] File could not be attached to " + arrData[1] + ". " + exc.Message);
                Global.Log(exc);
                if (arrResult != null && arrResult.Length > 0 && arrResult[0] != null)
                {
                    arrResult[0] = GetResult("[Failure] File could not be attached to " + arrData[1] + ". " + exc.Message, false);
                    arrResult[0].ErrorCode = FTPAttachments.ErrorCode.Unknown;
                }
            }
            // Keeps the full on-disk name for messages and for the move target, because
            // strFileName may be shortened below.
            string strTempFileName = strFileName;

            if (bAttach)
            {
                try
                {
                    FTPAttachments.FTPAttachmentParent item = new FTPAttachments.FTPAttachmentParent();
                    item.FieldName = arrData[0]; // FieldName
                    item.ID = arrData[1]; // foreignID

                    if (fInfo.Length < m_dMaxSize)
                    {
                        if (m_service == null)
                            m_service = GetService();
                        if (m_WebService10 == null && m_service != null)
                            m_WebService10 = FTPAttachmentsService.GetServiceFromSession(m_service.Url, m_service.SessionHeaderValue.sessionId);

                        if (m_WebService10 != null)
                        {
                            //FileNames will be of the form 0123456789ABIXd~0123456789ABIXd~AttachFile.txt
                            //So, we need to rename the filename
                            string[] arrParts = strFileName.Split('~');
                            // Example: "A~B~report.txt" splits into three parts and the upload
                            // name becomes "report.txt"; a name without "~" is kept as it is.
                            if (arrParts != null && arrParts.Length > 1)
                                strFileName = arrParts[arrParts.Length - 1];

                            // Exactly one record is sent per CSV row.
                            int iCount = 1;

                            FTPAttachments.FTPAttachments[] arrNewRecords = new FTPAttachments.FTPAttachments[iCount];
                            FTPAttachments.FTPAttachmentParent[] arrParents = new FTPAttachments.FTPAttachmentParent[1];
                            arrParents[0] = item;

                            string strServerProfile = System.Configuration.ConfigurationManager.AppSettings["ServerProfile"];
                            // A missing or empty ServerProfile setting falls back to "Default".
                            if(strServerProfile == null || strServerProfile.Length <=0)
                                strServerProfile = "Default";
                            for (int i = 0; i < iCount; i++)
                            {
                                arrNewRecords[i] = new FTPAttachments.FTPAttachments();
                                // The whole file is read into memory and sent Base64-encoded in
                                // the record body.
                                arrNewRecords[i].Body = Convert.ToBase64String(File.ReadAllBytes(strFilePath));
                                arrNewRecords[i].Comment = System.Configuration.ConfigurationManager.AppSettings["Comment"];
                                arrNewRecords[i].Folder = arrData[2];
                                arrNewRecords[i].IsPublic = false;
                                arrNewRecords[i].Parents = arrParents;
                                arrNewRecords[i].FileName = strFileName;
                                arrNewRecords[i].ServerProfile = strServerProfile;
                            }

                            // The service's array replaces the local one, so the method returns
                            // the first element the service sends back.
                            arrResult = m_WebService10.Attach(arrNewRecords);

                            if (arrResult != null && arrResult.Length > 0 && arrResult[0] != null)
                            {
                                for (int i = 0; i < arrResult.Length; i++)
                                {
                                    if (arrResult[i].ErrorCode == Importer.FTPAttachments.ErrorCode.Success)
                                    {
                                        string strSuccessMsg = "[Success] File " + strTempFileName + " attached successfully to " + item.ID + ".";
                                        try
                                        {
                                            // A failed move does not undo the upload; the result
                                            // stays successful but its message changes to
                                            // "[Success with errors]".
                                            if(!bDo_not_move)
                                                File.Move(strFilePath, m_strSuccessFolder + "//" + strTempFileName);
                                        }
                                        catch (Exception exc)
                                        {
                                            strSuccessMsg = "[Success with errors] File " + strTempFileName + " attached successfully to " + item.ID + " but some error occured in moving file to SuccessFolder.\n" + exc.Message;
                                        }
                                        Global.Log(strSuccessMsg);
                                        arrResult[i].ErrorMsg = strSuccessMsg;
                                    }
                                    else
                                    {
                                        // The service's own error text is kept and prefixed with
                                        // the file name and the record ID.
                                        arrResult[i].ErrorMsg = "[Failure] File " + strTempFileName + " could not be attached to " + item.ID + ". " + arrResult[i].ErrorMsg;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A file that is too large is not uploaded and triggers no login; its
                        // result gets only a failure message and flag.
                        if (arrResult != null && arrResult.Length > 0 && arrResult[0] != null)
                            arrResult[0] = GetResult("[Failure] File " + strTempFileName + " could not be attached to " + item.ID + ". File size exceeds Maximum limit.", false);
                    }

                }
                catch (Exception exc)
                {
                    Global.Log("[Failure] File " + strTempFileName + " could not be attached to " + arrData[1] + ". " + exc.Message);
                    Global.Log(exc);
                    // Any exception during login or upload becomes an Unknown failure for this row
                    // only, so Attach goes on to the next row.
                    if (arrResult != null && arrResult.Length > 0 && arrResult[0] != null)
                    {
                        arrResult[0] = GetResult("[Failure] File " + strTempFileName + " could not be attached to " + arrData[1] + ". " + exc.Message, false);
                        arrResult[0].ErrorCode = FTPAttachments.ErrorCode.Unknown;
                    }
                }
            }
            return arrResult[0];
        }

        /// <summary>
        /// Sets only the message and the success flag; every other field of the Result keeps its
        /// default.
        /// </summary>
        public static FTPAttachments.Result GetResult(string strMsg, bool bSuccess)
        {
            FTPAttachments.Result rst = new FTPAttachments.Result();
            rst.ErrorMsg = strMsg;
            rst.Success = bSuccess;
            return rst;
        }

        /// <summary>
        /// Counts records with the same reader settings as Attach, without uploading anything; the
        /// reader is disposed even when reading throws, and the exception then reaches the caller.
        /// </summary>
        public static int FindNumberOfRecords(string strCSVFilePath)
        {
            int iRecords = 0;
            LumenWorks.Framework.IO.Csv.CsvReader fData = new LumenWorks.Framework.IO.Csv.CsvReader(new StreamReader(strCSVFilePath), false);
            //set the missing field action to be able to set it later and throw exception
            fData.MissingFieldAction = LumenWorks.Framework.IO.Csv.MissingFieldAction.ParseError;
            fData.FieldCount = 4;

            fData.SkipEmptyLines = true;

            try
            {
                while (fData.ReadNextRecord())
                {
                    iRecords++;
                }
            }
            finally
            {
                fData.Dispose();
            }
            return iRecords;

        }
        #endregion

    }
}
