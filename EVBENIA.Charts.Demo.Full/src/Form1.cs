/*
 * Runs a Windows Forms demo window built around one ChartsControl, whose captions, sample values,
 * colours and starting options are all set in InitializeComponent. Each option control sets chart
 * properties from its own change handler. Start and Stop switch a timer whose Tick handler
 * rewrites the chart values along a moving sine wave, and the phase field is the only state
 * carried from one tick to the next. Save opens SaveDialog, picks an image format from the chosen
 * file's extension and asks the chart to render into that file at the size the dialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;

namespace EVBENIA.Charts.Demo.Full
{
	/// <summary>
	/// One field exists for each control created in InitializeComponent. The handlers read their
	/// own control's state by field and do not use the sender argument.
	/// </summary>
	public class Form1 : Form
	{
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton type_radioButton_vertical_bar;
		private System.Windows.Forms.RadioButton type_radioButton_horizontal_bar;
		private System.Windows.Forms.RadioButton type_radioButton_pie_chart;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton spacing_radioButton_no_space;
		private System.Windows.Forms.RadioButton spacing_radioButton_small;
		private System.Windows.Forms.RadioButton spacing_radioButton_medium;
		private System.Windows.Forms.RadioButton spacing_radioButton_large;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton fill_radioButton_Solid;
		private System.Windows.Forms.RadioButton fill_radioButton_Gradient;
		private System.Windows.Forms.RadioButton fill_radioButton_ColorArray;
		private System.Windows.Forms.RadioButton fill_radioButton_ColorArrayAndGradient;
		private System.Windows.Forms.CheckBox fill_checkBox_gradient_direction;
		private System.Windows.Forms.CheckBox fill_checkBox_outline;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox other_checkBox_show_captions;
		private System.Windows.Forms.CheckBox other_checkBox_show_values;
		private System.Windows.Forms.CheckBox other_checkBox_show_inside_outside;
		private System.Windows.Forms.CheckBox other_checkBox_show_shadows;
		private System.Windows.Forms.CheckBox checkBox_backgroundImage;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button button_start;
		private System.Windows.Forms.Button button_stop;
		private System.Windows.Forms.Button button_save;
		private System.Windows.Forms.Button button_about;
		private System.Windows.Forms.Button button_close;
		private System.Windows.Forms.CheckBox other_checkbox_group;
		/// <summary>
		/// Every option handler writes to this one chart. It is anchored on all four sides so it
		/// grows with the form, while the option groups stay pinned to the right edge.
		/// </summary>
		private EVBENIA.Charts.ChartsControl evbeniaCharts1;
		/// <summary>
		/// This is the animation phase in radians. Stop never resets it, so pressing Start again
		/// carries on from where the wave stopped.
		/// </summary>
		double phase = 0;

		public Form1()
		{
			// In InitializeComponent each Checked value is assigned before its CheckedChanged
			// handler is attached, so those starting states never pass through the handlers. The
			// chart takes its starting properties only from its own assignments there.
			InitializeComponent();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true. Otherwise the call goes
			// straight on to the base class.
			if( disposing )
			{
				// timer1 was created in components, so it is disposed along with the container.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.button_start = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.type_radioButton_pie_chart = new System.Windows.Forms.RadioButton();
            this.type_radioButton_horizontal_bar = new System.Windows.Forms.RadioButton();
            this.type_radioButton_vertical_bar = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.spacing_radioButton_large = new System.Windows.Forms.RadioButton();
            this.spacing_radioButton_medium = new System.Windows.Forms.RadioButton();
            this.spacing_radioButton_small = new System.Windows.Forms.RadioButton();
            this.spacing_radioButton_no_space = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBox_backgroundImage = new System.Windows.Forms.CheckBox();
            this.fill_checkBox_gradient_direction = new System.Windows.Forms.CheckBox();
            this.fill_radioButton_ColorArray = new System.Windows.Forms.RadioButton();
            this.fill_radioButton_Gradient = new System.Windows.Forms.RadioButton();
            this.fill_radioButton_Solid = new System.Windows.Forms.RadioButton();
            this.fill_radioButton_ColorArrayAndGradient = new System.Windows.Forms.RadioButton();
            this.fill_checkBox_outline = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.other_checkbox_group = new System.Windows.Forms.CheckBox();
            this.other_checkBox_show_shadows = new System.Windows.Forms.CheckBox();
            this.other_checkBox_show_captions = new System.Windows.Forms.CheckBox();
            this.other_checkBox_show_values = new System.Windows.Forms.CheckBox();
            this.other_checkBox_show_inside_outside = new System.Windows.Forms.CheckBox();
            this.button_stop = new System.Windows.Forms.Button();
            this.button_save = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.button_about = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.evbeniaCharts1 = new EVBENIA.Charts.ChartsControl();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_start
            // 
            this.button_start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_start.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.button_start.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_start.Location = new System.Drawing.Point(464, 384);
            this.button_start.Name = "button_start";
            this.button_start.Size = new System.Drawing.Size(75, 23);
            this.button_start.TabIndex = 1;
            this.button_start.Text = "Start";
            this.button_start.UseVisualStyleBackColor = false;
            this.button_start.Click += new System.EventHandler(this.button_start_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.type_radioButton_pie_chart);
            this.groupBox1.Controls.Add(this.type_radioButton_horizontal_bar);
            this.groupBox1.Controls.Add(this.type_radioButton_vertical_bar);
            this.groupBox1.Location = new System.Drawing.Point(656, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(120, 96);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Type";
            // 
            // type_radioButton_pie_chart
            // 
            this.type_radioButton_pie_chart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.type_radioButton_pie_chart.Location = new System.Drawing.Point(8, 64);
            this.type_radioButton_pie_chart.Name = "type_radioButton_pie_chart";
            this.type_radioButton_pie_chart.Size = new System.Drawing.Size(104, 24);
            this.type_radioButton_pie_chart.TabIndex = 2;
            this.type_radioButton_pie_chart.Text = "Pie Chart";
            this.type_radioButton_pie_chart.CheckedChanged += new System.EventHandler(this.type_radioButton_pie_chart_CheckedChanged);
            // 
            // type_radioButton_horizontal_bar
            // 
            this.type_radioButton_horizontal_bar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.type_radioButton_horizontal_bar.Location = new System.Drawing.Point(8, 40);
            this.type_radioButton_horizontal_bar.Name = "type_radioButton_horizontal_bar";
            this.type_radioButton_horizontal_bar.Size = new System.Drawing.Size(104, 24);
            this.type_radioButton_horizontal_bar.TabIndex = 1;
            this.type_radioButton_horizontal_bar.Text = "Horizontal bar";
            this.type_radioButton_horizontal_bar.CheckedChanged += new System.EventHandler(this.type_radioButton_horizontal_bar_CheckedChanged);
            // 
            // type_radioButton_vertical_bar
            // 
            this.type_radioButton_vertical_bar.Checked = true;
            this.type_radioButton_vertical_bar.Cursor = System.Windows.Forms.Cursors.Default;
            this.type_radioButton_vertical_bar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.type_radioButton_vertical_bar.Location = new System.Drawing.Point(8, 16);
            this.type_radioButton_vertical_bar.Name = "type_radioButton_vertical_bar";
            this.type_radioButton_vertical_bar.Size = new System.Drawing.Size(104, 24);
            this.type_radioButton_vertical_bar.TabIndex = 0;
            this.type_radioButton_vertical_bar.TabStop = true;
            this.type_radioButton_vertical_bar.Text = "Vertical bar";
            this.type_radioButton_vertical_bar.CheckedChanged += new System.EventHandler(this.type_radioButton_vertical_bar_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.spacing_radioButton_large);
            this.groupBox2.Controls.Add(this.spacing_radioButton_medium);
            this.groupBox2.Controls.Add(this.spacing_radioButton_small);
            this.groupBox2.Controls.Add(this.spacing_radioButton_no_space);
            this.groupBox2.Location = new System.Drawing.Point(656, 112);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(120, 128);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Spacing";
            // 
            // spacing_radioButton_large
            // 
            this.spacing_radioButton_large.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.spacing_radioButton_large.Location = new System.Drawing.Point(8, 96);
            this.spacing_radioButton_large.Name = "spacing_radioButton_large";
            this.spacing_radioButton_large.Size = new System.Drawing.Size(104, 24);
            this.spacing_radioButton_large.TabIndex = 3;
            this.spacing_radioButton_large.Text = "Large";
            this.spacing_radioButton_large.CheckedChanged += new System.EventHandler(this.spacing_radioButton_large_CheckedChanged);
            // 
            // spacing_radioButton_medium
            // 
            this.spacing_radioButton_medium.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.spacing_radioButton_medium.Location = new System.Drawing.Point(8, 72);
            this.spacing_radioButton_medium.Name = "spacing_radioButton_medium";
            this.spacing_radioButton_medium.Size = new System.Drawing.Size(104, 24);
            this.spacing_radioButton_medium.TabIndex = 2;
            this.spacing_radioButton_medium.Text = "Medium";
            this.spacing_radioButton_medium.CheckedChanged += new System.EventHandler(this.spacing_radioButton_medium_CheckedChanged);
            // 
            // spacing_radioButton_small
            // 
            this.spacing_radioButton_small.Checked = true;
            this.spacing_radioButton_small.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.spacing_radioButton_small.Location = new System.Drawing.Point(8, 48);
            this.spacing_radioButton_small.Name = "spacing_radioButton_small";
            this.spacing_radioButton_small.Size = new System.Drawing.Size(104, 24);
            this.spacing_radioButton_small.TabIndex = 1;
            this.spacing_radioButton_small.TabStop = true;
            this.spacing_radioButton_small.Text = "Small";
            this.spacing_radioButton_small.CheckedChanged += new System.EventHandler(this.spacing_radioButton_small_CheckedChanged);
            // 
            // spacing_radioButton_no_space
            // 
            this.spacing_radioButton_no_space.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.spacing_radioButton_no_space.Location = new System.Drawing.Point(8, 24);
            this.spacing_radioButton_no_space.Name = "spacing_radioButton_no_space";
            this.spacing_radioButton_no_space.Size = new System.Drawing.Size(104, 24);
            this.spacing_radioButton_no_space.TabIndex = 0;
            this.spacing_radioButton_no_space.Text = "No Space";
            this.spacing_radioButton_no_space.CheckedChanged += new System.EventHandler(this.spacing_radioButton_no_space_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.checkBox_backgroundImage);
            this.groupBox3.Controls.Add(this.fill_checkBox_gradient_direction);
            this.groupBox3.Controls.Add(this.fill_radioButton_ColorArray);
            this.groupBox3.Controls.Add(this.fill_radioButton_Gradient);
            this.groupBox3.Controls.Add(this.fill_radioButton_Solid);
            this.groupBox3.Controls.Add(this.fill_radioButton_ColorArrayAndGradient);
            this.groupBox3.Controls.Add(this.fill_checkBox_outline);
            this.groupBox3.Location = new System.Drawing.Point(528, 16);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(120, 224);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Fill && lines";
            // 
            // checkBox_backgroundImage
            // 
            this.checkBox_backgroundImage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.checkBox_backgroundImage.Location = new System.Drawing.Point(8, 184);
            this.checkBox_backgroundImage.Name = "checkBox_backgroundImage";
            this.checkBox_backgroundImage.Size = new System.Drawing.Size(104, 32);
            this.checkBox_backgroundImage.TabIndex = 4;
            this.checkBox_backgroundImage.Text = "Background Image";
            this.checkBox_backgroundImage.CheckedChanged += new System.EventHandler(this.checkBox_background_image_CheckedChanged);
            // 
            // fill_checkBox_gradient_direction
            // 
            this.fill_checkBox_gradient_direction.Checked = true;
            this.fill_checkBox_gradient_direction.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fill_checkBox_gradient_direction.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.fill_checkBox_gradient_direction.Location = new System.Drawing.Point(8, 120);
            this.fill_checkBox_gradient_direction.Name = "fill_checkBox_gradient_direction";
            this.fill_checkBox_gradient_direction.Size = new System.Drawing.Size(104, 32);
            this.fill_checkBox_gradient_direction.TabIndex = 3;
            this.fill_checkBox_gradient_direction.Text = "Gradient direction";
            this.fill_checkBox_gradient_direction.CheckedChanged += new System.EventHandler(this.fill_checkBox_gradient_direction_CheckedChanged);
            // 
            // fill_radioButton_ColorArray
            // 
            this.fill_radioButton_ColorArray.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fill_radioButton_ColorArray.Location = new System.Drawing.Point(8, 64);
            this.fill_radioButton_ColorArray.Name = "fill_radioButton_ColorArray";
            this.fill_radioButton_ColorArray.Size = new System.Drawing.Size(104, 24);
            this.fill_radioButton_ColorArray.TabIndex = 2;
            this.fill_radioButton_ColorArray.Text = "Color array";
            this.fill_radioButton_ColorArray.CheckedChanged += new System.EventHandler(this.fill_radioButton_color_array_CheckedChanged);
            // 
            // fill_radioButton_Gradient
            // 
            this.fill_radioButton_Gradient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fill_radioButton_Gradient.Location = new System.Drawing.Point(8, 40);
            this.fill_radioButton_Gradient.Name = "fill_radioButton_Gradient";
            this.fill_radioButton_Gradient.Size = new System.Drawing.Size(104, 24);
            this.fill_radioButton_Gradient.TabIndex = 1;
            this.fill_radioButton_Gradient.Text = "Gradient";
            this.fill_radioButton_Gradient.CheckedChanged += new System.EventHandler(this.fill_radioButton_gradient_CheckedChanged);
            // 
            // fill_radioButton_Solid
            // 
            this.fill_radioButton_Solid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fill_radioButton_Solid.Location = new System.Drawing.Point(8, 16);
            this.fill_radioButton_Solid.Name = "fill_radioButton_Solid";
            this.fill_radioButton_Solid.Size = new System.Drawing.Size(104, 24);
            this.fill_radioButton_Solid.TabIndex = 0;
            this.fill_radioButton_Solid.Text = "Solid";
            this.fill_radioButton_Solid.CheckedChanged += new System.EventHandler(this.fill_radioButton_solid_CheckedChanged);
            // 
            // fill_radioButton_ColorArrayAndGradient
            // 
            this.fill_radioButton_ColorArrayAndGradient.Checked = true;
            this.fill_radioButton_ColorArrayAndGradient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fill_radioButton_ColorArrayAndGradient.Location = new System.Drawing.Point(8, 88);
            this.fill_radioButton_ColorArrayAndGradient.Name = "fill_radioButton_ColorArrayAndGradient";
            this.fill_radioButton_ColorArrayAndGradient.Size = new System.Drawing.Size(104, 32);
            this.fill_radioButton_ColorArrayAndGradient.TabIndex = 2;
            this.fill_radioButton_ColorArrayAndGradient.TabStop = true;
            this.fill_radioButton_ColorArrayAndGradient.Text = "Color array Gradient";
            this.fill_radioButton_ColorArrayAndGradient.CheckedChanged += new System.EventHandler(this.fill_radioButton_color_array_and_gradient_CheckedChanged);
            // 
            // fill_checkBox_outline
            // 
            this.fill_checkBox_outline.Checked = true;
            this.fill_checkBox_outline.CheckState = System.Windows.Forms.CheckState.Checked;
            this.fill_checkBox_outline.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.fill_checkBox_outline.Location = new System.Drawing.Point(8, 152);
            this.fill_checkBox_outline.Name = "fill_checkBox_outline";
            this.fill_checkBox_outline.Size = new System.Drawing.Size(104, 32);
            this.fill_checkBox_outline.TabIndex = 3;
            this.fill_checkBox_outline.Text = "Outline";
            this.fill_checkBox_outline.CheckedChanged += new System.EventHandler(this.fill_checkBox_outline_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.other_checkbox_group);
            this.groupBox4.Controls.Add(this.other_checkBox_show_shadows);
            this.groupBox4.Controls.Add(this.other_checkBox_show_captions);
            this.groupBox4.Controls.Add(this.other_checkBox_show_values);
            this.groupBox4.Controls.Add(this.other_checkBox_show_inside_outside);
            this.groupBox4.Location = new System.Drawing.Point(528, 248);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(248, 128);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Other";
            // 
            // other_checkbox_group
            // 
            this.other_checkbox_group.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.other_checkbox_group.Location = new System.Drawing.Point(8, 96);
            this.other_checkbox_group.Name = "other_checkbox_group";
            this.other_checkbox_group.Size = new System.Drawing.Size(216, 24);
            this.other_checkbox_group.TabIndex = 2;
            this.other_checkbox_group.Text = "Group Demo (Group Size = 3)";
            this.other_checkbox_group.CheckedChanged += new System.EventHandler(this.group_checkBox_CheckedChanged);
            // 
            // other_checkBox_show_shadows
            // 
            this.other_checkBox_show_shadows.Checked = true;
            this.other_checkBox_show_shadows.CheckState = System.Windows.Forms.CheckState.Checked;
            this.other_checkBox_show_shadows.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.other_checkBox_show_shadows.Location = new System.Drawing.Point(109, 64);
            this.other_checkBox_show_shadows.Name = "other_checkBox_show_shadows";
            this.other_checkBox_show_shadows.Size = new System.Drawing.Size(123, 24);
            this.other_checkBox_show_shadows.TabIndex = 1;
            this.other_checkBox_show_shadows.Text = "Show Shadows";
            this.other_checkBox_show_shadows.CheckedChanged += new System.EventHandler(this.checkBox_show_shadows_CheckedChanged);
            // 
            // other_checkBox_show_captions
            // 
            this.other_checkBox_show_captions.Checked = true;
            this.other_checkBox_show_captions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.other_checkBox_show_captions.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.other_checkBox_show_captions.Location = new System.Drawing.Point(8, 19);
            this.other_checkBox_show_captions.Name = "other_checkBox_show_captions";
            this.other_checkBox_show_captions.Size = new System.Drawing.Size(95, 29);
            this.other_checkBox_show_captions.TabIndex = 0;
            this.other_checkBox_show_captions.Text = "Show Captions";
            this.other_checkBox_show_captions.CheckedChanged += new System.EventHandler(this.other_checkBox_show_captions_CheckedChanged);
            // 
            // other_checkBox_show_values
            // 
            this.other_checkBox_show_values.Checked = true;
            this.other_checkBox_show_values.CheckState = System.Windows.Forms.CheckState.Checked;
            this.other_checkBox_show_values.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.other_checkBox_show_values.Location = new System.Drawing.Point(8, 64);
            this.other_checkBox_show_values.Name = "other_checkBox_show_values";
            this.other_checkBox_show_values.Size = new System.Drawing.Size(95, 24);
            this.other_checkBox_show_values.TabIndex = 0;
            this.other_checkBox_show_values.Text = "Show Values";
            this.other_checkBox_show_values.CheckedChanged += new System.EventHandler(this.other_checkBox_show_values_CheckedChanged);
            // 
            // other_checkBox_show_inside_outside
            // 
            this.other_checkBox_show_inside_outside.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.other_checkBox_show_inside_outside.Location = new System.Drawing.Point(109, 19);
            this.other_checkBox_show_inside_outside.Name = "other_checkBox_show_inside_outside";
            this.other_checkBox_show_inside_outside.Size = new System.Drawing.Size(133, 29);
            this.other_checkBox_show_inside_outside.TabIndex = 0;
            this.other_checkBox_show_inside_outside.Text = "Show Inside/Outside";
            this.other_checkBox_show_inside_outside.CheckedChanged += new System.EventHandler(this.other_checkBox_show_inside_outside_CheckedChanged);
            // 
            // button_stop
            // 
            this.button_stop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_stop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
            this.button_stop.Enabled = false;
            this.button_stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_stop.Location = new System.Drawing.Point(544, 384);
            this.button_stop.Name = "button_stop";
            this.button_stop.Size = new System.Drawing.Size(75, 23);
            this.button_stop.TabIndex = 7;
            this.button_stop.Text = "Stop";
            this.button_stop.UseVisualStyleBackColor = false;
            this.button_stop.Click += new System.EventHandler(this.button_stop_Click);
            // 
            // button_save
            // 
            this.button_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_save.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.button_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_save.Location = new System.Drawing.Point(624, 384);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(75, 23);
            this.button_save.TabIndex = 8;
            this.button_save.Text = "Save to file";
            this.button_save.UseVisualStyleBackColor = false;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Windows Bitmap|*.bmp|JPEG|*.jpg|PNG|*.png|TIFF|*.tif";
            this.saveFileDialog1.Title = "Select File To Save";
            // 
            // button_about
            // 
            this.button_about.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_about.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.button_about.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_about.Location = new System.Drawing.Point(8, 384);
            this.button_about.Name = "button_about";
            this.button_about.Size = new System.Drawing.Size(75, 23);
            this.button_about.TabIndex = 9;
            this.button_about.Text = "About";
            this.button_about.UseVisualStyleBackColor = false;
            this.button_about.Click += new System.EventHandler(this.button_about_Click);
            // 
            // button_close
            // 
            this.button_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_close.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
            this.button_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_close.Location = new System.Drawing.Point(704, 384);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(75, 23);
            this.button_close.TabIndex = 10;
            this.button_close.Text = "Close";
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // evbeniaCharts1
            // 
            this.evbeniaCharts1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.evbeniaCharts1.BackColor = System.Drawing.Color.White;
            this.evbeniaCharts1.CaptionsAlignment = System.Drawing.StringAlignment.Center;
            this.evbeniaCharts1.ChannelCaptions = new string[] {
                                               "January",
                                               "February",
                                               "March",
                                               "April",
                                               "May",
                                               "June",
                                               "July"};
            this.evbeniaCharts1.Colors = new System.Drawing.Color[] {
                                     System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(255))),
                                     System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(255))),
                                     System.Drawing.Color.Yellow};
            this.evbeniaCharts1.DisplayCaptionsType = EVBENIA.Charts.DisplayCaptions.Inside;
            this.evbeniaCharts1.DropsShadow = true;
            this.evbeniaCharts1.Fill = EVBENIA.Charts.ChartFill.ColorsArrayGradient;
            this.evbeniaCharts1.FillGradientDirection = EVBENIA.Charts.GradientDirection.Parallel;
            this.evbeniaCharts1.GroupSize = 1;
            this.evbeniaCharts1.LeftMargin = 50;
            this.evbeniaCharts1.Location = new System.Drawing.Point(8, 8);
            this.evbeniaCharts1.MainColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
            this.evbeniaCharts1.Name = "evbeniaCharts1";
            this.evbeniaCharts1.NumberOfChannels = 7;
            this.evbeniaCharts1.Outline = false;
            this.evbeniaCharts1.SecondaryColor = System.Drawing.Color.Cyan;
            this.evbeniaCharts1.ShadowColor = System.Drawing.Color.Black;
            this.evbeniaCharts1.ShadowDistance = 2;
            this.evbeniaCharts1.ShadowOpacity = 50;
            this.evbeniaCharts1.ShowCaptions = true;
            this.evbeniaCharts1.ShowValues = true;
            this.evbeniaCharts1.Size = new System.Drawing.Size(512, 368);
            this.evbeniaCharts1.Spacing = EVBENIA.Charts.ChartSpace.Small;
            this.evbeniaCharts1.TabIndex = 11;
            this.evbeniaCharts1.TopMargin = 50;
            this.evbeniaCharts1.Type = EVBENIA.Charts.ChartType.VerticalChart;
            this.evbeniaCharts1.Values = new int[] {
                                    25,
                                    30,
                                    15,
                                    7,
                                    10,
                                    5,
                                    25};
            this.evbeniaCharts1.ValuesUnits = "%";
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(784, 413);
            this.Controls.Add(this.evbeniaCharts1);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.button_about);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.button_stop);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_start);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(792, 440);
            this.Name = "Form1";
            this.Text = "EVBENIA Charts DEMO";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Application.Run shows the form and returns only after this main form has closed.
			Application.Run(new Form1());
		}

		private void button_start_Click(object sender, System.EventArgs e)
		{
			// Only one of Start and Stop is enabled at a time, and button_stop_Click switches them
			// back.
			button_start.Enabled=false;
			button_stop.Enabled=true;
			// Seven channels match the seven captions and seven sample values set in the designer.
			evbeniaCharts1.NumberOfChannels = 7;
			// A Windows Forms timer raises Tick on the UI thread, so timer1_Tick can write the
			// chart directly.
			timer1.Enabled = true;
		}

		/// <summary>
		/// The designer sets no Interval, so this runs at the Windows Forms default of 100 ms while
		/// the timer is enabled.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// The loop bound and the n in the formula are both Values.Length. With n = 7,
			// neighbouring bars sit π/7 apart on the wave, so the seven bars cover half a period
			// of |sin| and show one hump that drifts across.
			for (int i=0; i<evbeniaCharts1.Values.Length;i++)
			{
				// Each bar gets 8 + 90·|sin(phase + i/n·π)|, so values stay between 8 and 98. With
				// phase 0 and n = 7, bar 0 gets 8 and bar 3 gets 8 + 90·sin(3π/7) ≈ 95.7, which
				// rounds to 96. The values array is changed in place.
				evbeniaCharts1.Values[i]=Convert.ToInt32(8+90*Math.Abs(Math.Sin(phase+i/(double)evbeniaCharts1.Values.Length*Math.PI)));
				// The phase moves on inside the loop, so with 7 bars it grows by 0.035 per tick.
				// Each later bar is also pushed a little further along the wave.
				phase+=.005;
			}
		}

		private void type_radioButton_vertical_bar_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged fires on both the button being cleared and the one being selected.
			// This check lets only the newly selected button set the chart type.
			if (type_radioButton_vertical_bar.Checked) 
				evbeniaCharts1.Type=ChartType.VerticalChart;
		}

		/// <summary>
		/// This uses the same guard as the vertical-bar handler, so only the newly checked button
		/// writes Type.
		/// </summary>
		private void type_radioButton_horizontal_bar_CheckedChanged(object sender, System.EventArgs e)
		{
			if (type_radioButton_horizontal_bar.Checked) 
				evbeniaCharts1.Type=ChartType.HorizontalChart;
		}

		private void type_radioButton_pie_chart_CheckedChanged(object sender, System.EventArgs e)
		{
			if (type_radioButton_pie_chart.Checked) 
				evbeniaCharts1.Type=ChartType.PieChart;
		}

		/// <summary>
		/// The spacing buttons follow the same pattern: only the button that has just become
		/// checked writes Spacing.
		/// </summary>
		private void spacing_radioButton_no_space_CheckedChanged(object sender, System.EventArgs e)
		{
			if(spacing_radioButton_no_space.Checked==true) 
				evbeniaCharts1.Spacing=ChartSpace.NoSpace;

		}

		private void spacing_radioButton_small_CheckedChanged(object sender, System.EventArgs e)
		{
			if(spacing_radioButton_small.Checked==true) 
				evbeniaCharts1.Spacing=ChartSpace.Small;

		}

		private void spacing_radioButton_medium_CheckedChanged(object sender, System.EventArgs e)
		{
			if(spacing_radioButton_medium.Checked==true) 
				evbeniaCharts1.Spacing=ChartSpace.Medium;

		}

		private void spacing_radioButton_large_CheckedChanged(object sender, System.EventArgs e)
		{
			if(spacing_radioButton_large.Checked==true) 
				evbeniaCharts1.Spacing=ChartSpace.Large;
		}

		private void fill_radioButton_solid_CheckedChanged(object sender, System.EventArgs e)
		{
			if(fill_radioButton_Solid.Checked==true) 
			{
				evbeniaCharts1.Fill=ChartFill.Solid;
				// The gradient direction only applies to the gradient fills, so it is disabled for
				// Solid and Color array.
				fill_checkBox_gradient_direction.Enabled=false;
			}

		}

		/// <summary>
		/// Enabling the direction checkbox again does not rewrite FillGradientDirection, so the
		/// chart keeps whatever direction was last chosen.
		/// </summary>
		private void fill_radioButton_gradient_CheckedChanged(object sender, System.EventArgs e)
		{
			if(fill_radioButton_Gradient.Checked==true) 
			{
				evbeniaCharts1.Fill=ChartFill.Gradient;
				fill_checkBox_gradient_direction.Enabled=true;
			}
		}

		private void fill_radioButton_color_array_CheckedChanged(object sender, System.EventArgs e)
		{
			if(fill_radioButton_ColorArray.Checked==true) 
			{
				evbeniaCharts1.Fill=ChartFill.ColorsArray;
				fill_checkBox_gradient_direction.Enabled=false;
			}
		}

		private void fill_radioButton_color_array_and_gradient_CheckedChanged(object sender, System.EventArgs e)
		{
			if(fill_radioButton_ColorArrayAndGradient.Checked==true) 
			{
				evbeniaCharts1.Fill=ChartFill.ColorsArrayGradient;
				fill_checkBox_gradient_direction.Enabled=true;
			}

		}

		private void fill_checkBox_gradient_direction_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checked means top to bottom, and unchecked means left to right.
			if(fill_checkBox_gradient_direction.Checked==true) 
				evbeniaCharts1.FillGradientDirection=GradientDirection.Perpendicular;

			else 
				evbeniaCharts1.FillGradientDirection=GradientDirection.Parallel;
		}

		private void fill_checkBox_outline_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checkbox handlers copy Checked straight across instead of testing it. Unlike a radio
			// group, a checkbox has no partner control whose change must be filtered out.
			evbeniaCharts1.Outline=fill_checkBox_outline.Checked;

		}

		private void other_checkBox_show_captions_CheckedChanged(object sender, System.EventArgs e)
		{
			evbeniaCharts1.ShowCaptions=other_checkBox_show_captions.Checked;
		}

		private void other_checkBox_show_values_CheckedChanged(object sender, System.EventArgs e)
		{
		
			evbeniaCharts1.ShowValues=other_checkBox_show_values.Checked;
		}

		private void other_checkBox_show_inside_outside_CheckedChanged(object sender, System.EventArgs e)
		{
			// This option maps onto an enum rather than a bool, so both branches assign a value.
			if (other_checkBox_show_inside_outside.Checked==true) 
				evbeniaCharts1.DisplayCaptionsType=DisplayCaptions.Inside;
			else 
				evbeniaCharts1.DisplayCaptionsType=DisplayCaptions.Outside;

		}

		private void checkBox_show_shadows_CheckedChanged(object sender, System.EventArgs e)
		{
			evbeniaCharts1.DropsShadow=other_checkBox_show_shadows.Checked;
		}

		/// <summary>
		/// Stopping only disables the timer. The bars keep their last computed heights, and phase
		/// keeps its last value.
		/// </summary>
		private void button_stop_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled=false;
			button_start.Enabled=true;
			button_stop.Enabled=false;


		}

		private void checkBox_background_image_CheckedChanged(object sender, System.EventArgs e)
		{
			// The logo comes from the project's strongly typed Resources class. Clearing the box
			// sets the image to null to remove it.
			if (checkBox_backgroundImage.Checked==true) 
				evbeniaCharts1.BackgroundImage= global::EVBENIA.Charts.Demo.Full.Resources.EVBENIALogo;
			else
				evbeniaCharts1.BackgroundImage=null;
			// This requests a repaint so the chart is drawn again with or without the logo behind
			// it.
			evbeniaCharts1.Invalidate();
		}

		private void button_save_Click(object sender, System.EventArgs e)
		{
			// SaveDialog exchanges its results through the public fields fileName, outputWidth and
			// outputHeight.
			SaveDialog form = new SaveDialog();
			// The dialog opens with the chart's current size. The user may change it, and
			// SaveToFile renders at whatever width and height come back.
			form.outputWidth=evbeniaCharts1.Width;
			form.outputHeight=evbeniaCharts1.Height;
			// The chart is rendered only when the dialog returns OK. After a cancel the form is
			// simply disposed.
			if (form.ShowDialog(this)==DialogResult.OK)
			{
				ImageFormat imf = null;

				// The format follows the file extension, compared in lower case. Any extension not
				// listed here is saved as a bitmap, whatever the name says.
				switch (Path.GetExtension(form.fileName).ToLower())
				{
					// For example, "Chart.JPG" yields ".JPG", which is lowered to ".jpg" and picks
					// Jpeg. "Chart.jpeg" matches no case and so reaches the default.
					case ".bmp":
						imf=ImageFormat.Bmp;
						break;
					case ".jpg":
						imf=ImageFormat.Jpeg;
						break;
					case ".tif":
						imf=ImageFormat.Tiff;
						break;
					case ".png":
						imf=ImageFormat.Png;
						break;
					default:
						imf=ImageFormat.Bmp;
						break;
				}
            
				// The width and height come from the dialog, not from the control on screen, so
				// the saved image can be larger or smaller than the visible chart.
				evbeniaCharts1.SaveToFile(form.fileName, imf, form.outputWidth, form.outputHeight);
            
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// explicitly.
			form.Dispose();
		}

		private void button_about_Click(object sender, System.EventArgs e)
		{
			// Unlike SaveDialog, this dialog is shown with no owner window passed in.
			AboutDialog form = new AboutDialog();
			form.ShowDialog();
			form.Dispose();
		}

		private void button_close_Click(object sender, System.EventArgs e)
		{
			// Closing the main form ends Application.Run in Main, which ends the program.
			this.Close();
		}

		private void group_checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// The size 3 matches the checkbox caption, and 1 is the value set in the designer.
			if (other_checkbox_group.Checked) 
				evbeniaCharts1.GroupSize=3;
			else	
				evbeniaCharts1.GroupSize=1;
		}	

		/// <summary>
		/// All setup happens in the constructor, so loading needs no further work.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
		
		}

        

    }
}
