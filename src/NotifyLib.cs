/*
 * Provides static helpers for a check-out/check-in scheme on shared folders, for packing a file
 * into a password-protected AES-256 zip with a .notify extension, and for the dialogs around these
 * steps. Lock state lives in a per-folder control file that FileHelper reads and writes. Each
 * record is a string array of file name, state, user, computer and timestamp. The static user and
 * sanitized machine-name fields decide whether a record belongs to the current session.
 * CheckOutEncryptedFile picks a decrypt-only path, a warning form or a check-out form from
 * Subscription, a connectivity probe and the control file, so the settings properties should be
 * assigned before it runs.
 */
using System;
using System.IO;
using System.Collections;
using System.Net;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Diagnostics;
using Ionic.Zip;
using System.Collections.Generic;
using System.Configuration;

namespace Lanvotia
{

	class NotifyLib
	{

		///<summary> 
		/// Private Variables --------------------------------------------------------------
		///</summary>
		///
		private static string computerName = CleanInvalidStringChar(System.Environment.MachineName);
		
		/// <summary>
		/// Compared with field 2 of control records to decide whether a check-out is this user's.
		/// </summary>
		private static string lanvotiaUser;
		private static string watchFolder0; 
		/// <summary>
		/// Kept as text and converted with Convert.ToInt32 when it is passed as the HTTP timeout in
		/// milliseconds.
		/// </summary>
		private static string internetTimeOut;
		private static string lanvotiaTempFolder;
		private static bool subscription;
		private static string lanvotiaBackupFolder;
		/// <summary>
		/// Shared list of FileLink entries. FileLinkListAdd appends to it and FileLinkListRemove
		/// removes one entry by TempFilePath.
		/// </summary>
		public static List<FileLink> FileLinks = new List<FileLink>();

		///<summary> 
		/// Properties --------------------------------------------------------------
		///</summary>
		public static string LanvotiaUser
		{
			get 
			{
				return lanvotiaUser;
			}
			set
			{
				lanvotiaUser = value;
			}
		}
		
		public static string WatchFolder0
		{
			get 
			{
				return watchFolder0;
			}
			set
			{
				watchFolder0 = value;
			}
		}
		
		public static string InternetTimeOut
		{
			get 
			{
				return internetTimeOut;
			}
			set
			{
				internetTimeOut = value;
			}
		}
		public static string LanvotiaTempFolder 
		{
			get 
			{
				return lanvotiaTempFolder;
			}
			set
			{
				lanvotiaTempFolder = value;
			}
		}

		public static bool Subscription 
		{
			get 
			{
				return subscription;
			}
			set
			{
				subscription = value;
			}
		}
		
		public static string LanvotiaBackupFolder 
		{
			get 
			{
				return lanvotiaBackupFolder;
			}
			set
			{
				lanvotiaBackupFolder = value;
			}
		}		
		
		public static string ComputerName 
		{
			get 
			{
				return computerName;  
			}
		}

		///<summary> 
		/// Functions ---------------------------------------------------------------
		///</summary>
		// Function to return the current date and time in a safe way to make a file path
		public static string GenerateBackupFilePrefix()
		{
			// The short date and long time come from the current culture, so the separators vary.
			// Replacing '-', ':', '/' and ' ' with '_' leaves a string usable in a file name. For
			// example, "12/31/2020 10:05:00 PM" would become "12_31_2020_10_05_00_PM".
			string backupDateStamp = DateTime.Now.ToShortDateString();
			backupDateStamp = backupDateStamp + "_" + DateTime.Now.ToLongTimeString();
			string backupFileDateStamp = backupDateStamp.Replace("-","_");
			backupFileDateStamp = backupFileDateStamp.Replace(":", "_");
			backupFileDateStamp = backupFileDateStamp.Replace("/", "_");
			backupFileDateStamp = backupFileDateStamp.Replace(" ", "_");
			return backupFileDateStamp;
		}

		/// <summary>
		/// Returns the user and computer of the first record for this file that is in state
		/// "checkedout" and held by a different user or a different machine. Both outputs are empty
		/// strings when no such record exists. The else branch only satisfies definite assignment,
		/// because the outputs are set again after the loop.
		/// </summary>
		public static void CheckFileCheckedOutByOther(string folder, string filename, out string CheckedOutByUser, out string CheckedOutComputer)
		{ 
			ArrayList arrFileState = FileHelper.ReadControlFile(folder);
			foreach (string[] item in arrFileState)
			{
				if((item[0] == filename) && (item[1] == "checkedout") &&
				   ((item[2] != lanvotiaUser) || (item[3] != computerName)))
				{
					CheckedOutByUser = item[2];
					CheckedOutComputer = item[3];
					return;
				}
				else
				{
					CheckedOutByUser = "";
					CheckedOutComputer = "";
				}
			}
			CheckedOutByUser = "";
			CheckedOutComputer = "";
		}

		/// <summary>
		/// Scans every record and reports true if any record for the file is checked out by exactly
		/// this user on this sanitized computer name.
		/// </summary>
		public static bool CheckFileCheckedOutByMe(string folder, string filename)
		{
			bool checkedOutByMe = false;
			ArrayList arrFileState = FileHelper.ReadControlFile(folder);
			foreach (string[] item in arrFileState)
			{
				if((item[0] == filename) && (item[1] == "checkedout") &&
				   (item[2] == lanvotiaUser) && (item[3] == computerName))
				{
					checkedOutByMe = true;
				}
			}
			return checkedOutByMe;
		}

		/// <summary>
		/// Any existing record with this file name blocks a new check-out, whatever its state or
		/// owner. Otherwise a five-field record is appended and the whole control file is
		/// rewritten.
		/// </summary>
		public static string Checkout(string folder, string filename, string username, string computername, string datetimestamp)
		{ 
			ArrayList arrFileState = FileHelper.ReadControlFile(folder);

			foreach (string[] item in arrFileState)
			{
				if((item[0] == filename))
				{
					return "AlreadyCheckedOut";
				}
			}
			string[] controlRecord = new string[5];
			controlRecord[0] = filename;
			controlRecord[1] = "checkedout";
			controlRecord[2] = username;
			controlRecord[3] = computername;
			controlRecord[4] = datetimestamp;
			arrFileState.Add(controlRecord);	

			FileHelper.WriteControlFile(folder, arrFileState);

			return "Success";
		}

		/// <summary>
		/// Rebuilds the record list without any entry for this file name, whoever holds it, then
		/// rewrites the control file.
		/// </summary>
		public static string Checkin(string folder, string filename, string username, string computername, string datetimestamp)
		{ 
			ArrayList arrFileState = FileHelper.ReadControlFile(folder);
			ArrayList arrFileStateNew = new ArrayList();
 
			foreach (string[] item in arrFileState)
			{
				if(item[0] != filename)
				{
                    arrFileStateNew.Add(item);
				}
			}

			FileHelper.WriteControlFile(folder, arrFileStateNew);
			
			return "Success";
			
		}
		/// <summary>
		/// A path counts as a lock file when its last '$' comes directly after its last '~' and
		/// that '~' is not at index 0. For example, "C:\docs\~$report.docx" has '~' at 8 and '$' at
		/// 9, so it returns true.
		/// </summary>
		public static bool IsLockFile(string fullpath)
		{
			int posOfTilde = fullpath.LastIndexOf("~");
			if (posOfTilde>0)
			{
				int posOfDollar = fullpath.LastIndexOf("$");
				if(posOfDollar==posOfTilde+1)
				{
					return true;
				}
				else
				{
					return false;
				} 
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Takes the text after "~$" and returns the first file in the same folder whose name ends
		/// with that text and is not the lock file itself. For example, "~$port.docx" yields
		/// "port.docx", which matches "report.docx". Directory.GetFiles guarantees no order, so
		/// with several matches the choice depends on enumeration order. It returns "" when there
		/// is no match or no tilde after index 0.
		/// </summary>
		public static string GetFileNameFromLockFile(string fullpath)
		{

			int posOfTilde = fullpath.LastIndexOf("~");
			int stringLengthFull = fullpath.Length;
			string lockFileName;
			int lengthOfLockFileName;
	
			if (posOfTilde>0)
			{
				lockFileName = fullpath.Substring(posOfTilde+2, stringLengthFull-posOfTilde-2); 
				lengthOfLockFileName = lockFileName.Length;  
		
				string[] allfileNames;
		
				allfileNames = System.IO.Directory.GetFiles(GetFilePathFromLockFile(fullpath)); 

				foreach (string fullfilePath in allfileNames)
				{
					string filename = Path.GetFileName(fullfilePath);
					string filenameLess = Right(filename, lengthOfLockFileName);

					if((filenameLess == lockFileName) && (filename != Path.GetFileName(fullpath)))
					{
						return filename;
					}
			
				}
				return "";
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Returns everything before the last '~', including the trailing directory separator, so
		/// it can be passed straight to Directory.GetFiles.
		/// </summary>
		public static string GetFilePathFromLockFile(string fullpath)
		{
			int posOfTilde = fullpath.LastIndexOf("~");
			if (posOfTilde>0)
			{
				return fullpath.Substring(0, posOfTilde);
			}
			else
			{
				return "";
			}
		}

		public static bool ValidSubcription()
		{
			return true;
		}

		/// <summary>
		/// Sends an HTTP request to the "ConnectionTestAddress" app setting, with Timeout in
		/// milliseconds. It returns true only for status 200. A WebException, which covers timeouts
		/// and failed connections, yields false. Other exceptions, such as a malformed address,
		/// propagate to the caller.
		/// </summary>
		public static bool ConnectionAvailable(int Timeout)
		{
			//Adress to a server which should be be available
			string ServerAdress = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["ConnectionTestAddress"].Value;
			try
			{
				
				HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(ServerAdress);
				request.Timeout = Timeout;
				HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				if (HttpStatusCode.OK == response.StatusCode)
				{
					response.Close();
					return true;
				}
				response.Close();
				return false;
			}
			catch(System.Net.WebException)
			{
				return false;
			}
		}

		/// <summary>
		/// Same probe as ConnectionAvailable, but against the "SubscriptionWebService" setting with
		/// a fixed 4000 ms timeout.
		/// </summary>
		public static bool WebServiceAvailable()
		{
			//Adress to a server which should be be available

			string ServerAdress = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["SubscriptionWebService"].Value;

			try
			{
				
				HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(ServerAdress);
				request.Timeout = 4000;
				HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				if (HttpStatusCode.OK == response.StatusCode)
				{
					response.Close();
					return true;
				}
				response.Close();
				return false;
			}
			catch(System.Net.WebException)
			{
				return false;
			}
		}
		
		/// <summary>
		/// Appends one line in the form "UTC time/computer/user/event/file" through
		/// FileHelper.WriteLogFile. Failures there propagate, because nothing is caught here.
		/// </summary>
		public static bool WriteToLogFile(string Folder, string File, string LogEvent)
		{
			
			string userName = LanvotiaUser;
			string compName = ComputerName;
			string now = System.DateTime.UtcNow.ToString();
			string stringToWrite = now + "/" + compName + "/" + userName + "/" + LogEvent + "/" + File;
			FileHelper.WriteLogFile(Folder, stringToWrite);
			return true;
		
		}
		
		/// <summary>
		/// Checks for the same five characters that CleanInvalidStringChar removes, so the two
		/// methods must be kept in step.
		/// </summary>
		public static bool CheckInvalidStringChar(string InputString)
		{
			if ((InputString.IndexOf("/") > -1)||(InputString.IndexOf("\\") > -1)||
			    (InputString.IndexOf("'") > -1)||(InputString.IndexOf("-") > -1)||
			    (InputString.IndexOf("´") > -1))
			{
				return true;
			}
			return false;					
		}

		public static string CleanInvalidStringChar(string InputString)
		{
			string result = InputString;
			result = result.Replace("/","");
			result = result.Replace(@"\", "");
			result = result.Replace("'", "");
			result = result.Replace("-", "");
			result = result.Replace("´", "");
			return result;					
		}

		/// <summary>
		/// Returns "" when the dialog is cancelled. Otherwise it returns the folder part of the
		/// chosen path with the placeholder name dropped.
		/// </summary>
		public static string OpenFolderDialog(string DefaultFolder, bool NewFolderButton)
		{
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			// The placeholder name, together with CheckFileExists and ValidateNames set to false,
			// lets the user confirm the dialog while only a folder is selected.
			openFileDialog1.FileName = "-";
			//Here is a little hack for getting another dialog than the default one!
			//I use the default dialog for choosing files, and just set the
			//filename to something to make it look like a folder!
			openFileDialog1.CheckPathExists = true;;
			openFileDialog1.ShowReadOnly = false;   
			openFileDialog1.ReadOnlyChecked = true;
			openFileDialog1.CheckFileExists = false;
			openFileDialog1.ValidateNames = false;
			openFileDialog1.InitialDirectory = DefaultFolder;

			if(openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				//get the path of the file
				string folder = GetPathFromFullPath(openFileDialog1.FileName);
				return folder;
			}
			return "";
		}
		
		/// <summary>
		/// Cuts at the last directory separator. For example, "C:\data\-" gives "C:\data". A path
		/// whose only separator is at index 0, or that has none, gives "".
		/// </summary>
		public static string GetPathFromFullPath(string Fullpath)
		{
			int posOfBackslash = Fullpath.LastIndexOf(Path.DirectorySeparatorChar);
	
			if (posOfBackslash > 0)
			{
				return Fullpath.Substring(0, posOfBackslash);
			}
			else
			{
				return "";
			}
		}
		
		/// <summary>
		/// Ensures &lt;root&gt;\Lanvotia exists with Temp and Backup folders inside it. A null root
		/// does nothing. Directory.CreateDirectory returns without error for a folder that already
		/// exists.
		/// </summary>
		public static void CreateLanvoTiaFolders(string LanvotiaRootFolderPath)
		{
			if (LanvotiaRootFolderPath != null)
			{
				string LanvoTiaFolder = LanvotiaRootFolderPath;
				string LanvotiaFolderPath = LanvoTiaFolder + Path.DirectorySeparatorChar + "Lanvotia";
				if(!System.IO.Directory.Exists(LanvoTiaFolder + Path.DirectorySeparatorChar + "Lanvotia"))
				{
					string LanvotiaRoot = System.IO.Path.Combine(LanvoTiaFolder, "Lanvotia");	
					System.IO.Directory.CreateDirectory(LanvotiaRoot);
				}
				if(!System.IO.Directory.Exists(LanvotiaFolderPath + "Lanvotia" + Path.DirectorySeparatorChar + "Temp"))
				{
					string LanvotiaTemp = System.IO.Path.Combine(LanvotiaFolderPath, "Temp");
					System.IO.Directory.CreateDirectory(LanvotiaTemp);
				}
				if(!System.IO.Directory.Exists(LanvotiaFolderPath + Path.DirectorySeparatorChar + "Backup"))
				{
					string LanvotiaBackup = System.IO.Path.Combine(LanvotiaFolderPath, "Backup");
					System.IO.Directory.CreateDirectory(LanvotiaBackup);
				}
			}
		}
		
		/// <summary>
		/// Writes one zip archive holding only the source file at its root, compressed at level 9
		/// and protected with WinZip AES-256 under Password. TargetPath is concatenated directly
		/// with FileName + ".notify", so it must end with a directory separator.
		/// </summary>
		public static void EncryptFile(string SourcePathFull, string FileName, string TargetPath, string Password)
		{
			string CompleteFilename = FileName + ".notify";
			
			using (ZipFile zip = new ZipFile())
			{
				zip.CompressionLevel = Ionic.Zlib.CompressionLevel.Level9;
				zip.Password = Password;
				zip.Encryption = EncryptionAlgorithm.WinZipAes256;
				zip.AddFile(SourcePathFull, "");
				
				zip.Save(TargetPath + CompleteFilename);		
			}
		
		}

		/// <summary>
		/// Without a subscription, or when the connectivity probe fails, the user can only decrypt
		/// a copy through DecryptAndSaveFile. Otherwise the control file decides between a warning
		/// form naming the current holder and the check-out form. Both forms are shown modeless and
		/// topmost, so this method returns at once.
		/// </summary>
		public static void CheckOutEncryptedFile(string FullPath)
		{
			string Folder = System.IO.Path.GetDirectoryName(FullPath);
			string Filename = System.IO.Path.GetFileName(FullPath);

			if (Subscription == false)
			{
				System.Windows.Forms.MessageBox.Show(
					 @"This file is encrypted. You have no valid subscription, but you can open this file without checking it out.");
				DecryptAndSaveFile(FullPath);
			}

			else if(ConnectionAvailable(Convert.ToInt32(internetTimeOut))== false)
			{
				System.Windows.Forms.MessageBox.Show(
					 @"Your computer seems to be offline. You can not check-out the file, only decrypt the file",
					 "Lanvotia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					 DecryptAndSaveFile(FullPath);
			}

			else
			{
				string CheckedOutByUser;
				string CheckedOutComputer;
				
				CheckFileCheckedOutByOther(Folder, Filename, out CheckedOutByUser, out CheckedOutComputer);
				
				if (CheckedOutByUser != "")
				{
					Lanvotia.WarningForm warningForm = new Lanvotia.WarningForm(Folder, Filename, CheckedOutByUser, CheckedOutComputer, true);
					warningForm.TopMost = true;
					warningForm.Visible = true;
				}
				else
				{
					Lanvotia.CheckOutForm checkoutForm = new Lanvotia.CheckOutForm(Folder, Filename, true);
					checkoutForm.TopMost = true;
					checkoutForm.Visible = true;	
				}
			}
		}
		
		/// <summary>
		/// Opens the check-in form only when this user on this machine holds the check-out. In
		/// every other case it does nothing and shows no message.
		/// </summary>
		public static void CheckInEncryptedFile(string TargetFullPath, string Password)
		{
			string Folder = System.IO.Path.GetDirectoryName(TargetFullPath);
			string Filename = System.IO.Path.GetFileName(TargetFullPath);

			if(CheckFileCheckedOutByMe(Folder, Filename))
			{
				Lanvotia.CheckInForm checkInForm = new Lanvotia.CheckInForm(Folder, Filename, true, Password);
				checkInForm.TopMost = true;
				checkInForm.Visible = true;
			}
		}
		
		
		/// <summary>
		/// The output file name comes from the archive name, not from TargetFullPath.
		/// TargetFullPath only supplies the folder and the existing file to delete, and the two
		/// agree when the caller builds it with GetDecryptedFileName, as DecryptAndSaveFile does.
		/// </summary>
		public static void DecryptFile(string SourcePathFull, string TargetFullPath, string Password)
		{

			string UnencryptedFileName = GetDecryptedFileName(SourcePathFull); 


			if(File.Exists(TargetFullPath))
			{
				try
				{
					// An existing target is removed first so the later rename has a free
					// destination. If deletion fails, for example because another program holds
					// the file open, the user is told and nothing is extracted.
					File.Delete(TargetFullPath);
				}
				catch(System.Exception e)
				{
								
					System.Windows.Forms.MessageBox.Show(
					@"Lanvotia can not decrypt and check out this file because there already exist a file with this name in the Temp folder and this file is locked by some other program. Error: " + e.Message
					);
					return;
				} 
			}



			string TargetFolder = Path.GetDirectoryName(TargetFullPath);
			
			
  			using (ZipFile zip = ZipFile.Read(SourcePathFull)) 
			{
		        foreach (ZipEntry e in zip) 
		        {
		        	e.Password = Password;
		        	e.Encryption = EncryptionAlgorithm.WinZipAes256;
		        	try
		        	{
			        	// Each entry is extracted under its stored name, overwriting silently, and
			        	// then renamed to the decrypted name. A wrong password shows a message and
			        	// moves on to the next entry. Other exceptions propagate.
			        	e.Extract(TargetFolder, ExtractExistingFileAction.OverwriteSilently);
					    string FileName = e.FileName;
					    File.Move(TargetFolder + Path.DirectorySeparatorChar + FileName, TargetFolder + Path.DirectorySeparatorChar + UnencryptedFileName);    
			        }
					catch (BadPasswordException)
					{
						System.Windows.Forms.MessageBox.Show(@"Wrong password", "Lanvotia - Error", 
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					}
		        }
		        
			}
		}		
		
		/// <summary>
		/// Drops the last seven characters, the length of ".notify". For example,
		/// "report.docx.notify" gives "report.docx". A name shorter than seven characters makes
		/// Substring throw ArgumentOutOfRangeException.
		/// </summary>
		public static string GetDecryptedFileName(string SourcePathFull)
		{

			string SourceEncFileName = Path.GetFileName(SourcePathFull);
			int lengthOfFileName = (SourceEncFileName.Length)-7;
			string UnencryptedFileName = SourceEncFileName.Substring(0, lengthOfFileName);
			return UnencryptedFileName; 

		}

		/// <summary>
		/// Starts the file through its shell association. A missing path does nothing, and any
		/// start failure is shown in a message box instead of being thrown.
		/// </summary>
		public static void OpenDecryptedFile(string PathFull)
		{
			if(File.Exists(PathFull))
			{
				try
				{
					
					Process.Start(PathFull);
				}
				catch(System.Exception e)
				{
					System.Windows.Forms.MessageBox.Show(e.Message);
				}					
			}
		}


		/// <summary>
		/// Appends without checking for an existing entry with the same paths.
		/// </summary>
		public static void FileLinkListAdd(string SourceFilePath, string TempFilePath, string Password)
		{

			FileLink fileLink = new FileLink();
			
			fileLink.SourceFilePath = SourceFilePath;
			fileLink.TempFilePath = TempFilePath;
			fileLink.Password = Password;
			
			FileLinks.Add(fileLink);
		}		
		
		public static void FileLinkListRemove(string TempFilePath)
		{

			// Only the first entry with a matching temp path is removed. The break is required,
			// because continuing the foreach after List.Remove would throw
			// InvalidOperationException on the next iteration.
			foreach(FileLink fileLink in FileLinks)
			{
				if(fileLink.TempFilePath == TempFilePath)
				{
					FileLinks.Remove(fileLink);
					break;
				}
			}

		}


		/// <summary>
		/// Returns the last NoCharLength characters, or the whole string when it is shorter. For
		/// example, Right("report.docx", 9) gives "port.docx". A negative length makes Substring
		/// throw.
		/// </summary>
		public static string Right( string Param, int NoCharLength )
		{   
			if ( NoCharLength > Param.Length ) 
			{
				return Param;
			}
			else
			{
				return Param.Substring( Param.Length - NoCharLength, NoCharLength );
			}
		}


		/// <summary>
		/// Asks for the password first and disposes the form in finally, even on cancel. It then
		/// asks for a target folder, and cancelling either dialog returns without change. The
		/// target is &lt;folder&gt;\&lt;name without .notify&gt;.
		/// </summary>
		public static void DecryptAndSaveFile(string SourceFilePath)
		{
			string Password;
			
			EnterPasswordForm epForm = new EnterPasswordForm();

			try
			{
				if(epForm.ShowDialog() == DialogResult.OK)
				{
					Password = epForm.FilePassword;
				}
				else
				{
					return;
				}
			}
			finally
			{
				epForm.Dispose();
			}
			
            
			
			string TargetPathFull = NotifyLib.SelectFolderDialog(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
				"Select folder where you want to save the encrypted file");
			if (TargetPathFull == "")
			{
				return;
			}
	
			string TargetFullPath = TargetPathFull + Path.DirectorySeparatorChar + GetDecryptedFileName(SourceFilePath);
	
			NotifyLib.DecryptFile(SourceFilePath, TargetFullPath, Password);
		}
		
		/// <summary>
		/// Works like OpenFolderDialog but adds a caller-supplied title. It returns "" on cancel or
		/// when the selected path has no separator after index 0.
		/// </summary>
		public static string SelectFolderDialog(string DefaultFolder, string Title)
		{
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			openFileDialog1.FileName = @"---";
			//Here is a little hack for getting another dialog than the default one!
			//I use the default dialog for choosing files, and just set the
			//filename to something to make it look like a folder!
			openFileDialog1.CheckPathExists = true;;
			openFileDialog1.ShowReadOnly = false;   
			openFileDialog1.ReadOnlyChecked = true;
			openFileDialog1.CheckFileExists = false;
			openFileDialog1.ValidateNames = false;
			openFileDialog1.Title = Title;
			openFileDialog1.InitialDirectory = DefaultFolder;

			if(openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				//get the path of the file
				string folder = GetPathFromFullPath(openFileDialog1.FileName);
				return folder;
			}
			return "";
		}
		
		/// <summary>
		/// This function checks that the entry of a textbox is not empty
		/// </summary>
		public static bool CheckTextBox(string InputString, string TextBoxVisableName)
		{
			
			string WarningMessageString = "";
			
			bool test1 = true;
			if((InputString == "")||(InputString == null))
			{
				WarningMessageString = TextBoxVisableName + " must contain information!";
				test1 = false;
			}
				
			if (test1 == false)
			{
				System.Windows.Forms.MessageBox.Show(WarningMessageString, 
					"Lanvotia",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error);
				return false;
			}
			else
			{
				return true;
			}
			
		}

	}

	/// <summary>
	/// Holds a source path, a temp path and a password as one entry of NotifyLib.FileLinks.
	/// FileLinkListRemove matches entries by TempFilePath.
	/// </summary>
	public class FileLink
	{
		private string sourceFilePath;
		private string tempFilePath;
		private string password;


		public string SourceFilePath 
		{
			get 
			{
				return sourceFilePath;
			}
			set 
			{
				sourceFilePath = value;
			}
		}
		
		public string TempFilePath 
		{
			get 
			{
				return tempFilePath;
			}
			set 
			{
				tempFilePath = value;
			}
		}
		
		public string Password 
		{
			get 
			{
				return password;
			}
			set 
			{
				password = value;
			}
		}
		

	}

}
