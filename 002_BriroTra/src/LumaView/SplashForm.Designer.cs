namespace LumaView
{
	partial class SplashForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
			this.m_pbar1 = new System.Windows.Forms.ProgressBar();
			this.m_lblStatus = new System.Windows.Forms.Label();
			this.m_pic1 = new System.Windows.Forms.PictureBox();
			this.m_timer1 = new System.Windows.Forms.Timer(this.components);
			this.m_thrdSplash = new System.ComponentModel.BackgroundWorker();
			this.m_pan1 = new System.Windows.Forms.Panel();
			this.m_lblVersion = new System.Windows.Forms.Label();
			this.m_lblTitle = new System.Windows.Forms.Label();
			this.m_lblCompany = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.m_pic1)).BeginInit();
			this.m_pan1.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_pbar1
			// 
			this.m_pbar1.Location = new System.Drawing.Point(89, 104);
			this.m_pbar1.Name = "m_pbar1";
			this.m_pbar1.Size = new System.Drawing.Size(306, 15);
			this.m_pbar1.TabIndex = 3;
			this.m_pbar1.Visible = false;
			this.m_pbar1.Click += new System.EventHandler(this.SplashForm_Click);
			// 
			// m_lblStatus
			// 
			this.m_lblStatus.AutoSize = true;
			this.m_lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblStatus.Location = new System.Drawing.Point(12, 129);
			this.m_lblStatus.MaximumSize = new System.Drawing.Size(416, 25);
			this.m_lblStatus.Name = "m_lblStatus";
			this.m_lblStatus.Size = new System.Drawing.Size(62, 20);
			this.m_lblStatus.TabIndex = 4;
			this.m_lblStatus.Text = "Status";
			this.m_lblStatus.Click += new System.EventHandler(this.SplashForm_Click);
			// 
			// m_pic1
			// 
			this.m_pic1.ErrorImage = null;
			this.m_pic1.Image = global::LumaView.Properties.Resources.landeza;
			this.m_pic1.InitialImage = null;
			this.m_pic1.Location = new System.Drawing.Point(2, 1);
			this.m_pic1.Margin = new System.Windows.Forms.Padding(0);
			this.m_pic1.Name = "m_pic1";
			this.m_pic1.Size = new System.Drawing.Size(179, 45);
			this.m_pic1.TabIndex = 5;
			this.m_pic1.TabStop = false;
			this.m_pic1.Click += new System.EventHandler(this.SplashForm_Click);
			// 
			// m_timer1
			// 
			this.m_timer1.Tick += new System.EventHandler(this.m_timer1_Tick);
			// 
			// m_pan1
			// 
			this.m_pan1.Controls.Add(this.m_lblVersion);
			this.m_pan1.Controls.Add(this.m_lblTitle);
			this.m_pan1.Controls.Add(this.m_lblCompany);
			this.m_pan1.Location = new System.Drawing.Point(182, 1);
			this.m_pan1.Name = "m_pan1";
			this.m_pan1.Size = new System.Drawing.Size(323, 97);
			this.m_pan1.TabIndex = 6;
			this.m_pan1.Click += new System.EventHandler(this.SplashForm_Click);
			// 
			// m_lblVersion
			// 
			this.m_lblVersion.AutoSize = true;
			this.m_lblVersion.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblVersion.Location = new System.Drawing.Point(139, 70);
			this.m_lblVersion.Name = "m_lblVersion";
			this.m_lblVersion.Size = new System.Drawing.Size(23, 22);
			this.m_lblVersion.TabIndex = 3;
			this.m_lblVersion.Text = "A";
			this.m_lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_lblVersion.Click += new System.EventHandler(this.SplashForm_Click);
			// 
			// m_lblTitle
			// 
			this.m_lblTitle.AutoSize = true;
			this.m_lblTitle.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblTitle.Location = new System.Drawing.Point(137, 36);
			this.m_lblTitle.Name = "m_lblTitle";
			this.m_lblTitle.Size = new System.Drawing.Size(30, 29);
			this.m_lblTitle.TabIndex = 2;
			this.m_lblTitle.Text = "A";
			this.m_lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_lblTitle.Click += new System.EventHandler(this.SplashForm_Click);
			// 
			// m_lblCompany
			// 
			this.m_lblCompany.AutoSize = true;
			this.m_lblCompany.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_lblCompany.Location = new System.Drawing.Point(135, 3);
			this.m_lblCompany.Name = "m_lblCompany";
			this.m_lblCompany.Size = new System.Drawing.Size(34, 34);
			this.m_lblCompany.TabIndex = 1;
			this.m_lblCompany.Text = "A";
			this.m_lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_lblCompany.Click += new System.EventHandler(this.SplashForm_Click);
			// 
			// SplashForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(512, 154);
			this.ControlBox = false;
			this.Controls.Add(this.m_pan1);
			this.Controls.Add(this.m_pic1);
			this.Controls.Add(this.m_lblStatus);
			this.Controls.Add(this.m_pbar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "SplashForm";
			this.Opacity = 0.01D;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SplashForm";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.SplashForm_Load);
			this.Click += new System.EventHandler(this.SplashForm_Click);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SplashForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.m_pic1)).EndInit();
			this.m_pan1.ResumeLayout(false);
			this.m_pan1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ProgressBar m_pbar1;
		private System.Windows.Forms.Label m_lblStatus;
		private System.Windows.Forms.PictureBox m_pic1;
		private System.Windows.Forms.Timer m_timer1;
		private System.ComponentModel.BackgroundWorker m_thrdSplash;
		private System.Windows.Forms.Panel m_pan1;
		private System.Windows.Forms.Label m_lblVersion;
		private System.Windows.Forms.Label m_lblTitle;
		private System.Windows.Forms.Label m_lblCompany;
	}
}
