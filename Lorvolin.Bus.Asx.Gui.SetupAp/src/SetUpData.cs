using System;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	/// <summary>
	/// Data class for set-up application.
	/// </summary>
	internal class SetupData
	{
		/// <summary>
		/// Shared by every form through Instance; a constructor call elsewhere makes a separate
		/// copy that the other forms do not see.
		/// </summary>
		private static SetupData instance;
		/// <summary>
		/// Never filled by ReadSetupData; stays null until the sign-in code sets it.
		/// </summary>
		private string _userID;
		/// <summary>
		/// Defaults to General, so a user counts as non-administrator until it is set explicitly.
		/// </summary>
		private AdminType _adminFlag;
		private int _userSeq;
		private int _destination;
		private string _culture;
		private string _mapOpenDialogDirectory;
		private string _logSaveDialogDirectory;	
		private string _recorderLogSaveDialogDirectory;
		private string _setUpDataSaveDialogDirectory;
		private string _setUpDataOpenDialogDirectry;
		private string _mapIconOpenDialogDirectory;
		private string _controlerCameraNumberSaveDialogDirectory;
		private string _controlerGroupNumberSaveDialogDirectory;
		private string _controlerSequenceNumberSaveDialogDirectory;

		/// <summary>
		/// Get user ID.
		/// </summary>
		public string UserID
		{
			get
			{
				return _userID;
			}
			set
			{
				_userID = value;
			}
		}

		/// <summary>
		/// Get administrator flag.
		/// </summary>
		public AdminType AdminFlag
		{
			get
			{
				return _adminFlag;
			}
			set
			{
				_adminFlag = value;
			}
		}

		/// <summary>
		/// ログオンしたユーザの連番
		/// </summary>
		public int UserSEQ
		{
			get
			{
				return _userSeq;
			}
			set
			{
				_userSeq = value;
			}
		}

		/// <summary>
		/// Get region type.
		/// </summary>
		public int Destination
		{
			get
			{
				return _destination; 
			}
		}

		/// <summary>
		/// Get culture information for initial locale setting.
		/// </summary>
		public string Culture
		{
			get
			{
				return _culture; 
			}
		}


		/// <summary>
		/// Get map open dialog directory.
		/// </summary>
		public string MapOpenDialogDirectory
		{
			get
			{
				return _mapOpenDialogDirectory;
			}
			set
			{
				_mapOpenDialogDirectory = value;
			}
		}

		/// <summary>
		/// Get log save dialog dierectory. 
		/// </summary>
		public string LogSaveDialogDirectory
		{
			get
			{
				return _logSaveDialogDirectory;
			}
			set
			{
				_logSaveDialogDirectory = value;
			}
		}

		/// <summary>
		/// Get recorder log save dialog dierectory. 
		/// </summary>
		public string RecorderLogSaveDialogDirectory
		{
			get
			{
				return _recorderLogSaveDialogDirectory;
			}
			set
			{
				_recorderLogSaveDialogDirectory = value;
			}
		}


		/// <summary>
		/// Get setup data save dialog directory. 
		/// </summary>
		public string SetUpDataSaveDialogDirectory
		{
			get
			{
				return _setUpDataSaveDialogDirectory;
			}
			set
			{
				_setUpDataSaveDialogDirectory = value;
			}
		}

		/// <summary>
		/// Get setup data open dialog directory. 
		/// </summary>
		public string SetUpDataOpenDialogDirectory
		{
			get
			{
				return _setUpDataOpenDialogDirectry;
			}
			set
			{
				_setUpDataOpenDialogDirectry = value;
			}
		}

		/// <summary>
		/// Get map-icon open dialog directory.
		/// </summary>
		public string MapIconOpenDialogDirectory
		{
			get
			{
				return _mapIconOpenDialogDirectory;
			}
			set
			{
				_mapIconOpenDialogDirectory = value;
			}
		}

		/// <summary>
		/// Get controller camera number save dialog directory.
		/// </summary>
		public string ControlerCameraNumberSaveDialogDirectory
		{
			get
			{
				return _controlerCameraNumberSaveDialogDirectory;
			}
			set
			{
				_controlerCameraNumberSaveDialogDirectory = value;
			}
		}

		/// <summary>
		/// Get controller group number save dialog directory.
		/// </summary>
		public string ControlerGroupNumberSaveDialogDirectory
		{
			get
			{
				return _controlerGroupNumberSaveDialogDirectory;
			}
			set
			{
				_controlerGroupNumberSaveDialogDirectory = value;
			}
		}

		/// <summary>
		/// Get controller sequence number save dialog directory.
		/// </summary>
		public string ControlerSequenceNumberSaveDialogDirectory
		{
			get
			{
				return _controlerSequenceNumberSaveDialogDirectory;
			}
			set
			{
				_controlerSequenceNumberSaveDialogDirectory = value;
			}
		}


		/// <summary>
		/// Get instance of SetupData.
		/// </summary>		
		public static SetupData Instance
		{
			// Lazily creates the single shared instance on first access. The null check and
			// assignment are not synchronized, so two threads reaching this at the same moment
			// could each create an instance; access it from the UI thread only.
			get
			{
				if (instance == null)
				{
					instance = new SetupData();
				}

				return instance;
			}

		}

		
		/// <summary>
		/// Read setup data according to registry or so.
		/// </summary>		
		public void ReadSetupData()
		{
			// RegionType is read from the ASM200_Constant key, while LanguageSetting below comes
			// from ASM200_Setting. Destination and Culture have no setters, so this method is the
			// only way to fill them; until it runs they stay 0 and null.
			_destination = RegistryFolder.Instance.GetKey("ASM200_Constant").GetIntValue("RegionType");
			_culture = RegistryFolder.Instance.GetKey("ASM200_Setting").GetStringValue("LanguageSetting");

			// Every dialog starts at the current user's desktop. Calling this method again resets
			// any folder a dialog has since stored back to the desktop, so call it once at
			// start-up, before the dialog folders are used.
			_mapOpenDialogDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			_logSaveDialogDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			_recorderLogSaveDialogDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);	
			_setUpDataSaveDialogDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			_setUpDataOpenDialogDirectry = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			_mapIconOpenDialogDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			_controlerCameraNumberSaveDialogDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			_controlerGroupNumberSaveDialogDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			_controlerSequenceNumberSaveDialogDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
		}
	}
}
