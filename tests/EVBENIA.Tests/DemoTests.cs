/*
 * Drives the demo's Form1 and its dialogs through controls found by name, and checks the
 * ChartsControl they configure. A modal dialog blocks the PerformClick that opens it, so WhenShown
 * starts a WinForms timer before the click. The timer ticks inside the dialog's own message loop,
 * finds the visible dialog and answers it. Pump runs the message loop while the animation test
 * waits. Parallel test runs are disabled for the assembly, so these tests never share the UI
 * thread with others.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using EVBENIA.Charts;
using EVBENIA.Charts.Demo.Full;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EVBENIA.Tests
{
	public class DemoTests
	{
		internal static T Find<T>(Control parent, string name) where T : Control
		{
			// Searches all descendants. Indexing throws when no control has the name, and the cast
			// throws when the control is not a T.
			return (T)parent.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Answers the next modal dialog of type T from inside its message loop.
		/// </summary>
		static void WhenShown<T>(Action<T> answer) where T : Form
		{
			// A Forms timer ticks on the UI thread from whatever message loop is running,
			// including the one ShowDialog starts; that is how the answer reaches a modal dialog.
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f is T && f.Visible)
					{
						// Stopped before answering so the dialog is answered only once.
						timer.Stop();
						answer((T)f);
						return;
					}
			};
			timer.Start();
		}

		/// <summary>
		/// Runs the message loop until done() holds or the time is up.
		/// </summary>
		static void Pump(Func<bool> done, int milliseconds)
		{
			// done() is checked before each DoEvents, so a condition that already holds returns at
			// once. Otherwise the loop ends after about the given number of milliseconds.
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end && !done())
				Application.DoEvents();
		}

		[Fact]
		public void StartShowsTheMonthsAsColourArrayGradientVerticalBarsWithTheWatermark()
		{
			using (Form1 form = new Form1())
			{
				ChartsControl chart = Find<ChartsControl>(form, "evbeniaCharts1");
				Assert.Equal(new[] { "January", "February", "March", "April", "May", "June", "July" }, chart.ChannelCaptions);
				Assert.Equal(new[] { 25, 30, 15, 7, 10, 5, 25 }, chart.Values);
				Assert.Equal(7, chart.NumberOfChannels);
				Assert.Equal(ChartType.VerticalChart, chart.Type);
				Assert.Equal(ChartFill.ColorsArrayGradient, chart.Fill);
				Assert.True(chart.ShowCaptions && chart.ShowValues && chart.DropsShadow);
				Assert.Equal(DisplayCaptions.Inside, chart.DisplayCaptionsType);
				Assert.NotNull(form.Icon);

				// The watermark's colour is the white background darkened by 20.
				using (Bitmap bmp = new Bitmap(chart.Width, chart.Height))
				{
					// DrawToBitmap renders the control without showing the form. The watermark
					// colour is 255-20 = 235 in each channel, and any such pixel in the top 40
					// rows passes.
					chart.DrawToBitmap(bmp, new Rectangle(0, 0, chart.Width, chart.Height));
					Assert.True(ChartsControlTests.Count(bmp, new Rectangle(0, 0, chart.Width, 40), Color.FromArgb(235, 235, 235)) > 0);
				}
			}
		}

		[Theory]
		[InlineData("type_radioButton_horizontal_bar", "Type", ChartType.HorizontalChart)]
		[InlineData("type_radioButton_pie_chart", "Type", ChartType.PieChart)]
		[InlineData("spacing_radioButton_no_space", "Spacing", ChartSpace.NoSpace)]
		[InlineData("spacing_radioButton_large", "Spacing", ChartSpace.Large)]
		[InlineData("fill_radioButton_Solid", "Fill", ChartFill.Solid)]
		[InlineData("fill_radioButton_ColorArray", "Fill", ChartFill.ColorsArray)]
		public void RadioButtonsSetTheChartsTypeSpacingAndFill(string radio, string property, object expected)
		{
			using (Form1 form = new Form1())
			{
				ChartsControl chart = Find<ChartsControl>(form, "evbeniaCharts1");
				Find<RadioButton>(form, radio).Checked = true;
				// Reflection reads the property named in the InlineData row. The boxed enum it
				// returns compares equal to the expected value through Equals.
				Assert.Equal(expected, typeof(ChartsControl).GetProperty(property).GetValue(chart));
			}
		}

		[Fact]
		public void GradientDirectionIsOfferedForGradientFillsOnlyAndOtherBoxesSetTheChart()
		{
			using (Form1 form = new Form1())
			{
				ChartsControl chart = Find<ChartsControl>(form, "evbeniaCharts1");
				CheckBox direction = Find<CheckBox>(form, "fill_checkBox_gradient_direction");
				Find<RadioButton>(form, "fill_radioButton_Solid").Checked = true;
				// The direction box is disabled for Solid and enabled once a gradient fill is
				// chosen.
				Assert.False(direction.Enabled);
				Find<RadioButton>(form, "fill_radioButton_Gradient").Checked = true;
				Assert.True(direction.Enabled);
				Assert.Equal(ChartFill.Gradient, chart.Fill);
				direction.Checked = false;
				Assert.Equal(GradientDirection.Parallel, chart.FillGradientDirection);
				direction.Checked = true;
				Assert.Equal(GradientDirection.Perpendicular, chart.FillGradientDirection);

				Find<CheckBox>(form, "fill_checkBox_outline").Checked = false;
				Assert.False(chart.Outline);
				Find<CheckBox>(form, "checkBox_backgroundImage").Checked = true;
				Assert.NotNull(chart.BackgroundImage);
				Find<CheckBox>(form, "checkBox_backgroundImage").Checked = false;
				Assert.Null(chart.BackgroundImage);

				Find<CheckBox>(form, "other_checkBox_show_captions").Checked = false;
				Find<CheckBox>(form, "other_checkBox_show_values").Checked = false;
				Find<CheckBox>(form, "other_checkBox_show_shadows").Checked = false;
				Assert.False(chart.ShowCaptions || chart.ShowValues || chart.DropsShadow);
				// Checking the box selects Inside, and clearing it selects Outside.
				Find<CheckBox>(form, "other_checkBox_show_inside_outside").Checked = true;
				Assert.Equal(DisplayCaptions.Inside, chart.DisplayCaptionsType);
				Find<CheckBox>(form, "other_checkBox_show_inside_outside").Checked = false;
				Assert.Equal(DisplayCaptions.Outside, chart.DisplayCaptionsType);
				Find<CheckBox>(form, "other_checkbox_group").Checked = true;
				Assert.Equal(3, chart.GroupSize);
			}
		}

		[Fact]
		public void StartAnimatesTheValuesAndStopFreezesThem()
		{
			using (Form1 form = new Form1())
			{
				form.Show();
				ChartsControl chart = Find<ChartsControl>(form, "evbeniaCharts1");
				Button start = Find<Button>(form, "button_start");
				Button stop = Find<Button>(form, "button_stop");
				// A copy, so the later comparison uses the values from before Start.
				int[] before = (int[])chart.Values.Clone();

				start.PerformClick();
				Assert.False(start.Enabled);
				Assert.True(stop.Enabled);
				// Waits up to 5 s for channel 0 to change. If it never changes, the NotEqual below
				// fails.
				Pump(() => chart.Values[0] != before[0], 5000);
				Assert.NotEqual(before, chart.Values);

				stop.PerformClick();
				Assert.True(start.Enabled);
				Assert.False(stop.Enabled);
				int[] frozen = (int[])chart.Values.Clone();
				// Pumps for 300 ms with no exit condition, giving any late tick time to change the
				// values after Stop.
				Pump(() => false, 300);
				Assert.Equal(frozen, chart.Values);
			}
		}

		[Fact]
		public void SaveToFileAsksForANameAndSizeAndWritesThatImage()
		{
			// A fresh name in the temp folder, so no file exists there beforehand.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
			decimal shownWidth = 0;
			bool openAfterEmptyName = false;
			using (Form1 form = new Form1())
			{
				form.Show();
				ChartsControl chart = Find<ChartsControl>(form, "evbeniaCharts1");
				WhenShown<SaveDialog>(delegate(SaveDialog dialog)
				{
					// The dialog opens with the chart's width, and the first OK with an empty name
					// must leave it open with DialogResult still None.
					shownWidth = Find<NumericUpDown>(dialog, "numericUpDown_width").Value;
					Find<Button>(dialog, "button_ok").PerformClick();
					openAfterEmptyName = dialog.Visible && dialog.DialogResult == DialogResult.None;
					Find<TextBox>(dialog, "textBox_fileName").Text = file;
					Find<NumericUpDown>(dialog, "numericUpDown_width").Value = 300;
					Find<NumericUpDown>(dialog, "numericUpDown_height").Value = 200;
					Find<Button>(dialog, "button_ok").PerformClick();
				});
				// PerformClick returns only after the timer's answer closes the dialog, so the
				// width check below sees what the dialog showed.
				Find<Button>(form, "button_save").PerformClick();
				Assert.Equal(chart.Width, (int)shownWidth);
			}
			Assert.True(openAfterEmptyName);
			using (Bitmap saved = new Bitmap(file))
			{
				Assert.Equal(new Size(300, 200), saved.Size);
				// RawFormat shows how the file was actually encoded, not just its extension.
				Assert.Equal(ImageFormat.Png.Guid, saved.RawFormat.Guid);
			}
			File.Delete(file);
		}

		[Fact]
		public void AboutOpensTheDialogAndItsButtonClosesIt()
		{
			bool shown = false;
			using (Form1 form = new Form1())
			{
				form.Show();
				WhenShown<AboutDialog>(delegate(AboutDialog dialog)
				{
					shown = true;
					Find<Button>(dialog, "button_ok").PerformClick();
				});
				// Blocks in ShowDialog until the timer presses the dialog's OK.
				Find<Button>(form, "button_about").PerformClick();
			}
			Assert.True(shown);
		}

		[Fact]
		public void CloseClosesTheProgramsWindow()
		{
			// There is no using block, because closing a form opened with Show also disposes it.
			Form1 form = new Form1();
			bool closed = false;
			form.FormClosed += delegate { closed = true; };
			form.Show();
			Find<Button>(form, "button_close").PerformClick();
			Assert.True(closed);
		}
	}
}
