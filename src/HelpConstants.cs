/*
 * Holds the help topic titles for the NI-488 interface properties dialog and view.
 */
namespace Agilent.TMFramework.Connectivity
{
	internal sealed class HelpConstants
	{
		public const string InterfaceGpibNi488DialogHelpLink = "NI-488 interface: changing properties";
		public const string InterfaceGpibNi488ViewHelpLink = "NI-488 interface properties";
	}
}
