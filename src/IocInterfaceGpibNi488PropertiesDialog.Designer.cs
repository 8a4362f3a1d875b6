namespace Agilent.TMFramework.Connectivity
{
	partial class IocInterfaceGpibNi488PropertiesDialog
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IocInterfaceGpibNi488PropertiesDialog));
			this.m_visaNameLabel = new System.Windows.Forms.Label();
			this.m_visaNameComboBox = new System.Windows.Forms.ComboBox();
			this.m_siclNameLabel = new System.Windows.Forms.Label();
			this.m_logicalUnitLabel = new System.Windows.Forms.Label();
			this.m_logicalUnitComboBox = new System.Windows.Forms.ComboBox();
			this.m_systemControllerCheckBox = new System.Windows.Forms.CheckBox();
			this.m_busAddressLabel = new System.Windows.Forms.Label();
			this.m_busAddressComboBox = new System.Windows.Forms.ComboBox();
			this.m_autoIdentifyCheckBox = new System.Windows.Forms.CheckBox();
			this.m_siclAddressInputControl = new Agilent.TMFramework.Connectivity.SiclAddressInputControl();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.m_toolTips.SetToolTip(this.buttonOK, resources.GetString("buttonOK.ToolTip"));
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.m_toolTips.SetToolTip(this.buttonCancel, resources.GetString("buttonCancel.ToolTip"));
			// 
			// m_helpButton
			// 
			resources.ApplyResources(this.m_helpButton, "m_helpButton");
			this.m_toolTips.SetToolTip(this.m_helpButton, resources.GetString("m_helpButton.ToolTip"));
			// 
			// m_visaNameLabel
			// 
			this.m_visaNameLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.m_visaNameLabel, "m_visaNameLabel");
			this.m_visaNameLabel.Name = "m_visaNameLabel";
			this.m_toolTips.SetToolTip(this.m_visaNameLabel, resources.GetString("m_visaNameLabel.ToolTip"));
			// 
			// m_visaNameComboBox
			// 
			this.m_visaNameComboBox.AllowDrop = true;
			resources.ApplyResources(this.m_visaNameComboBox, "m_visaNameComboBox");
			this.m_visaNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_visaNameComboBox.Name = "m_visaNameComboBox";
			this.m_toolTips.SetToolTip(this.m_visaNameComboBox, resources.GetString("m_visaNameComboBox.ToolTip"));
			// 
			// m_siclNameLabel
			// 
			this.m_siclNameLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.m_siclNameLabel, "m_siclNameLabel");
			this.m_siclNameLabel.Name = "m_siclNameLabel";
			this.m_toolTips.SetToolTip(this.m_siclNameLabel, resources.GetString("m_siclNameLabel.ToolTip"));
			// 
			// m_logicalUnitLabel
			// 
			this.m_logicalUnitLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.m_logicalUnitLabel, "m_logicalUnitLabel");
			this.m_logicalUnitLabel.Name = "m_logicalUnitLabel";
			this.m_toolTips.SetToolTip(this.m_logicalUnitLabel, resources.GetString("m_logicalUnitLabel.ToolTip"));
			// 
			// m_logicalUnitComboBox
			// 
			this.m_logicalUnitComboBox.AllowDrop = true;
			resources.ApplyResources(this.m_logicalUnitComboBox, "m_logicalUnitComboBox");
			this.m_logicalUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_logicalUnitComboBox.Name = "m_logicalUnitComboBox";
			this.m_toolTips.SetToolTip(this.m_logicalUnitComboBox, resources.GetString("m_logicalUnitComboBox.ToolTip"));
			// 
			// m_systemControllerCheckBox
			// 
			resources.ApplyResources(this.m_systemControllerCheckBox, "m_systemControllerCheckBox");
			this.m_systemControllerCheckBox.Name = "m_systemControllerCheckBox";
			this.m_toolTips.SetToolTip(this.m_systemControllerCheckBox, resources.GetString("m_systemControllerCheckBox.ToolTip"));
			// 
			// m_busAddressLabel
			// 
			this.m_busAddressLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.m_busAddressLabel, "m_busAddressLabel");
			this.m_busAddressLabel.Name = "m_busAddressLabel";
			this.m_toolTips.SetToolTip(this.m_busAddressLabel, resources.GetString("m_busAddressLabel.ToolTip"));
			// 
			// m_busAddressComboBox
			// 
			this.m_busAddressComboBox.AllowDrop = true;
			resources.ApplyResources(this.m_busAddressComboBox, "m_busAddressComboBox");
			this.m_busAddressComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_busAddressComboBox.Items.AddRange(new object[] {
            resources.GetString("m_busAddressComboBox.Items"),
            resources.GetString("m_busAddressComboBox.Items1"),
            resources.GetString("m_busAddressComboBox.Items2"),
            resources.GetString("m_busAddressComboBox.Items3"),
            resources.GetString("m_busAddressComboBox.Items4"),
            resources.GetString("m_busAddressComboBox.Items5"),
            resources.GetString("m_busAddressComboBox.Items6"),
            resources.GetString("m_busAddressComboBox.Items7"),
            resources.GetString("m_busAddressComboBox.Items8"),
            resources.GetString("m_busAddressComboBox.Items9"),
            resources.GetString("m_busAddressComboBox.Items10"),
            resources.GetString("m_busAddressComboBox.Items11"),
            resources.GetString("m_busAddressComboBox.Items12"),
            resources.GetString("m_busAddressComboBox.Items13"),
            resources.GetString("m_busAddressComboBox.Items14"),
            resources.GetString("m_busAddressComboBox.Items15"),
            resources.GetString("m_busAddressComboBox.Items16"),
            resources.GetString("m_busAddressComboBox.Items17"),
            resources.GetString("m_busAddressComboBox.Items18"),
            resources.GetString("m_busAddressComboBox.Items19"),
            resources.GetString("m_busAddressComboBox.Items20"),
            resources.GetString("m_busAddressComboBox.Items21"),
            resources.GetString("m_busAddressComboBox.Items22"),
            resources.GetString("m_busAddressComboBox.Items23"),
            resources.GetString("m_busAddressComboBox.Items24"),
            resources.GetString("m_busAddressComboBox.Items25"),
            resources.GetString("m_busAddressComboBox.Items26"),
            resources.GetString("m_busAddressComboBox.Items27"),
            resources.GetString("m_busAddressComboBox.Items28"),
            resources.GetString("m_busAddressComboBox.Items29"),
            resources.GetString("m_busAddressComboBox.Items30")});
			this.m_busAddressComboBox.Name = "m_busAddressComboBox";
			this.m_toolTips.SetToolTip(this.m_busAddressComboBox, resources.GetString("m_busAddressComboBox.ToolTip"));
			// 
			// m_autoIdentifyCheckBox
			// 
			resources.ApplyResources(this.m_autoIdentifyCheckBox, "m_autoIdentifyCheckBox");
			this.m_autoIdentifyCheckBox.Name = "m_autoIdentifyCheckBox";
			this.m_toolTips.SetToolTip(this.m_autoIdentifyCheckBox, resources.GetString("m_autoIdentifyCheckBox.ToolTip"));
			// 
			// m_siclAddressInputControl
			// 
			resources.ApplyResources(this.m_siclAddressInputControl, "m_siclAddressInputControl");
			this.m_siclAddressInputControl.Name = "m_siclAddressInputControl";
			// 
			// IocInterfaceGpibNi488PropertiesDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_siclAddressInputControl);
			this.Controls.Add(this.m_autoIdentifyCheckBox);
			this.Controls.Add(this.m_busAddressComboBox);
			this.Controls.Add(this.m_busAddressLabel);
			this.Controls.Add(this.m_systemControllerCheckBox);
			this.Controls.Add(this.m_logicalUnitComboBox);
			this.Controls.Add(this.m_logicalUnitLabel);
			this.Controls.Add(this.m_siclNameLabel);
			this.Controls.Add(this.m_visaNameComboBox);
			this.Controls.Add(this.m_visaNameLabel);
			this.DialogActionVisible = true;
			this.DialogTitle = "Modify Interface Properties";
			this.Name = "IocInterfaceGpibNi488PropertiesDialog";
			this.Controls.SetChildIndex(this.m_helpButton, 0);
			this.Controls.SetChildIndex(this.buttonOK, 0);
			this.Controls.SetChildIndex(this.buttonCancel, 0);
			this.Controls.SetChildIndex(this.m_visaNameLabel, 0);
			this.Controls.SetChildIndex(this.m_visaNameComboBox, 0);
			this.Controls.SetChildIndex(this.m_siclNameLabel, 0);
			this.Controls.SetChildIndex(this.m_logicalUnitLabel, 0);
			this.Controls.SetChildIndex(this.m_logicalUnitComboBox, 0);
			this.Controls.SetChildIndex(this.m_systemControllerCheckBox, 0);
			this.Controls.SetChildIndex(this.m_busAddressLabel, 0);
			this.Controls.SetChildIndex(this.m_busAddressComboBox, 0);
			this.Controls.SetChildIndex(this.m_autoIdentifyCheckBox, 0);
			this.Controls.SetChildIndex(this.m_siclAddressInputControl, 0);
			this.Load += new System.EventHandler(this.IocInterfaceGpibNi488PropertiesDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label m_visaNameLabel;
		private System.Windows.Forms.Label m_busAddressLabel;
		private System.Windows.Forms.CheckBox m_systemControllerCheckBox;
		private System.Windows.Forms.Label m_siclNameLabel;
		private System.Windows.Forms.Label m_logicalUnitLabel;
		private System.Windows.Forms.ComboBox m_busAddressComboBox;
		private System.Windows.Forms.ComboBox m_logicalUnitComboBox;
		private System.Windows.Forms.CheckBox m_autoIdentifyCheckBox;
        private Agilent.TMFramework.Connectivity.SiclAddressInputControl m_siclAddressInputControl;
        private System.Windows.Forms.ComboBox m_visaNameComboBox;
    }
}
