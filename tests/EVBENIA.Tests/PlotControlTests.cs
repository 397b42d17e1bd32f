/*
 * Tests PlotControl by drawing it into a bitmap and checking pixel colours at points mapped from
 * data coordinates. The nested Probe subclass exposes the control's protected coordinate mapping
 * and mouse handlers, so tests can sample pixels and drive drags without a window. The tests cover
 * lines, histograms, notes, ZoomBounds, Clear, dragging, the hint, and how limits and steps are
 * validated. Colour distance and pixel counts come from the helpers Distance and Count on
 * ChartsControlTests.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EVBENIA.Plot;
using Xunit;

namespace EVBENIA.Tests
{
	public class PlotControlTests
	{
		/// <summary>
		/// Reaches the control's own coordinate mapping and mouse events.
		/// </summary>
		class Probe : PlotControl
		{
			public Probe()
			{
				// A fixed size keeps pixel positions the same from run to run.
				this.Size = new Size(400, 300);
			}

			/// <summary>
			/// Turns a data point into the pixel where the control draws it, so bitmaps can be
			/// sampled at data coordinates.
			/// </summary>
			public Point At(double x, double y)
			{
				return GetDisplayValue(x, y);
			}

			public Bitmap Draw()
			{
				// The caller owns and disposes the returned bitmap.
				Bitmap bmp = new Bitmap(Width, Height);
				DrawToBitmap(bmp, new Rectangle(0, 0, Width, Height));
				return bmp;
			}

			public void Down(int x, int y)
			{
				// These helpers call the protected handlers directly with the left button, so no
				// real input or message loop is needed.
				OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
			}

			public void Move(int x, int y)
			{
				OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, y, 0));
			}

			public void Up(int x, int y)
			{
				OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
			}

			/// <summary>
			/// Pixels per data unit, from the mapping itself.
			/// </summary>
			public double PixelsPerX
			{
				// Divides the pixel span of the whole X range by its data span. For example, ends
				// 350 pixels apart over 0..10 give 35.
				get { return (At(EndX, StartY).X - At(StartX, StartY).X) / (EndX - StartX); }
			}

			public double PixelsPerY
			{
				// The operands are in the reverse order to X, so the result is positive when
				// larger Y values are drawn higher up.
				get { return (At(StartX, StartY).Y - At(StartX, EndY).Y) / (EndY - StartY); }
			}
		}

		static bool Is(Bitmap bmp, Point p, Color color)
		{
			// Compares ARGB values, because Color equality also compares names and a pixel read
			// back from a bitmap never equals a named colour.
			return bmp.GetPixel(p.X, p.Y).ToArgb() == color.ToArgb();
		}

		[Fact]
		public void PlotDrawsLinesInTheirColoursWhereTheAxesPutThem()
		{
			Probe plot = new Probe();
			// A red horizontal line at y = 5, a default black vertical line at x = 2 from the
			// PointF overload, and a blue-to-lime gradient line.
			plot.Plot(new double[] { 0, 10 }, new double[] { 5, 5 }, Color.Red, 0.3);
			plot.Plot(new PointF[] { new PointF(2, 0), new PointF(2, 10) });
			plot.Plot(new double[] { 6, 9 }, new double[] { 1, 9 }, Color.Blue, Color.Lime, 0.3);
			using (Bitmap bmp = plot.Draw())
			{
				Assert.True(Is(bmp, plot.At(5, 5), Color.Red));
				// One unit above the line lies outside its 0.3 width.
				Assert.False(Is(bmp, plot.At(5, 6), Color.Red));
				Assert.True(Is(bmp, plot.At(2, 8), Color.Black));
				// HighColor at the top of the gradient line, LowColor at its foot.
				Color top = bmp.GetPixel(plot.At(8.8, 8.4).X, plot.At(8.8, 8.4).Y);
				Color foot = bmp.GetPixel(plot.At(6.2, 1.6).X, plot.At(6.2, 1.6).Y);
				// Gradient pixels are blended, so the test only asks which end colour each sample
				// is nearer to.
				Assert.True(ChartsControlTests.Distance(top, Color.Lime) < ChartsControlTests.Distance(top, Color.Blue));
				Assert.True(ChartsControlTests.Distance(foot, Color.Blue) < ChartsControlTests.Distance(foot, Color.Lime));
			}
		}

		[Fact]
		public void LinesOfOneOrNoPointAndAFlatThinGradientLineStillPaint()
		{
			Probe plot = new Probe();
			// An empty line and a single-point line must draw without failing.
			plot.Plot(new double[0], new double[0]);
			plot.Plot(new double[] { 3 }, new double[] { 3 }).PointLabel = "x";
			plot.Plot(new double[] { 0, 10 }, new double[] { 5, 5 }, Color.Blue, Color.Lime, 0.02);
			plot.ZoomBounds();
			// The bounds reach at least the 0.02 width past the line's ends at 0 and 10.
			Assert.True(plot.StartX <= -0.02 && plot.EndX >= 10.02);
			using (Bitmap bmp = plot.Draw())
			{
				Point p = plot.At(3, 3), q = plot.At(5, 5);
				// The label of the single point, and the gradient line between blue and lime.
				Assert.True(ChartsControlTests.Count(bmp, new Rectangle(p.X - 8, p.Y - 8, 16, 16), Color.Black) > 0);
				bool line = false;
				// A line this thin may land one or two rows off, so seven rows are scanned for a
				// pixel with little red and much green.
				for (int y = q.Y - 3; y <= q.Y + 3; y++)
					line |= bmp.GetPixel(q.X, y).R < 50 && bmp.GetPixel(q.X, y).G > 100;
				Assert.True(line);
			}
		}

		[Fact]
		public void HistogramDrawsABarFromZeroToEachValue()
		{
			Probe plot = new Probe();
			// Green bars at x = 2 and x = 5 rise to 3 and 6, a bar in the default black stands at
			// x = 4, and a gradient bar at x = 8 reaches 9.
			plot.Histogram(new double[] { 2, 5 }, new double[] { 3, 6 }, 0.4, Color.Green);
			plot.Histogram(new double[] { 4 }, new double[] { 4 }, 0.4);
			plot.Histogram(new double[] { 8 }, new double[] { 9 }, 0.4, Color.Blue, Color.Red);
			using (Bitmap bmp = plot.Draw())
			{
				Assert.True(Is(bmp, plot.At(5, 1), Color.Green) && Is(bmp, plot.At(5, 5.5), Color.Green));
				// Both points should miss: 7 is above the bar of height 6, and x = 3.5 falls
				// between bars only 0.4 wide.
				Assert.False(Is(bmp, plot.At(5, 7), Color.Green) || Is(bmp, plot.At(3.5, 1), Color.Green));
				Assert.True(Is(bmp, plot.At(4, 2), Color.Black) && !Is(bmp, plot.At(4, 5), Color.Black));
				Color top = bmp.GetPixel(plot.At(8, 8.5).X, plot.At(8, 8.5).Y);
				Color foot = bmp.GetPixel(plot.At(8, 0.5).X, plot.At(8, 0.5).Y);
				// Each bar runs from LowColor at its foot to HighColor at its top.
				Assert.True(top.R > foot.R + 60 && foot.B > top.B + 60);
			}
		}

		[Fact]
		public void NoteDrawsItsBoxBelowAndRightOfItsPoint()
		{
			Probe plot = new Probe();
			PlotNote note = plot.Note(3, 7, "Text of the note", "Title", Color.Red, Color.Red, Color.Black);
			using (Bitmap bmp = plot.Draw())
			{
				Point p = plot.At(3, 7);
				Assert.True(note.Width > 20 && note.Height > 10);
				// Three pixels inside the box's bottom-right corner should be red, while points
				// just outside its top-left and bottom-right should not.
				Assert.True(Is(bmp, new Point(p.X + note.Width - 3, p.Y + note.Height - 3), Color.Red));
				Assert.False(Is(bmp, new Point(p.X - 3, p.Y - 3), Color.Red));
				Assert.False(Is(bmp, new Point(p.X + note.Width + 3, p.Y + note.Height + 3), Color.Red));
			}
		}

		[Fact]
		public void ZoomBoundsFitsTheLimitsToAllLinesAndNotes()
		{
			Probe plot = new Probe();
			plot.Plot(new double[] { 2.5, 7.5 }, new double[] { 1, 4 });
			PlotNote note = plot.Note(9, 3, "note", "Title");
			plot.Draw().Dispose();
			// Turns the note's pixel width into data units to find its right edge.
			double noteRight = 9 + note.Width / plot.PixelsPerX;

			plot.ZoomBounds();
			// Lines reach LineWidth 0.1 past their points; starts fall to a ZoomStep multiple.
			Assert.Equal(2.0, plot.StartX, 6);
			Assert.Equal(0.0, plot.StartY, 6);
			Assert.True(plot.EndX >= noteRight && plot.EndY >= 4.1);
			// The chosen steps split each axis into 10 to 11 grid intervals.
			Assert.InRange((plot.EndX - plot.StartX) / plot.StepX, 10, 11);
			Assert.InRange((plot.EndY - plot.StartY) / plot.StepY, 10, 11);

			// Negative extents round outward, and a range under one ZoomStep keeps a grid step.
			plot = new Probe();
			plot.Plot(new double[] { -7.5, -2.5 }, new double[] { 0.2, 0.3 });
			plot.ZoomBounds();
			// StepY must stay positive even though the Y range is only 0.1.
			Assert.True(plot.StartX <= -7.6 && plot.EndX >= -2.4 && plot.StepY > 0);
		}

		[Fact]
		public void ClearRemovesLinesAndNotesAndKeepsLimitsAndSteps()
		{
			Probe plot = new Probe();
			plot.Plot(new double[] { 0, 10 }, new double[] { 5, 5 }, Color.Red, 0.3);
			plot.Note(3, 7, "note", "Title", Color.Red, Color.Red, Color.Black);
			// These hand-set values should survive Clear.
			plot.StartX = -5;
			plot.StepX = 2;
			plot.Clear();
			using (Bitmap bmp = plot.Draw())
				Assert.Equal(0, ChartsControlTests.Count(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height), Color.Red));
			Assert.Equal(-5, plot.StartX);
			Assert.Equal(2, plot.StepX);
		}

		[Fact]
		public void DraggingMovesTheViewOrScalesAnAxisAndTheHintFollowsThePointer()
		{
			Probe plot = new Probe();
			plot.Draw().Dispose();
			// Read before the drag and used to turn pixel offsets into data units.
			double perX = plot.PixelsPerX, perY = plot.PixelsPerY;
			Point p = plot.At(5, 5);
			plot.Down(p.X, p.Y);
			plot.Move(p.X + 40, p.Y + 30);
			plot.Up(p.X + 40, p.Y + 30);
			// Dragging 40 pixels right moves the view 40 / perX units left, and dragging 30 pixels
			// down raises StartY by 30 / perY.
			Assert.Equal(-40 / perX, plot.StartX, 6);
			Assert.Equal(10 - 40 / perX, plot.EndX, 6);
			Assert.Equal(30 / perY, plot.StartY, 6);

			// In the bottom margin X scales by ZoomStepX once the drag covers it, not before.
			plot = new Probe();
			plot.Draw().Dispose();
			perX = plot.PixelsPerX;
			// Two pixels above the bottom edge is inside the bottom margin.
			int bottom = plot.Height - 2;
			plot.Down(100, bottom);
			plot.Move(100 + (int)(perX / 2), bottom);
			Assert.Equal(0, plot.StartX);
			plot.Move(100 + (int)(perX * 1.5), bottom);
			plot.Up(100, bottom);
			// A drag of 1.5 units covers one ZoomStepX, which widens 0..10 by 1 at each end; the
			// step becomes 1.2, keeping 10 intervals over 12 units.
			Assert.Equal(-1, plot.StartX, 6);
			Assert.Equal(11, plot.EndX, 6);
			Assert.Equal(1.2, plot.StepX, 6);
			Assert.Equal(10, plot.EndY);

			// Dragging left narrows X by 2 ZoomSteps a time, but never closes the range.
			for (int i = 0; i < 8; i++)
			{
				// Each pass is a long drag to the left.
				plot.Down(390, bottom);
				plot.Move(40, bottom);
				plot.Up(40, bottom);
			}
			// After repeated narrowing the range stops at 2 units.
			Assert.Equal(2, plot.EndX - plot.StartX, 6);
			Assert.True(plot.StepX > 0);

			// In the left margin, dragging up widens Y.
			perY = plot.PixelsPerY;
			// x = 2 is inside the left margin.
			plot.Down(2, 150);
			plot.Move(2, 150 - (int)(perY * 1.5));
			plot.Up(2, 150);
			Assert.Equal(-1, plot.StartY, 6);
			Assert.Equal(11, plot.EndY, 6);

			// Info is the colour counted as the hint: none should appear while ShowHint is off,
			// and more than 20 pixels once it is on.
			Color info = SystemColors.Info;
			plot.Move(p.X, p.Y);
			using (Bitmap bmp = plot.Draw())
				Assert.Equal(0, ChartsControlTests.Count(bmp, new Rectangle(p.X + 5, p.Y + 5, 20, 10), info));
			plot.ShowHint = true;
			plot.Move(p.X, p.Y);
			using (Bitmap bmp = plot.Draw())
				Assert.True(ChartsControlTests.Count(bmp, new Rectangle(p.X + 5, p.Y + 5, 20, 10), info) > 20);
		}

		[Fact]
		public void LimitsAndStepsDropValuesThatInvertTheRangeAndTheGridFollowsTheSteps()
		{
			Probe plot = new Probe();
			// Each value here would invert its range, so it is ignored, and steps of 10 and 11 are
			// rejected too, leaving the defaults shown below.
			plot.StartX = 12;
			plot.EndX = -1;
			plot.StartY = 10;
			plot.EndY = 0;
			plot.StepX = 10;
			plot.StepY = 11;
			Assert.Equal(new double[] { 0, 10, 0, 10, 1, 1 }, new[] { plot.StartX, plot.EndX, plot.StartY, plot.EndY, plot.StepX, plot.StepY });

			// With smoothing off, grid pixels are drawn in exactly Lime; a step of 2.5 puts grid
			// lines at 5 and 7.5 but none at 6.25.
			plot.SmoothPicture = false;
			plot.GridColor = Color.Lime;
			plot.StepX = 2.5;
			using (Bitmap bmp = plot.Draw())
			{
				Assert.True(Is(bmp, plot.At(5, 6.5), Color.Lime) && Is(bmp, plot.At(7.5, 6.5), Color.Lime));
				Assert.False(Is(bmp, plot.At(6.25, 6.5), Color.Lime));
			}
		}
	}
}
