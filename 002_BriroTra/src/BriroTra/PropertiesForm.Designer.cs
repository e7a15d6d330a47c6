namespace BriroTra
{
    partial class PropertiesForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesForm));
            this.m_panEdit = new System.Windows.Forms.Panel();
            this.m_lvw1 = new System.Windows.Forms.ListView();
            this.lvw1hdr1 = new System.Windows.Forms.ColumnHeader();
            this.lvw1hdr2 = new System.Windows.Forms.ColumnHeader();
            this.lvw1hdr3 = new System.Windows.Forms.ColumnHeader();
            this.cmnuProperties = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuPropsModify = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuPropsAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuPropsDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuPropsSave = new System.Windows.Forms.ToolStripMenuItem();
            this.m_lblStatusMsg = new System.Windows.Forms.Label();
            this.m_btnScannedFromPic = new System.Windows.Forms.Button();
            this.m_lblId = new System.Windows.Forms.Label();
            this.m_datim = new System.Windows.Forms.DateTimePicker();
            this.m_btnApply = new System.Windows.Forms.Button();
            this.m_btnViewList = new System.Windows.Forms.Button();
            this.m_btnDate = new System.Windows.Forms.Button();
            this.m_tbxPropValue = new System.Windows.Forms.TextBox();
            this.m_lblValueType = new System.Windows.Forms.Label();
            this.m_cbxPropList = new System.Windows.Forms.ComboBox();
            this.cmnuDate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuDateM1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_panEdit.SuspendLayout();
            this.cmnuProperties.SuspendLayout();
            this.cmnuDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panEdit
            // 
            this.m_panEdit.Controls.Add(this.m_lvw1);
            this.m_panEdit.Controls.Add(this.m_lblStatusMsg);
            this.m_panEdit.Controls.Add(this.m_btnScannedFromPic);
            this.m_panEdit.Controls.Add(this.m_lblId);
            this.m_panEdit.Controls.Add(this.m_datim);
            this.m_panEdit.Controls.Add(this.m_btnApply);
            this.m_panEdit.Controls.Add(this.m_btnViewList);
            this.m_panEdit.Controls.Add(this.m_btnDate);
            this.m_panEdit.Controls.Add(this.m_tbxPropValue);
            this.m_panEdit.Controls.Add(this.m_lblValueType);
            this.m_panEdit.Controls.Add(this.m_cbxPropList);
            this.m_panEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panEdit.Location = new System.Drawing.Point(0, 0);
            this.m_panEdit.Name = "m_panEdit";
            this.m_panEdit.Size = new System.Drawing.Size(751, 304);
            this.m_panEdit.TabIndex = 0;
            // 
            // m_lvw1
            // 
            this.m_lvw1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lvw1hdr1,
            this.lvw1hdr2,
            this.lvw1hdr3});
            this.m_lvw1.ContextMenuStrip = this.cmnuProperties;
            this.m_lvw1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lvw1.FullRowSelect = true;
            this.m_lvw1.HideSelection = false;
            this.m_lvw1.Location = new System.Drawing.Point(0, 0);
            this.m_lvw1.Name = "m_lvw1";
            this.m_lvw1.Size = new System.Drawing.Size(751, 304);
            this.m_lvw1.TabIndex = 14;
            this.m_lvw1.UseCompatibleStateImageBehavior = false;
            this.m_lvw1.View = System.Windows.Forms.View.Details;
            this.m_lvw1.SelectedIndexChanged += new System.EventHandler(this.m_lvw1_SelectedIndexChanged);
            this.m_lvw1.DoubleClick += new System.EventHandler(this.m_lvw1_DoubleClick);
            this.m_lvw1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_lvw1_ColumnClick);
            // 
            // lvw1hdr1
            // 
            this.lvw1hdr1.Text = "Name";
            this.lvw1hdr1.Width = 152;
            // 
            // lvw1hdr2
            // 
            this.lvw1hdr2.Text = "Type";
            this.lvw1hdr2.Width = 154;
            // 
            // lvw1hdr3
            // 
            this.lvw1hdr3.Text = "Value";
            this.lvw1hdr3.Width = 432;
            // 
            // cmnuProperties
            // 
            this.cmnuProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuPropsModify,
            this.cmnuPropsAdd,
            this.cmnuPropsDelete,
            this.cmnuPropsSave});
            this.cmnuProperties.Name = "cmnuProperties";
            this.cmnuProperties.Size = new System.Drawing.Size(113, 92);
            // 
            // cmnuPropsModify
            // 
            this.cmnuPropsModify.Name = "cmnuPropsModify";
            this.cmnuPropsModify.Size = new System.Drawing.Size(112, 22);
            this.cmnuPropsModify.Text = "Modify";
            this.cmnuPropsModify.Click += new System.EventHandler(this.cmnuPropsModify_Click);
            // 
            // cmnuPropsAdd
            // 
            this.cmnuPropsAdd.Name = "cmnuPropsAdd";
            this.cmnuPropsAdd.Size = new System.Drawing.Size(112, 22);
            this.cmnuPropsAdd.Text = "Add";
            this.cmnuPropsAdd.Click += new System.EventHandler(this.cmnuPropsAdd_Click);
            // 
            // cmnuPropsDelete
            // 
            this.cmnuPropsDelete.Name = "cmnuPropsDelete";
            this.cmnuPropsDelete.Size = new System.Drawing.Size(112, 22);
            this.cmnuPropsDelete.Text = "Delete";
            this.cmnuPropsDelete.Click += new System.EventHandler(this.cmnuPropsDelete_Click);
            // 
            // cmnuPropsSave
            // 
            this.cmnuPropsSave.Enabled = false;
            this.cmnuPropsSave.Name = "cmnuPropsSave";
            this.cmnuPropsSave.Size = new System.Drawing.Size(112, 22);
            this.cmnuPropsSave.Text = "Save";
            this.cmnuPropsSave.Click += new System.EventHandler(this.cmnuPropsSave_Click);
            // 
            // m_lblStatusMsg
            // 
            this.m_lblStatusMsg.AutoSize = true;
            this.m_lblStatusMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblStatusMsg.Location = new System.Drawing.Point(15, 142);
            this.m_lblStatusMsg.Name = "m_lblStatusMsg";
            this.m_lblStatusMsg.Size = new System.Drawing.Size(26, 16);
            this.m_lblStatusMsg.TabIndex = 18;
            this.m_lblStatusMsg.Text = "OK";
            // 
            // m_btnScannedFromPic
            // 
            this.m_btnScannedFromPic.Location = new System.Drawing.Point(388, 27);
            this.m_btnScannedFromPic.Name = "m_btnScannedFromPic";
            this.m_btnScannedFromPic.Size = new System.Drawing.Size(140, 23);
            this.m_btnScannedFromPic.TabIndex = 17;
            this.m_btnScannedFromPic.Text = "Scanned From Picture";
            this.m_btnScannedFromPic.UseVisualStyleBackColor = true;
            this.m_btnScannedFromPic.Click += new System.EventHandler(this.m_btnScannedFromPic_Click);
            // 
            // m_lblId
            // 
            this.m_lblId.AutoSize = true;
            this.m_lblId.Location = new System.Drawing.Point(12, 116);
            this.m_lblId.Name = "m_lblId";
            this.m_lblId.Size = new System.Drawing.Size(10, 13);
            this.m_lblId.TabIndex = 15;
            this.m_lblId.Text = " ";
            // 
            // m_datim
            // 
            this.m_datim.Location = new System.Drawing.Point(12, 83);
            this.m_datim.Name = "m_datim";
            this.m_datim.Size = new System.Drawing.Size(200, 20);
            this.m_datim.TabIndex = 13;
            this.m_datim.Visible = false;
            this.m_datim.ValueChanged += new System.EventHandler(this.m_datim_ValueChanged);
            // 
            // m_btnApply
            // 
            this.m_btnApply.Location = new System.Drawing.Point(405, 81);
            this.m_btnApply.Name = "m_btnApply";
            this.m_btnApply.Size = new System.Drawing.Size(51, 23);
            this.m_btnApply.TabIndex = 12;
            this.m_btnApply.Text = "Apply";
            this.m_btnApply.UseVisualStyleBackColor = true;
            this.m_btnApply.Click += new System.EventHandler(this.m_btnApply_Click);
            // 
            // m_btnViewList
            // 
            this.m_btnViewList.Location = new System.Drawing.Point(366, 116);
            this.m_btnViewList.Name = "m_btnViewList";
            this.m_btnViewList.Size = new System.Drawing.Size(90, 23);
            this.m_btnViewList.TabIndex = 11;
            this.m_btnViewList.Text = "Return to List";
            this.m_btnViewList.UseVisualStyleBackColor = true;
            this.m_btnViewList.Click += new System.EventHandler(this.m_btnViewList_Click_1);
            // 
            // m_btnDate
            // 
            this.m_btnDate.Location = new System.Drawing.Point(474, 81);
            this.m_btnDate.Name = "m_btnDate";
            this.m_btnDate.Size = new System.Drawing.Size(41, 23);
            this.m_btnDate.TabIndex = 10;
            this.m_btnDate.Text = "Date";
            this.m_btnDate.UseVisualStyleBackColor = true;
            this.m_btnDate.Click += new System.EventHandler(this.m_btnDate_Click);
            // 
            // m_tbxPropValue
            // 
            this.m_tbxPropValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_tbxPropValue.Location = new System.Drawing.Point(12, 82);
            this.m_tbxPropValue.Name = "m_tbxPropValue";
            this.m_tbxPropValue.Size = new System.Drawing.Size(387, 22);
            this.m_tbxPropValue.TabIndex = 9;
            // 
            // m_lblValueType
            // 
            this.m_lblValueType.AutoSize = true;
            this.m_lblValueType.Location = new System.Drawing.Point(12, 65);
            this.m_lblValueType.Name = "m_lblValueType";
            this.m_lblValueType.Size = new System.Drawing.Size(61, 13);
            this.m_lblValueType.TabIndex = 8;
            this.m_lblValueType.Text = "Value Type";
            // 
            // m_cbxPropList
            // 
            this.m_cbxPropList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cbxPropList.FormattingEnabled = true;
            this.m_cbxPropList.Location = new System.Drawing.Point(12, 27);
            this.m_cbxPropList.MaxDropDownItems = 30;
            this.m_cbxPropList.Name = "m_cbxPropList";
            this.m_cbxPropList.Size = new System.Drawing.Size(370, 23);
            this.m_cbxPropList.TabIndex = 7;
            this.m_cbxPropList.SelectedIndexChanged += new System.EventHandler(this.m_cbxPropList_SelectedIndexChanged);
            // 
            // cmnuDate
            // 
            this.cmnuDate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuDateM1});
            this.cmnuDate.Name = "cmnuDate";
            this.cmnuDate.Size = new System.Drawing.Size(174, 26);
            // 
            // cmnuDateM1
            // 
            this.cmnuDateM1.Name = "cmnuDateM1";
            this.cmnuDateM1.Size = new System.Drawing.Size(173, 22);
            this.cmnuDateM1.Text = "1997:11:05 12:00:00";
            this.cmnuDateM1.Click += new System.EventHandler(this.cmnuDateM1_Click);
            // 
            // PropertiesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(751, 304);
            this.Controls.Add(this.m_panEdit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PropertiesForm";
            this.Text = "Properties";
            this.Load += new System.EventHandler(this.PropertiesForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PropertiesForm_FormClosed);
            this.m_panEdit.ResumeLayout(false);
            this.m_panEdit.PerformLayout();
            this.cmnuProperties.ResumeLayout(false);
            this.cmnuDate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel m_panEdit;
        private System.Windows.Forms.DateTimePicker m_datim;
        private System.Windows.Forms.Button m_btnApply;
        private System.Windows.Forms.Button m_btnViewList;
        private System.Windows.Forms.Button m_btnDate;
        private System.Windows.Forms.TextBox m_tbxPropValue;
        private System.Windows.Forms.Label m_lblValueType;
        private System.Windows.Forms.ComboBox m_cbxPropList;
        private System.Windows.Forms.ListView m_lvw1;
        private System.Windows.Forms.ColumnHeader lvw1hdr1;
        private System.Windows.Forms.ColumnHeader lvw1hdr2;
        private System.Windows.Forms.ColumnHeader lvw1hdr3;
        private System.Windows.Forms.ContextMenuStrip cmnuProperties;
        private System.Windows.Forms.ToolStripMenuItem cmnuPropsModify;
        private System.Windows.Forms.ToolStripMenuItem cmnuPropsAdd;
        private System.Windows.Forms.Label m_lblId;
        private System.Windows.Forms.ContextMenuStrip cmnuDate;
        private System.Windows.Forms.ToolStripMenuItem cmnuDateM1;
        private System.Windows.Forms.ToolStripMenuItem cmnuPropsDelete;
        private System.Windows.Forms.Button m_btnScannedFromPic;
        private System.Windows.Forms.Label m_lblStatusMsg;
        private System.Windows.Forms.ToolStripMenuItem cmnuPropsSave;
    }
}
