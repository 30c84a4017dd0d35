#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using UserControl = System.Windows.Forms.UserControl;

#endregion

namespace ZalmeDor.Controls {
	partial class ctrlListViewButton : UserControl {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.btnEscapeLV = new System.Windows.Forms.Button();
			this.btnSelectLVI = new System.Windows.Forms.Button();
			this.btnNadolu = new System.Windows.Forms.Button();
			this.btnNagore = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnEscapeLV
			// 
			this.btnEscapeLV.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnEscapeLV.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.btnEscapeLV.Image = global::ZalmeDor.Controls.Properties.Resources.oX_strelka_isklucci;
			this.btnEscapeLV.Location = new System.Drawing.Point(86, -1);
			this.btnEscapeLV.Name = "btnEscapeLV";
			this.btnEscapeLV.Size = new System.Drawing.Size(28, 20);
			this.btnEscapeLV.TabIndex = 29;
			this.btnEscapeLV.TabStop = false;
			this.btnEscapeLV.UseVisualStyleBackColor = true;
			// 
			// btnSelectLVI
			// 
			this.btnSelectLVI.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnSelectLVI.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.btnSelectLVI.Image = global::ZalmeDor.Controls.Properties.Resources.oX_strelka_odberi;
			this.btnSelectLVI.Location = new System.Drawing.Point(-1, -1);
			this.btnSelectLVI.Name = "btnSelectLVI";
			this.btnSelectLVI.Size = new System.Drawing.Size(28, 20);
			this.btnSelectLVI.TabIndex = 30;
			this.btnSelectLVI.TabStop = false;
			this.btnSelectLVI.UseVisualStyleBackColor = true;
			// 
			// btnNadolu
			// 
			this.btnNadolu.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnNadolu.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			this.btnNadolu.Image = global::ZalmeDor.Controls.Properties.Resources.oX_strelka_nadolu;
			this.btnNadolu.Location = new System.Drawing.Point(57, -1);
			this.btnNadolu.Name = "btnNadolu";
			this.btnNadolu.Size = new System.Drawing.Size(28, 20);
			this.btnNadolu.TabIndex = 28;
			this.btnNadolu.TabStop = false;
			this.btnNadolu.UseVisualStyleBackColor = true;
			this.btnNadolu.Click += new System.EventHandler(this.btnNadolu_Click);
			// 
			// btnNagore
			// 
			this.btnNagore.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnNagore.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			this.btnNagore.Image = global::ZalmeDor.Controls.Properties.Resources.oX_strelka_nagore;
			this.btnNagore.Location = new System.Drawing.Point(28, -1);
			this.btnNagore.Name = "btnNagore";
			this.btnNagore.Size = new System.Drawing.Size(28, 20);
			this.btnNagore.TabIndex = 27;
			this.btnNagore.TabStop = false;
			this.btnNagore.UseVisualStyleBackColor = true;
			this.btnNagore.Click += new System.EventHandler(this.btnNagore_Click);
			// 
			// ctrlListViewButton
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnSelectLVI);
			this.Controls.Add(this.btnEscapeLV);
			this.Controls.Add(this.btnNadolu);
			this.Controls.Add(this.btnNagore);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
			this.Name = "ctrlListViewButton";
			this.Size = new System.Drawing.Size(113, 20);
			this.ResumeLayout(false);
		}
		#endregion

		public System.Windows.Forms.Button btnEscapeLV;
		public System.Windows.Forms.Button btnSelectLVI;
		public System.Windows.Forms.Button btnNadolu;
		public System.Windows.Forms.Button btnNagore;
		private ListView m_listView;
	}
}
