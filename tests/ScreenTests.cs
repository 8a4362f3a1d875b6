/*
 * Drives the NI-488 interface's properties view and properties dialog as live WinForms controls,
 * against the temporary store that StoreTest sets up. ReadBoardOne adds the unconfigured board 1,
 * sets bus address 9, writes the change back and reads the entry again, so each test starts from a
 * stored element with known values. Find locates controls by their designer names, and
 * Application.DoEvents after Show lets pending window messages run before the assertions. The
 * dialog tests press OK and then check either the element object or the entry read back after
 * UpdateInterfaceEntry.
 */
using System.Reflection;
using System.Windows.Forms;
using Agilent.TMFramework.ApplicationUtilities;
using Agilent.TMFramework.Connectivity;
using Xunit;

namespace GpibAgent.Tests
{
	/// <summary>
	/// The properties view and dialog in real windows; run under xvfb-run.
	/// </summary>
	public class ScreenTests : StoreTest
	{
		/// <summary>
		/// xUnit makes a new instance of the test class for each test, so each test gets its own
		/// services and settings.
		/// </summary>
		private ApplicationServices m_services = new ApplicationServices();

		private static T Find<T>(Control parent, string name) where T : Control
		{
			// The search covers all nested controls and takes the first match; a wrong name throws
			// IndexOutOfRangeException and fails the test.
			return (T)parent.Controls.Find(name, true)[0];
		}

		private IocInterface ReadBoardOne()
		{
			// The section returned is the element's SICL name, which the later tests use as
			// "gpib1".
			string section = AddUnconfigured(1);
			IocInterface element = Read(section);
			((IocInterfaceGpibNi488)element).BusAddress = 9;
			// The edited object is passed by ref, and the method then returns what a fresh read of
			// the store gives, so the caller sees the stored values.
			IocAgentGpibNi488.UpdateInterfaceEntry(section, ref element);
			return Read(section);
		}

		private IocElementPropertiesDialog OpenDialog(IocInterface element)
		{
			// Show is non-modal, so the test can change controls and click OK itself instead of
			// being blocked by ShowDialog.
			IocElementPropertiesDialog dialog = element.CreateDefaultPropertiesDialog(new IocModel(), m_services);
			dialog.Show();
			Application.DoEvents();
			return dialog;
		}

		[Fact]
		public void ThePropertiesViewShowsTheElement()
		{
			IocElementPropertiesView view = ReadBoardOne().CreateDefaultPropertiesView(new IocModel(), m_services);
			view.UpdatePropertiesView();
			using (Form form = new Form())
			{
				form.Controls.Add(view);
				view.Show();
				form.Show();
				Application.DoEvents();
				Assert.Equal("GPIB Interface (VISA-NI488)", view.ViewTitle);
				Assert.Equal("IEEE-488 GPIB interface addressed with bus addresses.", view.ViewDescription);
				Assert.Equal("GPIB1", Find<TextBox>(view, "m_visaNameTextBox").Text);
				Assert.Equal("9", Find<TextBox>(view, "m_busAddressTextBox").Text);
				Assert.Equal("gpib1", Find<TextBox>(view, "m_siclNameTextBox").Text);
				Assert.Equal("1", Find<TextBox>(view, "m_logicalUnitTextBox").Text);
				Assert.Equal("1", Find<BoardNumberControl>(view, "m_boardNumberControl").BoardNumber);
				Assert.False(Find<SystemControllerControl>(view, "m_systemControllerControl").SystemController);
				Assert.True(Find<AutoDiscoverControl>(view, "m_autoDiscoverControl").AutoDiscover);
				// The collapsed view hides the bus address box. More expands the view and hides
				// itself, and Less collapses the view and shows More again.
				Assert.False(Find<TextBox>(view, "m_busAddressTextBox").Visible);

				Find<Button>(view, "m_moreButton").PerformClick();
				Assert.True(view.DetailedView);
				Assert.True(Find<TextBox>(view, "m_busAddressTextBox").Visible);
				Assert.False(Find<Button>(view, "m_moreButton").Visible);
				Find<Button>(view, "m_lessButton").PerformClick();
				Assert.False(Find<TextBox>(view, "m_siclNameTextBox").Visible);
				Assert.True(Find<Button>(view, "m_moreButton").Visible);

				// OnHelpRequested is protected on Control, so it is called through reflection; the
				// help text is expected on standard error, which Log captures.
				MethodInfo onHelp = typeof(Control).GetMethod("OnHelpRequested", BindingFlags.NonPublic | BindingFlags.Instance);
				string log = Log(() => onHelp.Invoke(view, new object[] { new HelpEventArgs(System.Drawing.Point.Empty) }));
				Assert.Contains("NI-488 interface properties", log);
			}
		}

		[Fact]
		public void TheViewSeedsItsSettingsOnce()
		{
			IocInterface element = new IocInterfaceGpibNi488();
			// The view is created twice so that seeding runs again while the setting already
			// exists; afterwards the setting must still be found in both scopes.
			element.CreateDefaultPropertiesView(new IocModel(), m_services);
			element.CreateDefaultPropertiesView(new IocModel(), m_services);
			SettingsCollection settings = m_services.Settings.UserSettings;
			Assert.True(settings.FindSetting("IocAgentGpibNi488.ExpandedPropertyView", SettingsScope.User));
			Assert.True(settings.FindSetting("IocAgentGpibNi488.ExpandedPropertyView", SettingsScope.Machine));
		}

		[Fact]
		public void ThePropertiesDialogWritesTheChangesBack()
		{
			IocInterface element = ReadBoardOne();
			IocElementPropertiesDialog dialog = OpenDialog(element);
			Assert.Equal("GPIB Interface (VISA-NI488) - gpib1", dialog.Text);
			Assert.Equal("This interface is used to address instruments on a GPIB bus using the National Instruments IEEE-488 I/O Library.", dialog.DialogAction);
			ComboBox busAddress = Find<ComboBox>(dialog, "m_busAddressComboBox");
			Assert.Equal("9", busAddress.SelectedItem);
			Assert.Equal("GPIB1", Find<ComboBox>(dialog, "m_visaNameComboBox").SelectedItem);
			Assert.Equal("1", Find<ComboBox>(dialog, "m_logicalUnitComboBox").SelectedItem);

			// The combo box items are strings, so "12" is selected here and checked later as the
			// integer 12.
			busAddress.SelectedItem = "12";
			Find<CheckBox>(dialog, "m_systemControllerCheckBox").Checked = true;
			Find<CheckBox>(dialog, "m_autoIdentifyCheckBox").Checked = false;
			Find<ComboBox>(dialog, "m_visaNameComboBox").SelectedItem = "GPIB3";
			Find<Button>(dialog, "buttonOK").PerformClick();
			Assert.Equal(DialogResult.OK, dialog.DialogResult);

			// OK has already changed the element object. Here the element is written to the store
			// under "gpib1", and a positive return is taken as success before the entry is read
			// back.
			Assert.True(IocAgentGpibNi488.UpdateInterfaceEntry("gpib1", ref element) > 0);
			IocInterfaceGpibNi488 saved = Read("gpib1");
			Assert.Equal(12, saved.BusAddress);
			Assert.True(saved.SystemController);
			Assert.Equal("GPIB3", saved.VisaInterfaceId);
			Assert.False(((IocInterfaceGpibNi488)element).DeviceDiscoveryEnabled);
		}

		[Fact]
		public void AComboBoxWithNoSelectionKeepsTheStoredValue()
		{
			IocInterface element = ReadBoardOne();
			IocElementPropertiesDialog dialog = OpenDialog(element);
			// An index of -1 clears each selection. OK must then leave the three values as they
			// were read: 9, "GPIB1" and "1".
			Find<ComboBox>(dialog, "m_busAddressComboBox").SelectedIndex = -1;
			Find<ComboBox>(dialog, "m_visaNameComboBox").SelectedIndex = -1;
			Find<ComboBox>(dialog, "m_logicalUnitComboBox").SelectedIndex = -1;
			Find<Button>(dialog, "buttonOK").PerformClick();
			Assert.Equal(9, ((IocInterfaceGpibNi488)element).BusAddress);
			Assert.Equal("GPIB1", element.VisaInterfaceId);
			Assert.Equal("1", element.LogicalUnit);
		}

		[Fact]
		public void TheSiclNameIsAlwaysTakenFromTheAddressControl()
		{
			IocInterface element = ReadBoardOne();
			IocElementPropertiesDialog dialog = OpenDialog(element);
			// The SICL name is typed into the combo box's Text rather than chosen as an item, and
			// it must still reach SiclInterfaceId.
			Find<ComboBox>(dialog, "m_siclComboBox").Text = "gpib9";
			Find<Button>(dialog, "buttonOK").PerformClick();
			Assert.Equal("gpib9", element.SiclInterfaceId);
		}
	}
}
