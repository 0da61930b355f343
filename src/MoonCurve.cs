/*
 * Draws a scrollable curve, sampled every 15 minutes from a fixed start, that combines a daily
 * 0–100 value from a cosine cycle (GetLuneValue) with a bell shape centred on each midnight
 * (GetHourValue). The three track bars passed to the constructor tune the curve: offset shifts the
 * clock time, while length and scale set the bell's width. Moving any of them calls Refresh, which
 * repaints the picture box.
 */
using System;
using System.Windows.Forms;

namespace PelteVik
{
    public class MoonCurve : Form
    {
        const int minutesCount = 4800;
        PictureBox pictureBox = new PictureBox();
        private TrackBar trackBarLength;
        private TrackBar trackBarOffset;
        private TrackBar trackBarScale;
        private System.ComponentModel.IContainer components;
        int xPixelScale = 4; // 4 pixels pour 15 minutes

        public MoonCurve(TrackBar trackBarLength, TrackBar trackBarOffset, TrackBar trackBarScale)
        {
            InitializeComponent();
            this.trackBarLength = trackBarLength;
            this.trackBarOffset = trackBarOffset;
            this.trackBarScale = trackBarScale;
            pictureBox.Location = new System.Drawing.Point(0, 0);
            // 4800 samples at 4 pixels each give a 19200-pixel-wide picture; AutoScroll set in
            // InitializeComponent lets the form scroll across it.
            pictureBox.Size = new System.Drawing.Size(minutesCount * xPixelScale, 200);
            this.Controls.Add(pictureBox);
            pictureBox.Paint += new PaintEventHandler(pictureBox_Paint);
            trackBarLength.ValueChanged += trackBar_ValueChanged;
            trackBarScale.ValueChanged += trackBar_ValueChanged;
            trackBarOffset.ValueChanged += trackBar_ValueChanged;
        }

        private void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(System.Drawing.Color.Gray);
            DateTime date = new DateTime(2012, 1, 1);

            System.Drawing.Point[] points = new System.Drawing.Point[minutesCount];

            DateTime d = date;
            int distanceFinMinute = 1; // si on nourrit le 28, c'est équivalent au 29

            System.Drawing.Point p1 = new System.Drawing.Point(0, 100);
            System.Drawing.Point p2 = new System.Drawing.Point(xPixelScale * minutesCount, 100);
            
            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), p1, p2);
            
            for (int i = 0; i < minutesCount; i++)
            {
                DateTime d2 = d;
                // Hours 13–23 take the next day's value, so both sides of a midnight use that
                // day's value and the bell around it stays symmetric.
                if (d.Hour > 12) // on vient d'apres midi, la nuit venue, ou il n'y a pas de phase de lune, soit on nourrit le 28 et on compare avec le 28 soit on nourrit le 28 et on compare avec le 29
                {
                    d2 = d2.AddDays(distanceFinMinute); // on ajoute donc le nombre de jours suivant le vouloir du distanceFinMinute,0 ou 1
                }
                int lune = GetLuneValue(d2.Day, d2.Month, d2.Year);
                // The offset is in minutes, split into hours and minutes that may go negative;
                // offset 90 at 03:00 gives hour 2 and minute -30, read later as 90 minutes.
                int hour = d.Hour - (trackBarOffset.Value / 60);
                int minute = d.Minute - (trackBarOffset.Value % 60);
                int result = GetHourValue(lune, hour, minute);
                int x = i * xPixelScale;
                // A result of 0 sits on the baseline at y=100, and 100 reaches the top edge.
                points[i] = new System.Drawing.Point(x, 100 - result);
                System.Drawing.Point pt1 = new System.Drawing.Point(x, 0);
                System.Drawing.Point pt2 = new System.Drawing.Point(x, 105);
                System.Drawing.Point pt3 = new System.Drawing.Point(x, 110);
                System.Drawing.Point pt4 = new System.Drawing.Point(x, 150);
                System.Drawing.Point pt5 = new System.Drawing.Point(x, 155);
                System.Drawing.StringFormat format = new System.Drawing.StringFormat();
                format.Alignment = System.Drawing.StringAlignment.Center;
                // Each full hour gets a short red tick and an hour label below the baseline.
                if( d.Minute == 0 )
                {
                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Red), pt1, pt2);
                    string s = string.Format("{0}h", d.Hour);
                    e.Graphics.DrawString(s, new System.Drawing.Font("Arial", 6), new System.Drawing.SolidBrush(System.Drawing.Color.Red), pt3, format);
                }
                // Each midnight also gets a longer green tick and a day/month/year label.
                if (d.Hour == 0 && d.Minute == 0)
                {
                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Green), pt1, pt4);
                    string s = string.Format("{0}/{1}/{2}", d.Day, d.Month, d.Year);
                    e.Graphics.DrawString(s, new System.Drawing.Font("Arial", 6), new System.Drawing.SolidBrush(System.Drawing.Color.Black), pt5, format);
                }
                d = d.AddMinutes(15);
            }
            e.Graphics.DrawCurve(new System.Drawing.Pen(System.Drawing.Color.Blue), points);
        }

        int GetHourValue(int baseValue, int hour, int minute)
        {
            float minutesInHalfDay = 12*60;
            // rawValue is a signed fraction of half a day away from midnight; hours above 12
            // subtract 24, so 18:00 gives -0.5, while 12:00 stays at +1.
            float rawValue = ((hour * 60f + minute) / minutesInHalfDay);
            if( hour > 12)
                rawValue = (((hour-24)*60f + minute) / minutesInHalfDay);

            float l = trackBarLength.Value / 100f;
            // Falls back to 1 when either factor is zero, so the division never runs on zero; a
            // smaller baseValue gives a larger factor and a narrower bell.
            float scale = trackBarScale.Value != 0 && baseValue != 0 ? 10000 / ((float)baseValue * trackBarScale.Value) : 1;
            rawValue *= l*scale;
            
            // Gaussian with value 1 at midnight, so the peak equals baseValue; with length and
            // scale factors at 1, 06:00 gives exp(-0.125)≈0.88, and base 100 yields 88 after
            // truncation.
            float result = (float)Math.Exp(-rawValue * rawValue /(2));
            return (int)(baseValue*result);
        }
        int GetLuneValue(int jourActuel, int moisActuel, int anneeActuel)
        {
            int offset = 4;
            int month = 1;
            int year = 11;
            anneeActuel -= 2000;
            float vmax = 100;	// valeur max en pourcentage
            float lune = 29.530588f;	// des jours 
            float tropicalYear= 365.25f;
            float monthLength = tropicalYear/12.0f;
            // Day count from an anchor, using 365.25-day years and equal twelfth-year months.
            float jour = ((anneeActuel - year) * (tropicalYear) + (moisActuel - month) * monthLength + jourActuel - offset);
            float cycle = jour / lune * 2 * (float)Math.PI; // passé en radian
            // Cosine mapped from [-1,1] to [0,vmax]; it reaches vmax when the day count is a
            // multiple of the cycle length.
            float val = ((float)(Math.Cos(cycle) + 1.0f) * 0.5f * vmax); // valeur comprise entre 0 et vmax

            // Adding 0.5 before truncation rounds a non-negative value to the nearest integer.
            return (int)(val + 0.5f);
        }

        private void trackBar_ValueChanged(object sender, EventArgs e)
        {
            // Repainting the form also repaints the picture box, which redraws the whole curve
            // from the track bars' current values.
            Refresh();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MoonCurve
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(972, 332);
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MoonCurve";
            this.Text = "MoonCurve";
            this.ResumeLayout(false);

        }
    }
}
