namespace Agilent.TMFramework.Connectivity
{
	public class IocInterfaceGpibNi488PropertiesView : IocInterfaceGpibPropertiesView
	{
		private System.Windows.Forms.ToolTip toolTips;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		protected IocInterfaceGpibNi488 m_IocInterfaceGpibNi488;
		private System.Windows.Forms.Label m_visaNameLabel;
		private System.Windows.Forms.Label m_busAddressLabel;
		private System.Windows.Forms.Label m_siclNameLabel;
		private System.Windows.Forms.Label m_logicalUnitLabel;
		private System.Windows.Forms.TextBox m_visaNameTextBox;
		private System.Windows.Forms.TextBox m_busAddressTextBox;
		private System.Windows.Forms.TextBox m_siclNameTextBox;
		private System.Windows.Forms.TextBox m_logicalUnitTextBox;
		private System.Windows.Forms.Button m_moreButton;
		private System.Windows.Forms.Button m_lessButton;
		private AutoDiscoverControl m_autoDiscoverControl;
		private SystemControllerControl m_systemControllerControl;
		private System.Windows.Forms.PictureBox m_pcPictureBox;
		private BoardNumberControl m_boardNumberControl;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IocInterfaceGpibNi488PropertiesView));
			this.m_busAddressLabel = new System.Windows.Forms.Label();
			this.m_busAddressTextBox = new System.Windows.Forms.TextBox();
			this.m_logicalUnitTextBox = new System.Windows.Forms.TextBox();
			this.m_moreButton = new System.Windows.Forms.Button();
			this.m_visaNameLabel = new System.Windows.Forms.Label();
			this.m_visaNameTextBox = new System.Windows.Forms.TextBox();
			this.m_siclNameLabel = new System.Windows.Forms.Label();
			this.m_siclNameTextBox = new System.Windows.Forms.TextBox();
			this.m_logicalUnitLabel = new System.Windows.Forms.Label();
			this.m_lessButton = new System.Windows.Forms.Button();
			this.toolTips = new System.Windows.Forms.ToolTip(this.components);
			this.m_pcPictureBox = new System.Windows.Forms.PictureBox();
			this.m_autoDiscoverControl = new Agilent.TMFramework.Connectivity.AutoDiscoverControl();
			this.m_systemControllerControl = new Agilent.TMFramework.Connectivity.SystemControllerControl();
			this.m_boardNumberControl = new Agilent.TMFramework.Connectivity.BoardNumberControl();
			((System.ComponentModel.ISupportInitialize)(this.m_pcPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// m_busAddressLabel
			// 
			resources.ApplyResources(this.m_busAddressLabel, "m_busAddressLabel");
			this.m_busAddressLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_busAddressLabel.Name = "m_busAddressLabel";
			this.toolTips.SetToolTip(this.m_busAddressLabel, resources.GetString("m_busAddressLabel.ToolTip"));
			// 
			// m_busAddressTextBox
			// 
			this.m_busAddressTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.m_busAddressTextBox, "m_busAddressTextBox");
			this.m_busAddressTextBox.Name = "m_busAddressTextBox";
			this.m_busAddressTextBox.ReadOnly = true;
			this.m_busAddressTextBox.TabStop = false;
			this.toolTips.SetToolTip(this.m_busAddressTextBox, resources.GetString("m_busAddressTextBox.ToolTip"));
			// 
			// m_logicalUnitTextBox
			// 
			this.m_logicalUnitTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.m_logicalUnitTextBox, "m_logicalUnitTextBox");
			this.m_logicalUnitTextBox.Name = "m_logicalUnitTextBox";
			this.m_logicalUnitTextBox.ReadOnly = true;
			this.m_logicalUnitTextBox.TabStop = false;
			this.toolTips.SetToolTip(this.m_logicalUnitTextBox, resources.GetString("m_logicalUnitTextBox.ToolTip"));
			// 
			// m_moreButton
			// 
			resources.ApplyResources(this.m_moreButton, "m_moreButton");
			this.m_moreButton.BackColor = System.Drawing.SystemColors.Control;
			this.m_moreButton.Name = "m_moreButton";
			this.toolTips.SetToolTip(this.m_moreButton, resources.GetString("m_moreButton.ToolTip"));
			this.m_moreButton.UseVisualStyleBackColor = false;
			this.m_moreButton.Click += new System.EventHandler(this.m_moreButton_Click);
			// 
			// m_visaNameLabel
			// 
			resources.ApplyResources(this.m_visaNameLabel, "m_visaNameLabel");
			this.m_visaNameLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_visaNameLabel.Name = "m_visaNameLabel";
			this.toolTips.SetToolTip(this.m_visaNameLabel, resources.GetString("m_visaNameLabel.ToolTip"));
			// 
			// m_visaNameTextBox
			// 
			this.m_visaNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.m_visaNameTextBox, "m_visaNameTextBox");
			this.m_visaNameTextBox.Name = "m_visaNameTextBox";
			this.m_visaNameTextBox.ReadOnly = true;
			this.m_visaNameTextBox.TabStop = false;
			this.toolTips.SetToolTip(this.m_visaNameTextBox, resources.GetString("m_visaNameTextBox.ToolTip"));
			// 
			// m_siclNameLabel
			// 
			resources.ApplyResources(this.m_siclNameLabel, "m_siclNameLabel");
			this.m_siclNameLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_siclNameLabel.Name = "m_siclNameLabel";
			this.toolTips.SetToolTip(this.m_siclNameLabel, resources.GetString("m_siclNameLabel.ToolTip"));
			// 
			// m_siclNameTextBox
			// 
			this.m_siclNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.m_siclNameTextBox, "m_siclNameTextBox");
			this.m_siclNameTextBox.Name = "m_siclNameTextBox";
			this.m_siclNameTextBox.ReadOnly = true;
			this.m_siclNameTextBox.TabStop = false;
			this.toolTips.SetToolTip(this.m_siclNameTextBox, resources.GetString("m_siclNameTextBox.ToolTip"));
			// 
			// m_logicalUnitLabel
			// 
			resources.ApplyResources(this.m_logicalUnitLabel, "m_logicalUnitLabel");
			this.m_logicalUnitLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_logicalUnitLabel.Name = "m_logicalUnitLabel";
			this.toolTips.SetToolTip(this.m_logicalUnitLabel, resources.GetString("m_logicalUnitLabel.ToolTip"));
			// 
			// m_lessButton
			// 
			resources.ApplyResources(this.m_lessButton, "m_lessButton");
			this.m_lessButton.BackColor = System.Drawing.SystemColors.Control;
			this.m_lessButton.Name = "m_lessButton";
			this.toolTips.SetToolTip(this.m_lessButton, resources.GetString("m_lessButton.ToolTip"));
			this.m_lessButton.UseVisualStyleBackColor = false;
			this.m_lessButton.Click += new System.EventHandler(this.m_lessButton_Click);
			// 
			// m_pcPictureBox
			// 
			resources.ApplyResources(this.m_pcPictureBox, "m_pcPictureBox");
			this.m_pcPictureBox.Name = "m_pcPictureBox";
			this.m_pcPictureBox.TabStop = false;
			this.toolTips.SetToolTip(this.m_pcPictureBox, resources.GetString("m_pcPictureBox.ToolTip"));
			// 
			// m_autoDiscoverControl
			// 
			this.m_autoDiscoverControl.AutoDiscover = true;
			resources.ApplyResources(this.m_autoDiscoverControl, "m_autoDiscoverControl");
			this.m_autoDiscoverControl.Name = "m_autoDiscoverControl";
			this.m_autoDiscoverControl.TabStop = false;
			// 
			// m_systemControllerControl
			// 
			resources.ApplyResources(this.m_systemControllerControl, "m_systemControllerControl");
			this.m_systemControllerControl.Name = "m_systemControllerControl";
			this.m_systemControllerControl.SystemController = true;
			this.m_systemControllerControl.TabStop = false;
			// 
			// m_boardNumberControl
			// 
			resources.ApplyResources(this.m_boardNumberControl, "m_boardNumberControl");
			this.m_boardNumberControl.BoardNumber = "";
			this.m_boardNumberControl.Name = "m_boardNumberControl";
			this.m_boardNumberControl.TabStop = false;
			// 
			// IocInterfaceGpibNi488PropertiesView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_boardNumberControl);
			this.Controls.Add(this.m_systemControllerControl);
			this.Controls.Add(this.m_autoDiscoverControl);
			this.Controls.Add(this.m_lessButton);
			this.Controls.Add(this.m_logicalUnitLabel);
			this.Controls.Add(this.m_siclNameTextBox);
			this.Controls.Add(this.m_siclNameLabel);
			this.Controls.Add(this.m_visaNameLabel);
			this.Controls.Add(this.m_moreButton);
			this.Controls.Add(this.m_logicalUnitTextBox);
			this.Controls.Add(this.m_busAddressTextBox);
			this.Controls.Add(this.m_busAddressLabel);
			this.Controls.Add(this.m_visaNameTextBox);
			this.Controls.Add(this.m_pcPictureBox);
			this.Name = "IocInterfaceGpibNi488PropertiesView";
			this.Load += new System.EventHandler(this.IocInterfaceGpibNi488PropertiesView_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.IocInterfaceGpibNi488PropertiesView_HelpRequested);
			this.Controls.SetChildIndex(this.m_pcPictureBox, 0);
			this.Controls.SetChildIndex(this.m_visaNameTextBox, 0);
			this.Controls.SetChildIndex(this.m_busAddressLabel, 0);
			this.Controls.SetChildIndex(this.m_busAddressTextBox, 0);
			this.Controls.SetChildIndex(this.m_logicalUnitTextBox, 0);
			this.Controls.SetChildIndex(this.m_moreButton, 0);
			this.Controls.SetChildIndex(this.m_visaNameLabel, 0);
			this.Controls.SetChildIndex(this.m_siclNameLabel, 0);
			this.Controls.SetChildIndex(this.m_siclNameTextBox, 0);
			this.Controls.SetChildIndex(this.m_logicalUnitLabel, 0);
			this.Controls.SetChildIndex(this.m_lessButton, 0);
			this.Controls.SetChildIndex(this.m_autoDiscoverControl, 0);
			this.Controls.SetChildIndex(this.m_systemControllerControl, 0);
			this.Controls.SetChildIndex(this.m_boardNumberControl, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_pcPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region Callbacks

		private void m_moreButton_Click(object sender, System.EventArgs e)
		{
			DetailedView = true;
			UpdateDetailedView();
		}
		private void m_lessButton_Click(object sender, System.EventArgs e)
		{
			DetailedView = false;
			UpdateDetailedView();
		}
		private void IocInterfaceGpibNi488PropertiesView_Load(object sender, System.EventArgs e)
		{
			// Show the title and description

			ViewTitleVisible        = true;
			ViewDescriptionVisible  = true;

			BringChangeButtonToFront();

			// Set the gui to the user selected detail
			UpdateDetailedView();
		}

		private void IocInterfaceGpibNi488PropertiesView_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			ShowHelp();
			hlpevent.Handled = true;      //don't propagate
		}
		#endregion
		
		#region Constructor
		public IocInterfaceGpibNi488PropertiesView()
		{
			InitializeComponent();
			ConfigureColors();
		}

		public IocInterfaceGpibNi488PropertiesView( IocElement          element,
													IocModel            model,
													ApplicationServices services)
												:base(	element,
														model,
														services)
		{
			InitializeComponent();

			m_IocInterfaceGpibNi488 = (IocInterfaceGpibNi488)element;

			// Initialize the configuration settings
			SettingsConstants.InitializeSettings(m_settings);

			ConfigureColors();
		}

		#endregion
		
		#region Methods

		public override void UpdatePropertiesView()
		{
			base.UpdatePropertiesView();
			
			string title = ResMgr.GetString("ViewTitle");
			title       = string.Format(title, m_IocInterfaceGpibNi488.DisplayName);
			ViewTitle   = title;
			ViewDescription = ResMgr.GetString("InterfaceDescriptionText");

			m_autoDiscoverControl.AutoDiscover      = m_IocInterfaceGpibNi488.DeviceDiscoveryEnabled;
			m_visaNameTextBox.Text                  = m_IocInterfaceGpibNi488.VisaInterfaceId;
			m_busAddressTextBox.Text                = m_IocInterfaceGpibNi488.BusAddress.ToString();
			m_siclNameTextBox.Text                  = m_IocInterfaceGpibNi488.SiclInterfaceId;
			m_logicalUnitTextBox.Text               = m_IocInterfaceGpibNi488.LogicalUnit;
			m_systemControllerControl.SystemController = m_IocInterfaceGpibNi488.SystemController;
			m_boardNumberControl.BoardNumber        = m_IocInterfaceGpibNi488.BoardNumber.ToString();
		}

		public override void UpdateDetailedView()
		{
			base.UpdateDetailedView();

			m_systemControllerControl.Visible   = DetailedView;
			m_busAddressLabel.Visible           = DetailedView;
			m_busAddressTextBox.Visible         = DetailedView;
			m_siclNameLabel.Visible             = DetailedView;
			m_siclNameTextBox.Visible           = DetailedView;
			m_logicalUnitLabel.Visible          = DetailedView;
			m_logicalUnitTextBox.Visible        = DetailedView;
			m_autoDiscoverControl.Visible       = DetailedView;
			m_boardNumberControl.Visible        = DetailedView;
			m_lessButton.Visible                = DetailedView;
			m_moreButton.Visible                = DetailedView == true ? false : true;
		}

		public override void ShowHelp()
		{
			string topic = "NI-488 interface properties";
			ShowAceHelp(topic);
		}

		private void ConfigureColors()
		{
			// Keep the GPIB controls the same color as the overall tab
			this.BackColor                      = this.BackColor;
			this.m_visaNameTextBox.BackColor    = this.BackColor;
			this.m_siclNameTextBox.BackColor    = this.BackColor;
			this.m_busAddressTextBox.BackColor  = this.BackColor;
			this.m_logicalUnitTextBox.BackColor = this.BackColor;
			this.m_boardNumberControl.BackColor = this.BackColor;
		}

		#endregion
	}
}
