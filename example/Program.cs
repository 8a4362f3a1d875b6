// The host's part: creates the agent, initializes the configuration library, runs one verb and
// uninitializes the library.
using System;
using System.Windows.Forms;
using Agilent.TMFramework.Connectivity;

namespace Example
{
	class Program
	{
		/// <summary>
		/// Exit codes are 0 when the verb succeeded, 1 when the library refused it or the section
		/// is absent, and 2 for a missing or unknown verb; the usage line is printed before the
		/// library is initialized.
		/// </summary>
		static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.WriteLine("usage: Example.exe list | add INDEX | autoconfig | show SECTION | validate SECTION | delete SECTION | view SECTION | edit SECTION");
				return 2;
			}
			// The new instance is not kept, and every later call goes through static members, so
			// it is created only for what its constructor does.
			new IocAgentGpibNi488();
			IocAgentGpibNi488.InitializeDll();
			// The finally block makes UninitializeDll run even when Run throws, for example when
			// Int32.Parse rejects a non-numeric index for add.
			try
			{
				// With no second argument the verbs get an empty string, not an index error, so
				// add fails in Int32.Parse and the section verbs report that the section is
				// absent.
				return Run(args[0], args.Length > 1 ? args[1] : String.Empty);
			}
			finally
			{
				IocAgentGpibNi488.UninitializeDll();
			}
		}

		static int Run(string verb, string argument)
		{
			switch (verb)
			{
				case "list":
					Console.WriteLine("Driver: {0}, VISA type: {1} ({2}), export default: {3}, auto-config priority: {4}",
						IocAgentGpibNi488.DriverName, IocAgentGpibNi488.VisaIntfType, IocAgentGpibNi488.VisaIntfTypeString,
						IocAgentGpibNi488.EnableExportDefault, IocAgentGpibNi488.GetAutoConfigPriority());
					Console.WriteLine("Description: {0}", IocAgentGpibNi488.GetInterfaceDescription());
					Console.WriteLine("Selection: {0} - {1}", IocAgentGpibNi488.GetSelectionEntry(), IocAgentGpibNi488.GetDescriptionText());
					Console.WriteLine("Library version: {0}, configured interfaces: {1}",
						IocAgentGpibNi488.GetVersion(), IocAgentGpibNi488.GetInterfaceCount());
					int count = IocAgentGpibNi488.GetUnconfiguredInterfaceCount();
					Console.WriteLine("Unconfigured interfaces: {0}", count);
					// One index serves both lists, so entry i of the selections and entry i of the
					// unconfigured interfaces describe the same card.
					for (int i = 0; i < count; i++)
					{
						IocInterfaceInstanceSelection selection = IocAgentGpibNi488.GetIocInterfaceInstanceSelection(i);
						Console.WriteLine("[{0}] {1} - {2}", i, selection.SelectionEntry, selection.DescriptionText);
						Console.WriteLine(IocAgentGpibNi488.GetUnconfiguredInterface(i).DumpString());
					}
					return 0;
				case "add":
					// An index outside 0..count-1 yields null, as the tests show for 2 and -1, so
					// "Not added" and exit code 1 follow, not an exception.
					IocInterface element = IocAgentGpibNi488.GetUnconfiguredInterface(Int32.Parse(argument));
					int added = element == null ? 0 : IocAgentGpibNi488.AddInterfaceEntry(element);
					Console.WriteLine(added > 0 ? "Added " + element.SiclInterfaceId : "Not added");
					return added > 0 ? 0 : 1;
				case "autoconfig":
					Console.WriteLine("AutoConfig: {0}", IocAgentGpibNi488.AutoConfig());
					return 0;
				case "show":
					return Show(argument);
				case "validate":
					string[] messages;
					bool valid = IocAgentGpibNi488.ValidateIntfSection(argument, out messages);
					Console.WriteLine(valid ? "Valid" : "Invalid");
					foreach (string message in messages)
						Console.WriteLine("  " + message);
					return valid ? 0 : 1;
				case "delete":
					int deleted = IocAgentGpibNi488.DeleteInterfaceEntry(argument);
					Console.WriteLine(deleted > 0 ? "Deleted " + argument : "Not deleted");
					return deleted > 0 ? 0 : 1;
				case "view":
				case "edit":
					return Screen(verb, argument);
			}
			Console.WriteLine("Unknown verb: " + verb);
			return 2;
		}

		static int Show(string section)
		{
			// A value above zero means the section exists; for example gpib1 after autoconfig
			// gives 1 and gpib2 gives 0.
			if (IocAgentGpibNi488.ValidExistingInterfaceEntry(section) <= 0)
			{
				Console.WriteLine("No section " + section);
				return 1;
			}
			IocInterface element;
			IocAgentGpibNi488.ReadInterfaceEntry(section, out element);
			Console.WriteLine(element.DumpString());
			if (element.Warning)
				Console.WriteLine("Warning: " + element.WarningReason);
			return 0;
		}

		static int Screen(string verb, string section)
		{
			IocInterface element;
			// A missing section gives 0 but still hands out an element, so the count and not the
			// element decides here.
			if (IocAgentGpibNi488.ReadInterfaceEntry(section, out element) <= 0)
			{
				Console.WriteLine("No section " + section);
				return 1;
			}
			// Fresh, empty model and services objects are enough for the view and the dialog to be
			// built.
			IocModel model = new IocModel();
			ApplicationServices services = new ApplicationServices();
			if (verb == "view")
			{
				IocElementPropertiesView view = element.CreateDefaultPropertiesView(model, services);
				view.UpdatePropertiesView();
				Form form = new Form();
				form.Text = section;
				form.ClientSize = view.Size;
				form.Controls.Add(view);
				view.Show();
				// Application.Run blocks until the window is closed, and the view path writes
				// nothing back to the store.
				Application.Run(form);
				return 0;
			}
			IocElementPropertiesDialog dialog = element.CreateDefaultPropertiesDialog(model, services);
			// Only OK goes on to the store; Cancel or closing the window leaves the section as it
			// was.
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				Console.WriteLine("Cancelled");
				return 1;
			}
			// The element goes by ref, and the dumped element is the one that holds after the
			// update.
			int updated = IocAgentGpibNi488.UpdateInterfaceEntry(section, ref element);
			Console.WriteLine(updated > 0 ? element.DumpString() : "Not updated");
			return updated > 0 ? 0 : 1;
		}
	}
}
