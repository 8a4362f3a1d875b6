using System;
using System.IO;
using Xunit;
using Agilent.TMFramework.Connectivity;

namespace GpibAgent.Tests
{
	/// <summary>
	/// Points the configuration library at a new temporary store with boards 0 and 1 present.
	/// </summary>
	public abstract class StoreTest : IDisposable
	{
		protected readonly string m_store = Path.Combine(Path.GetTempPath(), "gpib-test-" + Guid.NewGuid().ToString("N"));

		protected StoreTest()
		{
			Environment.SetEnvironmentVariable("IO_CONFIG_DIR", m_store);
			Environment.SetEnvironmentVariable("GPIB_BOARDS", "0,1");
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("IO_CONFIG_DIR", null);
			Environment.SetEnvironmentVariable("GPIB_BOARDS", null);
			if (Directory.Exists(m_store))
				Directory.Delete(m_store, true);
		}

		/// <summary>Adds the unconfigured interface of that index and answers its section.</summary>
		protected static string AddUnconfigured(int index)
		{
			IocInterface element = IocAgentGpibNi488.GetUnconfiguredInterface(index);
			Assert.True(IocAgentGpibNi488.AddInterfaceEntry(element) > 0);
			return element.SiclInterfaceId;
		}

		protected static IocInterfaceGpibNi488 Read(string section)
		{
			IocInterface element;
			IocAgentGpibNi488.ReadInterfaceEntry(section, out element);
			return (IocInterfaceGpibNi488)element;
		}

		/// <summary>Runs the action and answers what it wrote to standard error (IoLog).</summary>
		protected static string Log(Action action)
		{
			TextWriter error = Console.Error;
			StringWriter log = new StringWriter();
			Console.SetError(log);
			try { action(); }
			finally { Console.SetError(error); }
			return log.ToString();
		}
	}
}
