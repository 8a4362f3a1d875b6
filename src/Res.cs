using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Resources;
using System.Reflection;
using System.CodeDom.Compiler;
namespace Agilent.TMFramework.Connectivity
{
    /// <summary>
    ///  Strongly typed string accessor.
    /// </summary>
    [DebuggerNonUserCode(), global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Res
    {
		private static global::System.Resources.ResourceManager resourceMan;
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811")]
		internal Res() {
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				// Lazy creation without a lock; two threads may each build a manager, and the last
				// one assigned is kept, which only costs a duplicate lookup object.
				if (object.ReferenceEquals(resourceMan, null)) {
					// The base name must match the embedded resource name exactly, or every
					// property below returns null at run time.
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Agilent.TMFramework.Connectivity.Res", typeof(Res).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			// Applies to all later lookups in the process; null falls back to the current UI
			// culture.
			set {
				resourceCulture = value;
			}
		}
		
		/// <summary>
		///  Looks up a localized string similar to Bus address value {0} is out of the range allowed for its bus type ({1}..{2}) as specified in its interface section..
		/// </summary>
		internal static string BusAddressOutOfRange {
			get {
				// Format string with three placeholders: the address, then the lower and upper
				// bound of the allowed range.
				return ResourceManager.GetString("BusAddressOutOfRange", resourceCulture);
			}
		}
		
		/// <summary>
		///  Looks up a localized string similar to This interface is used to address instruments on a GPIB bus using the National Instruments IEEE-488 I/O Library..
		/// </summary>
		internal static string DialogSynopsis {
			get {
				return ResourceManager.GetString("DialogSynopsis", resourceCulture);
			}
		}
		
		/// <summary>
		///  Looks up a localized string similar to Inconsistent board number and VISA interface ID. Board number for the interface resource = {0}, while VISA interface ID = {1}..
		/// </summary>
		internal static string InconsistentBoardNumberAndVisaInterfaceId {
			get {
				// Format string with two placeholders: the board number, then the VISA interface
				// ID.
				return ResourceManager.GetString("InconsistentBoardNumberAndVisaInterfaceId", resourceCulture);
			}
		}
		
		/// <summary>
		///  Looks up a localized string similar to Address the GPIB instrument through a bus address..
		/// </summary>
		internal static string InstanceDescriptionText {
			get {
				return ResourceManager.GetString("InstanceDescriptionText", resourceCulture);
			}
		}
		
		/// <summary>
		///  Looks up a localized string similar to Direct bus addressing.
		/// </summary>
		internal static string InstanceSelectionEntry {
			get {
				return ResourceManager.GetString("InstanceSelectionEntry", resourceCulture);
			}
		}
		
		/// <summary>
		///  Looks up a localized string similar to IEEE-488 GPIB interface addressed with bus addresses..
		/// </summary>
		internal static string InterfaceDescriptionText {
			get {
				return ResourceManager.GetString("InterfaceDescriptionText", resourceCulture);
			}
		}
		
		/// <summary>
		///  Looks up a localized string similar to Interface resource with GPIB interface number {0} not found. Check your installation (settings, configuration) and Visa installation..
		/// </summary>
		internal static string InterfaceNotFound {
			get {
				// Format string with one placeholder, the GPIB interface number.
				return ResourceManager.GetString("InterfaceNotFound", resourceCulture);
			}
		}
		
		/// <summary>
		///  Looks up a localized string similar to GPIB interface.
		/// </summary>
		internal static string InterfaceSelectionEntry {
			get {
				return ResourceManager.GetString("InterfaceSelectionEntry", resourceCulture);
			}
		}
		
		/// <summary>
		///  Looks up a localized string similar to Unspecified interface error. Unexpected result returned by {0} API. Error Text &apos;{1}&apos;,  Expanded Error {2}..
		/// </summary>
		internal static string InterfaceUnspecifiedError {
			get {
				// Format string with three placeholders: the API name, the error text and the
				// expanded error.
				return ResourceManager.GetString("InterfaceUnspecifiedError", resourceCulture);
			}
		}
		
		/// <summary>
		///  Looks up a localized string similar to Interface section could not be opened..
		/// </summary>
		internal static string IntfSectionOpenFailed {
			get {
				return ResourceManager.GetString("IntfSectionOpenFailed", resourceCulture);
			}
		}
		
		/// <summary>
		///  Looks up a localized string similar to GPIB Interface (VISA-NI488).
		/// </summary>
		internal static string ViewTitle {
			get {
				return ResourceManager.GetString("ViewTitle", resourceCulture);
			}
		}
    }
}
