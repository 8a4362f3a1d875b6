// Stand-in for the host framework's settings: SettingsManager and SettingsScope.
using System.Collections.Generic;

namespace Agilent.TMFramework.ApplicationUtilities
{
	public enum SettingsScope
	{
		User,
		Machine
	}

	/// <summary>
	/// Holds the settings of the application.
	/// </summary>
	public class SettingsManager
	{
		private SettingsCollection m_userSettings = new SettingsCollection();

		public SettingsCollection UserSettings
		{
			get { return m_userSettings; }
		}
	}

	/// <summary>
	/// Keeps each setting's text by name and scope.
	/// </summary>
	public class SettingsCollection
	{
		private Dictionary<string, string> m_values = new Dictionary<string, string>();

		public bool FindSetting(string name, SettingsScope scope)
		{
			return m_values.ContainsKey(scope + "/" + name);
		}

		/// <summary>
		/// Throws if the setting is already there in that scope.
		/// </summary>
		public void AddSetting(string name, string value, SettingsScope scope)
		{
			m_values.Add(scope + "/" + name, value);
		}
	}
}
