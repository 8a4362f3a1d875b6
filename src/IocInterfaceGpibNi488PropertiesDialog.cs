/*
 * Dialog for editing an NI-488 GPIB interface element: UpdatePropertiesDialog copies the element's
 * discovery flag, VISA and SICL names, logical unit, system-controller flag and bus address into
 * the controls, and UpdateIocElement writes the edited values back. Both call the base dialog
 * first and rely on the element stored by the three-argument constructor.
 */
using System;
using Agilent.TMFramework.ApplicationUtilities;

namespace Agilent.TMFramework.Connectivity
{
	public partial class IocInterfaceGpibNi488PropertiesDialog : IocInterfaceGpibPropertiesDialog
	{
		/// <summary>
		/// Set only by the three-argument constructor; the cast there throws InvalidCastException
		/// if the element is not an IocInterfaceGpibNi488.
		/// </summary>
		private IocInterfaceGpibNi488 m_IocInterfaceGpibNi488;

        /// <summary>
        /// Builds the controls but leaves the element field unset.
        /// </summary>
        public IocInterfaceGpibNi488PropertiesDialog()
		{
			InitializeComponent();            
		}

		public IocInterfaceGpibNi488PropertiesDialog(	IocElement          element,
														IocModel            model,
														ApplicationServices services)
													:base(	element,
															model,
															services)
		{
			InitializeComponent();

			m_IocInterfaceGpibNi488 = (IocInterfaceGpibNi488)element;
		}

		public override void UpdatePropertiesDialog()
		{
			base.UpdatePropertiesDialog();

            this.m_autoIdentifyCheckBox.Checked = 
                this.m_IocInterfaceGpibNi488.DeviceDiscoveryEnabled;

            String visaName = this.m_IocInterfaceGpibNi488.VisaInterfaceId;
            this.FillAvailableVisaInterfaceIds(VisaInterfaceType.GPIB, 
                                                this.m_visaNameComboBox, 
                                                visaName);

            String siclName = this.m_IocInterfaceGpibNi488.SiclInterfaceId;
            // The SICL names are filled into a temporary combo box that is never added to the
            // form; Setup receives it with the current name and the model.
            System.Windows.Forms.ComboBox comboBox = new 
                System.Windows.Forms.ComboBox();
            this.FillAvailableSiclInterfaceIds(VisaInterfaceType.GPIB, 
                                                comboBox, 
                                                siclName);
            this.m_siclAddressInputControl.Setup(comboBox, 
                                                siclName,
                                                this.m_IocModel);
            
            String logicalUnit = this.m_IocInterfaceGpibNi488.LogicalUnit;
            this.FillAvailableLogicalUnits(VisaInterfaceType.GPIB, 
                                            this.m_logicalUnitComboBox, 
                                            logicalUnit);
            
            this.m_systemControllerCheckBox.Checked = 
                this.m_IocInterfaceGpibNi488.SystemController;

            // The numeric bus address is passed as text, together with the element's hash key, to
            // the fill method.
            String busAddress = 
                this.m_IocInterfaceGpibNi488.BusAddress.ToString();
            String ownerHashKey = this.m_IocInterfaceGpibNi488.HashKey;
            this.FillAvailablePrimaryAddresses(VisaInterfaceType.GPIB,
                this.m_busAddressComboBox, 
                busAddress,
                ownerHashKey);		
		}

		public override void UpdateIocElement()
		{
			base.UpdateIocElement();

			this.m_IocInterfaceGpibNi488.DeviceDiscoveryEnabled = 
				this.m_autoIdentifyCheckBox.Checked;

			// A SelectedIndex of -1 means nothing is chosen, so the element keeps its previous
			// VISA name; the logical unit and bus address are guarded the same way.
			if (this.m_visaNameComboBox.SelectedIndex >= 0)
				this.m_IocInterfaceGpibNi488.VisaInterfaceId = 
                    this.m_visaNameComboBox.SelectedItem.ToString();

			// Unlike the combo-box values, the SICL id is always overwritten, even when the
			// control's text is unchanged.
			this.m_IocInterfaceGpibNi488.SiclInterfaceId =
				this.m_siclAddressInputControl.SiclAddress;

			if (this.m_logicalUnitComboBox.SelectedIndex >= 0)
				this.m_IocInterfaceGpibNi488.LogicalUnit = 
                    this.m_logicalUnitComboBox.SelectedItem.ToString();
		
			this.m_IocInterfaceGpibNi488.SystemController = 
				this.m_systemControllerCheckBox.Checked;

			if (this.m_busAddressComboBox.SelectedIndex >= 0)
                this.m_IocInterfaceGpibNi488.BusAddress = 
                    this.GetSelectedBusAddress(this.m_busAddressComboBox);
		}

		private void IocInterfaceGpibNi488PropertiesDialog_Load(object sender,
			System.EventArgs e)
		{
			// On Load, the title is formatted with the element's display name, and the synopsis
			// text is set.
			String propertiesTitle = ResMgr.GetString(
				"ViewTitle");
			this.FormatPropertyDialogTitleWithDisplayName(propertiesTitle,
				this.m_IocInterfaceGpibNi488);

			this.DialogAction = ResMgr.GetString(
				"DialogSynopsis");
		}
	}
}
