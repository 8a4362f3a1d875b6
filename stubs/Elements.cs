// Stand-in for the host framework's element model: IocElement, IocInterface, IocInterfaceGpib,
// IocInterfaceInstanceSelection, IocModel and ApplicationServices. Each element class compares,
// merges, copies and dumps its own fields.
using Agilent.TMFramework.ApplicationUtilities;

namespace Agilent.TMFramework.Connectivity
{
	/// <summary>
	/// The model that holds the elements of the tool; the screens are handed it.
	/// </summary>
	public class IocModel
	{
	}

	/// <summary>
	/// Services that the host hands to the screens: the application's settings.
	/// </summary>
	public class ApplicationServices
	{
		private SettingsManager m_settings = new SettingsManager();

		public SettingsManager Settings
		{
			get { return m_settings; }
		}
	}

	/// <summary>
	/// One entry of the list of interfaces present but not configured.
	/// </summary>
	public class IocInterfaceInstanceSelection
	{
		public int InterfaceIndex { get { return m_interfaceIndex; } set { m_interfaceIndex = value; } }
		public string SelectionEntry { get { return m_selectionEntry; } set { m_selectionEntry = value; } }
		public string DescriptionText { get { return m_descriptionText; } set { m_descriptionText = value; } }
		private int m_interfaceIndex;
		private string m_selectionEntry;
		private string m_descriptionText;
	}

	/// <summary>
	/// Base of every configuration element.
	/// </summary>
	public abstract class IocElement
	{
		public bool Valid { get { return m_valid; } set { m_valid = value; } }
		public bool Warning { get { return m_warning; } set { m_warning = value; } }
		public string WarningReason { get { return m_warningReason; } set { m_warningReason = value; } }
		public bool DebugElement { get { return m_debugElement; } set { m_debugElement = value; } }
		private bool m_valid;
		private bool m_warning;
		private string m_warningReason = string.Empty;
		private bool m_debugElement;

		public virtual bool IsWarningClearable()
		{
			return true;
		}

		/// <summary>True for an element of the same type.</summary>
		public virtual bool IsIdentical(IocElement element)
		{
			return element != null && element.GetType() == GetType();
		}

		/// <summary>True for an element of the same type.</summary>
		public virtual bool IsEquivalent(IocElement element)
		{
			return element != null && element.GetType() == GetType();
		}

		public abstract IocElement MakeCopy();

		public virtual void MergeElement(IocElement element)
		{
		}

		public abstract IocElementPropertiesView CreateDefaultPropertiesView(IocModel model, ApplicationServices services);

		public abstract IocElementPropertiesDialog CreateDefaultPropertiesDialog(IocModel model, ApplicationServices services);

		public virtual string DumpString()
		{
			return "IocElement\n" +
				"   Valid = " + m_valid + "\n" +
				"   Warning = " + m_warning + "\n" +
				"   WarningReason = " + m_warningReason;
		}

		protected void CopyData(IocElement element)
		{
			element.m_valid = m_valid;
			element.m_warning = m_warning;
			element.m_warningReason = m_warningReason;
			element.m_debugElement = m_debugElement;
		}
	}

	/// <summary>
	/// Base of the interface elements: the SICL and VISA names of an interface.
	/// </summary>
	public abstract class IocInterface : IocElement
	{
		public string SiclInterfaceId { get { return m_siclInterfaceId; } set { m_siclInterfaceId = value; } }
		public string VisaInterfaceId { get { return m_visaInterfaceId; } set { m_visaInterfaceId = value; } }
		public VisaInterfaceType VisaInterfaceType { get { return m_visaInterfaceType; } set { m_visaInterfaceType = value; } }
		public string LogicalUnit { get { return m_logicalUnit; } set { m_logicalUnit = value; } }
		public string DriverName { get { return m_driverName; } set { m_driverName = value; } }
		public bool AgentFound { get { return m_agentFound; } set { m_agentFound = value; } }
		public int DeviceCapacity { get { return m_deviceCapacity; } set { m_deviceCapacity = value; } }
		public bool DeviceDiscoveryEnabled { get { return m_deviceDiscoveryEnabled; } set { m_deviceDiscoveryEnabled = value; } }
		private string m_siclInterfaceId = string.Empty;
		private string m_visaInterfaceId = string.Empty;
		private VisaInterfaceType m_visaInterfaceType;
		private string m_logicalUnit = string.Empty;
		private string m_driverName = string.Empty;
		private bool m_agentFound;
		private int m_deviceCapacity;
		private bool m_deviceDiscoveryEnabled;

		/// <summary>The name shown to the user: the SICL name.</summary>
		public string DisplayName
		{
			get { return m_siclInterfaceId; }
		}

		/// <summary>The key of the element in the model: the SICL name.</summary>
		public string HashKey
		{
			get { return m_siclInterfaceId; }
		}

		public override bool IsIdentical(IocElement element)
		{
			IocInterface other = element as IocInterface;
			return base.IsIdentical(element)
				&& m_siclInterfaceId == other.m_siclInterfaceId
				&& m_visaInterfaceId == other.m_visaInterfaceId
				&& m_visaInterfaceType == other.m_visaInterfaceType
				&& m_logicalUnit == other.m_logicalUnit
				&& m_driverName == other.m_driverName
				&& m_deviceCapacity == other.m_deviceCapacity
				&& m_deviceDiscoveryEnabled == other.m_deviceDiscoveryEnabled;
		}

		/// <summary>Interfaces of the same type and VISA interface type.</summary>
		public override bool IsEquivalent(IocElement element)
		{
			return base.IsEquivalent(element) && m_visaInterfaceType == ((IocInterface)element).m_visaInterfaceType;
		}

		/// <summary>Takes each name that is empty here from the element passed in.</summary>
		public override void MergeElement(IocElement element)
		{
			base.MergeElement(element);
			IocInterface other = element as IocInterface;
			if (other == null)
				return;
			if (string.IsNullOrEmpty(m_siclInterfaceId)) m_siclInterfaceId = other.m_siclInterfaceId;
			if (string.IsNullOrEmpty(m_visaInterfaceId)) m_visaInterfaceId = other.m_visaInterfaceId;
			if (string.IsNullOrEmpty(m_logicalUnit)) m_logicalUnit = other.m_logicalUnit;
			if (string.IsNullOrEmpty(m_driverName)) m_driverName = other.m_driverName;
		}

		public override string DumpString()
		{
			return base.DumpString() + "\nIocInterface\n" +
				"   SiclInterfaceId = " + m_siclInterfaceId + "\n" +
				"   VisaInterfaceId = " + m_visaInterfaceId + "\n" +
				"   VisaInterfaceType = " + m_visaInterfaceType + "\n" +
				"   LogicalUnit = " + m_logicalUnit + "\n" +
				"   DriverName = " + m_driverName + "\n" +
				"   DeviceDiscoveryEnabled = " + m_deviceDiscoveryEnabled;
		}

		protected void CopyData(IocInterface element)
		{
			base.CopyData(element);
			element.m_siclInterfaceId = m_siclInterfaceId;
			element.m_visaInterfaceId = m_visaInterfaceId;
			element.m_visaInterfaceType = m_visaInterfaceType;
			element.m_logicalUnit = m_logicalUnit;
			element.m_driverName = m_driverName;
			element.m_agentFound = m_agentFound;
			element.m_deviceCapacity = m_deviceCapacity;
			element.m_deviceDiscoveryEnabled = m_deviceDiscoveryEnabled;
		}
	}

	/// <summary>
	/// Base of the GPIB interface elements: the card's bus address, controller role and board.
	/// </summary>
	public abstract class IocInterfaceGpib : IocInterface
	{
		public int BusAddress { get { return m_busAddress; } set { m_busAddress = value; } }
		public bool SystemController { get { return m_systemController; } set { m_systemController = value; } }
		public int MainBoardNumber { get { return m_mainBoardNumber; } set { m_mainBoardNumber = value; } }
		public int Agilent488BoardNumber { get { return m_agilent488BoardNumber; } set { m_agilent488BoardNumber = value; } }
		public bool Agilent488BoardNumberUsed { get { return m_agilent488BoardNumberUsed; } set { m_agilent488BoardNumberUsed = value; } }
		private int m_busAddress;
		private bool m_systemController;
		private int m_mainBoardNumber = -1;
		private int m_agilent488BoardNumber = -1;
		private bool m_agilent488BoardNumberUsed;

		public override bool IsIdentical(IocElement element)
		{
			IocInterfaceGpib other = element as IocInterfaceGpib;
			return base.IsIdentical(element)
				&& m_busAddress == other.m_busAddress
				&& m_systemController == other.m_systemController
				&& m_mainBoardNumber == other.m_mainBoardNumber
				&& m_agilent488BoardNumber == other.m_agilent488BoardNumber;
		}

		/// <summary>GPIB interfaces on the same board.</summary>
		public override bool IsEquivalent(IocElement element)
		{
			return base.IsEquivalent(element) && m_agilent488BoardNumber == ((IocInterfaceGpib)element).m_agilent488BoardNumber;
		}

		/// <summary>Takes each board number that is unset (-1) here from the element passed in.</summary>
		public override void MergeElement(IocElement element)
		{
			base.MergeElement(element);
			IocInterfaceGpib other = element as IocInterfaceGpib;
			if (other == null)
				return;
			if (m_mainBoardNumber == -1) m_mainBoardNumber = other.m_mainBoardNumber;
			if (m_agilent488BoardNumber == -1) m_agilent488BoardNumber = other.m_agilent488BoardNumber;
		}

		public override string DumpString()
		{
			return base.DumpString() + "\nIocInterfaceGpib\n" +
				"   BusAddress = " + m_busAddress + "\n" +
				"   SystemController = " + m_systemController + "\n" +
				"   MainBoardNumber = " + m_mainBoardNumber + "\n" +
				"   Agilent488BoardNumber = " + m_agilent488BoardNumber;
		}

		protected void CopyData(IocInterfaceGpib element)
		{
			base.CopyData(element);
			element.m_busAddress = m_busAddress;
			element.m_systemController = m_systemController;
			element.m_mainBoardNumber = m_mainBoardNumber;
			element.m_agilent488BoardNumber = m_agilent488BoardNumber;
			element.m_agilent488BoardNumberUsed = m_agilent488BoardNumberUsed;
		}
	}
}
