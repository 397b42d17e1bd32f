/*
 * Collects an output file name and an image width and height, each limited to 1 through 10000. The
 * caller sets the public fields before ShowDialog, and the Load handler copies them into the
 * controls. Browse lets a save-file picker replace the typed name. OK writes the edited values
 * back to the fields and closes with DialogResult.OK. Cancel and Esc close without touching the
 * fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVBENIA.Charts.Demo.Full
{
	/// <summary>
	/// Asks for the file to save the chart to and the image's width and height.
	/// </summary>
	public class SaveDialog : Form
	{
		private System.Windows.Forms.Label label_fileName;
		private System.Windows.Forms.TextBox textBox_fileName;
		private System.Windows.Forms.Button button_browse;
		private System.Windows.Forms.Label label_width;
		private System.Windows.Forms.NumericUpDown numericUpDown_width;
		private System.Windows.Forms.Label label_height;
		private System.Windows.Forms.NumericUpDown numericUpDown_height;
		private System.Windows.Forms.Button button_ok;
		private System.Windows.Forms.Button button_cancel;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		/// <summary>
		/// Set by the caller before ShowDialog and shown when the dialog loads; OK stores the
		/// user's values back here.
		/// </summary>
		public int outputWidth;
		public int outputHeight;
		public string fileName;

		public SaveDialog()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_fileName = new System.Windows.Forms.Label();
			this.textBox_fileName = new System.Windows.Forms.TextBox();
			this.button_browse = new System.Windows.Forms.Button();
			this.label_width = new System.Windows.Forms.Label();
			this.numericUpDown_width = new System.Windows.Forms.NumericUpDown();
			this.label_height = new System.Windows.Forms.Label();
			this.numericUpDown_height = new System.Windows.Forms.NumericUpDown();
			this.button_ok = new System.Windows.Forms.Button();
			this.button_cancel = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_width)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_height)).BeginInit();
			this.SuspendLayout();
			// 
			// label_fileName
			// 
			this.label_fileName.Location = new System.Drawing.Point(8, 12);
			this.label_fileName.Name = "label_fileName";
			this.label_fileName.Size = new System.Drawing.Size(64, 16);
			this.label_fileName.TabIndex = 0;
			this.label_fileName.Text = "File name:";
			// 
			// textBox_fileName
			// 
			this.textBox_fileName.Location = new System.Drawing.Point(80, 8);
			this.textBox_fileName.Name = "textBox_fileName";
			this.textBox_fileName.Size = new System.Drawing.Size(200, 20);
			this.textBox_fileName.TabIndex = 1;
			this.textBox_fileName.Text = "";
			// 
			// button_browse
			// 
			this.button_browse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_browse.Location = new System.Drawing.Point(288, 7);
			this.button_browse.Name = "button_browse";
			this.button_browse.Size = new System.Drawing.Size(64, 23);
			this.button_browse.TabIndex = 2;
			this.button_browse.Text = "Browse...";
			this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
			// 
			// label_width
			// 
			this.label_width.Location = new System.Drawing.Point(8, 44);
			this.label_width.Name = "label_width";
			this.label_width.Size = new System.Drawing.Size(64, 16);
			this.label_width.TabIndex = 3;
			this.label_width.Text = "Width:";
			// 
			// numericUpDown_width
			// 
			this.numericUpDown_width.Location = new System.Drawing.Point(80, 40);
			this.numericUpDown_width.Maximum = new System.Decimal(new int[] {
																			10000,
																			0,
																			0,
																			0});
			this.numericUpDown_width.Minimum = new System.Decimal(new int[] {
																			1,
																			0,
																			0,
																			0});
			this.numericUpDown_width.Name = "numericUpDown_width";
			this.numericUpDown_width.Size = new System.Drawing.Size(80, 20);
			this.numericUpDown_width.TabIndex = 4;
			this.numericUpDown_width.Value = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			// 
			// label_height
			// 
			this.label_height.Location = new System.Drawing.Point(176, 44);
			this.label_height.Name = "label_height";
			this.label_height.Size = new System.Drawing.Size(48, 16);
			this.label_height.TabIndex = 5;
			this.label_height.Text = "Height:";
			// 
			// numericUpDown_height
			// 
			this.numericUpDown_height.Location = new System.Drawing.Point(232, 40);
			this.numericUpDown_height.Maximum = new System.Decimal(new int[] {
																			 10000,
																			 0,
																			 0,
																			 0});
			this.numericUpDown_height.Minimum = new System.Decimal(new int[] {
																			 1,
																			 0,
																			 0,
																			 0});
			this.numericUpDown_height.Name = "numericUpDown_height";
			this.numericUpDown_height.Size = new System.Drawing.Size(80, 20);
			this.numericUpDown_height.TabIndex = 6;
			this.numericUpDown_height.Value = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   0});
			// 
			// button_ok
			// 
			this.button_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_ok.Location = new System.Drawing.Point(196, 80);
			this.button_ok.Name = "button_ok";
			this.button_ok.Size = new System.Drawing.Size(75, 23);
			this.button_ok.TabIndex = 7;
			this.button_ok.Text = "OK";
			this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
			// 
			// button_cancel
			// 
			this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_cancel.Location = new System.Drawing.Point(277, 80);
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.Size = new System.Drawing.Size(75, 23);
			this.button_cancel.TabIndex = 8;
			this.button_cancel.Text = "Cancel";
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = "Windows Bitmap|*.bmp|JPEG|*.jpg|PNG|*.png|TIFF|*.tif";
			this.saveFileDialog1.Title = "Select File To Save";
			// 
			// SaveDialog
			// 
			this.AcceptButton = this.button_ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button_cancel;
			this.ClientSize = new System.Drawing.Size(360, 112);
			this.Controls.Add(this.button_cancel);
			this.Controls.Add(this.button_ok);
			this.Controls.Add(this.numericUpDown_height);
			this.Controls.Add(this.label_height);
			this.Controls.Add(this.numericUpDown_width);
			this.Controls.Add(this.label_width);
			this.Controls.Add(this.button_browse);
			this.Controls.Add(this.textBox_fileName);
			this.Controls.Add(this.label_fileName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save to file";
			this.Load += new System.EventHandler(this.SaveDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_width)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_height)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void SaveDialog_Load(object sender, System.EventArgs e)
		{
			// The fields are set after the constructor, so they are shown only now.
			this.textBox_fileName.Text=this.fileName;
			// The caller must set outputWidth and outputHeight within 1 to 10000 before showing
			// the dialog; NumericUpDown rejects anything else, including the field default of 0.
			this.numericUpDown_width.Value=this.outputWidth;
			this.numericUpDown_height.Value=this.outputHeight;
		}

		private void button_browse_Click(object sender, System.EventArgs e)
		{
			// Seeds the picker with the typed name; a cancelled picker leaves the text box as it
			// was.
			this.saveFileDialog1.FileName=this.textBox_fileName.Text;
			if (this.saveFileDialog1.ShowDialog(this)==DialogResult.OK)
				this.textBox_fileName.Text=this.saveFileDialog1.FileName;
		}

		private void button_ok_Click(object sender, System.EventArgs e)
		{
			// Without a file name the dialog stays open, so it never returns OK with nothing to
			// save to.
			if (this.textBox_fileName.Text.Trim().Length==0)
			{
				this.textBox_fileName.Focus();
				return;
			}
			this.fileName=this.textBox_fileName.Text;
			// The controls have no decimal places, so the cast from decimal keeps the whole value,
			// for example 300m becomes 300.
			this.outputWidth=(int)this.numericUpDown_width.Value;
			this.outputHeight=(int)this.numericUpDown_height.Value;
			// Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
			// button_ok has no DialogResult of its own, so the empty-name check above can keep the
			// dialog open.
			this.DialogResult=DialogResult.OK;
		}
	}
}
