#define DEMO
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace EVBENIA.Plot
{
	/// <summary>
	/// Control that plots lines, histograms and notes on a grid.
	/// </summary>
	[ToolboxBitmap(typeof(PlotControl),"icon.bmp"),ToolboxItem(true)]
	public class PlotControl : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		double f_startX = 0.0, f_endX = 10.0, f_startY = 0.0, f_endY = 10.0,f_stepY=1.0,f_stepX=1.0,
			f_zoomStepY=1.0,f_zoomStepX=1.0;
		bool firstTime = true;
		Color f_gridColor = Color.Gray;
		Color f_backgroundColor = Color.White;

		System.Collections.ArrayList plotList = new ArrayList(5);
		System.Collections.ArrayList noteList = new ArrayList(5);
		/// <summary>
		/// -1 means no drag is in progress.
		/// </summary>
		int startMoveX = -1, startMoveY = -1;
		string f_labelX = "X", f_labelY = "Y", f_title="Plot";
		bool f_allowXScale = true, f_allowYScale = true;
		int hintX, hintY;
		bool f_smoothPicture = true, f_allowMove = true, f_showHint = false;
		int marginTop, marginY, marginX;
		string f_decimalMask="0.00";

		#region Control's code
		public PlotControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Double buffering with all painting done in WM_PAINT keeps the frequent Invalidate
			// calls during drags from flickering.
			SetStyle(ControlStyles.UserPaint | ControlStyles.UserMouse | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// PlotControl
			// 
			this.Cursor = Cursors.NoMove2D;
			this.Name = "EVBENIAPlotControl";
			this.Size = new System.Drawing.Size(312, 150);
			this.SizeChanged += new EventHandler(EVBENIAPlotControl_SizeChanged);
			this.MouseUp += new MouseEventHandler(EVBENIAPlotControl_MouseUp);
			this.Paint += new PaintEventHandler(EVBENIAPlotControl_Paint);
			this.MouseMove += new MouseEventHandler(EVBENIAPlotControl_MouseMove);
			this.MouseDown += new MouseEventHandler(EVBENIAPlotControl_MouseDown);

		}
		#endregion

		#endregion

		#region Properties of Control
		/// <summary>
		/// Left limit on X axis.
		/// </summary>
		[Category("Limits"), Description("Left limit on X axis.")]
		public double StartX
		{
			get{return f_startX;}
			// A value that would leave StartX not below EndX is silently dropped, but the control
			// still repaints. When both ends move, their order matters.
			set{if(value<EndX)f_startX=value; Invalidate();}
		}

		/// <summary>
		/// Right limit on X axis.
		/// </summary>
		[Category("Limits"), Description("Right limit on X axis.")]
		public double EndX
		{
			get{return f_endX;}
			set{if(value>StartX)f_endX=value; Invalidate();}
		}
		/// <summary>
		/// Left limit on Y axis.
		/// </summary>
		[Category("Limits"), Description("Left limit on Y axis.")]
		public double StartY
		{
			get{return f_startY;}
			set{if(value<EndY)f_startY=value; Invalidate();}
		}
		/// <summary>
		/// Right limit on Y axis.
		/// </summary>
		[Category("Limits"), Description("Right limit on Y axis.")]
		public double EndY
		{
			get{return f_endY;}
			set{if(value>StartY)f_endY=value; Invalidate();}
		}
		/// <summary>
		/// Step on Y axis to draw grid.
		/// </summary>
		[Category("Limits"), Description("Step on Y axis to draw grid.")]
		public double StepY
		{
			get{return f_stepY;}
			// Checked against the current limits, so set new limits before the step.
			set{if(value<EndY-StartY)f_stepY=value;Invalidate();}
		}
		/// <summary>
		/// Step on X axis to draw grid.
		/// </summary>
		[Category("Limits"), Description("Step on X axis to draw grid.")]
		public double StepX
		{
			get{return f_stepX;}
			set{if(value<EndX-StartX)f_stepX=value;Invalidate();}
		}
		/// <summary>
		/// Step of view by Y axis.
		/// </summary>
		[Category("Move and Scale"), Description("Step of view by Y axis.")]
		public double ZoomStepY
		{
			get{return f_zoomStepY;}
			// Takes effect on the next drag only, so no repaint is needed.
			set{f_zoomStepY=value;}
		}
		/// <summary>
		/// Step of view by X axis.
		/// </summary>
		[Category("Move and Scale"), Description("Step of view by X axis.")]
		public double ZoomStepX
		{
			get{return f_zoomStepX;}
			set{f_zoomStepX=value;}
		}


		#endregion
		[Conditional("DEMO")]
		void _PaintAdditional(Graphics graphics)
		{
			Font textFont = new Font(FontFamily.GenericSansSerif,16.0F);
			string text = "DEMO. Visit EVBENIA.EXAMPLE. DEMO.";
			// Each channel is moved 20 away from the background, so white 255 gives 235 and the
			// watermark stays faint.
			Color textColor = Color.FromArgb(Math.Abs(BackgroundColor.R-20),
				Math.Abs(BackgroundColor.G-20),Math.Abs(BackgroundColor.B-20));
			Brush brush = new SolidBrush(textColor);
			Size textSize = graphics.MeasureString(text,textFont).ToSize();

			// Tiles the text over the whole control with a 5 px gap.
			for(int x=0; x<Width; x+=textSize.Width+5)
			{
				for(int y=0; y<Height; y+=textSize.Height+5)
				{
					graphics.DrawString(text,textFont,brush,x,y);
				}
			}
		}
		/// <summary>
		/// This method called to process paint of the control.
		/// </summary>
		private void EVBENIAPlotControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Brush brushText = new SolidBrush(ForeColor);
			Graphics graphics = e.Graphics;
			if(SmoothPicture)
				graphics.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			graphics.SetClip(this.ClientRectangle);

			Brush backBrush = new SolidBrush(BackgroundColor);
			graphics.FillRectangle(backBrush,ClientRectangle);

			// Calls to this method are compiled in only while DEMO is defined, as it is at the top
			// of this file.
			_PaintAdditional(graphics);

			StringFormat drawFormat = new StringFormat(StringFormatFlags.FitBlackBox);

			// drawing the title 
			SizeF titleSize = graphics.MeasureString(Title, this.Font, 1000, drawFormat);
			// The title is drawn half its height down, and the plot area starts three title
			// heights down.
			marginTop = Convert.ToInt32(titleSize.Height*3.0);
			graphics.DrawString(Title, this.Font, brushText, Width/2-titleSize.Width/2.0F, titleSize.Height/2.0F, drawFormat);

			// drawing the vertical axise label
			SizeF tagSize = graphics.MeasureString(LabelY, this.Font, 1000, drawFormat);
			// The Y label is drawn half its width in. Two label widths are reserved, and the tick
			// label width is added below.
			marginX = Convert.ToInt32(tagSize.Width*2.0);
			graphics.DrawString(LabelY, this.Font, brushText, tagSize.Width/2.0F, Height/2-tagSize.Height/2.0F, drawFormat);

			// drawing the vertical axise values
			// Convert.ToInt32 rounds to nearest, so the first mark can fall below StartY. For
			// example, StartY 1.4 with StepY 1 starts at 1.
			double startMarkY = Convert.ToInt32(StartY/StepY)*StepY;
			for(double y= startMarkY; y<EndY; y+=StepY)
			{
				string text = y.ToString(DecimalMask);
				tagSize = graphics.MeasureString(text, this.Font, 1000, drawFormat);
				graphics.DrawString(text, this.Font, brushText, new PointF(GetDisplayValue(StartX,y).X,GetDisplayValue(StartX,y).Y-tagSize.Height/2.0F), drawFormat);
			}
			// Widens the margin by the last tick label's width only.
			marginX+=(int)tagSize.Width;
			// Reset because marginY is built up with += below.
			marginY = 0;

			// drawing the horizontal axise label
			titleSize = graphics.MeasureString(LabelX, this.Font, 1000, drawFormat);
			// Two LabelX heights plus the tick label height and one pixel form the bottom margin.
			marginY+=Convert.ToInt32(titleSize.Height*2.0);
			graphics.DrawString(LabelX, this.Font, brushText, Width/2-titleSize.Width/2.0F, Height-titleSize.Height*3.0F/2.0F, drawFormat);

			// drawing the horizontal axise values
			double startMarkX = Convert.ToInt32(StartX/StepX)*StepX;
			for(double x = startMarkX; x<EndX; x+=StepX)
			{
				string text = x.ToString(DecimalMask);
				titleSize = graphics.MeasureString(text, this.Font, 1000, drawFormat);
				graphics.DrawString(text, this.Font, brushText, new PointF(GetDisplayValue(x,StartY).X,GetDisplayValue(x,StartY).Y-tagSize.Height), drawFormat);
			}
			marginY+=(int)titleSize.Height+1;

			// From here on, grid and curves are clipped to the plot area so they stay off the
			// labels.
			graphics.SetClip(BoundsRect);
			// drawing grid
			double startGridX = Convert.ToInt32(StartX/StepX)*StepX;
			Pen gridPen=new Pen(GridColor);
			for(double x = startGridX; x<EndX; x+=StepX)
			{
				Point left = GetDisplayValue(x,StartY);
				Point right = GetDisplayValue(x,EndY);
				// Rounding can put the first grid line left of the plot area, so it is skipped.
				if(left.X<marginX) continue;
				graphics.DrawLine(gridPen, left, right);
			}
			double startGridY = Convert.ToInt32(StartY/StepY)*StepY;
			for(double y = startGridY; y<EndY; y+=StepY)
			{
				Point left = GetDisplayValue(StartX,y);
				Point right = GetDisplayValue(EndX,y);
				graphics.DrawLine(gridPen, left, right);
			}

			// drawing line
			foreach(PlotLine plotValue in plotList)
			{
				doPlotLine(plotValue, graphics);
			}
			// plotting notes
			foreach(PlotNote plotNote in noteList)
			{
				doPlotNote(plotNote, graphics);
			}

			// drawing hint
			if(ShowHint)
			{
				Rectangle boundsRect = BoundsRect;
				double xK = boundsRect.Width/(EndX-StartX);
				double yK = boundsRect.Height/(EndY-StartY);

				int hintTextX = hintX+4;
				int hintTextY = hintY+4;
				// Inverse of GetDisplayValue, turning the pointer position back into data values.
				int relativeX = hintX - BoundsRect.Left;
				int relativeY = BoundsRect.Bottom - hintY;
				double curX = StartX + relativeX/xK;
				double curY = StartY + relativeY/yK;
				string hintString = LabelX+"="+curX.ToString(DecimalMask)+"\n"
					+LabelY+"="+curY.ToString(DecimalMask);
				Size hintSize = graphics.MeasureString(hintString,Font).ToSize();
				graphics.FillRectangle(SystemBrushes.Info,hintTextX,hintTextY,hintSize.Width,hintSize.Height);
				graphics.DrawRectangle(gridPen,hintTextX,hintTextY,hintSize.Width,hintSize.Height);
				
				graphics.DrawString(hintString,Font,SystemBrushes.WindowText,hintTextX,hintTextY,StringFormat.GenericDefault);
			}
			// Margins are measured during painting, but BoundsRect and GetDisplayValue use them
			// before they are set, so the first paint places everything with zero margins.
			// Painting once more straight away redraws the first frame with the measured margins.
			if(firstTime)
			{
				firstTime = false;
				EVBENIAPlotControl_Paint(sender, e);
			}
			graphics.Flush(System.Drawing.Drawing2D.FlushIntention.Sync);
			drawFormat.Dispose();
			gridPen.Dispose();
			backBrush.Dispose();
			brushText.Dispose();
		}

		#region Properties
		/// <summary>
		/// Color of Grid on Plot Surface.
		/// </summary>
		[Category("Appearance"), Description("Color of Grid on Plot Surface.")]
		public Color GridColor
		{
			get{return f_gridColor;}
			set{f_gridColor=value;this.Invalidate();}
		}
		#endregion
		/// <summary>
		/// This method called to redraw control on resize
		/// </summary>
		private void EVBENIAPlotControl_SizeChanged(object sender, System.EventArgs e)
		{
			Invalidate();
		}
		/// <summary>
		/// Color of Plot Surface.
		/// </summary>
		[Category("Appearance"), Description("Color of Plot Surface.")]
		public Color BackgroundColor
		{
			get{return f_backgroundColor;}
			set{f_backgroundColor = value;this.Invalidate();}
		}
		/// <summary>
		/// Plots given values as histogram.
		/// The width of histogram is defined, 
		/// the color of histogram line is foreground color of the control.
		/// </summary>
		/// <param name="xArray">Array of values of argument.</param>
		/// <param name="yArray">Array of values of function.</param>
		/// <param name="width">Width of the line of histogram.</param>
		public void Histogram(double[] xArray, double[] yArray, double width)
		{
			// Each bar is a two-point vertical line from y=0 to the value. yArray needs at least
			// xArray.Length items.
			for(int i=0; i<xArray.Length; ++i)
			{
				double[] xValues = new double[2];
				xValues[0] = xValues[1] = xArray[i];
				double[] yValues = new double[2];
				yValues[0] = 0.0;
				yValues[1] = yArray[i];
				PlotLine pl = new PlotLine(xValues, yValues);
				pl.LineWidth = width;
				plotList.Add(pl);
			}
			this.Invalidate();
		}
		/// <summary>
		/// Plots given values as histogram.
		/// The width and color of histogram are defined.
		/// </summary>
		/// <param name="xArray">Array of values of argument.</param>
		/// <param name="yArray">Array of values of function.</param>
		/// <param name="width">Width of the line of histogram.</param>
		/// <param name="lineColor">Color of the line of histogram.</param>
		public void Histogram(double[] xArray, double[] yArray, double width, Color lineColor)
		{
			for(int i=0; i<xArray.Length; ++i)
			{
				double[] xValues = new double[2];
				xValues[0] = xValues[1] = xArray[i];
				double[] yValues = new double[2];
				yValues[0] = 0.0;
				yValues[1] = yArray[i];
				PlotLine pl = new PlotLine(xValues, yValues);
				pl.LineWidth = width;
				pl.LineBrush = new SolidBrush(lineColor);
				plotList.Add(pl);
			}
			this.Invalidate();
			
		}
		/// <summary>
		/// Plots given values as histogram.
		/// The width and color differentation for histogram defined.
		/// </summary>
		/// <param name="xArray">Array of values of argument.</param>
		/// <param name="yArray">Array of values of function.</param>
		/// <param name="width">Width of the line of histogram.</param>
		/// <param name="lowColor">Color for lowest points of histogram.</param>
		/// <param name="highColor">Color for highest points of histogram.</param>
		public void Histogram(double[] xArray, double[] yArray, double width, Color lowColor, Color highColor)
		{
			for(int i=0; i<xArray.Length; ++i)
			{
				double[] xValues = new double[2];
				xValues[0] = xValues[1] = xArray[i];
				double[] yValues = new double[2];
				yValues[0] = 0.0;
				yValues[1] = yArray[i];
				PlotLine pl = new PlotLine(xValues, yValues);
				pl.LineWidth = width;
				pl.LowColor= lowColor;
				pl.HighColor= highColor;
				// The gradient is built per bar at paint time, so it spans each bar's own height.
				pl.IsGradient = true;
				plotList.Add(pl);
			}
			this.Invalidate();
		}
		/// <summary>
		/// Method allows to plot certain values. 
		/// </summary>
		/// <param name="aPoints">
		/// Array of x,y coordinates.
		/// This method draws a line between every two neighbour X and Y pairs from aPoints.
		/// </param>
		/// <returns>Returns object instance.</returns>
		public PlotLine Plot(PointF[] aPoints)
		{
			double[] xArray = new double[aPoints.Length];
			double[] yArray = new double[aPoints.Length];
			for(int i=0; i<aPoints.Length; ++i)
			{
				xArray[i] = aPoints[i].X;
				yArray[i] = aPoints[i].Y;
			}
			return Plot(xArray, yArray);
		}
		
		/// <summary>
		/// Method allows to plot values.
		/// </summary>
		/// <param name="xArray">Values of function Y=F(X), X.</param>
		/// <param name="yArray">Values of function Y=F(X), Y.</param>
		/// <returns>Returns object instance.</returns>
		public PlotLine Plot(double[] xArray, double[] yArray)
		{
			PlotLine plotValues = new PlotLine(xArray, yArray);
			plotList.Add(plotValues);
			this.Invalidate();
			return plotValues;
		}
		/// <summary>
		/// Method allows to plot values.
		/// </summary>
		/// <param name="xArray">Values of function Y=F(X), X.</param>
		/// <param name="yArray">Values of function Y=F(X), Y.</param>
		/// <param name="color">The color of plot-line.</param>
		/// <returns>Returns object instance.</returns>
		public PlotLine Plot(double[] xArray, double[] yArray, Color color)
		{
			PlotLine plotValues = Plot(xArray, yArray);
			plotValues.LineBrush = new SolidBrush(color);
			this.Invalidate();
			return plotValues;
		}
		/// <summary>
		/// Method allows to plot values.
		/// </summary>
		/// <param name="xArray">Values of function Y=F(X), X.</param>
		/// <param name="yArray">Values of function Y=F(X), Y.</param>
		/// <param name="color">The color of plot-line.</param>
		/// <param name="width">Width of plot-line.</param>
		/// <returns>Returns object instance.</returns>
		public PlotLine Plot(double[] xArray, double[] yArray, Color color, double width)
		{
			PlotLine plotValues = Plot(xArray, yArray);
			plotValues.LineBrush = new SolidBrush(color);
			plotValues.LineWidth = width;
			this.Invalidate();
			return plotValues;
		}
		/// <summary>
		/// Method allows to plot values with gradient fill.
		/// </summary>
		/// <param name="xArray">Values of function Y=F(X), X.</param>
		/// <param name="yArray">Values of function Y=F(X), Y.</param>
		/// <param name="lowColor">The color of low values.</param>
		/// <param name="highColor">The color of high values.</param>
		/// <param name="width">Width of plot-line.</param>
		/// <returns>Returns object instance.</returns>
		public PlotLine Plot(double[] xArray, double[] yArray, Color lowColor, Color highColor, double width)
		{
			PlotLine plotValues = Plot(xArray, yArray);
			plotValues.LineWidth = width;
			plotValues.IsGradient = true;
			plotValues.LowColor = lowColor;
			plotValues.HighColor = highColor;
			this.Invalidate();
			return plotValues;
		}

		/// <summary>
		/// Plotting note on graph
		/// </summary>
		/// <param name="plotNote">PlotNote</param>
		/// <param name="g">Graphic object where we need plot note</param>
		private void doPlotNote(PlotNote plotNote, Graphics g)
		{
			plotNote.Draw(g, GetDisplayValue(plotNote.X, plotNote.Y).X, GetDisplayValue(plotNote.X, plotNote.Y).Y);
		}


		/// <summary>
		/// Plotting PlotValues Line
		/// </summary>
		/// <param name="plotValues">PlotValues</param>
		/// <param name="g">Graphics</param>
		private void doPlotLine(PlotLine plotValues, Graphics g)
		{
			g.SetClip(BoundsRect);
			
			Point zero = GetDisplayValue(0,0);
			// LineWidth is in X data units, converted to pixels, so line and bar width scale with
			// zoom. With a 300 px plot area over a range of 10, a LineWidth of 0.5 gives 15 px.
			int width = Math.Abs(zero.X - GetDisplayValue(plotValues.LineWidth,plotValues.LineWidth).X) ;
			// Extra values in the longer array are ignored.
			int ptsCount = plotValues.PlotXArray.Length;
			if(plotValues.PlotYArray.Length<ptsCount)
				ptsCount = plotValues.PlotYArray.Length;

			// A line with no point draws nothing.
			if(ptsCount==0)
				return;
			Point[] ptPlot = new Point[ptsCount];
			ptPlot[0] = GetDisplayValue(plotValues.PlotXArray[0],plotValues.PlotYArray[0]);
			// all shifted on the pen width to fit in the rectangle region 
			// if it has big width
			int bottom = ptPlot[0].Y+width;
			int top = ptPlot[0].Y-width;
			int left = ptPlot[0].X;
			int right = ptPlot[0].X;
			for(int i=0; i<ptsCount; ++i)
			{
				ptPlot[i] = GetDisplayValue(plotValues.PlotXArray[i],plotValues.PlotYArray[i]);
				if(plotValues.IsGradient)
				{
					// Extents of the points, padded by the pen width vertically, give the gradient
					// rectangle. HighColor is at the top and LowColor at the bottom of this line
					// only.
					if(bottom<ptPlot[i].Y) bottom = ptPlot[i].Y+width;
					if(top>ptPlot[i].Y) top = ptPlot[i].Y-width;
					if(right<ptPlot[i].X) right = ptPlot[i].X;
					if(left>ptPlot[i].X) left = ptPlot[i].X;
				}
			}
			if(plotValues.IsGradient)
			{
				// Rebuilt on every paint because it depends on the current screen positions. It
				// replaces the gradient brush of the paint before. The rectangle is at least one
				// pixel high, so a flat thin line still gets a brush.
				if(plotValues.LineBrush is System.Drawing.Drawing2D.LinearGradientBrush)
					plotValues.LineBrush.Dispose();
				plotValues.LineBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
					new Rectangle(left-1,top,right-left+1,bottom-top+1), plotValues.HighColor, plotValues.LowColor,
					90.0F, false);
			}
			// DrawLines needs two points; a single point gets only its label.
			Pen linePen = new Pen(plotValues.LineBrush,(float)width);
			if(ptsCount>1)
				g.DrawLines(linePen, ptPlot);
			linePen.Dispose();
			
			if(plotValues.PointLabel!=null)
			{
				Font labelFont = new Font(FontFamily.GenericMonospace,28.25F);
				for(int i=0; i<ptsCount; ++i)
				{
					SizeF labelSize = g.MeasureString(plotValues.PointLabel, labelFont );
					g.DrawString(plotValues.PointLabel, labelFont, plotValues.LineBrush, new PointF(ptPlot[i].X-labelSize.Width/2, ptPlot[i].Y-labelSize.Height/2));
				}
				labelFont.Dispose();
			}

		}
		/// <summary>
		/// Return value of X and Y values of the control 
		/// for given X and Y.
		/// </summary>
		/// <param name="x">X value.</param>
		/// <param name="y">Y value.</param>
		/// <returns>Point on the control.</returns>
        protected Point GetDisplayValue(double x, double y)
		{
			Rectangle boundsRect = BoundsRect;
			// Pixels per data unit. The Y axis is flipped because screen Y grows downward. With
			// left 50, width 300 and X from 0 to 10, x=2 maps to 110. With top 40, height 200 and
			// Y from 0 to 10, y=2 maps to 200.
			double xK = boundsRect.Width/(EndX-StartX);
			double yK = boundsRect.Height/(EndY-StartY);

			x = BoundsRect.Left+(x-StartX)*xK;
			y = BoundsRect.Top+BoundsRect.Height-(y-StartY)*yK;

			return new Point(Convert.ToInt32(x),Convert.ToInt32(y));
		}

		#region Mouse operations
		/// <summary>
		/// Scaling and Moving operations.
		/// </summary>
		private void EVBENIAPlotControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(ClientRectangle.Contains(e.X,e.Y))
			{
				startMoveX=e.X;
				startMoveY=e.Y;
			}
		}

		private void EVBENIAPlotControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Cursor futureCursor = Cursors.Default;
			if(ShowHint)
			{
				if(BoundsRect.Contains(e.X,e.Y))
				{
					// Outside the plot area the hint keeps its last position.
					hintX = e.X;
					hintY = e.Y;
					futureCursor = Cursors.Cross;
					Invalidate();
				}
			}
			// Move operations
			if(BoundsRect.Contains(e.X,e.Y) && AllowMove)
			{
				futureCursor = Cursors.NoMove2D;
				// A start coordinate above zero means a drag is in progress. MouseUp resets it to
				// -1.
				if(startMoveX>0)
				{
					Rectangle boundsRect = BoundsRect;
					double xK = boundsRect.Width/(EndX-StartX);
					double yK = boundsRect.Height/(EndY-StartY);

					// The view moves against the pointer so the content follows it. Y is added
					// because screen Y grows downward.
					double deltaX = (e.X-startMoveX)/xK;
					double deltaY = (e.Y-startMoveY)/yK;
					StartX-=deltaX;
					EndX-=deltaX;
					StartY+=deltaY;
					EndY+=deltaY;
					startMoveX=e.X;
					startMoveY=e.Y;
				}
			}
			//scaling
			else
			{
				// scaling of x 
				if(e.Y>Height-marginY && AllowXScale)
				{
					futureCursor = Cursors.NoMoveHoriz;
					if(startMoveX>0)
					{
						double boundWidth = BoundsRect.Width/(EndX-StartX);
						double scale = (e.X-startMoveX)/boundWidth;
						// Nothing changes until the drag covers ZoomStepX in data units. The step
						// is then clamped to exactly ZoomStepX, and the anchor is reset only then,
						// so small moves add up.
						// A step that would close the range is not taken.
						if(Math.Abs(scale)>=ZoomStepX && EndX-StartX+2*ZoomStepX*Math.Sign(scale)>0)
						{
							scale = ZoomStepX*Math.Sign(scale);
							// Keeps the number of grid intervals when the range grows or shrinks
							// by 2*scale. With range 10, StepX 1 and scale 1, StepX becomes 1.2 on
							// a range of 12. StepX is assigned first because its setter checks it
							// against the range still in place.
							StepX/=((EndX-StartX)/(EndX-StartX+2*scale));
							StartX-=scale;
							EndX+=scale;
							startMoveX=e.X;
							startMoveY=e.Y;
						}
					}
				}
				if(e.X<marginX && AllowYScale)
				{
					futureCursor = Cursors.NoMoveVert;
					if(startMoveX>0)
					{
						double boundHeight = BoundsRect.Height/(EndY-StartY);
						// Negated because screen Y grows downward, so dragging up widens the Y
						// range.
						double scale = -(e.Y-startMoveY)/boundHeight;
						if(Math.Abs(scale)>=ZoomStepY && EndY-StartY+2*ZoomStepY*Math.Sign(scale)>0)
						{
							scale = ZoomStepY*Math.Sign(scale);
							StepY/=((EndY-StartY)/(EndY-StartY+2*scale));
							StartY-=scale;
							EndY+=scale;
							startMoveX=e.X;
							startMoveY=e.Y;
						}
					}
				}
			}
			// Set once at the end, so the last matching region decides the cursor.
			Cursor = futureCursor;
		}

		private void EVBENIAPlotControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			startMoveX=-1;
			startMoveY=-1;
		}
		#endregion

		private Rectangle BoundsRect
		{
			get
			{
				return new Rectangle(
					ClientRectangle.Left+marginX,
					ClientRectangle.Top+marginTop, 
					ClientRectangle.Width-marginX,
					ClientRectangle.Height-marginY-marginTop);
			}
		}

		#region Properties of Control
		/// <summary>
		/// X axis Label.
		/// </summary>
		[Category("Appearance"), Description("X axis Label.")]
		public string LabelX
		{
			get{return f_labelX;}
			set{f_labelX = value;Invalidate();}
		}

		/// <summary>
		/// Y axis Label.
		/// </summary>
		[Category("Appearance"), Description("Y axis Label.")]
		public string LabelY
		{
			get{return f_labelY;}
			set{f_labelY = value;Invalidate();}
		}

		/// <summary>
		/// Title of the plot.
		/// </summary>
		[Category("Appearance"), Description("Title of the plot.")]
		public string Title
		{
			get{return f_title;}
			set{f_title = value;Invalidate();}
		}
		/// <summary>
		/// Allows to scale X Axis.
		/// </summary>
		[Category("Move and Scale"), Description("Allows to scale X Axis.")]
		public bool AllowXScale
		{
			get{return f_allowXScale;}
			set{f_allowXScale = value;}
		}
		/// <summary>
		/// Allows to scale Y Axis.
		/// </summary>
		[Category("Move and Scale"), Description("Allows to scale Y Axis.")]
		public bool AllowYScale
		{
			get{return f_allowYScale;}
			set{f_allowYScale = value;}
		}
		/// <summary>
		/// Shows values of X and Y under mouse pointer.
		/// </summary>
		[Category("Appearance"), Description("Shows values of X and Y under mouse pointer.")]
		public bool ShowHint
		{
			get{return f_showHint;}
			set{f_showHint=value;}
		}
		/// <summary>
		/// Smooth or sharp look of figure.
		/// </summary>
		[Category("Appearance"), Description("Smooth or sharp look of figure.")]
		public bool SmoothPicture
		{
			get{return f_smoothPicture;}
			set{f_smoothPicture=value;Invalidate();}
		}
		/// <summary>
		/// Allows to move plot surface.
		/// </summary>
		[Category("Move and Scale"), Description("Allows to move plot surface.")]
		public bool AllowMove
		{
			get{return f_allowMove;}
			set{f_allowMove=value;}
		}
		#endregion

		/// <summary>
		/// Zooms screen boundaries to fit all figures.
		/// </summary>
		public void ZoomBounds()
		{
			// With no lines the extents start at 0, so the origin stays in view. Here top holds
			// the smallest Y and bottom the largest.
			double left=0.0, right=0.0, top=0.0, bottom=0.0;
			bool first = true;
			// loop on all plot lines in canvas
			foreach (PlotLine plot in plotList)
			{
				if(first && plot.PlotXArray.Length>0 && plot.PlotYArray.Length>0)
				{
					left = right = plot.PlotXArray[0];
					top = bottom = plot.PlotYArray[0];
					first = false;
				}
				// loop on x coordinate in plot line
				foreach(double plotXDbl in plot.PlotXArray)
				{
					if(left>plotXDbl-plot.LineWidth) left=plotXDbl-plot.LineWidth;
					if(right<plotXDbl+plot.LineWidth) right=plotXDbl+plot.LineWidth;
				}
				foreach(double plotYDbl in plot.PlotYArray)
				{
					if(top>plotYDbl-plot.LineWidth) top=plotYDbl-plot.LineWidth;
					if(bottom<plotYDbl+plot.LineWidth) bottom=plotYDbl+plot.LineWidth;
				}
			}
			// loop on all notes in canvas
			foreach(PlotNote note in noteList)
			{
				double boundWidth = BoundsRect.Width/(EndX-StartX);
				double boundHeight = BoundsRect.Height/(EndY-StartY);
				// The note's pixel height is converted to data units and extends below its anchor.
				// Its width extends to the right.
				if(top>note.Y-note.Height/boundHeight) top=note.Y-note.Height/boundHeight;
				if(bottom<note.Y) bottom=note.Y;
				if(left>note.X) left=note.X;
				if(right<note.X+note.Width/boundWidth) right=note.X+note.Width/boundWidth;
			}

			// Grid interval counts taken before the limits change, so the new steps keep the same
			// number of grid lines.
			double xCount = (EndX-StartX)/StepX;
			double yCount = (EndY-StartY)/StepY;

			// Each limit setter checks against the other end's current value, so the end is set
			// before and after the start: one of the two takes, whichever side of the old range
			// the new one lies. Starts round down to a ZoomStep multiple: for left 2.3 and
			// ZoomStepX 1, StartX becomes 2.0, and for -2.3 it becomes -3.0. Ends move up by the
			// remainder's size.
			EndX = right+Math.Abs(right%ZoomStepX);
			StartX = Math.Floor(left/ZoomStepX)*ZoomStepX;
			EndX = right+Math.Abs(right%ZoomStepX);
			EndY = bottom+Math.Abs(bottom%ZoomStepY);
			StartY = Math.Floor(top/ZoomStepY)*ZoomStepY;
			EndY = bottom+Math.Abs(bottom%ZoomStepY);
			StepX = (EndX-StartX)/xCount;
			StepY = (EndY-StartY)/yCount;
			// Trims the step to a multiple of ZoomStep/count. For example, 2.3 with ZoomStepY 1
			// and 4 intervals becomes 2.25. A step below ZoomStep/count would trim to zero and
			// is kept as it is.
			if(StepY>=ZoomStepY/yCount)
				StepY-=StepY%(ZoomStepY/yCount);
			if(StepX>=ZoomStepX/xCount)
				StepX-=StepX%(ZoomStepX/xCount);
		}
		/// <summary>
		/// Mask to display numbers.
		/// </summary>

		[Category("Appearance"), Description("Mask to display numbers.")]
		public string DecimalMask
		{
			get{return f_decimalMask;}
			set{f_decimalMask = value;Invalidate();}
		}

		/// <summary>
		/// Adding note to specified place on control.
		/// </summary>
		/// <param name="x">X coordinate of note.</param>
		/// <param name="y">Y coordinate of note.</param>
		/// <param name="text">Text of the note.</param>
		/// <param name="title">Text to show in the top of the note.</param>
		/// <returns>The object of PlotNote class.</returns>
		public PlotNote Note(double x, double y, string text, string title)
		{
			PlotNote note = new PlotNote();
			note.X = x;
			note.Y = y;
			note.Text = text;
			note.Title = title;
			note.Font= Font;
			noteList.Add(note);
			Invalidate();
			return note;
		}
		
		/// <summary>
		/// Adding note to specified place on control.
		/// </summary>
		/// <param name="x">X coordinate of note.</param>
		/// <param name="y">Y coordinate of note.</param>
		/// <param name="text">Text of the note.</param>
		/// <param name="title">Text to show in the top of the note.</param>
		/// <param name="topColor">The color of the top of note.</param>
		/// <param name="bottomColor">The color of the bottom of the note.</param>
		/// <param name="textColor">The color of the text of the note.</param>
		/// <returns>The object of PlotNote class.</returns>
		public PlotNote Note(double x, double y, string text, string title, Color topColor, Color bottomColor, Color textColor)
		{
			PlotNote note = new PlotNote();
			note.X = x;
			note.Y = y;
			note.Text = text;
			note.Title = title;
			note.Font= Font;
			note.TopColor = topColor;
			note.BottomColor = bottomColor;
			note.TextColor = textColor;
			noteList.Add(note);
			Invalidate();
			return note;
		}

		/// <summary>
		/// Clear screen.
		/// </summary>
		public void Clear()
		{
			// Limits and steps are kept.
			plotList.Clear();
			noteList.Clear();
			Invalidate();
		}
	}
}
