// Stand-in for the host framework's properties dialogs: IocElementPropertiesDialog,
// IocInterfacePropertiesDialog, IocInterfaceGpibPropertiesDialog and SiclAddressInputControl.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.TMFramework.Connectivity
{
	/// <summary>
	/// Base of the properties dialogs: a title and an action text above the element's own
	/// controls; OK writes the controls back into the element.
	/// </summary>
	public class IocElementPropertiesDialog : Form
	{
		protected IocModel m_IocModel;
		protected Button buttonOK = new Button();
		protected Button buttonCancel = new Button();
		protected Button m_helpButton = new Button();
		protected ToolTip m_toolTips = new ToolTip();
		private Label m_titleLabel = new Label();
		private Label m_actionLabel = new Label();

		public IocElementPropertiesDialog()
		{
			m_titleLabel.Name = "m_titleLabel";
			m_titleLabel.Location = new Point(12, 9);
			m_titleLabel.Size = new Size(396, 20);
			m_titleLabel.Font = new Font(Font, FontStyle.Bold);
			m_actionLabel.Name = "m_actionLabel";
			m_actionLabel.Location = new Point(12, 32);
			m_actionLabel.Size = new Size(396, 40);
			m_actionLabel.Visible = false;
			buttonOK.Name = "buttonOK";
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.DialogResult = DialogResult.Cancel;
			m_helpButton.Name = "m_helpButton";
			Controls.Add(m_titleLabel);
			Controls.Add(m_actionLabel);
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);
			Controls.Add(m_helpButton);
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
		}

		public IocElementPropertiesDialog(IocElement element, IocModel model, ApplicationServices services)
			: this()
		{
			m_IocModel = model;
		}

		public string DialogTitle
		{
			get { return m_titleLabel.Text; }
			set { m_titleLabel.Text = value; }
		}

		public string DialogAction
		{
			get { return m_actionLabel.Text; }
			set { m_actionLabel.Text = value; }
		}

		public bool DialogActionVisible
		{
			get { return m_actionLabel.Visible; }
			set { m_actionLabel.Visible = value; }
		}

		/// <summary>Fills the controls from the element.</summary>
		public virtual void UpdatePropertiesDialog()
		{
		}

		/// <summary>Writes the controls back into the element.</summary>
		public virtual void UpdateIocElement()
		{
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			UpdateIocElement();
			DialogResult = DialogResult.OK;
			Close();
		}
	}

	public class IocInterfacePropertiesDialog : IocElementPropertiesDialog
	{
		public IocInterfacePropertiesDialog()
		{
		}

		public IocInterfacePropertiesDialog(IocElement element, IocModel model, ApplicationServices services)
			: base(element, model, services)
		{
		}

		/// <summary>Puts the title and the element's display name in the window's caption.</summary>
		protected void FormatPropertyDialogTitleWithDisplayName(string title, IocInterface element)
		{
			Text = title + " - " + element.DisplayName;
		}
	}

	/// <summary>
	/// Base of the GPIB properties dialogs: fills the combo boxes with the names and addresses
	/// of a GPIB interface.
	/// </summary>
	public class IocInterfaceGpibPropertiesDialog : IocInterfacePropertiesDialog
	{
		private const int s_boardChoices = 32;
		private const int s_busAddressChoices = 31;

		public IocInterfaceGpibPropertiesDialog()
		{
		}

		public IocInterfaceGpibPropertiesDialog(IocElement element, IocModel model, ApplicationServices services)
			: base(element, model, services)
		{
		}

		protected void FillAvailableVisaInterfaceIds(VisaInterfaceType type, ComboBox comboBox, string visaName)
		{
			FillChoices(comboBox, VisaInfo.GetVisaInterfaceTypeString(type), s_boardChoices, visaName);
		}

		protected void FillAvailableSiclInterfaceIds(VisaInterfaceType type, ComboBox comboBox, string siclName)
		{
			FillChoices(comboBox, VisaInfo.GetVisaInterfaceTypeString(type).ToLowerInvariant(), s_boardChoices, siclName);
		}

		protected void FillAvailableLogicalUnits(VisaInterfaceType type, ComboBox comboBox, string logicalUnit)
		{
			FillChoices(comboBox, String.Empty, s_boardChoices, logicalUnit);
		}

		protected void FillAvailablePrimaryAddresses(VisaInterfaceType type, ComboBox comboBox, string busAddress, string ownerHashKey)
		{
			FillChoices(comboBox, String.Empty, s_busAddressChoices, busAddress);
		}

		protected int GetSelectedBusAddress(ComboBox comboBox)
		{
			return Int32.Parse(comboBox.SelectedItem.ToString());
		}

		/// <summary>Adds the choices that the combo box lacks, then the current value, and selects it.</summary>
		private static void FillChoices(ComboBox comboBox, string prefix, int count, string current)
		{
			for (int i = 0; i < count; i++)
			{
				if (!comboBox.Items.Contains(prefix + i))
					comboBox.Items.Add(prefix + i);
			}
			if (!String.IsNullOrEmpty(current) && !comboBox.Items.Contains(current))
				comboBox.Items.Add(current);
			comboBox.SelectedItem = current;
		}
	}

	/// <summary>
	/// Lets the user choose or type a SICL interface name.
	/// </summary>
	public class SiclAddressInputControl : UserControl
	{
		private ComboBox m_siclComboBox = new ComboBox();

		public SiclAddressInputControl()
		{
			m_siclComboBox.Name = "m_siclComboBox";
			m_siclComboBox.Dock = DockStyle.Fill;
			Controls.Add(m_siclComboBox);
		}

		/// <summary>Shows the SICL names that the combo box holds and selects the current one.</summary>
		public void Setup(ComboBox siclNames, string siclName, IocModel model)
		{
			m_siclComboBox.Items.Clear();
			foreach (object item in siclNames.Items)
				m_siclComboBox.Items.Add(item);
			m_siclComboBox.Text = siclName;
		}

		/// <summary>The SICL name chosen or typed.</summary>
		public string SiclAddress
		{
			get { return m_siclComboBox.Text; }
		}
	}
}
