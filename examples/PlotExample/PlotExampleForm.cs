/*
 * Sample window with a docked PlotControl that gets a histogram, two sampled curves and a note,
 * then calls ZoomBounds and turns on ShowHint. Main runs the form on an STA thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVBENIA.Plot.Example
{
	/// <summary>
	/// Hosts one PlotControl: two curves, a histogram and a note. Drag the plot to move it,
	/// drag in the bottom or left margin to scale an axis.
	/// </summary>
	public class PlotExampleForm : Form
	{
		private EVBENIA.Plot.PlotControl plotControl1;

		public PlotExampleForm()
		{
			InitializeComponent();

			double[] x = new double[101];
			double[] sine = new double[101];
			double[] cosine = new double[101];
			for (int i=0; i<x.Length; i++)
			{
				// 101 samples give x from 0 to 10 in steps of 0.1. The sine stays between 1 and 9
				// and the cosine between 2 and 8.
				x[i] = i/10.0;
				sine[i] = 5+4*Math.Sin(x[i]);
				cosine[i] = 5+3*Math.Cos(x[i]);
			}
			this.plotControl1.Histogram(new double[] {1, 3, 5, 7, 9}, new double[] {2, 3, 1.5, 4, 2.5}, 0.3, Color.LightGreen);
			this.plotControl1.Plot(x, sine, Color.RoyalBlue, 0.05);
			this.plotControl1.Plot(x, cosine, Color.Blue, Color.Red, 0.05);
			this.plotControl1.Note(6, 9.5, "5+4 sin(x) and 5+3 cos(x)", "Curves");
			this.plotControl1.ZoomBounds();
			this.plotControl1.ShowHint = true;
		}

		private void InitializeComponent()
		{
			this.plotControl1 = new EVBENIA.Plot.PlotControl();
			this.SuspendLayout();
			// 
			// plotControl1
			// 
			this.plotControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.plotControl1.LabelX = "x";
			this.plotControl1.LabelY = "y";
			this.plotControl1.Name = "plotControl1";
			this.plotControl1.Title = "Sine, cosine and a histogram";
			// 
			// PlotExampleForm
			// 
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.plotControl1);
			this.Name = "PlotExampleForm";
			this.Text = "EVBENIA Plot example";
			this.ResumeLayout(false);
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new PlotExampleForm());
		}
	}
}
