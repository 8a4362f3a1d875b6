/*
 * Seeds the expanded-property-view setting with the default "false" in both the user and machine
 * scopes of the given settings manager, adding it to each scope only when it is missing so
 * existing values are kept.
 */
using System.Runtime.CompilerServices;
using System.Resources;
using System.CodeDom.Compiler;
using Microsoft.Win32;
using Agilent.TMFramework.Connectivity;
using Agilent.TMFramework.ApplicationUtilities;
namespace Agilent.TMFramework.Connectivity
{
    /// <summary>
    /// Exposes consts to get/set the individual settings
    /// </summary>
    internal sealed class SettingsConstants
    {
        /// <summary>
        /// Public key for reading or writing this setting elsewhere.
        /// </summary>
        public const string ExpandedPropertyView = "IocAgentGpibNi488.ExpandedPropertyView";
        private const string ExpandedPropertyView_DefaultValue = "false";
        private const SettingsScope ExpandedPropertyView_SettingsScope = SettingsScope.User;

        /// <summary>
        /// Initializes this instance of SettingsConstants
        /// </summary>
        /// <param name="settings">Settings</param>
        public static void InitializeSettings(SettingsManager settings)
        {
            // Each scope is checked on its own, so a value present in one scope does not stop the
            // default being added to the other.
            if (false == settings.UserSettings.FindSetting(ExpandedPropertyView, SettingsScope.User))
                settings.UserSettings.AddSetting(ExpandedPropertyView, ExpandedPropertyView_DefaultValue, SettingsScope.User);
            if (false == settings.UserSettings.FindSetting(ExpandedPropertyView, SettingsScope.Machine))
                settings.UserSettings.AddSetting(ExpandedPropertyView, ExpandedPropertyView_DefaultValue, SettingsScope.Machine);
        }
    }
}
