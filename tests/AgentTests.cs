/*
 * Drives the NI-488 GPIB agent's static API against the configuration store that StoreTest sets
 * up, where a section is a folder named like gpib0 and each value is a file in it, as the tests
 * that delete or rewrite those files show. In a fresh store two cards are present and
 * unconfigured. AddUnconfigured(n) configures card n and yields its section name, which Read and
 * the agent calls then use. Several tests steer the error paths by setting GPIB_BOARDS or by
 * editing value files, and they check the messages of ValidateIntfSection together with the status
 * line that validation writes to the captured log.
 */
using System;
using System.IO;
using Agilent.TMFramework.Connectivity;
using Xunit;

namespace GpibAgent.Tests
{
	public class AgentTests : StoreTest
	{
		/// <summary>
		/// Adds nothing to IocInterfaceGpibNi488, so any refusal of it comes only from its runtime
		/// type differing from that class.
		/// </summary>
		class DerivedInterface : IocInterfaceGpibNi488
		{
		}

		[Fact]
		public void CreatingTheAgentReachesTheDriver()
		{
			// Log runs the action and returns what it wrote; the test passes when creating the
			// agent writes no "Unload488".
			Assert.DoesNotContain("Unload488", Log(() => new IocAgentGpibNi488()));
		}

		[Fact]
		public void DescribesTheAgent()
		{
			Assert.Equal("nigpib", IocAgentGpibNi488.DriverName);
			Assert.Equal("nigpib", IocAgentGpibNi488.GetDriverName());
			Assert.Equal(VisaInterfaceType.GPIB, IocAgentGpibNi488.VisaIntfType);
			Assert.Equal("GPIB", IocAgentGpibNi488.VisaIntfTypeString);
			Assert.Equal("GPIB", IocAgentGpibNi488.GetVisaInterfaceType());
			Assert.False(IocAgentGpibNi488.EnableExportDefault);
			Assert.Equal(" GPIB\t*GPIB Using NI-488.2", IocAgentGpibNi488.GetInterfaceDescription());
			Assert.Equal(1000, IocAgentGpibNi488.GetAutoConfigPriority());
			Assert.Equal("GPIB interface", IocAgentGpibNi488.GetSelectionEntry());
			Assert.Equal("IEEE-488 GPIB interface addressed with bus addresses.", IocAgentGpibNi488.GetDescriptionText());
		}

		[Fact]
		public void ListsThePresentCardsThatAreNotConfigured()
		{
			// Card 1 is index 1 in both lists, with SICL name gpib1 and VISA name GPIB1.
			Assert.Equal(2, IocAgentGpibNi488.GetUnconfiguredInterfaceCount());
			IocInterfaceGpibNi488 second = IocAgentGpibNi488.GetUnconfiguredInterface(1);
			Assert.Equal(1, second.BoardNumber);
			Assert.Equal("gpib1", second.SiclInterfaceId);
			Assert.Equal("GPIB1", second.VisaInterfaceId);
			Assert.True(second.AgentFound);
			IocInterfaceInstanceSelection selection = IocAgentGpibNi488.GetIocInterfaceInstanceSelection(1);
			Assert.Equal(1, selection.InterfaceIndex);
			Assert.Equal("Direct bus addressing", selection.SelectionEntry);
			Assert.Equal("Address the GPIB instrument through a bus address.", selection.DescriptionText);

			// Once card 0 is configured it leaves the list, so only gpib1 remains; the list is
			// worked out afresh on each call.
			AddUnconfigured(0);
			IocInterface[] all;
			IocAgentGpibNi488.GetUnconfiguredInterfaces(out all);
			Assert.Single(all);
			Assert.Equal("gpib1", all[0].SiclInterfaceId);
		}

		[Fact]
		public void IndexesOutOfRangeAnswerNull()
		{
			// The count (2) and a negative index are both out of range and give null, not an
			// exception.
			Assert.Null(IocAgentGpibNi488.GetUnconfiguredInterface(2));
			Assert.Null(IocAgentGpibNi488.GetUnconfiguredInterface(-1));
			Assert.Null(IocAgentGpibNi488.GetIocInterfaceInstanceSelection(2));
			// With GPIB_BOARDS cleared no card is present, and the out array is empty rather than
			// null.
			Environment.SetEnvironmentVariable("GPIB_BOARDS", null);
			IocInterface[] none;
			IocAgentGpibNi488.GetUnconfiguredInterfaces(out none);
			Assert.Empty(none);
		}

		[Fact]
		public void AddsAndReadsAnEntry()
		{
			string section = AddUnconfigured(1);
			Assert.Equal(1, IocAgentGpibNi488.ValidExistingInterfaceEntry(section));
			IocInterfaceGpibNi488 read = Read(section);
			Assert.True(read.Valid);
			Assert.False(read.Warning);
			Assert.Equal(1, read.BoardNumber);
			Assert.Equal("1", read.LogicalUnit);
			// A newly added section gets the IcloseDelay default of 10, the same value validation
			// writes when the value is missing.
			Assert.Equal(10, read.IcloseDelay);
		}

		[Fact]
		public void ReadingAMissingSectionIsNotValid()
		{
			IocInterface element;
			// The element is still handed out for a missing section, with Valid false.
			Assert.Equal(0, IocAgentGpibNi488.ReadInterfaceEntry("gpib5", out element));
			Assert.False(element.Valid);
		}

		[Fact]
		public void WarnsWhenTheVisaIdDoesNotMatchTheBoard()
		{
			string section = AddUnconfigured(0);
			IocInterface element = Read(section);
			// The VISA name GPIB7 does not match board 0, yet the entry stays valid and only
			// carries a warning.
			element.VisaInterfaceId = "GPIB7";
			IocAgentGpibNi488.UpdateInterfaceEntry(section, ref element);
			IocInterfaceGpibNi488 read = Read(section);
			Assert.True(read.Valid);
			Assert.True(read.Warning);
			Assert.Contains("= 0, while VISA interface ID = GPIB7.", read.WarningReason);
		}

		[Fact]
		public void UpdatesAndDeletesAnEntry()
		{
			string section = AddUnconfigured(0);
			IocInterface element = Read(section);
			((IocInterfaceGpibNi488)element).BusAddress = 7;
			((IocInterfaceGpibNi488)element).StartWithRenTrue = true;
			Assert.True(IocAgentGpibNi488.UpdateInterfaceEntry(section, ref element) > 0);
			Assert.Equal(7, Read(section).BusAddress);
			Assert.True(Read(section).StartWithRenTrue);

			Assert.True(IocAgentGpibNi488.DeleteInterfaceEntry(section) > 0);
			// After a delete, the existence check, a second delete and an update each return 0.
			Assert.Equal(0, IocAgentGpibNi488.ValidExistingInterfaceEntry(section));
			Assert.Equal(0, IocAgentGpibNi488.DeleteInterfaceEntry(section));
			Assert.Equal(0, IocAgentGpibNi488.UpdateInterfaceEntry(section, ref element));
		}

		[Fact]
		public void OnlyAnExactElementIsWritten()
		{
			IocInterface derived = new DerivedInterface();
			derived.SiclInterfaceId = "gpib0";
			derived.LogicalUnit = "0";
			// The add is refused and nothing is stored, so the interface count stays 0; the update
			// at the end is refused the same way for an existing section.
			Assert.Equal(0, IocAgentGpibNi488.AddInterfaceEntry(derived));
			Assert.Equal(0, IocAgentGpibNi488.GetInterfaceCount());

			string section = AddUnconfigured(0);
			Assert.Equal(0, IocAgentGpibNi488.UpdateInterfaceEntry(section, ref derived));
		}

		[Fact]
		public void AnAddedSectionValidatesCleanAndIsRecorded()
		{
			string section = AddUnconfigured(0);
			string[] messages = null;
			bool valid = false;
			string log = Log(() => valid = IocAgentGpibNi488.ValidateIntfSection(section, out messages));
			Assert.True(valid);
			Assert.Empty(messages);
			// The status line has the form "section (driver): valid" or "invalid".
			Assert.Contains("gpib0 (nigpib): valid", log);
		}

		[Fact]
		public void AMissingSectionIsReportedAlone()
		{
			string[] messages = null;
			bool valid = true;
			string log = Log(() => valid = IocAgentGpibNi488.ValidateIntfSection("gpib5", out messages));
			Assert.False(valid);
			// When the section cannot be opened this is the only message, and no status line is
			// logged.
			Assert.Equal(new[] { "Interface section could not be opened." }, messages);
			Assert.DoesNotContain("gpib5", log);
		}

		[Fact]
		public void ReportsMissingValuesAndABusAddressOutOfRange()
		{
			string section = AddUnconfigured(0);
			// Three faults give exactly three messages: two missing values and bus address 31, one
			// past the range 0..30.
			File.Delete(Path.Combine(m_store, section, "IopenTimeout"));
			File.Delete(Path.Combine(m_store, section, "VisaName"));
			File.WriteAllText(Path.Combine(m_store, section, "BusAddress"), "31");
			string[] messages = null;
			bool valid = true;
			string log = Log(() => valid = IocAgentGpibNi488.ValidateIntfSection(section, out messages));
			Assert.False(valid);
			Assert.Equal(3, messages.Length);
			Assert.Contains(messages, m => m.Contains("VisaName"));
			Assert.Contains(messages, m => m.Contains("IopenTimeout"));
			Assert.Contains("Bus address value 31 is out of the range allowed for its bus type (0..30) as specified in its interface section.", messages);
			Assert.Contains("gpib0 (nigpib): invalid", log);
		}

		[Fact]
		public void CreatesAMissingIcloseDelayWithItsDefault()
		{
			string section = AddUnconfigured(0);
			string path = Path.Combine(m_store, section, "IcloseDelay");
			File.Delete(path);
			string[] messages = null;
			Log(() => Assert.True(IocAgentGpibNi488.ValidateIntfSection(section, out messages)));
			// Validation writes the missing IcloseDelay back with its default 10, and the section
			// still counts as valid.
			Assert.Equal("10", File.ReadAllText(path).Trim());
		}

		[Fact]
		public void ReportsTheCardStatus()
		{
			string section = AddUnconfigured(0);
			string[] messages = null;
			// With only one card present, card 0 is not found, and that is reported alone.
			Environment.SetEnvironmentVariable("GPIB_BOARDS", "1");
			Log(() => IocAgentGpibNi488.ValidateIntfSection(section, out messages));
			Assert.Equal(new[] { "Interface resource with GPIB interface number 0 not found. Check your installation (settings, configuration) and Visa installation." }, messages);

			// The unspecified error is added only when nothing else explains the failure.
			string boardNumber = Path.Combine(m_store, section, "BoardNumber");
			File.WriteAllText(boardNumber, "none");
			Log(() => IocAgentGpibNi488.ValidateIntfSection(section, out messages));
			Assert.Equal(new[] { "Unspecified interface error. Unexpected result returned by validate_interface_status API. Error Text '0',  Expanded Error ." }, messages);
			File.Delete(boardNumber);
			Log(() => IocAgentGpibNi488.ValidateIntfSection(section, out messages));
			// With BoardNumber gone, only the missing value is reported, and no status error is
			// added.
			Assert.Equal(new[] { "Value BoardNumber is missing." }, messages);
		}

		[Fact]
		public void CallsTheConfigurationLibraryDirectly()
		{
			Assert.True(IocAgentGpibNi488.InitializeDll() > 0);
			Assert.True(IocAgentGpibNi488.GetVersion() > 0);
			// In the fresh store AutoConfig configures both present cards and returns 2, after
			// which none is left unconfigured; gpib1 then exists and gpib2 does not.
			Assert.Equal(2, IocAgentGpibNi488.AutoConfig());
			Assert.Equal(2, IocAgentGpibNi488.GetInterfaceCount());
			Assert.Equal(0, IocAgentGpibNi488.GetUnconfiguredInterfaceCount());
			Assert.Equal(1, IocAgentGpibNi488.ValidExistingInterfaceEntry("gpib1"));
			Assert.Equal(0, IocAgentGpibNi488.ValidExistingInterfaceEntry("gpib2"));
			IocAgentGpibNi488.UninitializeDll();
		}

		[Fact]
		public void MakesANewElementForDebugging()
		{
			IocInterface element = IocAgentGpibNi488.GetNewInterfaceForDebug();
			Assert.IsType<IocInterfaceGpibNi488>(element);
			Assert.True(element.DebugElement);
		}
	}
}
