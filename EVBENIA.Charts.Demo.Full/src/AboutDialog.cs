/*
 * Builds a fixed-size About box with two centred labels and an OK button that both Enter and Esc
 * press, then fills the version label from the running assembly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVBENIA.Charts.Demo.Full
{
	/// <summary>
	/// Shows the product's name and version. Its OK button closes it.
	/// </summary>
	public class AboutDialog : Form
	{
		private System.Windows.Forms.Label label_product;
		private System.Windows.Forms.Label label_version;
		private System.Windows.Forms.Button button_ok;

		public AboutDialog()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates label_version; Version.ToString()
			// gives four dot-separated parts.
			this.label_version.Text = "Version " + typeof(AboutDialog).Assembly.GetName().Version.ToString();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_product = new System.Windows.Forms.Label();
			this.label_version = new System.Windows.Forms.Label();
			this.button_ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_product
			// 
			this.label_product.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.label_product.Location = new System.Drawing.Point(8, 8);
			this.label_product.Name = "label_product";
			this.label_product.Size = new System.Drawing.Size(264, 24);
			this.label_product.TabIndex = 0;
			this.label_product.Text = "EVBENIA Charts DEMO";
			this.label_product.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_version
			// 
			this.label_version.Location = new System.Drawing.Point(8, 40);
			this.label_version.Name = "label_version";
			this.label_version.Size = new System.Drawing.Size(264, 16);
			this.label_version.TabIndex = 1;
			this.label_version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button_ok
			// 
			this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_ok.Location = new System.Drawing.Point(102, 72);
			this.button_ok.Name = "button_ok";
			this.button_ok.Size = new System.Drawing.Size(75, 23);
			this.button_ok.TabIndex = 2;
			this.button_ok.Text = "OK";
			// 
			// AboutDialog
			// 
			this.AcceptButton = this.button_ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button_ok;
			this.ClientSize = new System.Drawing.Size(280, 104);
			this.Controls.Add(this.button_ok);
			this.Controls.Add(this.label_version);
			this.Controls.Add(this.label_product);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
