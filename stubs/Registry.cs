// Stand-in for the host framework's configuration store access, checks and log: IoRegistry,
// IocUtility and IoLog. IoRegistry opens the store of the cfgngp32 stand-in: the folder named by
// IO_CONFIG_DIR (default: ioconfig in the current folder), a folder per section, a file per value.
using System;
using System.Collections;
using System.IO;

namespace Agilent.TMFramework.Connectivity
{
	/// <summary>
	/// Writes each message and its source to standard error.
	/// </summary>
	public class IoLog
	{
		public static void Message(string message, string source)
		{
			Console.Error.WriteLine(source + ": " + message);
		}
	}

	/// <summary>
	/// A key of the configuration store: the store's root, or one interface section.
	/// </summary>
	public class IoRegistry : IDisposable
	{
		private string m_path;

		/// <summary>Opens the root of the store.</summary>
		public IoRegistry()
		{
			string folder = Environment.GetEnvironmentVariable("IO_CONFIG_DIR");
			m_path = String.IsNullOrEmpty(folder) ? "ioconfig" : folder;
		}

		private IoRegistry(string path)
		{
			m_path = path;
		}

		/// <summary>Opens a section of this key, or answers null where there is none.</summary>
		public IoRegistry OpenSubkey(string name)
		{
			if (String.IsNullOrEmpty(name) || name.IndexOfAny(new char[] { '/', '\\' }) >= 0)
				return null;
			string path = Path.Combine(m_path, name);
			return Directory.Exists(path) ? new IoRegistry(path) : null;
		}

		/// <summary>The value's text, or null where there is none.</summary>
		public string GetValue(string name)
		{
			string path = Path.Combine(m_path, name);
			return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
		}

		/// <summary>The value as a number, or the default where it is missing or not a number.</summary>
		public int GetValue(string name, int defaultValue)
		{
			int value;
			return Int32.TryParse(GetValue(name), out value) ? value : defaultValue;
		}

		public void SetValue(string name, string value)
		{
			File.WriteAllText(Path.Combine(m_path, name), value + "\n");
		}

		public void Dispose()
		{
		}
	}

	/// <summary>
	/// Checks of an interface section shared by the agents.
	/// </summary>
	public class IocUtility
	{
		/// <summary>Reports the SICL name or logical unit where either is missing.</summary>
		public static void ValidateSiclInfo(IoRegistry intfKey, ArrayList errorMessageList)
		{
			KeyValueExists(intfKey, "SiclName", String.Empty, errorMessageList);
			KeyValueExists(intfKey, "LogicalUnit", String.Empty, errorMessageList);
		}

		/// <summary>
		/// Reports a missing VISA name (where one is required) or VISA interface type, and a VISA
		/// interface type other than the one handed in.
		/// </summary>
		public static void ValidateVisaInfo(IoRegistry intfKey, VisaInterfaceType visaIntfType, bool visaNameRequired, ArrayList errorMessageList)
		{
			if (visaNameRequired)
				KeyValueExists(intfKey, "VisaName", String.Empty, errorMessageList);
			if (KeyValueExists(intfKey, "VisaIntfType", String.Empty, errorMessageList))
			{
				string expected = VisaInfo.GetVisaInterfaceTypeString(visaIntfType);
				string stored = intfKey.GetValue("VisaIntfType");
				if (!String.Equals(stored, expected, StringComparison.OrdinalIgnoreCase))
					errorMessageList.Add(String.Format("Value VisaIntfType is '{0}' where '{1}' is expected.", stored, expected));
			}
		}

		/// <summary>Writes the default where the EnableExport value is missing.</summary>
		public static void ValidateEnableExport(IoRegistry intfKey, bool enableExportDefault, ArrayList errorMessageList)
		{
			KeyValueCheckCreate(intfKey, "EnableExport", enableExportDefault ? "1" : "0");
		}

		/// <summary>Reports the value where it is missing, behind the prefix handed in.</summary>
		public static bool KeyValueExists(IoRegistry intfKey, string valueName, string messagePrefix, ArrayList errorMessageList)
		{
			if (intfKey.GetValue(valueName) != null)
				return true;
			errorMessageList.Add(messagePrefix + String.Format("Value {0} is missing.", valueName));
			return false;
		}

		/// <summary>Writes the default where the value is missing.</summary>
		public static void KeyValueCheckCreate(IoRegistry intfKey, string valueName, string defaultValue)
		{
			if (intfKey.GetValue(valueName) == null)
				intfKey.SetValue(valueName, defaultValue);
		}

		/// <summary>Records the outcome of a section's validation.</summary>
		public static void AddConfigStatusEntry(string intfSectionName, string driverName, bool valid)
		{
			IoLog.Message(String.Format("{0} ({1}): {2}", intfSectionName, driverName, valid ? "valid" : "invalid"), "IocUtility");
		}
	}
}
