/*
 * Renders ChartsControl through SaveToFile into a temp file and reloads it as a Bitmap. It then
 * checks exact pixels at positions worked out from the layout arithmetic, along with property
 * rules such as copying, padding and range checks. Plain builds a chart whose only coloured pixels
 * are flat Main or Secondary shapes over white. Most tests change one setting at a time on such a
 * chart and save again, so each assertion isolates that setting's effect.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using EVBENIA.Charts;
using Xunit;

namespace EVBENIA.Tests
{
	/// <summary>
	/// Pixels are read where the control's own layout arithmetic puts its bars. The default
	/// control is 448x256 with margins 50 and five values 10 to 50; on a horizontal chart with
	/// Small spacing bar i spans rows 175-31i to 199-31i, from x=50 to 50+69.6(i+1).
	/// </summary>
	public class ChartsControlTests
	{
		/// <summary>
		/// Red and blue differ fully in two channels, so Distance clearly tells which end of a
		/// gradient a pixel is nearer.
		/// </summary>
		static readonly Color Main = Color.Red, Secondary = Color.Blue;

		/// <summary>
		/// With shadow, outline, captions and values off, only flat fill colour lies over white, so
		/// exact-colour checks are not disturbed by edges or text.
		/// </summary>
		static ChartsControl Plain(ChartType type)
		{
			ChartsControl chart = new ChartsControl();
			chart.BackColor = Color.White;
			chart.Type = type;
			chart.Fill = ChartFill.Solid;
			chart.MainColor = Main;
			chart.SecondaryColor = Secondary;
			chart.DropsShadow = false;
			chart.Outline = false;
			chart.ShowCaptions = false;
			chart.ShowValues = false;
			return chart;
		}

		/// <summary>
		/// The copy is made before the loaded Bitmap is disposed, because GDI+ keeps a file locked
		/// while a Bitmap loaded from its path is alive; that lets File.Delete in finally succeed.
		/// The caller owns and disposes the returned copy.
		/// </summary>
		internal static Bitmap Save(ChartsControl chart, int width, int height, ImageFormat format)
		{
			string file = Path.GetTempFileName();
			try
			{
				chart.SaveToFile(file, format, width, height);
				using (Bitmap saved = new Bitmap(file))
					return new Bitmap(saved);
			}
			finally
			{
				File.Delete(file);
			}
		}

		static Bitmap Save(ChartsControl chart)
		{
			return Save(chart, chart.Width, chart.Height, ImageFormat.Png);
		}

		/// <summary>
		/// Compares ARGB exactly, so alpha counts too; for example, a 300x30 area holds 9000 pixels
		/// to test.
		/// </summary>
		internal static int Count(Bitmap bmp, Rectangle area, Color color)
		{
			int n = 0;
			for (int x = area.Left; x < area.Right; x++)
				for (int y = area.Top; y < area.Bottom; y++)
					if (bmp.GetPixel(x, y).ToArgb() == color.ToArgb())
						n++;
			return n;
		}

		/// <summary>
		/// Sums per-channel differences and ignores alpha, giving 0 to 765; red to blue is
		/// 255+0+255 = 510.
		/// </summary>
		internal static int Distance(Color a, Color b)
		{
			return Math.Abs(a.R - b.R) + Math.Abs(a.G - b.G) + Math.Abs(a.B - b.B);
		}

		static bool Is(Bitmap bmp, int x, int y, Color color)
		{
			return bmp.GetPixel(x, y).ToArgb() == color.ToArgb();
		}

		/// <summary>
		/// The leftmost dark (text) pixel in the area, or -1.
		/// </summary>
		static int FirstDarkX(Bitmap bmp, Rectangle area)
		{
			// Scans whole columns before moving right, so the first hit is the smallest x. White
			// and the pure red and blue fills have brightness 1.0 and 0.5, both above the 0.4 cut.
			for (int x = area.Left; x < area.Right; x++)
				for (int y = area.Top; y < area.Bottom; y++)
					if (bmp.GetPixel(x, y).GetBrightness() < 0.4f)
						return x;
			return -1;
		}

		[Fact]
		public void EachTypeDrawsItsShapesWhereTheLayoutPutsThem()
		{
			using (Bitmap bmp = Save(Plain(ChartType.HorizontalChart)))
			{
				// The longest value reaches the right margin, the shortest a fifth of the way.
				Assert.True(Is(bmp, 396, 63, Main) && !Is(bmp, 402, 63, Main));
				Assert.True(Is(bmp, 118, 187, Main) && !Is(bmp, 124, 187, Main));
			}
			using (Bitmap bmp = Save(Plain(ChartType.VerticalChart)))
			{
				// 69 px slots, 56 px bars; the longest reaches the top margin.
				Assert.True(Is(bmp, 354, 52, Main) && !Is(bmp, 354, 47, Main));
				Assert.True(Is(bmp, 78, 178, Main) && !Is(bmp, 78, 172, Main));
			}
			using (Bitmap bmp = Save(Plain(ChartType.PieChart)))
			{
				// A 150 px pie centred at about (221,125); its top lies at y 47.
				Assert.True(Is(bmp, 263, 133, Main));
				Assert.True(Is(bmp, 222, 52, Main) && !Is(bmp, 222, 44, Main));
				Assert.False(Is(bmp, 310, 125, Main));
			}
		}

		[Fact]
		public void SavingAtAnotherSizeLaysTheVerticalBarsAndThePieOutForThatSize()
		{
			// 600x400: the tallest bar spans rows 50 to 349 at x 450 to 529, and the pie is 294 px
			// across, centred near (297,197).
			ChartsControl chart = Plain(ChartType.VerticalChart);
			using (Bitmap bmp = Save(chart, 600, 400, ImageFormat.Png))
			{
				// Probes just inside and just outside each end of the tallest bar: rows 53 and 347
				// are inside, rows 47 and 353 are outside.
				Assert.True(Is(bmp, 490, 53, Main) && !Is(bmp, 490, 47, Main));
				Assert.True(Is(bmp, 490, 347, Main) && !Is(bmp, 490, 353, Main));
			}
			// The same object is reused, so only Type differs from the vertical save.
			chart.Type = ChartType.PieChart;
			using (Bitmap bmp = Save(chart, 600, 400, ImageFormat.Png))
			{
				// The pie's radius of 147 puts its top near 197-147 = 50, its bottom near 344 and
				// its left edge near 150. Each of these lies between its inside and outside probe.
				Assert.True(Is(bmp, 298, 53, Main) && !Is(bmp, 298, 44, Main));
				Assert.True(Is(bmp, 296, 341, Main) && !Is(bmp, 296, 351, Main));
				Assert.True(Is(bmp, 152, 196, Main) && !Is(bmp, 143, 196, Main));
			}
		}

		[Fact]
		public void FillsTakeTheirColoursInTurnAndGradientsRunAlongTheirDirection()
		{
			ChartsControl chart = Plain(ChartType.HorizontalChart);
			chart.Colors = new Color[] { Color.Lime, Color.Yellow, Color.Magenta };
			// Rows 187, 156, 125, 94 and 63 lie in bars 0 to 4 (175-31i to 199-31i). Solid ignores
			// Colors, so both bars stay Main.
			using (Bitmap bmp = Save(chart))
				Assert.True(Is(bmp, 60, 187, Main) && Is(bmp, 60, 156, Main));

			chart.Fill = ChartFill.DifferentColors;
			// DifferentColors alternates Main and Secondary from bar 0 upward.
			using (Bitmap bmp = Save(chart))
				Assert.True(Is(bmp, 60, 187, Main) && Is(bmp, 60, 156, Secondary) && Is(bmp, 60, 125, Main));

			// The fourth bar wraps round to Colors[0].
			chart.Fill = ChartFill.ColorsArray;
			// Bar i takes Colors[i % 3], so bars 2, 3 and 4 use entries 2, 0 and 1.
			using (Bitmap bmp = Save(chart))
				Assert.True(Is(bmp, 60, 125, Color.Magenta) && Is(bmp, 60, 94, Color.Lime) && Is(bmp, 60, 63, Color.Yellow));

			// The gradient spans the whole drawing area, so the longest bar shows both ends.
			chart.Fill = ChartFill.Gradient;
			using (Bitmap bmp = Save(chart))
			{
				// x 52 and x 396 lie just inside the two ends of bar 4, which is the longest bar.
				Assert.True(Distance(bmp.GetPixel(52, 63), Main) < Distance(bmp.GetPixel(52, 63), Secondary));
				Assert.True(Distance(bmp.GetPixel(396, 63), Secondary) < Distance(bmp.GetPixel(396, 63), Main));
			}
			chart.FillGradientDirection = GradientDirection.Perpendicular;
			// Across the bar the colour is the same along a row, so two points of one row differ
			// by less than 6 in summed RGB.
			using (Bitmap bmp = Save(chart))
				Assert.True(Distance(bmp.GetPixel(52, 63), bmp.GetPixel(396, 63)) < 6);

			chart.FillGradientDirection = GradientDirection.Parallel;
			// Alternate bars reverse the gradient: bar 0 starts near Secondary at its left end,
			// and bar 1 starts near Main.
			chart.Fill = ChartFill.DifferentGradients;
			using (Bitmap bmp = Save(chart))
			{
				Assert.True(Distance(bmp.GetPixel(52, 187), Secondary) < Distance(bmp.GetPixel(52, 187), Main));
				Assert.True(Distance(bmp.GetPixel(52, 156), Main) < Distance(bmp.GetPixel(52, 156), Secondary));
			}
			// The test expects each bar to run from its Colors entry toward Main. Bar 1 starts
			// near Colors[1], and the far end of bar 4 is nearer Main.
			chart.Fill = ChartFill.ColorsArrayGradient;
			using (Bitmap bmp = Save(chart))
			{
				Assert.True(Distance(bmp.GetPixel(52, 156), Color.Yellow) < Distance(bmp.GetPixel(52, 156), Main));
				Assert.True(Distance(bmp.GetPixel(396, 63), Main) < Distance(bmp.GetPixel(396, 63), Color.Yellow));
			}
		}

		[Fact]
		public void CaptionsAndValuesGoInsideOrOutsideTheBarsAsAligned()
		{
			ChartsControl chart = Plain(ChartType.HorizontalChart);
			chart.ChannelCaptions = new string[] { "a", "b", "c", "d", "e" };
			chart.ShowCaptions = true;
			chart.ShowValues = true;
			// Both areas cover rows 170 to 203 around bar 0. margin is the strip left of x 50, and
			// pastFirstBar starts just after bar 0 ends at 119.6. With the default Inside display,
			// neither area holds text.
			Rectangle margin = new Rectangle(0, 170, 49, 34), pastFirstBar = new Rectangle(122, 170, 50, 34);
			using (Bitmap bmp = Save(chart))
				Assert.True(FirstDarkX(bmp, margin) == -1 && FirstDarkX(bmp, pastFirstBar) == -1);

			chart.DisplayCaptionsType = DisplayCaptions.Outside;
			chart.CaptionsAlignment = StringAlignment.Near;
			using (Bitmap bmp = Save(chart))
			{
				// Near alignment starts the caption at the control's left edge, and the value
				// label then appears past the bar's end.
				Assert.InRange(FirstDarkX(bmp, margin), 0, 10);
				Assert.NotEqual(-1, FirstDarkX(bmp, pastFirstBar));
			}
			chart.CaptionsAlignment = StringAlignment.Far;
			// Far alignment pushes the caption against the bar's start at x 50.
			using (Bitmap bmp = Save(chart))
				Assert.InRange(FirstDarkX(bmp, margin), 35, 48);

			chart.ShowCaptions = false;
			chart.ShowValues = false;
			using (Bitmap bmp = Save(chart))
				Assert.True(FirstDarkX(bmp, margin) == -1 && FirstDarkX(bmp, pastFirstBar) == -1);
		}

		[Fact]
		public void ShadowsOutlineSpacingGroupingAndBackgroundImageChangeTheDrawing()
		{
			ChartsControl chart = Plain(ChartType.HorizontalChart);
			using (Bitmap bmp = Save(chart))
			{
				// Bar 4's top row is 51, so without a shadow row 50 is still white (R 255).
				Assert.True(bmp.GetPixel(200, 50).R > 200 && Is(bmp, 200, 51, Main));
				// Rows 202 and 171 fall in the Small-spacing gaps below bar 0 (which ends at 199)
				// and bar 1 (which ends at 168).
				Assert.False(Is(bmp, 60, 202, Main) || Is(bmp, 60, 171, Main));
			}

			// The shadow lies 2 px up and right of each bar; the outline is drawn on its edge.
			chart.DropsShadow = true;
			chart.Outline = true;
			using (Bitmap bmp = Save(chart))
				Assert.True(bmp.GetPixel(200, 50).R < 160 && !Is(bmp, 200, 51, Main));

			// No Space fills the whole 31 px slot; Group Size 2 sets a group's bars 1 px apart.
			chart = Plain(ChartType.HorizontalChart);
			chart.Spacing = ChartSpace.NoSpace;
			using (Bitmap bmp = Save(chart))
				Assert.True(Is(bmp, 60, 202, Main));
			chart.Spacing = ChartSpace.Small;
			chart.GroupSize = 2;
			using (Bitmap bmp = Save(chart))
				Assert.True(Is(bmp, 60, 171, Main));

			// An all-orange background the size of the control. The strip at rows 10 to 39 lies
			// above the bars, and more than 4500 of its 9000 pixels must stay orange.
			using (Bitmap image = new Bitmap(chart.Width, chart.Height))
			{
				using (Graphics g = Graphics.FromImage(image))
					g.Clear(Color.Orange);
				chart.BackgroundImage = image;
				using (Bitmap bmp = Save(chart))
					Assert.True(Count(bmp, new Rectangle(100, 10, 300, 30), Color.Orange) > 4500);
			}
		}

		[Fact]
		public void SaveToFileWritesTheGivenFormatAtTheGivenSize()
		{
			ChartsControl chart = Plain(ChartType.VerticalChart);
			string file = Path.GetTempFileName();
			// Both saves reuse one temp file, so the PNG bytes are read before the BMP overwrites
			// them.
			chart.SaveToFile(file, ImageFormat.Png, 320, 240);
			byte[] png = File.ReadAllBytes(file);
			chart.SaveToFile(file, ImageFormat.Bmp, 160, 120);
			byte[] bmp = File.ReadAllBytes(file);
			using (Bitmap saved = new Bitmap(new MemoryStream(png)))
				Assert.Equal(new Size(320, 240), saved.Size);
			File.Delete(file);
			// Checks the file signatures: PNG files start with 0x89 followed by "PNG", and BMP
			// files start with "BM".
			Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, new[] { png[0], png[1], png[2], png[3] });
			Assert.Equal("BM", "" + (char)bmp[0] + (char)bmp[1]);
		}

		[Fact]
		public void ZeroValuesDrawNoBarsAndHiddenChannelsCountNeitherInTheScaleNorInThePie()
		{
			foreach (ChartType type in new[] { ChartType.HorizontalChart, ChartType.VerticalChart, ChartType.PieChart })
			{
				ChartsControl zero = Plain(type);
				// With all-zero values, no Main pixel may appear in any chart type. The empty
				// array below is saved only to show it does not throw.
				zero.Values = new int[5];
				using (Bitmap bmp = Save(zero))
					Assert.Equal(0, Count(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height), Main));
				zero.Values = new int[0];
				Save(zero).Dispose();
			}

			// Two channels of 10..50: the longer bar (20) reaches the right margin, and the two
			// segments go round the whole pie.
			ChartsControl chart = Plain(ChartType.HorizontalChart);
			// If the hidden channels (30 to 50) set the scale, bar 1 would end near 50+348*20/50 =
			// 189 and miss x 390.
			chart.NumberOfChannels = 2;
			using (Bitmap bmp = Save(chart))
				Assert.True(Is(bmp, 390, 80, Main));
			chart.Type = ChartType.PieChart;
			using (Bitmap bmp = Save(chart))
				Assert.True(Is(bmp, 171, 125, Main));
		}

		[Fact]
		public void ValuesAndColorsAreCopiedAndGrowingTheChannelsPadsWithZerosAndCaptions()
		{
			ChartsControl chart = new ChartsControl();
			// Growing from 5 to 7 channels appends 0 values and "Channel n" captions.
			chart.NumberOfChannels = 7;
			Assert.Equal(new[] { 10, 20, 30, 40, 50, 0, 0 }, chart.Values);
			Assert.Equal(new[] { "Channel 0", "Channel 1", "Channel 2", "Channel 3", "Channel 4", "Channel 5", "Channel 6" }, chart.ChannelCaptions);
			chart.ChannelCaptions = new[] { "a" };
			// A caption array shorter than the channel count is padded to the count and keeps its
			// own entries.
			chart.NumberOfChannels = 8;
			Assert.Equal("a", chart.ChannelCaptions[0]);
			Assert.Equal(8, chart.ChannelCaptions.Length);

			int[] values = { 1, 2, 3 };
			Color[] colors = { Color.Red };
			chart.Values = values;
			chart.Colors = colors;
			// The caller's arrays are changed after assignment; the chart must still hold 1 and
			// Red, so its setters keep their own copies.
			values[0] = 99;
			colors[0] = Color.Green;
			Assert.Equal(1, chart.Values[0]);
			Assert.Equal(Color.Red, chart.Colors[0]);
		}

		[Fact]
		public void GroupSizeOutsideOneToChannelsThrowsAndKeepsTheOldSize()
		{
			ChartsControl chart = new ChartsControl();
			chart.GroupSize = 5;
			// The valid range is 1 to NumberOfChannels (5 here). Assert.Throws<Exception> passes
			// only for the exact type Exception, not a subclass.
			Assert.Throws<Exception>(() => chart.GroupSize = 6);
			Assert.Throws<Exception>(() => chart.GroupSize = 0);
			Assert.Equal(5, chart.GroupSize);
		}

		[Fact]
		public void MainColorEqualToBackColorIsIgnoredAndOutsideCaptionsWidenASmallLeftMargin()
		{
			ChartsControl chart = new ChartsControl();
			chart.BackColor = Color.White;
			chart.MainColor = Color.Red;
			// A MainColor equal to BackColor is rejected, and Red remains.
			chart.MainColor = Color.White;
			Assert.Equal(Color.Red, chart.MainColor);

			chart.LeftMargin = 30;
			// On a horizontal chart, Outside captions raise a 30 px left margin to 80. A second
			// set leaves it at 80, not 130, and a vertical chart leaves it at 30.
			chart.DisplayCaptionsType = DisplayCaptions.Outside;
			Assert.Equal(80, chart.LeftMargin);
			chart.DisplayCaptionsType = DisplayCaptions.Outside;
			Assert.Equal(80, chart.LeftMargin);

			chart.Type = ChartType.VerticalChart;
			chart.LeftMargin = 30;
			chart.DisplayCaptionsType = DisplayCaptions.Outside;
			Assert.Equal(30, chart.LeftMargin);
		}
	}
}
