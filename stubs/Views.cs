// Stand-in for the host framework's properties views: IocElementPropertiesView,
// IocInterfacePropertiesView, IocInterfaceGpibPropertiesView and the value controls that the
// views show (AutoDiscoverControl, SystemControllerControl, BoardNumberControl).
using System.Drawing;
using System.Windows.Forms;
using Agilent.TMFramework.ApplicationUtilities;

namespace Agilent.TMFramework.Connectivity
{
	/// <summary>
	/// Base of the properties views: a title, a description and a change button above the
	/// element's own controls.
	/// </summary>
	public class IocElementPropertiesView : UserControl
	{
		protected SettingsManager m_settings;
		private Label m_titleLabel = new Label();
		private Label m_descriptionLabel = new Label();
		private Button m_changeButton = new Button();
		private bool m_detailedView;

		public IocElementPropertiesView()
		{
			m_titleLabel.Name = "m_titleLabel";
			m_titleLabel.Location = new Point(8, 8);
			m_titleLabel.Size = new Size(440, 20);
			m_titleLabel.Font = new Font(Font, FontStyle.Bold);
			m_descriptionLabel.Name = "m_descriptionLabel";
			m_descriptionLabel.Location = new Point(8, 32);
			m_descriptionLabel.Size = new Size(440, 32);
			m_changeButton.Name = "m_changeButton";
			m_changeButton.Text = "Change...";
			m_changeButton.Location = new Point(372, 264);
			m_changeButton.Size = new Size(80, 23);
			Controls.Add(m_titleLabel);
			Controls.Add(m_descriptionLabel);
			Controls.Add(m_changeButton);
		}

		public IocElementPropertiesView(IocElement element, IocModel model, ApplicationServices services)
			: this()
		{
			m_settings = services.Settings;
		}

		public string ViewTitle
		{
			get { return m_titleLabel.Text; }
			set { m_titleLabel.Text = value; }
		}

		public string ViewDescription
		{
			get { return m_descriptionLabel.Text; }
			set { m_descriptionLabel.Text = value; }
		}

		public bool ViewTitleVisible
		{
			get { return m_titleLabel.Visible; }
			set { m_titleLabel.Visible = value; }
		}

		public bool ViewDescriptionVisible
		{
			get { return m_descriptionLabel.Visible; }
			set { m_descriptionLabel.Visible = value; }
		}

		/// <summary>True while the detailed part of the view is shown.</summary>
		public bool DetailedView
		{
			get { return m_detailedView; }
			set { m_detailedView = value; }
		}

		protected void BringChangeButtonToFront()
		{
			m_changeButton.BringToFront();
		}

		public virtual void UpdatePropertiesView()
		{
		}

		public virtual void UpdateDetailedView()
		{
		}

		public virtual void ShowHelp()
		{
		}

		/// <summary>Reports the help topic through IoLog.</summary>
		protected void ShowAceHelp(string topic)
		{
			IoLog.Message("Help topic: " + topic, "Help");
		}
	}

	public class IocInterfacePropertiesView : IocElementPropertiesView
	{
		public IocInterfacePropertiesView()
		{
		}

		public IocInterfacePropertiesView(IocElement element, IocModel model, ApplicationServices services)
			: base(element, model, services)
		{
		}
	}

	public class IocInterfaceGpibPropertiesView : IocInterfacePropertiesView
	{
		public IocInterfaceGpibPropertiesView()
		{
		}

		public IocInterfaceGpibPropertiesView(IocElement element, IocModel model, ApplicationServices services)
			: base(element, model, services)
		{
		}
	}

	/// <summary>
	/// Shows one value of the element as a label's text.
	/// </summary>
	public class ValueLabelControl : UserControl
	{
		protected Label m_valueLabel = new Label();

		public ValueLabelControl()
		{
			m_valueLabel.Dock = DockStyle.Fill;
			Controls.Add(m_valueLabel);
		}
	}

	public class AutoDiscoverControl : ValueLabelControl
	{
		private bool m_autoDiscover;

		public bool AutoDiscover
		{
			get { return m_autoDiscover; }
			set { m_autoDiscover = value; m_valueLabel.Text = "Auto-identify devices: " + (value ? "On" : "Off"); }
		}
	}

	public class SystemControllerControl : ValueLabelControl
	{
		private bool m_systemController;

		public bool SystemController
		{
			get { return m_systemController; }
			set { m_systemController = value; m_valueLabel.Text = "System controller: " + (value ? "Yes" : "No"); }
		}
	}

	public class BoardNumberControl : ValueLabelControl
	{
		private string m_boardNumber;

		public string BoardNumber
		{
			get { return m_boardNumber; }
			set { m_boardNumber = value; m_valueLabel.Text = "Board number: " + value; }
		}
	}
}
