#define DEMO

using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace EVBENIA.Charts
{
	/// <summary>
	/// Charts Control is a full-featured User Control for .NET Framework. 
	/// This component allows you create many chart styles and extened your controls SDK.
	/// </summary>
	[ToolboxBitmap(typeof(ChartsControl),"adsscharts.bmp")]
	public class ChartsControl : System.Windows.Forms.UserControl
	{


		private static int DefaultNumberOfChannels=5;

		private int CurrentColor;
		private int CurrentChannel;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private int fGroupSize=1;
		private int fNumberOfChannels=DefaultNumberOfChannels;
		private int[] fValues;
		private System.Drawing.Color[] fColors;
		private string[] fChannelCaptions;
		private Rectangle drawRectangle;
		private ChartType fType=ChartType.HorizontalChart;
		private DisplayCaptions fDisplayCaptionsType=DisplayCaptions.Inside;
		private ChartSpace fSpacing=ChartSpace.Small;
		private int fTopMargin=50;
		private int fLeftMargin=50;
		private Color fchartMainColor=Color.DeepSkyBlue;
		private Color fchartSecondaryColor=Color.RoyalBlue;
		private bool fOutline=true;
		private ChartFill fFill=ChartFill.Gradient;
		private bool fDropsShadow=true;
		private Color fShadowColor=Color.Black;
		private int fShadowOpacity=50;
		private int fShadowDistance=2;
		private StringAlignment fCaptionsAlignment=StringAlignment.Center;
		private bool fShowValues=true;
		private bool fShowCaptions=true;
		private string fValuesUnits="%";
		private GradientDirection fFillGradientDirection=GradientDirection.Parallel;


		public ChartsControl()
		{
			// This call is required by the Windows. Form Designer.
			InitializeComponent();

			// control's properties setup
			this.SetStyle(ControlStyles.UserPaint,true);
			// UserPaint with AllPaintingInWmPaint and DoubleBuffer draws everything in one
			// buffered Paint pass, skipping the separate background erase, which avoids flicker.
			this.SetStyle(ControlStyles.UserMouse,true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			this.SetStyle(ControlStyles.DoubleBuffer,true);

			// default initialization
			fValues=new int[DefaultNumberOfChannels];
			fChannelCaptions=new string[DefaultNumberOfChannels];
			fColors=new Color[DefaultNumberOfChannels];

			// The defaults are five channels valued 10 to 50, captioned "Channel 0" to "Channel
			// 4", all RoyalBlue.
			for(int i=0;i<DefaultNumberOfChannels;i++)
			{
				fChannelCaptions[i]="Channel " +i.ToString();
				fValues[i]=(i+1)*10;
				fColors[i]=Color.RoyalBlue;
			}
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
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// EVBENIACharts
			// 
			this.Name = "EVBENIACharts";
			this.Size = new System.Drawing.Size(448, 256);
			this.TabIndexChanged += new System.EventHandler(this.EVBENIACharts_TabIndexChanged);
			this.SizeChanged += new System.EventHandler(this.EVBENIACharts_SizeChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.EVBENIACharts_Paint);
		}
		#endregion

		private void EVBENIACharts_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			PaintChart(e.Graphics,new Rectangle(0,0,this.Width,this.Height));
		}


		/// <summary>
		/// Gets or sets the group size.
		/// </summary>
		/// <value>The group size, 
		/// which is within [1..NumberOfChannels] diapazone.<p></p>
		/// <p>Used to Group many channels together as if it was one channel with height and width 
		/// that equals to the group of regular channels.</p></value>
		[Category("Chart Data")]
		[Description("The number of chart channels in group.")]
		public int GroupSize 
		{
			get{return fGroupSize;}
			set
			{
				// Accepts only 1 to NumberOfChannels. Any other value throws and keeps the old
				// size. Bars are grouped in runs of this size.
				if(value>0 && value<=fNumberOfChannels)
				{
					fGroupSize=value;
				}
				else
				{
					throw new Exception("Invalid Value.");
				}
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets number of chart channels.
		/// </summary>
		/// <value>Number of chart channels.</value>
		[Category("Chart Data")]
		[Description("Number of Chart Channels.")]		    
		public int NumberOfChannels
		{
			get{return fNumberOfChannels;}
			set
			{
				fNumberOfChannels=value;
				// Only growth reallocates: Values is copied into a larger array whose new entries
				// are 0, and new channels get captions "Channel N" as in the constructor, unless
				// the captions array already covers them. Shrinking keeps the arrays and draws
				// only the first NumberOfChannels entries.
				if(fNumberOfChannels>fValues.Length)
				{
					int[] newValues=new int[value];
					string[] newCaptions=new string[Math.Max(value,ChannelCaptions.Length)];

					for(int i=0;i<newCaptions.Length;i++)
					{
						if(i<this.Values.Length)
							newValues[i]=Values[i];
						newCaptions[i]=i<ChannelCaptions.Length ? ChannelCaptions[i] : "Channel " +i.ToString();
					}
					this.Values=newValues;
					this.ChannelCaptions=newCaptions;
				}
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets data values for channels.
		/// </summary>
		/// <value>Array of Integers.</value>
		[Category("Chart Data")]
		[Description("Data Values for Channels.")]		    
		public int[] Values
		{
			get
			{
				// Reading Values invalidates, so edits made through the returned array show on the
				// next paint.
				this.Invalidate();
				return fValues;
			}
			set
			{
				// The setter stores a copy, so later changes to the caller's array do not reach
				// the chart. A null value throws.
				fValues=(int[])value.Clone();
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets color for channels.
		/// </summary>
		/// <value>The color for channels.
		/// <p></p> 
		/// Note that you can use Colors properties insteded of MainColor and SecondaryColor if your 
		/// Fill property eqals ChartFill.ColorsArray or ChartFill.ColorsArrayGradient.
		/// </value>
		[Category("Chart Fill")]
		[Description("Colors Array to Fill chart with different colors.")]		    
		public Color[] Colors
		{
			get
			{
				return fColors;
			}
			set
			{
				fColors=(Color[])value.Clone();
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets title for channels.
		/// </summary>
		/// <value>Strings Array.</value>
		[Category("Chart Captions")]
		[Description("Captions for Channels.Strings Array")]
		public string[] ChannelCaptions
		{
			get{return fChannelCaptions;}
			set
			{
				fChannelCaptions=(string[])value.Clone();
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets chart's  Type.
		/// </summary>
		/// <value><see cref="ChartType"/> enum value.</value>
		[Category("Chart Style")]
		[Description("Type of chart.")]
		public ChartType Type 
		{
			get{return fType;}
			set
			{
				fType=value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets captions type.
		/// </summary>
		/// <value>Inside / Outside.</value>
		[Category("Chart Captions")]
		[Description("Sets how to display Captions: Inside chart, Outside Chart.")]
		public DisplayCaptions DisplayCaptionsType
		{
			get{return fDisplayCaptionsType;}
			set
			{
				fDisplayCaptionsType=value;
				if(fDisplayCaptionsType==DisplayCaptions.Outside)
				{
					switch(this.Type)
					{
						case ChartType.HorizontalChart:
						// A horizontal chart with Outside captions draws them in the left margin,
						// so a margin under 50 gets 50 more pixels; for example, 30 becomes 80.
						if(LeftMargin<50)
							LeftMargin+=50;
						break;
					}
				}
				this.Invalidate();
			}
		}


		/// <summary>
		/// Gets or sets chart's spacing.
		/// </summary>
		/// <value><see cref="ChartSpace"/> enum value.</value>
		[Category("Chart Style")]
		[Description("Spacing between elements of chart.")]
		public ChartSpace Spacing 
		{
			get{return fSpacing;}
			set
			{
				fSpacing=value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets top margin.
		/// </summary>
		/// <value>Top Margin for chart area.</value>
		[Category("Chart Style")]
		[Description("Top Margin for chart area.")]
		public int TopMargin 
		{
			get{return fTopMargin;}
			set
			{
				fTopMargin=value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets chart's left margin.
		/// </summary>
		/// <value>Left margin for chart area, in pixels.</value>
		[Category("Chart Style")]
		[Description("Left margin for chart area, in pixels.")]
		public int LeftMargin 
		{
			get{return fLeftMargin;}
			set
			{
				fLeftMargin=value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the first chart's color.
		/// </summary>
		/// <value>Fill Color for Solid and Gradients.
		/// <p></p>
		/// if you want to fill your chart with a colors array from Colors property, you wouldn't use this property.
		/// You need to set Fill property from Solid, Gradient to ColorsArray or ColorsArrayGradient.</value>
		[Category("Chart Fill")]
		[Description("Fill Color for Solid and Gradients.")]
		public Color MainColor 
		{
			get{return fchartMainColor;}
			set
			{
				// A colour equal to BackColor is ignored and the previous MainColor kept, but the
				// control still repaints.
				if(value!=this.BackColor)
				{
					fchartMainColor=value;
				}
				this.Invalidate();
			}
		}


		/// <summary>
		/// Gets or sets the second chart's color.
		/// </summary>
		/// <value>Secondary chart's color. Used for gradients only.</value>
		[Category("Chart Fill")]
		[Description("Secondary Color.")]
		public Color SecondaryColor 
		{
			get{return fchartSecondaryColor;}
			set
			{
				fchartSecondaryColor=value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets if chart Outlined or not.
		/// </summary>
		/// <value>If true, chart outlined with ForeColor color.</value>
		[Category("Chart Style")]
		[Description("Outline chart elements with ForeColor.")]
		public bool Outline 
		{
			get{return fOutline;}
			set
			{
				fOutline=value;
				this.Invalidate();
			}
		}


		private void EVBENIACharts_TabIndexChanged(object sender, System.EventArgs e)
		{
			
		}

		private void EVBENIACharts_SizeChanged(object sender, System.EventArgs e) 
		{
			// Restarts the colour rotation. PaintChart also resets it on every paint.
			CurrentColor=0;
			this.Invalidate();
		}

		/// <summary>
		/// Gets or sets chart's Fill style.
		/// </summary>
		/// <value><see cref="ChartFill"/> enum value.</value>
		[Category("Chart Fill")]
		[Description("Fill Type.")]
		public ChartFill Fill 
		{
			get{return fFill;}
			set
			{
				fFill=value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets if chart drops Shadows or not.
		/// </summary>
		/// <value>If true, it drops shadows.</value>
		[Category("Shadows")]
		[Description("If  true, it drops shadows.")]
		public bool DropsShadow 
		{
			get{return fDropsShadow;}
			set
			{
				fDropsShadow=value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets Shadows Color. This value is used if DropsShadow=true.
		/// </summary>
		/// <value>Color of shadow</value>
		[Category("Shadows")]
		[Description("Color of shadow")]		
		public Color ShadowColor 
		{
			get{return fShadowColor;}
			set
			{
				fShadowColor=value;
				this.Invalidate();				
			}
		}


		/// <summary>
		/// Gets or sets Shadow opacity.
		/// </summary>
		/// <value>Shadow opacity from 0 to 100.</value>
		[Category("Shadows")]
		[Description("Shadow opacity 0-100.")]		
		public int ShadowOpacity 
		{
			get{return fShadowOpacity;}
			set
			{
				fShadowOpacity=value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets shadow distance in pixels.
		/// </summary>
		/// <value>Shadow distance in Pixels.</value>
		[Category("Shadows")]
		[Description("Shadow distance in Pixels.")]		
		public int ShadowDistance 
		{
			get{return fShadowDistance;}
			set
			{
				fShadowDistance=value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets captions alignment.
		/// </summary>
		/// <value><see cref="StringAlignment"/> enum value. 
		/// Recommended values are StringAlignment.Center, 
		/// StringAlignment.Near, StringAlignment.Far.
		/// </value>
		[Category("Chart Captions")]
		[Description("Aligment for Captions.")]		
		public StringAlignment CaptionsAlignment 
		{
			get{return fCaptionsAlignment;}
			set
			{
				fCaptionsAlignment=value;
				this.Invalidate();
			}
		}


		/// <summary>
		/// Gets or sets if numeric representation of channel's value is displayed.
		/// </summary>
		/// <value>If true, displays values of each chart's channel.</value>
		[Category("Chart Captions")]
		[Description("Show or not numeric values for channel.")]		
		public bool ShowValues 
		{
			get{return fShowValues;}
			set
			{
				fShowValues=value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets if titile of channel is displayed.
		/// </summary>
		/// <value>If true, displays titile of each channel.
		/// You need to set string values for each title in ChannelCaptions property.
		/// </value>
		[Category("Chart Captions")]
		[Description("Show or not captions for channel.")]		
		public bool ShowCaptions 
		{
			get{return fShowCaptions;}
			set
			{
				fShowCaptions=value;
				this.Invalidate();
			}
		}


		/// <summary>
		/// Gets or sets the string, that defines measuring unit for each channel.
		/// </summary>
		/// <value>String that appends to numeric value for channel.</value>
		[Category("Chart Captions")]
		[Description("String that appends to numeric value for channel.")]	
		public string ValuesUnits 
		{
			get{return fValuesUnits;}
			set
			{
				fValuesUnits=value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the gradient's direction.
		/// </summary>
		/// <value>Usually it is Parallel value, but use can 
		/// reverse gradient to Perpendicular value.</value>
		[Category("Chart Fill")]
		[Description("Direction of Gradient.")]			
		public GradientDirection FillGradientDirection
		{
			get{return fFillGradientDirection;}
			set
			{
				fFillGradientDirection=value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// private function , that depending on Fill property, 
		/// returns current brush to draw.
		/// </summary>
		/// <param name="r1">Rectangle to draw.</param>
		/// <returns>Returns System.Drawing.Brush object.</returns>
		private Brush GetCurrentBrush(Rectangle r1)
		{
			Brush result=null;
			int angle=0;
			Color currColor;
			Color prevColor;


			// Gradient angle in degrees. Parallel runs along the bar (0 for horizontal, 90 for
			// vertical) and Perpendicular runs across it. Pies use 45 or 135.
			switch (Type)
			{
				case ChartType.HorizontalChart:
					if(FillGradientDirection==GradientDirection.Perpendicular)
						angle=90;
					break;
				case ChartType.VerticalChart:
					angle=90;
					if(FillGradientDirection==GradientDirection.Perpendicular)
						angle=0;
					break;
				case ChartType.PieChart:
					angle=45;
					if(FillGradientDirection==GradientDirection.Perpendicular)
						angle=135;
					break;
			}

			// CurrentColor carries state between calls, so the brush depends on how many bars were
			// already drawn in this paint. PaintChart resets it to 0. Solid has no case and gets
			// the default MainColor brush. The caller disposes the brush.
			switch (Fill)
			{
				case ChartFill.Gradient:
					result=new LinearGradientBrush(r1,MainColor,SecondaryColor,angle);
					break;
				// Fills alternate: the first bar gets MainColor and the counter goes to 1, the
				// second gets SecondaryColor and the counter returns to 0.
				case ChartFill.DifferentColors: 
					if(CurrentColor==1)
					{
						result=new SolidBrush(SecondaryColor);
						CurrentColor=0 ;
						break;
					}
					CurrentColor++;
					break;
				// Gradient direction alternates: the first bar runs Secondary to Main, the next
				// Main to Secondary.
				case ChartFill.DifferentGradients: 
					if(CurrentColor==1)
					{
						result=new LinearGradientBrush(r1,MainColor,SecondaryColor,angle);
						CurrentColor=0 ;
						break;
					}
					result=new LinearGradientBrush(r1,SecondaryColor,MainColor,angle);
					CurrentColor=1;
					break;
				// Colors are used in turn, wrapping to the start. With 3 colours and 5 bars the
				// order is 0,1,2,0,1. An empty Colors array yields MainColor every time.
				case ChartFill.ColorsArray:
					currColor=MainColor;
					if(CurrentColor<Colors.Length)
					{
						currColor=Colors[CurrentColor];
					}
					else
					{
						CurrentColor=0;
						if(CurrentColor<Colors.Length)
						{
							currColor=Colors[CurrentColor];
						}
					}
					result=new SolidBrush(currColor);
					CurrentColor++;
					break;
				// Cycles through Colors in the same way as ColorsArray, with each colour blending
				// into MainColor.
				case ChartFill.ColorsArrayGradient: 
					currColor=MainColor;
					if(CurrentColor<Colors.Length)
					{
						currColor=Colors[CurrentColor];
					}
					else
					{
						CurrentColor=0;
						if(CurrentColor<Colors.Length)
						{
							currColor=Colors[CurrentColor];
						}
					}

					prevColor=MainColor;
					result=new LinearGradientBrush(r1,currColor,prevColor,angle);
					CurrentColor++;
					break;
			}
			return result ?? new SolidBrush(MainColor);
		}



		/// <summary>
		/// Saves chart to image file.
		/// </summary>
		/// <param name="fileName">Filename to save image to.
		/// </param>
		/// <param name="imageFormat">Image file format.
		/// <p></p>
		/// Available formats:
		/// Bmp; Emf; Exif; Gif; Jpeg; MemoryBmp; Png; Tiff; Wmf.
		/// </param>
		/// <param name="width">Width in pixels of resulting image.</param>
		/// <param name="height">Height in pixels of resulting image.</param>
		public void SaveToFile(string fileName,ImageFormat imageFormat,int width,int height)
		{
			Bitmap bmp=new Bitmap(width,height);
			Graphics g=Graphics.FromImage(bmp);

			// Renders through the same PaintChart, with the bitmap's size as the drawing area.
			this.PaintChart(g,new Rectangle(0,0,width,height));
			bmp.Save(fileName,imageFormat);
			g.Dispose();
			bmp.Dispose();
		}


		/// <summary>
		/// Private function, that draws Demo watermark.
		/// Allow your users to try the component and see if it works as required !
		/// </summary>
		/// <param name="g">Graphics object to draw.</param>
		/// <param name="boundsRect">Rectangle to fill.</param>
		[Conditional("DEMO")] 
		private void PaintChartAdvanced(Graphics g,Rectangle boundsRect)
		{
			// draw demo text !
			SizeF dSize=g.MeasureString("Demo ! Visit charts.example for more info. ",this.Font,1000);
			// With [Conditional("DEMO")], calls to this method are compiled only while DEMO is
			// defined, as at the top of this file. The text is tiled with 5 px gaps: x steps down
			// the rows and y across the columns.
			for(float x=0;x<drawRectangle.Height;x=x+dSize.Height+5)
			{
				for(float y=0;y<drawRectangle.Width;y=y+dSize.Width+5)
				{
					// The text colour is BackColor darkened by 20 per channel. A channel below 20
					// wraps by adding 255, so 10 becomes 245.
					int r=BackColor.R-20;
					int gg=BackColor.G-20;
					int b=BackColor.B-20;
					if(r<0)
						r=255+r;
					if(gg<0)
						gg=255+gg;
					if(b<0)
						b=255+b;
					Color txtColor=Color.FromArgb(r,gg,b);
 
					g.DrawString("Demo ! Visit charts.example for more info. ",this.Font,new SolidBrush(txtColor),y,x);
				}
			}
		}


		/// <summary>
		/// Draws all chart.
		/// </summary>
		/// <param name="g">Graphics object to draw.
		/// </param>
		/// <param name="boundsRect">Rectangle to draw chart to.
		/// </param>
		private void PaintChart(Graphics g,Rectangle boundsRect)
		{
			// Bars and captions read drawRectangle, so this sets the area for the current target,
			// either the control or a saved bitmap.
			drawRectangle=boundsRect;
			// The count is clamped to the number of values before any loop indexes fValues.
			if(fNumberOfChannels>this.fValues.Length)
			{
				fNumberOfChannels=fValues.Length;
			}
			g.SmoothingMode = SmoothingMode.AntiAlias;


			// The colour rotation and channel index restart on each paint, so every bar keeps the
			// same colour and caption across repaints.
			CurrentColor=0;

			CurrentChannel=0;

			Brush backBrush=new SolidBrush(base.BackColor);
			g.FillRectangle(backBrush,drawRectangle);
			backBrush.Dispose();
			if(base.BackgroundImage!=null)
			{
				g.DrawImage(base.BackgroundImage,drawRectangle,0,0,this.BackgroundImage.Width,BackgroundImage.Height,GraphicsUnit.Pixel);
			}

			// The watermark goes after the background and before the chart, so the chart paints
			// over it.
			this.PaintChartAdvanced(g,boundsRect);

			// With no channels there is nothing to lay out, and the bar layouts divide by the
			// channel count.
			if(fNumberOfChannels==0)
				return;

			switch(this.fType)
			{
				case ChartType.HorizontalChart:
					DrawHorizontal(g);
					break;
				case ChartType.VerticalChart:
					DrawVertical(g);
					break;
				case ChartType.PieChart:
					DrawPie(g);
					break;
			}
		}

		/// <summary>
		/// Private function, that Draws Horizontal chart with specified values.
		/// </summary>
		/// <param name="g1">Graphics object.</param>
		private void DrawHorizontal(Graphics g1)
		{

			if(NumberOfChannels>fValues.Length)
			{
				NumberOfChannels=fValues.Length;
			}

			// at first we need to determine maxValue in the drawn channels; it starts at 1, so
			// with no positive value the bars have no length
			double maxValue=1;
			for(int i=0;i<NumberOfChannels;i++)
			{
				if(maxValue<fValues[i])
					maxValue=fValues[i];
			}


			// With height 256, TopMargin 50 and five channels, each slot is (256-100)/5 = 31 px,
			// and Small spacing leaves a 31-31/5 = 25 px bar. A channel count of 0 draws no bars.
			int channelHeight=(drawRectangle.Height-TopMargin*2)/NumberOfChannels;
			int barHeight=channelHeight;

			switch(fSpacing)
			{
				case ChartSpace.Small:
					barHeight=channelHeight-(barHeight/5);
					break;
				case ChartSpace.Medium:
					barHeight=channelHeight-(barHeight/3);
					break;
				case ChartSpace.Large:
					barHeight=channelHeight-(barHeight/2);
					break;
			}

			// Grouping widens bar and slot by a share of the gap. With GroupSize 2 and the numbers
			// above: spaceCh = 5/2 = 2, and dblSpace = (31-25-2)*2/6 = 1.33, rounded to 1, giving
			// 26 px bars in 32 px slots. With GroupSize 1, spaceCh is 0 and nothing changes.
			int spaceCh=(fGroupSize-1)*NumberOfChannels/fGroupSize;
			double dblSpace=(channelHeight-barHeight-2)*spaceCh;
			dblSpace=dblSpace/(NumberOfChannels+1);
			barHeight =barHeight+Convert.ToInt32(dblSpace);
			channelHeight=channelHeight+Convert.ToInt32(dblSpace);

			// now draw channels
			int stepCounter=0;
			// k is measured up from the bottom edge to the bar's top, so bars are laid out
			// bottom-up. In the example, the first bar's top sits at 256-(31+50) = 175.
			int k=channelHeight+TopMargin;

			RectangleF captionRect;

			for(int i=0;i<NumberOfChannels;i++)
			{
				// The largest value fills the width between both margins. For width 448,
				// LeftMargin 50 and value 30 of max 50, the length is 348*30/50 = 208.8, rounded
				// to 209.
				double dblWidth=((drawRectangle.Width-LeftMargin*2)*fValues[i])/maxValue;
				Rectangle r=new Rectangle(LeftMargin,drawRectangle.Height-k,Convert.ToInt32(dblWidth),barHeight);

				stepCounter++;

				// Bars within a group sit 1 px apart. After the last bar of a group the step is a
				// full slot, which leaves the gap between groups.
				if(stepCounter==fGroupSize)
				{
					k=k+channelHeight;
					stepCounter=0;
				}
				else
				{
					k=k+barHeight+1;
				}


				DrawBar(g1,r);
				captionRect=DrawCaptions(g1,r);
				DrawValues(g1,r,captionRect);

				this.CurrentChannel++;
			}

		}



		/// <summary>
		/// Private function that draws captions for channels.
		/// </summary>
		/// <param name="g">Graphics object to draw captions.</param>
		/// <param name="rect">Rectangle that determines channel's location.
		/// </param>
		/// <returns>Returns rectangle, that captions were provided in.
		/// Returns (0;0;1;1)  rectangle if no captions wore written.
		/// </returns>
		private RectangleF DrawCaptions(Graphics g,Rectangle rect)
		{
			// A 1x1 box at the origin is returned when nothing is drawn, so DrawValues still has a
			// rectangle to test against.
			RectangleF captionsRect=new RectangleF (0,0,1,1);
			if(ShowCaptions==true)
			{
				if(CurrentChannel<=ChannelCaptions.Length-1)
				{
					string caption=this.ChannelCaptions[CurrentChannel].ToString();

					if(Type==ChartType.PieChart) // show values
					{
						if(ShowValues==true)
						{
							// Pie charts get no separate value label, so the value joins the
							// caption on a second line, with one decimal.
							caption=caption+"\n " + fValues[CurrentChannel].ToString("0.0") + ValuesUnits;
						}
					}
					
					if(CurrentChannel<ChannelCaptions.Length)
					{
						StringFormat stringFormat = new StringFormat(StringFormatFlags.MeasureTrailingSpaces);
						SizeF strSize=g.MeasureString(caption,this.Font,this.ClientRectangle.Width,stringFormat);
						StringFormat dStringFormat=new StringFormat(StringFormatFlags.FitBlackBox);

						dStringFormat.Alignment=CaptionsAlignment;

						switch(Type)
						{
							case ChartType.HorizontalChart:
								switch(DisplayCaptionsType)
								{
									case DisplayCaptions.Inside:
										if(CurrentChannel<ChannelCaptions.Length)
										{
											captionsRect=new RectangleF(rect.Left,Convert.ToInt32(rect.Top+rect.Height/2-strSize.Height/2),strSize.Width,strSize.Height);
										}
										break;
									case DisplayCaptions.Outside:
										if(CurrentChannel<ChannelCaptions.Length)
										{
											// Outside captions fill the LeftMargin-wide strip to
											// the left of the bar, which is why the
											// DisplayCaptionsType setter widens a small
											// LeftMargin.
											captionsRect=new RectangleF(rect.Left-LeftMargin,Convert.ToInt32(rect.Top+rect.Height/2-strSize.Height/2),LeftMargin,strSize.Height);
										}
										break;
								}
								break;
							case ChartType.VerticalChart:
								switch(DisplayCaptionsType)
								{
									case DisplayCaptions.Inside:
										if(CurrentChannel<ChannelCaptions.Length)
										{
											captionsRect=new RectangleF(rect.Left,Convert.ToInt32(rect.Bottom-strSize.Height-2),rect.Width,strSize.Height);
										}
										break;
									case DisplayCaptions.Outside:
										if(CurrentChannel<ChannelCaptions.Length)
										{
											captionsRect=new RectangleF(rect.Left,rect.Bottom,rect.Width,strSize.Height);
										}
										break;
								}
								break;
							case ChartType.PieChart:
								if(CurrentChannel<ChannelCaptions.Length && ShowCaptions==true)
								{
									int xx=Convert.ToInt32(rect.Left+rect.Width/2-strSize.Width/2);
									int yy=Convert.ToInt32(rect.Top+rect.Height/2-strSize.Height/2);
									int ww=Convert.ToInt32(strSize.Width+5);
									int hh=Convert.ToInt32(strSize.Height+5);

									// The pie caption box is kept inside the drawing area. When
									// the box is larger than the area, the right and bottom clamps
									// win over the left and top ones.
									if(xx<0)
										xx=0;
									if(yy<0)
										yy=0;
									if(xx+ww>drawRectangle.Width)
										xx=drawRectangle.Width-ww;
									if(yy+hh>drawRectangle.Height)
										yy=drawRectangle.Height-hh;

									captionsRect=new RectangleF(xx,yy,ww,hh);

									if(DisplayCaptionsType==DisplayCaptions.Outside)
									{
										Brush boxBrush=new SolidBrush(this.SecondaryColor);
										Pen boxPen=new Pen(this.ForeColor);
										g.FillRectangle(boxBrush,captionsRect);
										g.DrawRectangle(boxPen,captionsRect.X,captionsRect.Y,captionsRect.Width,captionsRect.Height);
										boxBrush.Dispose();
										boxPen.Dispose();
									}
								}
								break;
						}

						Brush textBrush=new SolidBrush(this.ForeColor);
						g.DrawString(caption,this.Font,textBrush,captionsRect,dStringFormat);
						textBrush.Dispose();
						stringFormat.Dispose();
						dStringFormat.Dispose();

					}
				}
			}
			return captionsRect;
		}


		/// <summary>
		/// Private function that draws chart's value.
		/// </summary>
		/// <param name="g">Graphics object to draw to.</param>
		/// <param name="rect">Rectangle that determines channel's dimentions.</param>
		private void DrawValues(Graphics g,Rectangle rect,RectangleF captionRect)
		{
			if(ShowValues==false)
				return;

			string str=this.fValues[CurrentChannel].ToString() + ValuesUnits;
			
			StringFormat stringFormat = new StringFormat(StringFormatFlags.MeasureTrailingSpaces);
			SizeF strSize=g.MeasureString(str,this.Font,rect.Width,stringFormat);

			StringFormat dStringFormat=new StringFormat();
			dStringFormat.Alignment=CaptionsAlignment;

			RectangleF valueRect=new RectangleF(0,0,1,1);

			switch(Type)
			{
				case ChartType.HorizontalChart:
					switch(DisplayCaptionsType)
					{
						case DisplayCaptions.Inside:
							if(CurrentChannel<ChannelCaptions.Length)
							{
								// Inside, the value sits 5 px in from the bar's end. Outside, it
								// sits just past the bar's end in a LeftMargin-wide box.
								valueRect=new RectangleF(rect.Right-strSize.Width-5,Convert.ToInt32(rect.Top+rect.Height/2-strSize.Height/2),strSize.Width,strSize.Height);
							}
							break;
						case DisplayCaptions.Outside:
							if(CurrentChannel<ChannelCaptions.Length)
							{
								valueRect=new RectangleF(rect.Right,Convert.ToInt32(rect.Top+rect.Height/2-strSize.Height/2),LeftMargin,strSize.Height);
							}
							break;
					}
					break;
				case ChartType.VerticalChart:
					switch(DisplayCaptionsType)
					{
						case DisplayCaptions.Inside:
							if(CurrentChannel<ChannelCaptions.Length)
							{
								valueRect=new RectangleF(rect.Left,Convert.ToInt32(rect.Top+2),rect.Width,strSize.Height);
							}
							break;
						case DisplayCaptions.Outside:
							if(CurrentChannel<ChannelCaptions.Length)
							{
								// Outside, the value sits just above the bar's top, and the
								// caption goes below the baseline.
								valueRect=new RectangleF(rect.Left,rect.Top-strSize.Height-2,rect.Width,strSize.Height);
							}
							break;
					}
					break;
			}


			// A value whose box overlaps the caption is not drawn.
			Brush textBrush=new SolidBrush(this.ForeColor);
			if(captionRect.IntersectsWith(valueRect)==false)
				g.DrawString(str,this.Font,textBrush,valueRect,dStringFormat);
			textBrush.Dispose();
			stringFormat.Dispose();
			dStringFormat.Dispose();
		}


		/// <summary>
		/// Private function, that draws one pie chart's  segment.
		/// </summary>
		/// <param name="g">Graphics object.</param>
		/// <param name="x">Left position of chart.</param>
		/// <param name="y">Top position of chart.</param>
		/// <param name="start_angle">Start angle of each segment.</param>
		/// <param name="sweep_angle">Sweep angle of each segment.</param>
		///<param name="spacing">Space between segments in degrees.</param>
		private void DrawPieSegment(Graphics g,int x,int y,int start_angle,int sweep_angle,int spacing)
		{
			double dx=x;
			double dy=y;
			double cX;
			double cY;
			double offsetX;
			double offsetY;
			Rectangle r1;
			Brush b;

			// The pie's size comes from the drawing area minus the margins, and spacing is taken
			// off both sides to leave room for the outward offset.

			// determine x-y , witdh and height of pie chart segment
			cX=drawRectangle.Width-2*LeftMargin-2*spacing;
			cY=drawRectangle.Height-2*TopMargin-2*spacing;
			// The longer side is shrunk to the shorter one so the pie stays round, and the pie is
			// centred along the longer axis. For a 448 by 256 control with margins 50 and spacing
			// 3, 342 by 150 becomes 150 by 150, and dx moves right by 96.
			if(cY<cX)
			{
				dx=dx+cX/2-cY/2;
				cX=cY;
			}
			else
			{
				dy=dy+cY/2-cX/2;
				cY=cX;
			}

			// start_angle + sweep_angle/2 is the segment's bisector in whole degrees. The segment
			// is pushed out along it by spacing pixels, which opens the gaps. Start 26 with sweep
			// 46 gives 49 degrees.
			offsetX= spacing*System.Math.Cos((start_angle + sweep_angle / 2) * Math.PI/180);
			offsetY= spacing*System.Math.Sin((start_angle + sweep_angle / 2) * Math.PI/180); 
			r1 = new Rectangle(Convert.ToInt32(dx+offsetX),Convert.ToInt32(dy+offsetY),Convert.ToInt32(cX),Convert.ToInt32(cY));

			b=GetCurrentBrush(r1);

			// draw shadow
			if(DropsShadow==true)
			{
				// ShadowOpacity 0-100 maps to alpha 0-250, so 50 gives 125. Color.FromArgb throws
				// for an alpha outside 0..255, which happens for opacities below 0 or above 102.
				Color pieShadowColor=Color.FromArgb(Convert.ToInt32(ShadowOpacity*2.5),ShadowColor);
				Brush pieShadowBrush=new SolidBrush(pieShadowColor);

				// The shadow is offset right and up by ShadowDistance and filled first, so the
				// segment is painted over it.
				g.FillPie(pieShadowBrush,new Rectangle(r1.Left+fShadowDistance,r1.Top-fShadowDistance,r1.Width,r1.Height),start_angle,sweep_angle);
				pieShadowBrush.Dispose();
			}

			g.FillPie(b,r1,start_angle,sweep_angle);
			b.Dispose();

			// draw outline of pie chart segment
			if(this.Outline==true)
			{
				Pen p=new Pen(ForeColor);
				g.DrawPie(p,r1,start_angle,sweep_angle);
				p.Dispose();
			}



			// drawing captions

			double radius=cX/2;
			// The caption box for a segment is the bounding box of the two arc end points and the
			// centre. DrawCaptions centres the text inside it.
			double pX1=radius * Math.Cos(start_angle*Math.PI/180)+ r1.Left + r1.Width/2;
			double pY1=radius * Math.Sin(start_angle*Math.PI/180)+ r1.Top+ r1.Height/2;

			double pX2=radius * Math.Cos((start_angle+sweep_angle)*Math.PI/180)+ r1.Left + r1.Width/2;
			double pY2=radius * Math.Sin((start_angle+sweep_angle)*Math.PI/180)+ r1.Top+ r1.Height/2;

			double pX3=r1.Left + r1.Width/2;
			double pY3=r1.Top + r1.Height/2;


			if(DisplayCaptionsType==DisplayCaptions.Outside)
			{
				// For outside captions the third point moves to twice the radius along the
				// bisector, which pulls the box out past the rim.
				pX3=2*radius * Math.Cos((start_angle+sweep_angle/2.0)*Math.PI/180)+ r1.Left + r1.Width/2;
				pY3=2*radius * Math.Sin((start_angle+sweep_angle/2.0)*Math.PI/180)+ r1.Top+ r1.Height/2;
			}

			double minX=Math.Min(pX1,Math.Min(pX2,pX3));
			double minY=Math.Min(pY1,Math.Min(pY2,pY3));
			double sizeCX=Math.Max(pX1,Math.Max(pX2,pX3))-Math.Min(pX1,Math.Min(pX2,pX3));
			double sizeCY=Math.Max(pY1,Math.Max(pY2,pY3))-Math.Min(pY1,Math.Min(pY2,pY3));

			Rectangle r2=new Rectangle(Convert.ToInt32(minX),Convert.ToInt32(minY),Convert.ToInt32(sizeCX),Convert.ToInt32(sizeCY));

			this.DrawCaptions(g,r2);
		}


		/// <summary>
		/// Private function that draw bar of chart (excepting pie chart).
		/// </summary>
		/// <param name="g">Graphics object to draw.</param>
		/// <param name="rect">Rectangle to fill with color.</param>
		private void DrawBar(Graphics g,Rectangle rect)
		{
			// The brush spans the whole drawing area, not the bar, so each bar shows the part of
			// the gradient lying under it.
			Brush b=GetCurrentBrush(drawRectangle);

			// draw shadow
			if(DropsShadow==true)
			{
				Color barShadowColor=Color.FromArgb(Convert.ToInt32(ShadowOpacity*2.5),ShadowColor);
				Brush shadowBrush=new SolidBrush(barShadowColor);

				g.FillRectangle(shadowBrush,new Rectangle(rect.Left+fShadowDistance,rect.Top-fShadowDistance,rect.Width,rect.Height));
				shadowBrush.Dispose();
			}
			g.FillRectangle(b,rect);
			b.Dispose();

			// outline rectangle
			if(this.Outline==true)
			{
				Pen p=new Pen(ForeColor);
				g.DrawRectangle(p,rect);
				p.Dispose();
			}
		}


		/// <summary>
		/// Private function, that draws vertical chart with specified values.
		/// </summary>
		/// <param name="g1">Graphics object.</param>
		private void DrawVertical(Graphics g1)
		{
			if(NumberOfChannels>fValues.Length)
			{
				NumberOfChannels=fValues.Length;
			}

			int stepCounter=0;


			// at first we need to determine maxValue in the drawn channels to compare with; it
			// starts at 1, so with no positive value the bars have no height
			double maxValue=1;
			for(int i=0;i<NumberOfChannels;i++)
			{
				if(maxValue<fValues[i])
					maxValue=fValues[i];
			}


			int channelWidth=(drawRectangle.Width-LeftMargin*2)/NumberOfChannels;
			int barWidth=channelWidth;

			switch(fSpacing)
			{
				case ChartSpace.Small:
					barWidth=channelWidth-(barWidth/5);
					break;
				case ChartSpace.Medium:
					barWidth=channelWidth-(barWidth/3);
					break;
				case ChartSpace.Large:
					barWidth=channelWidth-(barWidth/2);
					break;
			}

			int spaceCh=(fGroupSize-1)*NumberOfChannels/fGroupSize;
			// Widens bars the same way as the horizontal layout, but without the 2 px allowance
			// and divided by the channel count.
			double dblSpace=(channelWidth-barWidth)*spaceCh;
			dblSpace=dblSpace/NumberOfChannels;
			barWidth =barWidth+Convert.ToInt32(dblSpace);
			channelWidth=channelWidth+Convert.ToInt32(dblSpace);

			// now draw channels
			int k=0;

			RectangleF captionRect;

			for(int i=0;i<NumberOfChannels;i++)
			{
				double dblHeight=((drawRectangle.Height-TopMargin*2)*fValues[i])/maxValue;
				// Bars stand on a baseline TopMargin above the drawing area's bottom and grow
				// upward by value/max of the height between the margins.
				Rectangle r=new Rectangle(LeftMargin+k,drawRectangle.Height-Convert.ToInt32(dblHeight)-TopMargin,barWidth,Convert.ToInt32(dblHeight));

				stepCounter++;

				if(stepCounter==fGroupSize)
				{
					k=k+channelWidth;
					stepCounter=0;
				}
				else
				{
					k=k+barWidth+1;
				}

				DrawBar(g1,r);

				captionRect=DrawCaptions(g1,r);
				DrawValues(g1,r,captionRect);

				this.CurrentChannel++;
			}
		}



		/// <summary>
		/// Private function, that draws pie chart's.
		/// </summary>
		/// <param name="g1">Graphics object.</param>
		private void DrawPie(Graphics g1)
		{
			if(NumberOfChannels>fValues.Length)
			{
				NumberOfChannels=fValues.Length;
			}


			// at first we need to determine the sum of the drawn channels
			double sum=0;
			for(int i=0;i<NumberOfChannels;i++)
			{
				sum=sum+fValues[i];
			}
			// a zero sum gives every segment a zero angle
			if(sum==0)
				sum=1;

			
			int spacing=0;

			switch(fSpacing)
			{
				case ChartSpace.Small:
					spacing=3;
					break;
				case ChartSpace.Medium:
					spacing=5;
					break;
				case ChartSpace.Large:
					spacing=9;
					break;
			}


			int hStartAngle=0;
			for(int i=0;i<NumberOfChannels;i++)
			{
				// Each segment gets its share of 360 degrees, less one gap per channel. For
				// example, values 10,20,30,40,50 (sum 150) with Small spacing (3) give
				// (360-15)*10/150 = 23 degrees for the first segment.
				double angle=(360-spacing*NumberOfChannels)*fValues[i]/sum;

				DrawPieSegment(g1,LeftMargin,TopMargin,hStartAngle,Convert.ToInt32(angle),spacing);

				// The next segment starts after this one's rounded sweep plus the gap. In the
				// example above, the second segment starts at 23+3 = 26 degrees.
				hStartAngle=hStartAngle+Convert.ToInt32(angle);
				hStartAngle=hStartAngle+spacing;
				this.CurrentChannel++;
			}
		}


	}



	#region Enumerations

	/// <summary>
	/// Chart Type
	/// </summary>
	public enum ChartType 
	{
		///<summary>Pie chart type.</summary>
		PieChart = 1,
		///<summary>Vertical chart type.</summary>
		VerticalChart = 2,
		///<summary>Horizontal chart type.</summary>
		HorizontalChart = 4
	}

	/// <summary>
	/// Displaing captions type.
	/// </summary>
	public enum DisplayCaptions 
	{
		///<summary>Inside chart.</summary>
		Inside = 1,
		///<summary>Outside chart.</summary>
		Outside = 2
	}

	/// <summary>
	/// Chart fill type.
	/// </summary>
	public enum ChartFill 
	{
		///<summary>Filled with solid color.</summary>
		Solid = 1,
		///<summary>filled with gradients.</summary>
		Gradient = 2,
		///<summary>filled with different colors.</summary>
		DifferentColors = 4,
		///<summary>filled with different gradients.</summary>
		DifferentGradients = 8,
		///<summary>filled with color array.</summary>
		ColorsArray = 16,
		///<summary>filled with gradient of color array.</summary>
		ColorsArrayGradient = 32
	}

	/// <summary>
	/// Chart space type.
	/// </summary>
	public enum ChartSpace 
	{
		///<summary>no spaces.</summary>
		NoSpace = 1,
		///<summary>small spaces between chart's bars.</summary>
		Small = 2,
		///<summary>medium spaces between chart's bars.</summary>
		Medium = 4,
		///<summary>large spaces between chart's bars.</summary>
		Large = 8
	}


	/// <summary>
	/// Chart's gradient direction type.
	/// </summary>
	public enum GradientDirection 
	{
		///<summary>Parallel direction of gradiant.</summary>
		Parallel = 1,
		///<summary>Perpendicular direction of gradiant.</summary>
		Perpendicular = 2
	}

	#endregion

}
