/*
 * Wraps the native NI-488 GPIB configuration library and maps its interface records onto
 * IocInterfaceGpibNi488 objects. IocAgentGpibNi488 has only static operations. Each read, update,
 * add or listing of unconfigured interfaces passes an IntfEntryStruct across P/Invoke and converts
 * it to or from the managed element through the two private conversion methods.
 * ValidateIntfSection checks an interface's registry section, asks the native library for the
 * interface status, and records the outcome as a config status entry. IocInterfaceGpibNi488 holds
 * the NI-488 settings on top of IocInterfaceGpib and supplies the comparison, merge, copy and
 * property-view hooks for that element type.
 */
using System;
using System.Collections;
using System.Text;
using System.Runtime.InteropServices;

namespace Agilent.TMFramework.Connectivity
{
    #region IocAgentGpibNi488

    public class IocAgentGpibNi488
    {
        #region Configuration Library Interface

        /// <summary>
        /// Managed mirror of the native intf_entry record, passed by reference to the cfgngp32.dll
        /// calls. The fields are laid out in declaration order, so their order, types and fixed
        /// string sizes must match the native struct or every read and write is misaligned.
        /// </summary>
        struct IntfEntryStruct
        {
            /// <summary>
            /// ByValTStr embeds a fixed 32-character ANSI buffer inline; the marshaler truncates
            /// longer strings to fit with a terminating null.
            /// </summary>
            [ MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
            public string name;
            [ MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
            public string visa_name;
            /// <summary>
            /// Only 5 characters including the terminator, so the VISA type text that passes
            /// through here must stay that short.
            /// </summary>
            [ MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
            public string visa_intf_type;
            /// <summary>
            /// Becomes the string LogicalUnit on read and is parsed back with Int32.Parse on write.
            /// </summary>
            public int lu;
            public int boardNumber;
            public int busAddress;
            /// <summary>
            /// The native flags are ints: conversion to the element treats any positive value as
            /// true, and conversion back writes 1 or 0.
            /// </summary>
            public int systemController;
            public int startWithRENTrue;
            public int iopenTimeout;
            public int irqLoopDelay;
            public int icloseDelay;
                         
            };



        /*
           int delete_interface_entry(const char * intfSectionName, int valid_entry)
        */
        [DllImport("cfgngp32.dll", EntryPoint="delete_interface_entry", ExactSpelling=true, CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
        static extern int DeleteInterfaceEntryRaw(string intfSectionName, int valid_entry);

        /*
           int valid_existing_interface_entry(const char *intfSectionName)
        */
        [DllImport("cfgngp32.dll", EntryPoint="valid_existing_interface_entry", ExactSpelling=true, CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
        public static extern int ValidExistingInterfaceEntry(string intfSectionName);
        
        /*
           int validate_interface_status(const char * intfSectionName)
        */
        [DllImport("cfgngp32.dll", EntryPoint="validate_interface_status", ExactSpelling=true, CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
        static extern int ValidateInterfaceStatus(string intfSectionName);

        /*  
          int auto_config(void)
        */
        [DllImport("cfgngp32.dll", EntryPoint="auto_config", ExactSpelling=true, CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
        public static extern int AutoConfig();

        /*
          int get_version();
        */
        [DllImport("cfgngp32.dll", EntryPoint="get_version", ExactSpelling=true, CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
        public static extern int GetVersion();


        /*
          int read_interface_entry(const char * intfSectionName, struct intf_entry * info)
        */
        [DllImport("cfgngp32.dll", EntryPoint="read_interface_entry", ExactSpelling=true, CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
        static extern int ReadInterfaceEntryRaw(string intfSectionName, ref IntfEntryStruct info);

        /*
          int update_interface_entry(const char * intfSectionName, struct intf_entry * info)
        */
        [DllImport("cfgngp32.dll", EntryPoint="update_interface_entry", ExactSpelling=true, CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
        static extern int UpdateInterfaceEntryRaw(string intfSectionName, ref IntfEntryStruct info);

        /*
          int add_interface_entry(struct intf_entry * info, char * sicl_status_pointer)
        */
        [DllImport("cfgngp32.dll", EntryPoint="add_interface_entry", ExactSpelling=true, CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
        static extern int AddInterfaceEntryRaw(ref IntfEntryStruct info, out IntPtr cfgStatusPtr);
        
        /*
          int get_interface_count()
        */
        [DllImport("cfgngp32.dll", EntryPoint="get_interface_count", ExactSpelling=true, CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
        public static extern int GetInterfaceCount();

        /*
          int get_unconfigured_interface_count()
        */
        [DllImport("cfgngp32.dll", EntryPoint="get_unconfigured_interface_count", ExactSpelling=true, CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
        public static extern int GetUnconfiguredInterfaceCount();
        /*
          int get_unconfigured_interface(int whichIndex, struct intf_entry *siclInfo)
        */
        [DllImport("cfgngp32.dll", EntryPoint="get_unconfigured_interface", ExactSpelling=true, CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
        static extern int GetUnconfiguredInterfaceRaw(int whichIndex, ref IntfEntryStruct siclInfo);


        /*
          int initialize_dll(void)
        */
        [DllImport("cfgngp32.dll", EntryPoint="initialize_dll", ExactSpelling=true, CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
        public static extern int InitializeDll();

        /*
          int uninitialize_dll(void)
        */
        [DllImport("cfgngp32.dll", EntryPoint="uninitialize_dll", ExactSpelling=true, CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
        public static extern void UninitializeDll();

        #endregion
        #region nigpib32.dll
        /*
           void unload488 (Int32 unload488Value)
        */
        [DllImport("..\\drivers\\nigpib32.dll", EntryPoint="unload488", ExactSpelling=true, CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
        public static extern void Unload488(int unload488Value);

        #endregion

        /// <summary>
        /// Status codes returned by ValidateInterfaceStatus and switched on in ValidateIntfSection;
        /// only VALIDATE_OK counts as success.
        /// </summary>
        private const int VALIDATE_OK = 1;
        private const int VALIDATE_ERROR = 0;
        private const int VALIDATE_CARD_MISSING = -1;
        private const int VALIDATE_SWITCHES_INVALID = -2;
        private const int VALIDATE_IRQ_MISSING = -3;
        private const int VALIDATE_IRQ_INVALID = -4;
        private const int VALIDATE_IRQ_DUPLICATE = -5;

        /// <summary>
        /// Also stamped onto each converted element as DriverName and passed to
        /// AddConfigStatusEntry when a section is validated.
        /// </summary>
        private const string s_driverName = "nigpib";
        private const VisaInterfaceType s_visaIntfType = VisaInterfaceType.GPIB;
        /// <summary>
        /// Returned unchanged by GetInterfaceDescription.
        /// </summary>
        private const string s_interfaceDescription = " GPIB\t*GPIB Using NI-488.2";
        private const bool s_enableExportDefault = false;
        /// <summary>
        /// Returned unchanged by GetAutoConfigPriority.
        /// </summary>
        private const int s_autoConfigPriority = 1000;

        #region Constructors

        /// <summary>
        /// Calls Unload488(1) in the NI driver whenever an agent is constructed. Any exception,
        /// such as the DLL failing to load from its relative drivers path, is caught and only
        /// logged, so construction does not fail because of it.
        /// </summary>
        public IocAgentGpibNi488()
        {
            try
            {
                Unload488(1);
            }
            catch
            {
                IoLog.Message("Unable to set the Unload488 flag in nigpib32.dll", "IocAgentGpibNi488");
            }
        }

        #endregion

        #region Properties and Get Methods

        public static string DriverName
        {
            get { return s_driverName; }
        }

        public static VisaInterfaceType VisaIntfType
        {
            get { return s_visaIntfType; }
        }

        /// <summary>
        /// Text form of GPIB taken from VisaInfo, whereas GetVisaInterfaceType below uses the
        /// enum's ToString().
        /// </summary>
        public static string VisaIntfTypeString
        { 
            get { return VisaInfo.GetVisaInterfaceTypeString(s_visaIntfType); }
        }
        
        public static bool EnableExportDefault
        {
            get { return s_enableExportDefault; }
        }

        public static string GetInterfaceDescription()
        {
            return s_interfaceDescription;
        }

        public static string GetVisaInterfaceType()
        {
            return s_visaIntfType.ToString();
        }

        public static string GetDriverName()
        {
            return s_driverName;
        }

        #endregion

        #region Conversions

        /// <summary>
        /// Builds a managed element from a native record. A flag becomes true only for values above
        /// zero, so 1 is true and 0 or a negative value is false. Each converted element gets
        /// AgentFound set to true and DriverName filled from this agent.
        /// </summary>
        private static IocInterfaceGpibNi488 ConvertToIocInterfaceGpibNi488(IntfEntryStruct siclInfo)
        {
            IocInterfaceGpibNi488 info = new IocInterfaceGpibNi488();
            info.SiclInterfaceId = siclInfo.name;
            info.VisaInterfaceId = siclInfo.visa_name;
            info.VisaInterfaceType = VisaInfo.GetVisaInterfaceType(siclInfo.visa_intf_type);
            try { info.LogicalUnit = siclInfo.lu.ToString(); }
            catch {}
            info.BoardNumber = siclInfo.boardNumber;
            info.BusAddress = siclInfo.busAddress;
            info.SystemController = siclInfo.systemController > 0 ? true : false;
            info.StartWithRenTrue = siclInfo.startWithRENTrue > 0 ? true : false;
            info.IopenTimeout = siclInfo.iopenTimeout;
            info.IrqLoopDelay = siclInfo.irqLoopDelay;
            info.IcloseDelay = siclInfo.icloseDelay;
            info.DriverName = GetDriverName();
            info.AgentFound = true;
            return info;
        }

        /// <summary>
        /// Reverse of ConvertToIocInterfaceGpibNi488. Int32.Parse throws on a null or non-numeric
        /// LogicalUnit, and that exception leaves UpdateInterfaceEntry or AddInterfaceEntry before
        /// any native call is made.
        /// </summary>
        private static IntfEntryStruct ConvertToIntfEntryStruct(IocInterfaceGpibNi488 info)
        {
            IntfEntryStruct siclInfo = new IntfEntryStruct();
            siclInfo.name = info.SiclInterfaceId;
            siclInfo.visa_name = info.VisaInterfaceId;
            siclInfo.visa_intf_type = VisaInfo.GetVisaInterfaceTypeString(info.VisaInterfaceType);
            siclInfo.lu = Int32.Parse(info.LogicalUnit);
            siclInfo.boardNumber = info.BoardNumber;
            siclInfo.busAddress = info.BusAddress;
            // Flags go back as 1 or 0, so a native value such as 2 that was read earlier comes
            // back as 1 after a round trip.
            siclInfo.systemController = info.SystemController==true ? 1 : 0;
            siclInfo.startWithRENTrue = info.StartWithRenTrue == true ? 1 : 0;
            siclInfo.iopenTimeout = info.IopenTimeout;
            siclInfo.irqLoopDelay = info.IrqLoopDelay;
            siclInfo.icloseDelay = info.IcloseDelay;
            
            return siclInfo;
        }

        #endregion

        /// <summary>Get the priority associated with the auto configuration.</summary>
        public static int  GetAutoConfigPriority()
        {
            return s_autoConfigPriority;
        }

        #region Get*Text Methods

        /// <summary>
        /// GetSelectionEntry - loads the SelectionEntry resource text from the assembly
        /// </summary>
        public static string GetSelectionEntry()
        {
            return ResMgr.GetString("InterfaceSelectionEntry");
        }

        /// <summary>
        /// GetDescriptionText - loads the DescriptionText resource text from the assembly
        /// </summary>
        public static string GetDescriptionText()
        {
            return ResMgr.GetString("InterfaceDescriptionText");
        }

        #endregion Get*Text Methods

        /// <summary>
        /// Returns null unless the index lies from 0 to GetUnconfiguredInterfaceCount() - 1, with
        /// the count queried from the native library on each call. With a count of 3, index 2 is
        /// read and converted, while index 3 gives null.
        /// </summary>
        public static IocInterfaceGpibNi488 GetUnconfiguredInterface(int intfIndex)
        {
            IocInterfaceGpibNi488 info = null;
            int count = GetUnconfiguredInterfaceCount();
            if (intfIndex >= 0 && intfIndex < count)
            {
                info = new IocInterfaceGpibNi488();
                IntfEntryStruct siclInfo = new IntfEntryStruct();
                GetUnconfiguredInterfaceRaw(intfIndex, ref siclInfo);
                info = ConvertToIocInterfaceGpibNi488(siclInfo);
            }
            return info;
        }

        // Called by IocAdministrationModel.HandleAddButtonClicked() to back-up 
        // the initial ModelResources.
        public static IocInterface GetNewInterfaceForDebug()
        {
            // Sets DebugElement on a default-constructed element; no native call is made.
            IocInterface info = new IocInterfaceGpibNi488();
            info.DebugElement = true;
            return info;
        }

        /// <summary>
        /// Builds on GetUnconfiguredInterface, so it returns null for the same out-of-range
        /// indexes. The board number serves as the unique ID: for board 2, "2" fills {0} in both
        /// the InstanceSelectionEntry and InstanceDescriptionText resource formats.
        /// </summary>
        public static IocInterfaceInstanceSelection GetIocInterfaceInstanceSelection(int intfIndex)
        {
            IocInterfaceInstanceSelection info = null;
            IocInterfaceGpibNi488 intfInfo = GetUnconfiguredInterface(intfIndex);
            if (intfInfo != null)
            {
                info = new IocInterfaceInstanceSelection();
                info.InterfaceIndex = intfIndex;
                string uniqueID = intfInfo.BoardNumber.ToString();
                info.SelectionEntry = GetInstanceSelectionEntry(uniqueID);
                info.DescriptionText = GetInstanceDescriptionText(uniqueID);
            }
            return info;
        }

        private static string GetInstanceSelectionEntry(string uniqueId)
        {
            return String.Format(ResMgr.GetString("InstanceSelectionEntry"), uniqueId);
        }

        private static string GetInstanceDescriptionText(string uniqueId)
        {
            return String.Format(ResMgr.GetString("InstanceDescriptionText"), uniqueId);
        }

        /// <summary>
        /// Forwards to the native delete with valid_entry fixed at 1 and returns its status
        /// unchanged.
        /// </summary>
        public static int DeleteInterfaceEntry(string intfSectionName)
        {
            return DeleteInterfaceEntryRaw(intfSectionName, 1);
        }

        /// <summary>
        /// Checks a registry interface section and collects each problem as a localized message;
        /// the result is true only when no message was collected. The registry checks run first and
        /// the native status check last. The native check's generic error is added only if the
        /// registry checks produced nothing, so their specific messages take precedence.
        /// </summary>
        public static bool ValidateIntfSection(string intfSectionName, out string[] errorMessageArray)
        {
            bool valid = true;

            ArrayList errorMessageList = new ArrayList();
            errorMessageArray = new string[0];
            // Both keys are disposed at the end of the block; using accepts a null intfKey from
            // OpenSubkey, and that case is handled just below.
            using (IoRegistry cfgRegistry = new IoRegistry())
            using (IoRegistry intfKey = cfgRegistry.OpenSubkey(intfSectionName))
            {
                // Missing section: returns false at once with a single message, and no config
                // status entry is recorded.
                if (intfKey == null)
                {
                    errorMessageList.Add(String.Format(ResMgr.GetString("IntfSectionOpenFailed"), intfSectionName));
                    errorMessageArray = (string[])errorMessageList.ToArray(typeof(string));
                    return false;
                }
                IocUtility.ValidateSiclInfo(intfKey, errorMessageList);
                IocUtility.ValidateVisaInfo(intfKey, VisaIntfType, true, errorMessageList);
                IocUtility.ValidateEnableExport(intfKey, EnableExportDefault, errorMessageList);
                IocUtility.KeyValueExists(intfKey, "BoardNumber", String.Empty, errorMessageList);
                // Used only by the InterfaceNotFound message below; -1 is read when the value is
                // absent.
                int boardNumber = intfKey.GetValue("BoardNumber", -1);
                IocUtility.KeyValueExists(intfKey, "BusAddress", String.Empty, errorMessageList);
                // A missing BusAddress reads as 0 and so passes the range check. Values from 0 to
                // 30 pass, while 31 or -1 adds BusAddressOutOfRange with the value and both
                // limits.
                int busAddress = intfKey.GetValue("BusAddress", 0);
                if ((busAddress < 0) || (busAddress > 30)) // See NI-488 PG 2-16.
                {
                    errorMessageList.Add(String.Format(ResMgr.GetString("BusAddressOutOfRange"), busAddress, 0, 30));
                }
                IocUtility.KeyValueExists(intfKey, "IopenTimeout", String.Empty, errorMessageList);
                IocUtility.KeyValueExists(intfKey, "IrqLoopDelay", String.Empty, errorMessageList);
                IocUtility.KeyValueExists(intfKey, "StartWithRENTrue", String.Empty, errorMessageList);
                IocUtility.KeyValueExists(intfKey, "SystemController", String.Empty, errorMessageList);
                // Unlike the checks above, this call gets no error list, so it adds no message; it
                // is given IcloseDelay_Default (10) as text.
                IocUtility.KeyValueCheckCreate(intfKey, "IcloseDelay", IocInterfaceGpibNi488.IcloseDelay_Default.ToString());

                // Native check of the configured interface. It runs after the registry checks so
                // that their messages decide whether the generic error below is needed.
                int validateResult = ValidateInterfaceStatus(intfSectionName);
                switch (validateResult)
                {
                    // A missing card always adds its own message, using the board number read
                    // above, even when other messages already exist.
                    case VALIDATE_CARD_MISSING:
                        errorMessageList.Add(String.Format(ResMgr.GetString("InterfaceNotFound"), boardNumber));
                        break;

                    case VALIDATE_OK:
                        break;

                    // These failures add one generic message naming validate_interface_status and
                    // the code, such as -3, but only while the list is still empty. A code not
                    // listed in this switch adds nothing.
                    case VALIDATE_IRQ_DUPLICATE:
                    case VALIDATE_IRQ_INVALID:
                    case VALIDATE_IRQ_MISSING:
                    case VALIDATE_SWITCHES_INVALID:
                    case VALIDATE_ERROR:
                        if (errorMessageList.Count == 0)
                        {
                            errorMessageList.Add(String.Format(ResMgr.GetString("InterfaceUnspecifiedError"), "validate_interface_status", validateResult.ToString(), String.Empty));
                        }
                        break;
                }                
            }
            // A message from any step makes the section invalid, and the outcome is recorded under
            // the driver name.
            errorMessageArray = (string[])errorMessageList.ToArray(typeof(string));
            valid = errorMessageArray.Length == 0 ? true : false;
            IocUtility.AddConfigStatusEntry(intfSectionName, DriverName, valid);
            return valid;
        }

        /// <summary>
        /// Reads a section through the native library and converts the struct even when the read
        /// reports failure. Valid is true only for a positive return, and that same value is
        /// returned to the caller.
        /// </summary>
        public static int ReadInterfaceEntry(string intfSectionName, out IocInterface info)
        {
            IntfEntryStruct siclInfo = new IntfEntryStruct();
            int validInfo = ReadInterfaceEntryRaw(intfSectionName, ref siclInfo);
            IocInterfaceGpibNi488 infoGpibNi488 = ConvertToIocInterfaceGpibNi488(siclInfo);
            info = infoGpibNi488;
            info.Valid = validInfo > 0 ? true : false;
            if (info.Valid)
            {
                // Do some consistency checks for the loaded interface info to flag any potential configuration file 
                // inconsistencies that should be resolved by the user.
                string visaIdFromBoardNumber = String.Format("GPIB{0}", infoGpibNi488.BoardNumber);
                // Only valid entries are checked. Board 1 expects GPIB1, so a VisaInterfaceId of
                // GPIB0 sets Warning with the InconsistentBoardNumberAndVisaInterfaceId message.
                // The string comparison is case sensitive.
                if (info.VisaInterfaceId != visaIdFromBoardNumber)
                {
                    info.WarningReason = String.Format(ResMgr.GetString("InconsistentBoardNumberAndVisaInterfaceId"), infoGpibNi488.BoardNumber, info.VisaInterfaceId);
                    info.Warning = true;
                }
            }
            return validInfo;
        }

        /// <summary>
        /// Requires an exact type match: a subclass of IocInterfaceGpibNi488 or any other interface
        /// type is skipped, and 0 is returned without a native call. The ref argument is not
        /// reassigned here.
        /// </summary>
        public static int UpdateInterfaceEntry(string intfSectionName, ref IocInterface info)
        {
            int status = 0;
            if (info.GetType() == typeof(IocInterfaceGpibNi488))
            {
                IntfEntryStruct siclInfo = ConvertToIntfEntryStruct((IocInterfaceGpibNi488)info);
                status = UpdateInterfaceEntryRaw(intfSectionName, ref siclInfo);
            }
            return status;
        }

        /// <summary>
        /// Uses the same exact-type gate as UpdateInterfaceEntry and returns 0 when skipped;
        /// otherwise it returns the native add status.
        /// </summary>
        public static int AddInterfaceEntry(IocInterface info)
        {
            int status = 0;
            if (info.GetType() == typeof(IocInterfaceGpibNi488))
            {
                IntPtr cfgStatusPtr; // not used.
                IntfEntryStruct siclInfo = ConvertToIntfEntryStruct((IocInterfaceGpibNi488)info);
                status = AddInterfaceEntryRaw(ref siclInfo, out cfgStatusPtr);
            }
            return status;
        }

        /// <summary>
        /// Produces an empty array when the native count is zero or negative, and otherwise one
        /// converted element for each index from 0 to count - 1. The array's runtime type is
        /// IocInterfaceGpibNi488[], so storing another IocInterface subtype in it later throws
        /// ArrayTypeMismatchException.
        /// </summary>
        public static void GetUnconfiguredInterfaces(out IocInterface[] info)
        {
            info = new IocInterfaceGpibNi488[0];
            int count = GetUnconfiguredInterfaceCount();
            if (count > 0)
            {
                info = new IocInterfaceGpibNi488[count];
                for (int intfIndex = 0; intfIndex < count; intfIndex++)
                {
                    IntfEntryStruct siclInfo = new IntfEntryStruct();
                    GetUnconfiguredInterfaceRaw(intfIndex, ref siclInfo);
                    info[intfIndex] = ConvertToIocInterfaceGpibNi488(siclInfo);
                }
            }
        }

    }

    #endregion

    #region IocInterfaceGpibNi488

    /// <summary>
    /// Managed model of one NI-488 GPIB interface. It adds the native-library settings to
    /// IocInterfaceGpib and overrides comparison, merge, copy and view creation to cover them.
    /// </summary>
    public class IocInterfaceGpibNi488 : IocInterfaceGpib
    {
        #region Constructors

        /// <summary>
        /// The field initializers have already set IopenTimeout to 5000, IrqLoopDelay to 5000,
        /// IcloseDelay to 10 and m_BoardNumber to 0. The BoardNumber setter has not run, though, so
        /// Agilent488BoardNumber stays -1 until BoardNumber is assigned.
        /// </summary>
        public IocInterfaceGpibNi488()
        {
            DeviceCapacity = s_DeviceCapacityGpib;
            DeviceDiscoveryEnabled = true;    // Set board-wide flag for Active-TMA.
            VisaInterfaceType = VisaInterfaceType.GPIB;
            BusAddress = s_BusAddress_InitialValue;
            Agilent488BoardNumber = -1; // Intentionally invalid value for debug.
            Agilent488BoardNumberUsed = false; // The User3 slot for this element should remain empty.
        }

        #endregion
        
        #region Warning Methods

        /// <summary>
        /// IsWarningClearable - controls whether the warning flag and associated warning message in an 
        /// IocInterface element can be cleared by the User.  For IocGpibNi488, warnings cannot be cleared.
        /// The only way to create a configuration in which a warning will not occur is to correct whatever
        /// is causing the warning.
        /// </summary>
        public override bool IsWarningClearable()
        {
            return false;
        }

        #endregion // Warning Methods

        #region Properties

        /// <summary>Flag to pass to IBBOARD() when GPIB controller becomes system controller.</summary>
        public bool StartWithRenTrue
        {
            get { return m_StartWithRenTrue; }
            set { m_StartWithRenTrue = value; }
        }
        private bool m_StartWithRenTrue;
        private const bool s_StartWithRenTrue_InitialValue = false;

        public int IopenTimeout
        {
            get { return m_IopenTimeout; }
            set { m_IopenTimeout = value; }
        }
        /// <summary>
        /// 5000 also serves as the unset marker in MergeElement, so an explicit 5000 is treated as
        /// unset and can be replaced.
        /// </summary>
        private int m_IopenTimeout = s_IopenTimeout_InitialValue;
        private const int s_IopenTimeout_InitialValue = 5000;

        public int IrqLoopDelay
        {
            get { return m_IrqLoopDelay; }
            set { m_IrqLoopDelay = value; }
        }
        private int m_IrqLoopDelay = s_IrqLoopDelay_InitialValue;
        private const int s_IrqLoopDelay_InitialValue = 5000;

        public int IcloseDelay
        {
            get { return m_IcloseDelay; }
            set { m_IcloseDelay = value; }
        }
        /// <summary>
        /// 10 is both the initial value and, through IcloseDelay_Default, the value handed to the
        /// registry check in ValidateIntfSection.
        /// </summary>
        private int m_IcloseDelay = s_IcloseDelay_InitialValue;
        private const int s_IcloseDelay_InitialValue = 10;
        public static int IcloseDelay_Default
        {
            get { return s_IcloseDelay_InitialValue; }
        }
        
        /// <summary>
        /// Assigning the board number also sets MainBoardNumber and the base Agilent488BoardNumber,
        /// keeping the three in step; assign through this property rather than the field to keep
        /// that so.
        /// </summary>
        public int BoardNumber
        {
            get { return m_BoardNumber; }
            set
            {   
                m_BoardNumber = value;
                MainBoardNumber = value;
                base.Agilent488BoardNumber = value; // set the value used by IocInterfaceGpib base class methods.
            }
        }
        /// <summary>
        /// 0 is the unset marker for MergeElement, so board 0 gets replaced by the merged element's
        /// board.
        /// </summary>
        private int m_BoardNumber = s_BoardNumber_InitialValue;
        private const int s_BoardNumber_InitialValue = 0;


        #endregion Properties

        /// <summary>
        /// True if the element passed in is of the same type and all of the same parameters
        /// </summary>
        public override bool IsIdentical(IocElement element)
        {
            // Both the base comparison and the NI-488 fields must match; an element of another
            // type is never identical.
            bool baseIsIdentical = base.IsIdentical(element);
            bool thisIsIdentical = false;
            if (element is IocInterfaceGpibNi488)
            {
                IocInterfaceGpibNi488 ni488 = (IocInterfaceGpibNi488)element;
                thisIsIdentical = (m_StartWithRenTrue == ni488.m_StartWithRenTrue)
                    && (m_IopenTimeout == ni488.m_IopenTimeout)
                    && (m_IrqLoopDelay == ni488.m_IrqLoopDelay)
                    && (m_IcloseDelay == ni488.m_IcloseDelay)
                    && (m_BoardNumber == ni488.m_BoardNumber);
            }
            return baseIsIdentical ? thisIsIdentical : false;
        }

        /// <summary>
        /// Returns true if the two interface elements control the same resource
        /// (even though they may have different SICL and VISA names)
        /// </summary>
        public override bool IsEquivalent(IocElement element)
        {
            // Adds no NI-488 criteria, so equivalence is decided by the base class alone.
            return base.IsEquivalent(element);
        }

        /// <summary>
        /// Make a copy of this element
        /// Note: does not copy wasDocumented, and origin
        /// </summary>
        public override IocElement MakeCopy()
        {
            // CopyData fills the new element with both the base fields and the NI-488 fields.
            IocInterfaceGpibNi488 info = new IocInterfaceGpibNi488();
            CopyData(info);
            return info;
        }

        /// <summary>
        /// Merge data into this element
        /// Copy any default or unset values from the element passed in
        /// </summary>
        public override void MergeElement(IocElement element)
        {
            // Each NI-488 field still at its initial value takes the other element's value. With
            // IopenTimeout 5000 here and 2000 in the other element, the result is 2000, while 3000
            // here would be kept. StartWithRenTrue is ORed, so it ends true if either side is
            // true. Elements of other types get only the base merge.
            base.MergeElement(element);
            if (element is IocInterfaceGpibNi488)
            {
                IocInterfaceGpibNi488 info = (IocInterfaceGpibNi488)element;
                if (m_IopenTimeout == s_IopenTimeout_InitialValue) m_IopenTimeout = info.m_IopenTimeout;
                if (m_IrqLoopDelay == s_IrqLoopDelay_InitialValue) m_IrqLoopDelay = info.m_IrqLoopDelay;
                if (m_IcloseDelay == s_IcloseDelay_InitialValue) m_IcloseDelay = info.m_IcloseDelay;
                // Through the property, so MainBoardNumber and Agilent488BoardNumber stay in step.
                if (m_BoardNumber == s_BoardNumber_InitialValue) BoardNumber = info.m_BoardNumber;
                m_StartWithRenTrue |= info.m_StartWithRenTrue;
            }
        }

        /// <summary>
        /// Creates an instance of the default properties view
        /// As opposed to the view used for adding and modifying elements
        /// </summary>
        public override IocElementPropertiesView CreateDefaultPropertiesView(IocModel model, ApplicationServices services)
        {
            // Returned hidden; showing it is left to the caller.
            IocInterfacePropertiesView propertiesView = new IocInterfaceGpibNi488PropertiesView(this, model, services);
            propertiesView.Hide();
            return propertiesView;
        }

        /// <summary>
        /// Creates an instance of the dialog for properties used during administration
        /// </summary>
        public override IocElementPropertiesDialog CreateDefaultPropertiesDialog(IocModel model, ApplicationServices services)
        {
            // Created for this element and returned hidden, so the caller decides when to show it.
            IocInterfacePropertiesDialog propertiesDialog = new IocInterfaceGpibNi488PropertiesDialog(this, model, services);
            propertiesDialog.Hide();    
            propertiesDialog.UpdatePropertiesDialog();
            return propertiesDialog;
        }


        /// <summary>
        /// Returns a string representation of the object
        /// </summary>
        public override string DumpString()
        {
            // Appends the NI-488 settings after the base dump, one per line.
            string s = base.DumpString();
            s = s + "\nIocInterfaceGpibNi488\n" +
                "   StartWithRenTrue = " + StartWithRenTrue + "\n" +
                "   IopenTimeout = " + IopenTimeout + "\n" +
                "   IrqLoopDelay = " + IrqLoopDelay + "\n" +
                "   IcloseDelay  = " + IcloseDelay;
            return s;
        }

        /// <summary>
        /// Private copy method used by derived classes so that their own CopyData
        /// method does not have to allocate an object of the base class type.
        /// </summary>
        protected void CopyData(IocInterfaceGpibNi488 element)
        {
            // The fields are written directly, so the BoardNumber setter does not run for the
            // copy, and its MainBoardNumber and Agilent488BoardNumber are left to base.CopyData.
            base.CopyData(element);
            element.m_StartWithRenTrue = m_StartWithRenTrue;
            element.m_IopenTimeout = m_IopenTimeout;
            element.m_IrqLoopDelay = m_IrqLoopDelay;
            element.m_IcloseDelay = m_IcloseDelay;
            element.m_BoardNumber = m_BoardNumber;
        }

        /// <summary>
        /// Assigned to DeviceCapacity in the constructor.
        /// </summary>
        private const int s_DeviceCapacityGpib = 930;
        /// <summary>
        /// Starting bus address set in the constructor; ValidateIntfSection accepts addresses from
        /// 0 to 30.
        /// </summary>
        private const int s_BusAddress_InitialValue = 0;
    }
    #endregion
}
