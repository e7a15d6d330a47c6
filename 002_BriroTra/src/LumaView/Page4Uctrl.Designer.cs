using System.Windows.Forms;
namespace LumaView
{
	partial class Page4Uctrl : System.Windows.Forms.UserControl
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_spltr = new System.Windows.Forms.SplitContainer();
            this.m_dgvwMaster = new System.Windows.Forms.DataGridView();
            this.m_bsrcMaster = new System.Windows.Forms.BindingSource(this.components);
            this.listDset = new LumaView.ListDset();
            this.m_dgvwDetail = new System.Windows.Forms.DataGridView();
            this.m_bsrcDetails = new System.Windows.Forms.BindingSource(this.components);
            this.cmnuPage4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuPg4Save = new System.Windows.Forms.ToolStripMenuItem();
            this.s32DeviceIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.s32IndexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtLabelDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.s32ValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.s32DefaultDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ynReadOnlyDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.s32InitIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.s32DeviceIDDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDescriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.s32WidthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.s32HeightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ynColorDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.s32DepthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtInterfaceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtClockDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.s32SensorAddressDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtInitSequenceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtHelpFileDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_spltr.Panel1.SuspendLayout();
            this.m_spltr.Panel2.SuspendLayout();
            this.m_spltr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvwMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bsrcMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listDset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvwDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bsrcDetails)).BeginInit();
            this.cmnuPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_spltr
            // 
            this.m_spltr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_spltr.Location = new System.Drawing.Point(0, 0);
            this.m_spltr.Name = "m_spltr";
            this.m_spltr.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_spltr.Panel1
            // 
            this.m_spltr.Panel1.Controls.Add(this.m_dgvwMaster);
            // 
            // m_spltr.Panel2
            // 
            this.m_spltr.Panel2.Controls.Add(this.m_dgvwDetail);
            this.m_spltr.Size = new System.Drawing.Size(503, 226);
            this.m_spltr.SplitterDistance = 56;
            this.m_spltr.TabIndex = 0;
            // 
            // m_dgvwMaster
            // 
            this.m_dgvwMaster.AutoGenerateColumns = false;
            this.m_dgvwMaster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvwMaster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.s32DeviceIDDataGridViewTextBoxColumn1,
            this.txtDescriptionDataGridViewTextBoxColumn,
            this.s32WidthDataGridViewTextBoxColumn,
            this.s32HeightDataGridViewTextBoxColumn,
            this.ynColorDataGridViewCheckBoxColumn,
            this.s32DepthDataGridViewTextBoxColumn,
            this.txtInterfaceDataGridViewTextBoxColumn,
            this.txtClockDataGridViewTextBoxColumn,
            this.s32SensorAddressDataGridViewTextBoxColumn,
            this.txtInitSequenceDataGridViewTextBoxColumn,
            this.txtHelpFileDataGridViewTextBoxColumn});
            this.m_dgvwMaster.DataSource = this.m_bsrcMaster;
            this.m_dgvwMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvwMaster.Location = new System.Drawing.Point(0, 0);
            this.m_dgvwMaster.Name = "m_dgvwMaster";
            this.m_dgvwMaster.Size = new System.Drawing.Size(503, 56);
            this.m_dgvwMaster.TabIndex = 0;
            // 
            // m_bsrcMaster
            // 
            this.m_bsrcMaster.DataMember = "tblDevices";
            this.m_bsrcMaster.DataSource = this.listDset;
            // 
            // listDset
            // 
            this.listDset.DataSetName = "ListDset";
            this.listDset.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // m_dgvwDetail
            // 
            this.m_dgvwDetail.AutoGenerateColumns = false;
            this.m_dgvwDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvwDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.s32DeviceIDDataGridViewTextBoxColumn,
            this.s32IndexDataGridViewTextBoxColumn,
            this.txtLabelDataGridViewTextBoxColumn,
            this.s32ValueDataGridViewTextBoxColumn,
            this.s32DefaultDataGridViewTextBoxColumn,
            this.ynReadOnlyDataGridViewCheckBoxColumn,
            this.s32InitIDDataGridViewTextBoxColumn});
            this.m_dgvwDetail.DataSource = this.m_bsrcDetails;
            this.m_dgvwDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvwDetail.Location = new System.Drawing.Point(0, 0);
            this.m_dgvwDetail.Name = "m_dgvwDetail";
            this.m_dgvwDetail.Size = new System.Drawing.Size(503, 166);
            this.m_dgvwDetail.TabIndex = 0;
            this.m_dgvwDetail.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.m_dgvwDetail_CellParsing);
            // 
            // m_bsrcDetails
            // 
            this.m_bsrcDetails.DataMember = "tblRegisters";
            this.m_bsrcDetails.DataSource = this.listDset;
            // 
            // cmnuPage4
            // 
            this.cmnuPage4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuPg4Save});
            this.cmnuPage4.Name = "cmnuPage4";
            this.cmnuPage4.Size = new System.Drawing.Size(99, 26);
            // 
            // cmnuPg4Save
            // 
            this.cmnuPg4Save.Name = "cmnuPg4Save";
            this.cmnuPg4Save.Size = new System.Drawing.Size(98, 22);
            this.cmnuPg4Save.Text = "Save";
            this.cmnuPg4Save.Click += new System.EventHandler(this.cmnuPg4Save_Click);
            // 
            // s32DeviceIDDataGridViewTextBoxColumn
            // 
            this.s32DeviceIDDataGridViewTextBoxColumn.DataPropertyName = "s32SensorID";
            dataGridViewCellStyle1.Format = "X2";
            this.s32DeviceIDDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.s32DeviceIDDataGridViewTextBoxColumn.HeaderText = "SensorID Hex";
            this.s32DeviceIDDataGridViewTextBoxColumn.Name = "s32DeviceIDDataGridViewTextBoxColumn";
            this.s32DeviceIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.s32DeviceIDDataGridViewTextBoxColumn.ToolTipText = "Hexidecimal";
            // 
            // s32IndexDataGridViewTextBoxColumn
            // 
            this.s32IndexDataGridViewTextBoxColumn.DataPropertyName = "s32Index";
            dataGridViewCellStyle2.Format = "X2";
            dataGridViewCellStyle2.NullValue = null;
            this.s32IndexDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.s32IndexDataGridViewTextBoxColumn.HeaderText = "Index Hex";
            this.s32IndexDataGridViewTextBoxColumn.Name = "s32IndexDataGridViewTextBoxColumn";
            this.s32IndexDataGridViewTextBoxColumn.ToolTipText = "Hexidecimal";
            // 
            // txtLabelDataGridViewTextBoxColumn
            // 
            this.txtLabelDataGridViewTextBoxColumn.DataPropertyName = "txtLabel";
            this.txtLabelDataGridViewTextBoxColumn.HeaderText = "Label";
            this.txtLabelDataGridViewTextBoxColumn.Name = "txtLabelDataGridViewTextBoxColumn";
            // 
            // s32ValueDataGridViewTextBoxColumn
            // 
            this.s32ValueDataGridViewTextBoxColumn.DataPropertyName = "s32Value";
            dataGridViewCellStyle3.Format = "X2";
            this.s32ValueDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.s32ValueDataGridViewTextBoxColumn.HeaderText = "Value Hex";
            this.s32ValueDataGridViewTextBoxColumn.Name = "s32ValueDataGridViewTextBoxColumn";
            this.s32ValueDataGridViewTextBoxColumn.ToolTipText = "Hexidecimal";
            // 
            // s32DefaultDataGridViewTextBoxColumn
            // 
            this.s32DefaultDataGridViewTextBoxColumn.DataPropertyName = "s32Default";
            dataGridViewCellStyle4.Format = "X2";
            this.s32DefaultDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.s32DefaultDataGridViewTextBoxColumn.HeaderText = "Default Hex";
            this.s32DefaultDataGridViewTextBoxColumn.Name = "s32DefaultDataGridViewTextBoxColumn";
            this.s32DefaultDataGridViewTextBoxColumn.ReadOnly = true;
            this.s32DefaultDataGridViewTextBoxColumn.ToolTipText = "Hexidecimal";
            // 
            // ynReadOnlyDataGridViewCheckBoxColumn
            // 
            this.ynReadOnlyDataGridViewCheckBoxColumn.DataPropertyName = "ynReadOnly";
            this.ynReadOnlyDataGridViewCheckBoxColumn.HeaderText = "ReadOnly";
            this.ynReadOnlyDataGridViewCheckBoxColumn.Name = "ynReadOnlyDataGridViewCheckBoxColumn";
            // 
            // s32InitIDDataGridViewTextBoxColumn
            // 
            this.s32InitIDDataGridViewTextBoxColumn.DataPropertyName = "s32InitID";
            this.s32InitIDDataGridViewTextBoxColumn.HeaderText = "InitID";
            this.s32InitIDDataGridViewTextBoxColumn.Name = "s32InitIDDataGridViewTextBoxColumn";
            this.s32InitIDDataGridViewTextBoxColumn.ToolTipText = "Decimal";
            // 
            // s32DeviceIDDataGridViewTextBoxColumn1
            // 
            this.s32DeviceIDDataGridViewTextBoxColumn1.DataPropertyName = "s32SensorID";
            dataGridViewCellStyle5.Format = "X2";
            this.s32DeviceIDDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle5;
            this.s32DeviceIDDataGridViewTextBoxColumn1.HeaderText = "SensorID Hex";
            this.s32DeviceIDDataGridViewTextBoxColumn1.Name = "s32DeviceIDDataGridViewTextBoxColumn1";
            this.s32DeviceIDDataGridViewTextBoxColumn1.ToolTipText = "Hexidecimal";
            // 
            // txtDescriptionDataGridViewTextBoxColumn
            // 
            this.txtDescriptionDataGridViewTextBoxColumn.DataPropertyName = "txtDescription";
            this.txtDescriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.txtDescriptionDataGridViewTextBoxColumn.Name = "txtDescriptionDataGridViewTextBoxColumn";
            // 
            // s32WidthDataGridViewTextBoxColumn
            // 
            this.s32WidthDataGridViewTextBoxColumn.DataPropertyName = "s32Width";
            this.s32WidthDataGridViewTextBoxColumn.HeaderText = "Width Dec";
            this.s32WidthDataGridViewTextBoxColumn.Name = "s32WidthDataGridViewTextBoxColumn";
            this.s32WidthDataGridViewTextBoxColumn.ToolTipText = "Decimal";
            // 
            // s32HeightDataGridViewTextBoxColumn
            // 
            this.s32HeightDataGridViewTextBoxColumn.DataPropertyName = "s32Height";
            this.s32HeightDataGridViewTextBoxColumn.HeaderText = "Height Dec";
            this.s32HeightDataGridViewTextBoxColumn.Name = "s32HeightDataGridViewTextBoxColumn";
            this.s32HeightDataGridViewTextBoxColumn.ToolTipText = "Decimal";
            // 
            // ynColorDataGridViewCheckBoxColumn
            // 
            this.ynColorDataGridViewCheckBoxColumn.DataPropertyName = "ynColor";
            this.ynColorDataGridViewCheckBoxColumn.HeaderText = "Color TF";
            this.ynColorDataGridViewCheckBoxColumn.Name = "ynColorDataGridViewCheckBoxColumn";
            // 
            // s32DepthDataGridViewTextBoxColumn
            // 
            this.s32DepthDataGridViewTextBoxColumn.DataPropertyName = "s32Depth";
            this.s32DepthDataGridViewTextBoxColumn.HeaderText = "Depth Dec";
            this.s32DepthDataGridViewTextBoxColumn.Name = "s32DepthDataGridViewTextBoxColumn";
            this.s32DepthDataGridViewTextBoxColumn.ToolTipText = "Decimal";
            // 
            // txtInterfaceDataGridViewTextBoxColumn
            // 
            this.txtInterfaceDataGridViewTextBoxColumn.DataPropertyName = "txtInterface";
            this.txtInterfaceDataGridViewTextBoxColumn.HeaderText = "Interface";
            this.txtInterfaceDataGridViewTextBoxColumn.Name = "txtInterfaceDataGridViewTextBoxColumn";
            // 
            // txtClockDataGridViewTextBoxColumn
            // 
            this.txtClockDataGridViewTextBoxColumn.DataPropertyName = "txtClock";
            this.txtClockDataGridViewTextBoxColumn.HeaderText = "Clock";
            this.txtClockDataGridViewTextBoxColumn.Name = "txtClockDataGridViewTextBoxColumn";
            // 
            // s32SensorAddressDataGridViewTextBoxColumn
            // 
            this.s32SensorAddressDataGridViewTextBoxColumn.DataPropertyName = "s32SensorAddress";
            this.s32SensorAddressDataGridViewTextBoxColumn.HeaderText = "SensorAddress";
            this.s32SensorAddressDataGridViewTextBoxColumn.Name = "s32SensorAddressDataGridViewTextBoxColumn";
            // 
            // txtInitSequenceDataGridViewTextBoxColumn
            // 
            this.txtInitSequenceDataGridViewTextBoxColumn.DataPropertyName = "txtInitSequence";
            this.txtInitSequenceDataGridViewTextBoxColumn.HeaderText = "InitSequence";
            this.txtInitSequenceDataGridViewTextBoxColumn.Name = "txtInitSequenceDataGridViewTextBoxColumn";
            // 
            // txtHelpFileDataGridViewTextBoxColumn
            // 
            this.txtHelpFileDataGridViewTextBoxColumn.DataPropertyName = "txtHelpFile";
            this.txtHelpFileDataGridViewTextBoxColumn.HeaderText = "HelpFile";
            this.txtHelpFileDataGridViewTextBoxColumn.Name = "txtHelpFileDataGridViewTextBoxColumn";
            // 
            // Page4Uctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.cmnuPage4;
            this.Controls.Add(this.m_spltr);
            this.Name = "Page4Uctrl";
            this.Size = new System.Drawing.Size(503, 226);
            this.VisibleChanged += new System.EventHandler(this.Page4Uctrl_VisibleChanged);
            this.m_spltr.Panel1.ResumeLayout(false);
            this.m_spltr.Panel2.ResumeLayout(false);
            this.m_spltr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvwMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bsrcMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listDset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvwDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bsrcDetails)).EndInit();
            this.cmnuPage4.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        public string m_strColumnWidths;
        private SplitContainer m_spltr;
        private DataGridView m_dgvwMaster;
        private BindingSource m_bsrcMaster;
        private ListDset listDset;
        private DataGridView m_dgvwDetail;
        private BindingSource m_bsrcDetails;
        private ContextMenuStrip cmnuPage4;
        private ToolStripMenuItem cmnuPg4Save;
        private DataGridViewTextBoxColumn s32DeviceIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn s32IndexDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn txtLabelDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn s32ValueDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn s32DefaultDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn ynReadOnlyDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn s32InitIDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn s32DeviceIDDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn txtDescriptionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn s32WidthDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn s32HeightDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn ynColorDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn s32DepthDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn txtInterfaceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn txtClockDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn s32SensorAddressDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn txtInitSequenceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn txtHelpFileDataGridViewTextBoxColumn;

	}
}
