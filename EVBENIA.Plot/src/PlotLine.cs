/*
 * Holds the data and drawing settings for one plotted series: paired x and y value arrays, plus
 * the brush, line width, name, point label and optional low and high gradient colors. It does no
 * drawing itself. Its properties are plain get/set pairs read by whatever renders the series.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EVBENIA.Plot
{
    public class PlotLine
    {
        private Brush lineBrush = new SolidBrush(Color.Black);
        private double[] plotXArray;
        private double[] plotYArray;
        private double lineWidth = 0.1;
        private string plotName = "Plot";  //Plot Name.
        private string pointLabel;
        /// <summary>
        /// Gradient is off by default, so LowColor and HighColor start as the default Color value
        /// until they are set.
        /// </summary>
        private bool isGradient = false;
        private Color lowColor;
        private Color highColor;

        public double[] PlotXArray
        {
            get { return plotXArray; }
            set { plotXArray = value; }
        }

        public double[] PlotYArray
        {
            get { return plotYArray; }
            set { plotYArray = value; }
        }

        public Brush LineBrush
        {
            set { lineBrush = value; }
            get { return lineBrush; }
        }

        public double LineWidth
        {
            set { lineWidth = value; }
            get { return lineWidth; }
        }

        public string PlotName
        {
            set { plotName = value; }
            get { return plotName; }
        }

        public string PointLabel
        {
            set { pointLabel = value; }
            get { return pointLabel; }
        }

        public bool IsGradient
        {
            set { isGradient = value; }
            get { return isGradient; }
        }

        public Color LowColor
        {
            set { lowColor = value; }
            get { return lowColor; }
        }

        public Color HighColor
        {
            set { highColor = value; }
            get { return highColor; }
        }

        /// <summary>
        /// Starts with a single point at (0, 0), so both arrays are non-null and each has length
        /// one.
        /// </summary>
        public PlotLine()
        {
            plotXArray = new double[1];
            plotXArray[0] = 0;
            plotYArray = new double[1];
            plotYArray[0] = 0;
        }

        /// <summary>
        /// Keeps the caller's arrays by reference, so later changes to those arrays show in this
        /// series; x and y values pair up by index.
        /// </summary>
        public PlotLine(double[] xArray, double[] yArray)
        {
            plotXArray = xArray;
            plotYArray = yArray;
        }
    }
}
