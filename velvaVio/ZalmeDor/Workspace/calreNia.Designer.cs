namespace ZalmeDor.Workspace
{
	partial class calreNia
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnlWorkspaceTitle;
		private System.Windows.Forms.Label lblWorkspaceTitle;
		private System.Windows.Forms.Label lblShadow;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
			this.pnlWorkspaceTitle = new System.Windows.Forms.Panel();
			this.lblShadow = new System.Windows.Forms.Label();
			this.lblWorkspaceTitle = new System.Windows.Forms.Label();
			this.pnlWorkspaceTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlWorkspaceTitle
			// 
			this.pnlWorkspaceTitle.Controls.Add(this.lblShadow);
			this.pnlWorkspaceTitle.Controls.Add(this.lblWorkspaceTitle);
			this.pnlWorkspaceTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlWorkspaceTitle.Font = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.pnlWorkspaceTitle.ForeColor = System.Drawing.Color.Firebrick;
			this.pnlWorkspaceTitle.Location = new System.Drawing.Point(0, 0);
			this.pnlWorkspaceTitle.Margin = new System.Windows.Forms.Padding(0);
			this.pnlWorkspaceTitle.Name = "pnlWorkspaceTitle";
			this.pnlWorkspaceTitle.Size = new System.Drawing.Size(1016, 30);
			this.pnlWorkspaceTitle.TabIndex = 0;
			// 
			// lblShadow
			// 
			this.lblShadow.BackColor = System.Drawing.Color.DimGray;
			this.lblShadow.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblShadow.Location = new System.Drawing.Point(0, 28);
			this.lblShadow.Name = "lblShadow";
			this.lblShadow.Size = new System.Drawing.Size(1016, 2);
			this.lblShadow.TabIndex = 1;
			// 
			// lblWorkspaceTitle
			// 
			this.lblWorkspaceTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblWorkspaceTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblWorkspaceTitle.Font = new System.Drawing.Font("Verdana", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblWorkspaceTitle.Location = new System.Drawing.Point(0, 0);
			this.lblWorkspaceTitle.Margin = new System.Windows.Forms.Padding(0);
			this.lblWorkspaceTitle.Name = "lblWorkspaceTitle";
			this.lblWorkspaceTitle.Padding = new System.Windows.Forms.Padding(190, 0, 0, 0);
			this.lblWorkspaceTitle.Size = new System.Drawing.Size(1016, 30);
			this.lblWorkspaceTitle.TabIndex = 0;
			this.lblWorkspaceTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// calreNia
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
			this.ClientSize = new System.Drawing.Size(1016, 734);
			this.Controls.Add(this.pnlWorkspaceTitle);
			this.MinimumSize = new System.Drawing.Size(1024, 768);
			this.Name = "calreNia";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "calreNia";
			this.pnlWorkspaceTitle.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
