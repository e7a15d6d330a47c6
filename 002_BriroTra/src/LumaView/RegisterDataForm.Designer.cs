namespace LumaView
{
	partial class RegisterDataForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterDataForm));
			this.m_uctrlRegisterData = new Page4Uctrl();
			this.SuspendLayout();
			// 
			// m_uctrlRegisterData
			// 
			this.m_uctrlRegisterData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_uctrlRegisterData.Location = new System.Drawing.Point(0, 0);
			this.m_uctrlRegisterData.Name = "m_uctrlRegisterData";
			this.m_uctrlRegisterData.Size = new System.Drawing.Size(292, 266);
			this.m_uctrlRegisterData.TabIndex = 0;
			this.m_uctrlRegisterData.Visible = false;
			// 
			// RegisterDataForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(this.m_uctrlRegisterData);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "RegisterDataForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Sensor Contrl Registers";
			this.Load += new System.EventHandler(this.RegisterDataForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RegisterDataForm_FormClosing);
			this.ResumeLayout(false);
		}

		private Page4Uctrl m_uctrlRegisterData;
	}
}
