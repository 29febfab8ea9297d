/*
 * Connects the importer to a remote attachments web service and to a per-organization subscription
 * account. AttachFTPAttachments takes the Sforce session from Bussiness.GetService, puts its URL
 * and session ID into the attachments service header, and sends the whole array in one call.
 * CheckSubscription finds this product's subscription for the current organization, copies its
 * limits into Global and decides whether the import may continue. IncrementUploadsRecords reports
 * uploaded counts under the same product code and organization key.
 */
#region Using Directives
using System;
using Importer.Properties;
using Importer.Sforce;
using Importer.FTPAttachments;
#endregion

namespace Importer
{
	public class FTPAttachmentsService
	{
		/// <summary>
		/// Product code used to pick this product's subscription from a customer's list and to tag
		/// record increments.
		/// </summary>
		public const int FTPAttachmentsMigrator = 9;
		public FTPAttachmentsService()
		{
		}

		public static FTPAttachmentsWebService10 GetServiceFromSession(string strSFUrl, string strSFSessionID)
		{
			FTPAttachmentsWebService10 ws = new FTPAttachmentsWebService10();
			if( ws != null)
			{
				string strUrl = System.Configuration.ConfigurationSettings.AppSettings["BaseUrl"] + @"/webservices/public/ftpattachments/10.asmx";
				if(strUrl == null) return null;

				// Timeout is in seconds: 3600 unless WebServiceTimeout parses as an integer. It is
				// then multiplied by 1000 for the proxy, so a setting of 120 gives 120000.
				int iTimeOut = 3600;
		
				try
				{
					iTimeOut = int.Parse(System.Configuration.ConfigurationSettings.AppSettings["WebServiceTimeout"]);
				}
				catch(Exception)
				{
				}
				
				ws.WebServiceHeaderValue = new WebServiceHeader();
				ws.Url = strUrl;
				ws.Timeout = iTimeOut*1000;
				// The Sforce URL and session ID are copied into the header only when both are
				// non-empty.
				if( strSFUrl != null && strSFUrl.Length > 0 && strSFSessionID!=null && strSFSessionID.Length>0)
				{
					ws.WebServiceHeaderValue.SFSessionID = strSFSessionID;
					ws.WebServiceHeaderValue.SFUrl = strSFUrl;
				}
			}
			return ws;
		}

		public static FTPAttachments.Result[] AttachFTPAttachments(FTPAttachments.FTPAttachments[] arrFTPAttachments)
		{
			// Empty input returns null without any service call, the same result as a failed
			// attach.
			if(arrFTPAttachments == null || arrFTPAttachments.Length == 0) return null;
			FTPAttachments.Result[] results=null;
			FTPAttachmentsWebService10 oFTPAtt = null;
			SforceService sforceWebService = null;

			Console.WriteLine("Migrating files to FTP Attachments.... ");
			Global.Log("Migrating files to FTP Attachments.... ");
			try
			{
				if( sforceWebService == null) sforceWebService = Bussiness.GetService();
				if( sforceWebService != null) oFTPAtt = GetServiceFromSession(sforceWebService.Url, sforceWebService.SessionHeaderValue.sessionId);
				// Any exception from getting the session or from this call is logged, and null is
				// returned.
				results = oFTPAtt.Attach(arrFTPAttachments);
			}
			catch(Exception e)
			{
				Console.WriteLine("Error occured during attaching file :" + e.Message);
				Global.Log("Error occured during attaching file :" + e.Message);
			}
			return results;
		}

		// Check Subscription
		public static bool CheckSubscription()
		{
			string sb = "";
			bool bCanContinue = true;

			
			Sforce.SforceService binding = Bussiness.GetService(); 
			// The first 15 characters of the organization ID, encrypted by Utils.Encrypt, form the
			// account key, and IncrementUploadsRecords builds it the same way.
			string strOrgId = binding.getUserInfo().organizationId.Substring(0, 15);

			
			Accounts.Accounts oAcc = new Accounts.Accounts();
			Accounts.Customer cust = oAcc.GetCustomerInfo(Utils.Encrypt(strOrgId));

			Accounts.Subscription sub = GetSubscription(cust,FTPAttachmentsMigrator);
			
			#region -- Global Settings --
			// Copied into Global before any check, so the limits are set even when the method
			// returns false.
			Global.UsedRecords = sub.UsedRecords;
			Global.IsEval = sub.IsEval;
			Global.MaxRecords = sub.MaxRecords;
			#endregion

			if(sub.IsEval)
			{
				if( sub.ExpiresOn < DateTime.Now) 
				{
					sb = Resources.EVAL_EXPIRED;
					bCanContinue = false;
				}
				else
				{
					// With MaxRecords 100 and UsedRecords 40 the message says 60 more can be
					// imported, and at 100 used the import stops.
					if( sub.MaxRecords > sub.UsedRecords )
					{
						sb = "\nYour subscription is going to expire on " + sub.ExpiresOn.Date + ".  You can upload maximum " + sub.MaxRecords +" in evaluation version.  You have already uploaded " + sub.UsedRecords + ". "  + (sub.MaxRecords - sub.UsedRecords) + " more records can be imported to Salesforce.";
					}
					else
					{
						sb = "\nYou have already imported " + sub.MaxRecords +" records. Aborting Import process . . .";
						bCanContinue = false;
					}
				}
			}
			else
			{
				if( sub.ExpiresOn < System.DateTime.Now)
				{
					sb +=  "\n" + Resources.SUBSCRIPTION_EXPIRED;
					bCanContinue = false;
				}
				else
				{
					// A paid subscription with 30 days or fewer left only warns, and the hosting
					// check is then skipped.
					TimeSpan t = sub.ExpiresOn - System.DateTime.Today;
					if( t.Days <= 30 ) sb += "\nYour subscription of FTP Attachment Migrator going to expired in " + t.Days + " days.";
					else if( ! sub.IsStandalone)
					{
						t = sub.HostingExpiresOn - System.DateTime.Today;
						// For non-standalone subscriptions, expired hosting stops the import, and
						// 30 days or fewer left adds a warning.
						if(sub.HostingExpiresOn < System.DateTime.Today)
						{
							sb +=  "\n" + Resources.HOSTING_EXPIRED;
							bCanContinue = false;
						}
						else if( t.Days <= 30 ) sb += "\nYour hosting with Landevo is going to expire in " + t.Days + " days. ";
					}
				}
			}
			Console.WriteLine(sb);
			Global.Log(sb);
			return bCanContinue;
		}

		public static void IncrementUploadsRecords(int iIncrementBy)
		{
			Sforce.SforceService binding = Bussiness.GetService(); 
			string strOrgId = binding.getUserInfo().organizationId.Substring(0, 15);

			Accounts.Accounts oAcc = new Accounts.Accounts();
			oAcc.IncrementRecords(iIncrementBy,FTPAttachmentsMigrator, Utils.Encrypt(strOrgId));
		}
		
		public static Accounts.Subscription GetSubscription(Accounts.Customer cust ,int iCode)
		{
			if( cust !=  null && cust.Subscription != null)
			{
				foreach(Accounts.Subscription sub in cust.Subscription)
				{
					// The first matching code wins. Null is returned when the customer, its list
					// or a match is missing.
					if( sub.Code == iCode) return sub;
				}
			}				
			return null;
		}
	}
}
