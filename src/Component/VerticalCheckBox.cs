/*
 * A CheckBox that, after its normal painting, draws VerticalText rotated 90 degrees
 * counterclockwise and centred in the client area. Setting the text repaints the control. Painting
 * measures the text, moves the origin, rotates, draws and then resets the transform.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace PelteVik.Component
{
    class VerticalCheckBox : CheckBox
    {
        protected string verticalText;

        [Category("Text")]
        [Description("Vertical Text")]
        public string VerticalText
        {
            get { return verticalText; }
            set
            {
                verticalText = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            StringFormat stringFormat = new StringFormat();

            stringFormat.Alignment = StringAlignment.Center;

            Brush foreBrush;
            foreBrush = new SolidBrush(ForeColor);

            float stringWidth, stringHeight, angle;

            SizeF sizeF = g.MeasureString(verticalText, Font);
            stringWidth = sizeF.Width;
            stringHeight = g.MeasureString(verticalText, Font).Height;

            angle = -90;
            double radian = angle / 180 * Math.PI;

            // At -90 degrees, sin is -1 and cos is 0. The origin becomes ((Width -
            // stringHeight)/2, (Height + stringWidth)/2), the bottom-left corner of the centred
            // rotated box, and the text then runs upward from there.
            g.TranslateTransform((ClientRectangle.Width + (float)(stringHeight * Math.Sin(radian)) - (float)(stringWidth * Math.Cos(radian))) / 2, (ClientRectangle.Height - (float)(stringHeight * Math.Cos(radian)) - (float)(stringWidth * Math.Sin(radian))) / 2);

            g.RotateTransform(angle);
            g.DrawString(verticalText, Font, foreBrush, 0, 0);
            g.ResetTransform();
            foreBrush.Dispose();
            stringFormat.Dispose();
        }
    }
}
