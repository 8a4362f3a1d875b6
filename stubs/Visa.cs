// Stand-in for the host framework's VISA types: VisaInterfaceType and VisaInfo.
using System;

namespace Agilent.TMFramework.Connectivity
{
	/// <summary>
	/// VISA interface types; Unknown answers a type string that no member names.
	/// </summary>
	public enum VisaInterfaceType
	{
		Unknown,
		GPIB
	}

	/// <summary>
	/// Converts an interface type to and from its VISA string ("GPIB").
	/// </summary>
	public class VisaInfo
	{
		public static string GetVisaInterfaceTypeString(VisaInterfaceType type)
		{
			return type.ToString();
		}

		public static VisaInterfaceType GetVisaInterfaceType(string typeString)
		{
			foreach (VisaInterfaceType type in Enum.GetValues(typeof(VisaInterfaceType)))
			{
				if (String.Equals(type.ToString(), typeString, StringComparison.OrdinalIgnoreCase))
					return type;
			}
			return VisaInterfaceType.Unknown;
		}
	}
}
