/*
 * Holds process-wide static state: subscription limits copied in by the subscription check, the
 * last exception, and the log file path. The path is resolved on first read, either from the
 * LogFilePath app setting or else from a name built from today's date. Every Log overload ends in
 * Log(string), which appends one timestamped line and discards any write error.
 */
#region Using Directives
using System;
using System.IO;
using System.Configuration;
#endregion

public class Global
{
	#region -- Global Variables --

	private static bool s_bIsEval;
	private static int s_iUsedRecords;
	private static int s_iMaxRecords;

	private static Exception s_exLast;
	/// <summary>
	/// Null means unresolved, and the getter fills it on first read.
	/// </summary>
	private static string s_strLogFilePath;

	#endregion

	#region -- Public Properity - IsEval, UsedRecords, MaxRecords , LastException --
	public static bool IsEval 
	{
		get
		{
			return s_bIsEval;
		}
		set
		{
			s_bIsEval = value;
		}
	}

	public static int UsedRecords
	{
		get
		{
			return s_iUsedRecords;
		}
		set
		{
			s_iUsedRecords = value;
		}
	}

	public static int MaxRecords
	{
		get
		{
			return s_iMaxRecords;
		}
		set
		{
			s_iMaxRecords = value;
		}
	}

	public static Exception LastException
	{
		get
		{
			return s_exLast;
		}
		set
		{
			s_exLast = value;
		}
	}
	#endregion

	#region -- LogFilePath --	
	public static string LogFilePath
	{
		get
		{
			if(s_strLogFilePath == null )
			{
				FileStream fs = null;
				try
				{
					s_strLogFilePath =  System.Configuration.ConfigurationManager.AppSettings["LogFilePath"];
					// Opening with OpenOrCreate creates the file if it is absent and proves the
					// path is usable. A failure falls back to the date-based name in the catch.
					if(s_strLogFilePath != null && s_strLogFilePath.Length > 0 ) fs = File.Open(s_strLogFilePath, FileMode.OpenOrCreate); 
					else
					{ 
						s_strLogFilePath = GetLogFilePath(DateTime.Today);
						fs= File.Open(s_strLogFilePath, FileMode.OpenOrCreate);
					}
				}
				catch(Exception ex)
				{
					// Set before calling Log so that Log's read of LogFilePath finds a value and
					// does not re-enter this lookup.
					s_strLogFilePath = GetLogFilePath(DateTime.Today);
					// re-write Log if new logfileppath is used.
					Global.Log("Invalid log file path specified in App.config file.\n" + ex.Message);
					Console.WriteLine("Invalid log file path specified in App.config file.\n" + ex.Message);
					Console.WriteLine(ex.StackTrace);
				}
				finally
				{
					if(fs != null ) fs.Close();
				}
			}			
			return s_strLogFilePath;
		}
		set
		{
			s_strLogFilePath = value;
		}
	}
	#endregion

	#region -- GetLogFilePath --
	public static string GetLogFilePath(DateTime dtLog)
	{
		return dtLog.ToString("yyyy-MM-dd") + ".txt";
	}
	#endregion

	#region -- Logs --
	public static void Log(string strLog)
	{
		StreamWriter sw = null;
		try
		{
			sw = new StreamWriter(LogFilePath,true);
			// The format's trailing newline, plus the one WriteLine adds, leaves a blank line
			// after each entry.
			sw.WriteLine(string.Format("[{0}] {1}\n",DateTime.Now, strLog));
		}
		catch(Exception)
		{
		}
		finally
		{
			if(sw != null) sw.Close();
		}
		return;

	}
	public static void Log(string strLog, params object[] arrValues)
	{	
		// Braces in strLog are placeholders, so a mismatch with arrValues throws here before
		// anything is written.
		Log(string.Format(strLog, arrValues));
	}
	#endregion

	#region -- overloded Log --
	/// <summary>
	/// Logs exception to the log file
	/// </summary>
	/// <param name="ex">Exception</param>
	public static void Log(Exception ex)
	{
		Log(string.Format("*******Start******** [{0}] {1}", ex.GetType().Name, ex.StackTrace));
		// Only levels 0, 1 and 2 are logged: at level 2 the test 2 + 1 < 3 fails and the recursion
		// stops.
		Log(ex,0,3);
		Log(string.Format("********End********* [{0}] {1}",ex.GetType().Name, ex.StackTrace));
	}

	/// <summary>
	/// Logs exception to the log file
	/// </summary>
	/// <param name="ex">Exception</param>
	/// <param name="iCurrentLevel">Current exception level</param>
	/// <param name="iMaxLevel">Maximum exception level - to be logged</param>
	public static void Log(Exception ex , int iCurrentLevel, int iMaxLevel)
	{
		// Skip frame for Global Handler (Default Exception Handler)
		if(ex.GetType().Name != "HttpUnhandledException")
		{
			// HttpUnhandledException levels are not written, but their inner exceptions are, and
			// the skipped level still counts toward iMaxLevel.
			Log(string.Format("[Exception Level {0}] {1}", iCurrentLevel, ex.StackTrace));
			Log(ex.Message);
			Log(ex.StackTrace);
		}
		
		// Logging Inner Exception!
		if(ex.InnerException != null && iCurrentLevel + 1 < iMaxLevel) Log(ex.InnerException, iCurrentLevel+1, iMaxLevel);
	}
	#endregion
}
