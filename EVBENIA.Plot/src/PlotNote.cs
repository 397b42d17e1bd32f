/*
 * Draws a captioned note box: a gradient-filled rectangle with a border, a bold title band across
 * the top and the note text beneath it. Draw measures the title and text with the current font,
 * sizes the box from those measurements and the margins, then paints it and disposes every GDI
 * object it created. Font must be assigned before Draw, since it starts unset. The box is placed
 * at Draw's x and y arguments, not at the stored X and Y.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace EVBENIA.Plot
{
    public class PlotNote
    {
        private int leftMargin = 5;
        private int topMargin = 10;
        private Color topColor=Color.Yellow;
        private Color bottomColor=Color.White;
        private Color borderColor=Color.Gray;
        private Color textColor=Color.Black;
        
        private Font font;
        /// <summary>
        /// Width and Height are recomputed on every Draw call, so values set through the properties
        /// are overwritten.
        /// </summary>
        private int width;
        private int height;
        private string text="Note:" ;
        private string title="Title";
        private double ax;
        private double ay;
        
        public PlotNote()
        {
        }

        public int LeftMargin
        {
            get{return leftMargin;}
            set{leftMargin=value;}
        }

        public int TopMargin
        {
            get{return topMargin;}
            set{topMargin=value;}
        }
        public Color TopColor
        {
            get{return topColor;}
            set{topColor=value;}
        }

        public Color BottomColor
        {
            get{return bottomColor;}
            set{bottomColor=value;}
        }

        public Color BorderColor
        {
            get{return borderColor;}
            set{borderColor=value;}
        }

        public Color TextColor
        {
            get{return textColor;}
            set{textColor=value;}
        }
        
        public Font Font
        {
            get{return font;}
            set{font=value;}
        }

        public int Width
        {
            get{return width;}
            set{width=value;}
        }

        public int Height
        {
            get{return height;}
            set{height=value;}
        }

        public string Text
        {
            get{return text;}
            set{text=value;}
        }

        public string Title
        {
            get{return title;}
            set{title=value;}
        }

        public double X
        {
            get{return ax;}
            set{ax=value;}
        }

        public double Y
        {
            get{return ay;}
            set{ay=value;}
        }

        public void Draw(Graphics g, int x, int y)
        {
            Size titleSize=g.MeasureString(title,font).ToSize();
            StringFormat sf=new StringFormat(StringFormatFlags.FitBlackBox|StringFormatFlags.NoClip);
            // Text is measured against a layout width of 1000, so longer lines wrap at that width;
            // the same format is reused when drawing so the wrapping matches.
            Size textSize=g.MeasureString(text,font,1000,sf).ToSize();
            // Example: a title of 40x15, text of 60x30 and margins 5 and 10 give Width
            // 40+60+10=110 and Height 15+20+30+2=67.
            Width=titleSize.Width+textSize.Width+leftMargin*2;
            Height=titleSize.Height+topMargin*2+textSize.Height+2;

            // Both gradients span the whole box, and the title band uses the opposite diagonal so
            // it stands out from the background.
            LinearGradientBrush backBrush=new LinearGradientBrush(new Rectangle(x,y,Width,Height),TopColor,BottomColor,LinearGradientMode.ForwardDiagonal);
            LinearGradientBrush titleBrush=new LinearGradientBrush(new Rectangle(x,y,Width,Height),TopColor,BottomColor,LinearGradientMode.BackwardDiagonal);
            g.FillRectangle(backBrush,x,y,Width,Height);
            Pen borderPen=new Pen(BorderColor,1);
            g.DrawRectangle(borderPen,x,y,Width,Height);
            // The title band starts 2 pixels inside the border and is as tall as the measured
            // title.
            g.FillRectangle(titleBrush,x+2,y+2,Width-2,titleSize.Height);

            Font titleFont=new Font(font,FontStyle.Bold);
            Brush textBrush=new SolidBrush(TextColor);

            g.DrawString(title,titleFont,textBrush,leftMargin+x,2+y,StringFormat.GenericDefault);

            // Text goes in the area below the title and top margin, indented by twice the left
            // margin.
            g.DrawString(text,font,textBrush,new RectangleF(leftMargin*2+x,titleSize.Height+topMargin+y,Width-leftMargin*2,Height-(titleSize.Height+topMargin)),sf);

            // Only objects created in this call are disposed; the caller's Graphics and the note's
            // own font stay usable.
            textBrush.Dispose();
            titleFont.Dispose();
            borderPen.Dispose();
            titleBrush.Dispose();
            backBrush.Dispose();
            sf.Dispose();

        }
    }
}
