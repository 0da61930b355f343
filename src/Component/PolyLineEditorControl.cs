/*
 * Edits one or more piecewise-linear curves drawn over a 24-hour grid, where each curve maps
 * pixels to minutes of the day (0–1440) and percent (0–100); a small monitor control shows a value
 * in a progress bar and keeps its recent history. PolyLineEditorControl owns a list of PolyLine
 * objects filled by Init, draws the grid and labels, and forwards mouse events to the active
 * curve. That curve does hit testing, insertion, removal and dragging on its own list of
 * PolyLinePoint. The selected point index and tool mode live in the control and are passed by ref
 * into the curve on each event: MouseDown sets them, MouseMove uses them and MouseUp clears them.
 * Curves move in and out as minute/percent pairs through Load/Save and the binarize slot writers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace PelteVik.Component
{
    public partial class PolyLineEditorControl : UserControl 
    {
        #region DrawPoint

        /// <summary>
        /// A curve vertex in pixel coordinates; xConstrained holds the locked X, or -1 when the
        /// point may move freely on both axes.
        /// </summary>
        public class PolyLinePoint
        {
            public PolyLinePoint(Point pt)
            {
                this.pt = pt;
                this.xConstrained = -1;
            }

            /// <summary>
            /// With xConstrained true, the point's current X becomes its locked X; Reset and
            /// SetTransformedPoints build the first and last points this way so they stay on the
            /// left and right edges.
            /// </summary>
            public PolyLinePoint(Point pt, bool xConstrained)
            {
                this.pt = pt;
                this.xConstrained = -1;
                if (xConstrained == true)
                    this.xConstrained = pt.X;
            }

            /// <summary>
            /// Returns true when an X is locked; MouseDown uses this to refuse removing end points.
            /// </summary>
            public bool IsContrained() { return xConstrained != -1; }
            
            /// <summary>
            /// Setting point stores the new value but forces X back to the locked X, so dragging an
            /// end point only changes its height.
            /// </summary>
            public Point point
            {
                get { return pt; }
                set
                {
                    pt = value;
                    
                    //This point is contrained in x axes, it can only be modified on y axes.
                    if(xConstrained != -1)
                        pt.X = xConstrained;
                }
            }

            public int X
            {
                get { return pt.X; }
            }
            /// <summary>
            /// Y can be set directly; MouseMove uses this to copy a height onto the opposite end
            /// point without going through the point setter.
            /// </summary>
            public int Y
            {
                get { return pt.Y; }
                set { pt.Y = value; }
            }

            Point pt;
            int xConstrained;
        };

        #endregion

        #region DrawPolyLine

        /// <summary>
        /// One editable curve: its points in pixel space inside bounds, its colour, an enable flag
        /// and a GDI+ region used for hit testing. A new curve starts from Reset as a flat line
        /// along the bottom edge.
        /// </summary>
        public class PolyLine
        {
            public PolyLine(Color col, Size valueSize, Rectangle drawBounds)
            {
                bounds = drawBounds;
                this.valueSize = valueSize;
                curveColor = col;
                // AlphaColor is a half-transparent copy of the curve colour.
                AlphaColor = Color.FromArgb(128, col.R, col.G, col.B);

                points = new List<PolyLinePoint>();
                this.Reset();

                // Starts with the "not allowed" cursor until MouseMove finds the pointer over the
                // curve.
                activeCursor = Cursors.No;
            }

            
            /// <summary>
            /// Disabled curves draw nothing. Segments join consecutive points in list order; when
            /// selectable, a SelectedAncorSize square is drawn centred on each point to mark the
            /// anchors of the curve being edited.
            /// </summary>
            public void Draw(Graphics graphics, bool selectable)
            {
                if (!Enable)
                    return;

                // Draw the lines
             
                Pen pen = new Pen(curveColor, CurvePenWidth);
                for (int i = 0; i < points.Count - 1; ++i)
                {
                    Point pt1 = points[i].point;
                    Point pt2 = points[i + 1].point;                  
                    graphics.DrawLine(pen, pt1.X, pt1.Y, pt2.X, pt2.Y);
                }

                if (selectable)
                {
                    for (int i = 0; i < points.Count; ++i)
                    {
                        Point pt0 = points[i].point;
                        pt0.X = pt0.X - SelectedAncorSize / 2;
                        pt0.Y = pt0.Y - SelectedAncorSize / 2;
                        graphics.DrawRectangle(pen, pt0.X, pt0.Y, SelectedAncorSize, SelectedAncorSize);
                    }

                }
                pen.Dispose();
            }

            /// <summary>
            /// Linear interpolation in a table whose times are in minutes, while the query is given
            /// as minutes plus seconds; both are compared in seconds. It picks the first index i ≥
            /// 1 whose time is not before the query and blends entries i-1 and i. Example: times
            /// {0, 10}, intensity {0, 100}, 5 min 0 s gives timeS 300, prevT 0, nextT 600, so value
            /// = 300/600·0 + 300/600·100 = 50.
            /// </summary>
            Single GetValue(int[] times, int[] intensity, Single time_minute, Single time_second)
            {
                int count = times.Length;

                int selectedFragment = 1;
                Single timeS = time_minute * 60 + time_second;
                for (int i = 1; i < count; i++)
                {
                    if (timeS <= times[i] * 60)
                    {
                        selectedFragment = i;
                        break;
                    }
                }

                Single prevT = times[selectedFragment - 1] * 60;
                Single prevI = intensity[selectedFragment - 1];
                Single nextT = times[selectedFragment] * 60;
                Single nextI = intensity[selectedFragment];
                Single interval = nextT - prevT;
                Single value = nextI;
                // A zero-length interval returns the next intensity instead of dividing by zero.
                if (interval != 0) value = (nextT - timeS) / interval * prevI + (timeS - prevT) / interval * nextI;
                return value;

            }

            /// <summary>
            /// Maps a pixel inside bounds to (minute of day, percent): X scales the width to
            /// 0–1440, and Y is flipped so the bottom edge is 0 % and the top edge 100 %. Example:
            /// bounds at (50, 30), 720×200; pixel (410, 130) gives x = 360/720·1440 = 720 and y =
            /// 100 − 100/200·100 = 50.
            /// </summary>
            Point TransformPoint(Point pt0)
            {
                Single x = pt0.X;
                Single y = pt0.Y;

                x = x - bounds.Location.X;
                y = y - bounds.Location.Y;
                x = x / bounds.Size.Width * 60 * 24;
                y = 100 - (y / bounds.Size.Height * 100);

                return new Point((int)Math.Round(x), (int)Math.Round(y));
            }

            Point InvertTransformPoint(Point pt0)
            {

                Single x = pt0.X;
                Single y = pt0.Y;

                x = x * bounds.Size.Width / (60 * 24);
                // Inverse of TransformPoint. Example: width 720, height 200, (720 min, 75 %) gives
                // 360 px right and 50 px down of the origin. Both ways round to the nearest, so a
                // loaded point snaps to the pixel grid once and then keeps its value.
                y = (100 - y) * bounds.Size.Height / 100;

                x = x + bounds.Location.X;
                y = y + bounds.Location.Y;

                return new Point((int)Math.Round(x), (int)Math.Round(y));
            }


            /// <summary>
            /// Handles a press on this curve and reports, through the ref arguments, which point is
            /// selected and whether a drag has begun. Returns true whenever the press falls inside
            /// the curve's click region, false otherwise; the caller repaints only on true. Both
            /// ref values are reset first, so a press outside the region leaves nothing selected.
            /// </summary>
            public bool MouseDown(MouseEventArgs e, ref int selectedPointIndex, ref ToolMode toolMode)
            {   
                Point pt = new Point(e.X, e.Y);

                selectedPointIndex = -1;
                toolMode = ToolMode.None;
                if (AreaRegion.IsVisible(pt))
                {
                    
                    //Inside selectable area

                    //Determine if a selectionPoint was selected

                    if (toolMode == ToolMode.None)
                    {
                        selectedPointIndex = -1;
                        for (int i = 0; i < points.Count; ++i)
                        {
                            // Each point has a 15 px hit box centred on it; the first point in
                            // list order whose box contains the press wins, so overlapping boxes
                            // pick the lower index.
                            int pointClickWidth = 15;
                            Point ptTest0 = Point.Subtract( points[i].point, new Size(pointClickWidth/2, pointClickWidth/2));
                            Rectangle rect = new Rectangle(ptTest0, new Size(pointClickWidth, pointClickWidth));

                            if (rect.Contains(pt))
                            {
                                selectedPointIndex = i;
                                break;                           
                            }                                                                      
                        }

                        //Point Selected, switch tool to move
                        if (selectedPointIndex != -1)
                            toolMode = ToolMode.Move;
                       
                    }
                    if (selectedPointIndex != -1)
                    {
                        // A right click on a hit point deletes it unless it is a locked end point;
                        // on an end point, the selection and Move mode stay set.
                        if (e.Button == MouseButtons.Right)
                        {
                            {
                                //Remove Point when right click (only valid for controlable points, not start/end points)
                                if (points[selectedPointIndex].IsContrained() == false)
                                {
                                    points.RemoveAt(selectedPointIndex);
                                    toolMode = ToolMode.None;
                                    selectedPointIndex = -1;
                                    UpdateSelectableRegion();
                                }
                            }
                        }
                    }

                    //Create new point if clicked
                    if (toolMode == ToolMode.None)
                    {
                        // A left press that hit no point adds one, up to 16 points. A right press
                        // that hit nothing changes nothing but still returns true.
                        if (e.Button == MouseButtons.Left && points.Count < POINT_MAX_LIMIT)
                        {
                            //Find where to insert the new point based on its X value
                            selectedPointIndex = points.Count - 1; //default case : if the point is located in last positiion, insert it before it
                            // The scan starts at 1 and stops before the last point, so the new
                            // point always lands between the two end points, before the first
                            // interior point lying right of the click. Example: points at X 0,
                            // 200, 500, 720 and a click at X 300 give index 2, between 200 and
                            // 500.
                            for (int i = 1; i < points.Count - 1; ++i)
                            {
                                if (points[i].X > pt.X)
                                {
                                    selectedPointIndex = i;
                                    break;
                                }
                            }
                            //Clamp it
                            Point ptClamped = ClampPoint(selectedPointIndex, pt);

                            // ClampPoint ran before the insert, so with index i it used the
                            // current points i-1 and i as limits, which are exactly the new
                            // point's neighbours afterwards. The new point becomes the selection
                            // in Move mode, so a drag can follow without another click.
                            points.Insert(selectedPointIndex, new PolyLinePoint(ptClamped, false));
                            toolMode = ToolMode.Move;

                            UpdateSelectableRegion();
                        }
                    }
                    return true;
                }
                else return false;


            }
            /// <summary>
            /// Bounds are inclusive: a value equal to min or max is returned unchanged.
            /// </summary>
            int Clamp(int val, int min, int max)
            {
                if (val < min)
                    return min;
                if (val > max)
                    return max;
                return val;
            }
            /// <summary>
            /// During a drag (Move mode), moves the selected point and returns true so the control
            /// repaints. Otherwise it only chooses the cursor and returns false: a crosshair inside
            /// the region when another point can be added, the move cursor over a point, and the
            /// "no" cursor outside the region or when the curve already has 16 points.
            /// </summary>
            public bool MouseMove(MouseEventArgs e, ref int selectedPointIndex, ref ToolMode toolMode)
            {
                Point pt = new Point(e.X, e.Y);

                if (toolMode == ToolMode.Move)
                {
                    //Clamp it
                    pt = ClampPoint(selectedPointIndex, pt);

                    points[selectedPointIndex].point = pt;
                    // Dragging either end point copies its height to the other end, so the curve
                    // starts and ends at the same value.
                    if (selectedPointIndex == 0)
                        points[points.Count-1].Y = pt.Y;
                    if (selectedPointIndex == points.Count - 1)
                        points[0].Y = pt.Y;
                        
                    UpdateSelectableRegion();

                    return true;
                }
                else
                if (AreaRegion.IsVisible(pt))
                {
                    {
                        //Inside selectable area
                        activeCursor = points.Count < POINT_MAX_LIMIT ? Cursors.Cross : Cursors.No;
                        
                        
                        if (selectedPointIndex != -1)
                            activeCursor = Cursors.SizeAll;
                        else
                        {

                            for (int i = 0; i < points.Count; ++i)
                            {
                                // The hover box uses SelectedAncorSize, 15, the same size as the
                                // click box in MouseDown.
                                int pointClickWidth = SelectedAncorSize;
                                Point ptTest0 = Point.Subtract(points[i].point, new Size(pointClickWidth / 2, pointClickWidth / 2));
                                Rectangle rect = new Rectangle(ptTest0, new Size(pointClickWidth, pointClickWidth));

                                if (rect.Contains(pt))
                                {
                                    activeCursor = Cursors.SizeAll;
                                    break;
                                }
                            }

                        }


                    }
                }
                else activeCursor = Cursors.No;

                return false;
            }
        

            /// <summary>
            /// Keeps a point between the X of its list neighbours and within the vertical span of
            /// bounds, so points never cross and the curve stays ordered in time. The first point's
            /// left limit is 0 and the last point's right limit is its own X. Example: neighbours
            /// at X 100 and 200, bounds top 30 and height 200; a pointer at (250, 10) becomes (200,
            /// 30).
            /// </summary>
            Point ClampPoint(int selectedPointIndex, Point point)
            {
                int left = selectedPointIndex > 0 ? points[selectedPointIndex - 1].X : 0;
                int right = selectedPointIndex < points.Count - 1 ? points[selectedPointIndex + 1].X : points[points.Count - 1].X;
                

                point.X = Clamp(point.X, left, right);
                point.Y = Clamp(point.Y, bounds.Location.Y, bounds.Location.Y + bounds.Height);

                return point;
            }

            /// <summary>
            /// Returns every point converted to (minute, percent) with TransformPoint, in list
            /// order.
            /// </summary>
            public Point[] GetTransformedPoints()
            {
                Point[] pts = new Point[points.Count];
                for( int i = 0;i<points.Count; ++i)
                    pts[i] = TransformPoint(points[i].point);

                return pts;

            }

            /// <summary>
            /// Replaces all points from (minute, percent) pairs; the first and last are created
            /// X-locked, matching the end points made by Reset. The region is rebuilt afterwards so
            /// hit tests follow the loaded shape.
            /// </summary>
            public void SetTransformedPoints(Point[] pts)
            {
                points = new List<PolyLinePoint>();
                for (int i = 0; i < pts.Length; ++i)
                {
                     Point pt = InvertTransformPoint(pts[i]);
                     points.Add(new PolyLinePoint(pt, (i == 0 || i + 1 == pts.Length)));
                }
                UpdateSelectableRegion();
            }

            private void UpdateSelectableRegion()
            {
                // Each segment gets a 35 px wide band so clicks near a segment count as on the
                // curve (built by hand: libgdiplus, under Mono, has no GraphicsPath.Widen). The
                // bands all turn the same way, so the winding fill joins them. Squares around the
                // end points are added so they stay clickable. The region must be rebuilt after
                // every change to points.
                if (AreaPath != null)
                    AreaPath.Dispose();
                if (AreaRegion != null)
                    AreaRegion.Dispose();
                AreaPath = new GraphicsPath(FillMode.Winding);
                for (int i = 0; i < points.Count - 1; ++i)
                {
                    PointF p1 = points[i].point, p2 = points[i + 1].point;
                    // Segment length, floored at 1 so coincident points do not divide by zero.
                    float length = Math.Max(1f, (float)Math.Sqrt((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y)));
                    // (nx, ny) is the unit normal scaled to half the band width. Example: a
                    // segment from (0, 0) to (100, 0) has length 100, nx = 0 and ny = 17.5, so the
                    // band spans 17.5 px above and below it.
                    float nx = (p1.Y - p2.Y) / length * SelectedRegionPenWidth / 2, ny = (p2.X - p1.X) / length * SelectedRegionPenWidth / 2;
                    AreaPath.AddPolygon(new PointF[] { new PointF(p1.X + nx, p1.Y + ny), new PointF(p2.X + nx, p2.Y + ny), new PointF(p2.X - nx, p2.Y - ny), new PointF(p1.X - nx, p1.Y - ny) });
                }

                //Create region
                AreaRegion = new Region(AreaPath);
                AreaRegion.Union(new Rectangle(points[0].X - SelectedAncorSize/2, points[0].Y - SelectedAncorSize/2, SelectedAncorSize, SelectedAncorSize));
                AreaRegion.Union(new Rectangle(points[points.Count - 1].X - SelectedAncorSize/2, points[points.Count - 1].Y - SelectedAncorSize/2, SelectedAncorSize, SelectedAncorSize));

            }
            /// <summary>
            /// Clears the curve to two X-locked points at the bottom-left and bottom-right corners
            /// of bounds, which transform to (0 min, 0 %) and (1440 min, 0 %).
            /// </summary>
            public void Reset()
            {
                points.Clear();

              
                Point p0 = new Point(0, bounds.Height);
                p0.Offset(bounds.Location);
                Point p1 = new Point(bounds.Width, bounds.Height);
                p1.Offset(bounds.Location);
                points.Add(new PolyLinePoint(p0, true));
                points.Add(new PolyLinePoint(p1, true));
                UpdateSelectableRegion();
            }

            /// <summary>
            /// Fills a binarize slot with the curve as (minute, percent) pairs. A disabled curve is
            /// written as a flat zero line from minute 0 to minute 1440, whatever its points are.
            /// </summary>
            public void WriteBinarizeStruct(ref CurveControlBinarizeSlot ctrlParams)
            {
                if (!Enable)
                {

                        ctrlParams.valuescount = 2;

                        ctrlParams.times[0] = 0;
                        ctrlParams.intensity[0] = 0;

                        ctrlParams.times[1] = 1440;
                        ctrlParams.intensity[1] = 0;

                    return;
                }
                

                
                // At most 16 values are written. Minutes go into short and percent into byte; for
                // points placed with the mouse, clamping keeps Y inside bounds, so percent stays
                // within 0–100.
                ctrlParams.valuescount = (byte)Math.Min(Count, POINT_MAX_LIMIT);
                for (int i = 0; i < Math.Min(POINT_MAX_LIMIT, points.Count); ++i)
                {
                    Point pt = TransformPoint(points[i].point);

                    ctrlParams.times[i] = (short)pt.X;
                    ctrlParams.intensity[i] = (byte)pt.Y;

                }
                
            }

            public int Count { get { return points.Count; } }
            public bool Enable { get; set; }

            /// <summary>
            /// Cap on points per curve, used for insertion, the cursor choice and the slot writer.
            /// </summary>
            const int POINT_MAX_LIMIT = 16;

            Int32 CurvePenWidth = 2;
            /// <summary>
            /// Width in pixels of the clickable band around each segment.
            /// </summary>
            Int32 SelectedRegionPenWidth = 35;
            /// <summary>
            /// Side of the anchor squares drawn around points and of the end-point squares added to
            /// the click region.
            /// </summary>
            Int32 SelectedAncorSize = 15;

            List<PolyLinePoint> points;

            Color curveColor;
            Color AlphaColor;
            /// <summary>
            /// Cursor chosen by the last MouseMove; the control copies it into its own Cursor.
            /// </summary>
            public Cursor activeCursor;

            Region AreaRegion;
            GraphicsPath AreaPath;

            Size valueSize;

            /// <summary>
            /// Pixel rectangle of the plot area on which all transforms, clamps and the reset line
            /// are based.
            /// </summary>
            Rectangle bounds;
        };
        #endregion

        #region EventHandler
        public delegate void RefreshedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised after a press inside the active curve's region, once the control has repainted.
        /// </summary>
        public event RefreshedEventHandler OnRefreshed;

        #endregion
        #region Members

        /// <summary>
        /// Shared drag state passed by ref into the active curve: None between presses, Move while
        /// a point is being dragged.
        /// </summary>
        private ToolMode toolMode;
        private List<PolyLine> polylines;
        private Rectangle bounds;

        string textX;
        string textY1;
        string textY2;

        /// <summary>
        /// Top value written on the Y-axis labels; the labels step down linearly to 0, each
        /// followed by unitY.
        /// </summary>
        int rangeY;
        string unitY;

        #endregion

        #region Construction and Initialisation PolyLineControl

        /// <summary>
        /// Stores the axis texts and plot rectangle, then appends one curve per colour, each
        /// starting flat at 0. Curves are added to the existing list, so calling Init again adds
        /// more rather than replacing them; curve indices follow the order of colors.
        /// </summary>
        public void Init( List<Color> colors, 
                    Rectangle _bounds, 
                    String _textY1, String _textY2, String _textX, int _rangeY, String _unitY)
        {
            unitY = _unitY;
            rangeY = _rangeY;
            textX = _textX;
            textY1 = _textY1;
            textY2 = _textY2;

            bounds = _bounds;

            foreach (Color col in colors)
            {
                polylines.Add(new PolyLine(col, new Size(60*24, 100), bounds));
            }
            
        }

        /// <summary>
        /// User painting with double buffering, because Refresh is called on every drag step. The
        /// curve list is created here so Init can add to it.
        /// </summary>
        public PolyLineEditorControl()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer, true);

            this.Paint += new PaintEventHandler(DrawArea_Paint);
            this.MouseMove += new MouseEventHandler(DrawArea_MouseMove);
            this.MouseUp += new MouseEventHandler(DrawArea_MouseUp);
            this.MouseDown += new MouseEventHandler(DrawArea_MouseDown);

            this.polylines = new List<PolyLine>();
            this.Cursor = Cursors.No;

        }
        #endregion
        #region PolyLines Options

        /// <summary>
        /// Selects which curve gets mouse input and is drawn with anchors; -1 means none. Repaints
        /// immediately.
        /// </summary>
        public void SetActivePolyline(int activePolyLine)
        {
            this.activePolyLine = activePolyLine;
            this.Refresh();
        }

        public int GetActivePolyLine()
        {
            return activePolyLine;
        }

        /// <summary>
        /// Points still available on the active curve, as cMaxCount minus its point count; 0 when
        /// no curve is active.
        /// </summary>
        public int GetRemainPoint()
        {
            if (activePolyLine != -1)
                return CurveControlBinarizeSlot.cMaxCount - polylines[activePolyLine].Count;
            return 0;
        }
        
        public void   SetEnablePolyLine(int index, bool enable)
        {
            polylines[index].Enable = enable;
            this.Refresh();
        }
        
        #endregion
        #region Drawing Event

        /// <summary>
        /// Paints in layers: background gradient, grid, border lines, axis labels and titles, then
        /// the curves.
        /// </summary>
        private void DrawArea_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

                //Start with a background
                Point pt1 = new Point(0, 0);
                Int32 x2 = 0;
                RectangleF rc = e.Graphics.ClipBounds;

                // The gradient runs vertically from gray at the top to white at the clip height.
                LinearGradientBrush brush = new LinearGradientBrush(pt1, new Point(x2, (Int32)rc.Height), Color.Gray, Color.White);

                e.Graphics.FillRectangle(brush, e.Graphics.ClipBounds);

                //Draw Grid
                int nbHor = 5;
                // Five horizontal bands and twelve vertical columns; with 1440 minutes across,
                // each column spans two hours.
                int nbVer = 12;

                Pen penDash = new Pen(Color.Gray, 1.5f);
                Pen penPlain = new Pen(Color.Black, 1.5f);
                float[] dashValues = { 4, 4 };
                penDash.DashPattern = dashValues;

                for (int i = 0; i < nbHor; i++)
                {
                    int valuey = i * bounds.Size.Height / nbHor;
                    // Horizontal lines extend 10 px left of the plot, and vertical lines (below)
                    // extend 5 px above it.
                    Int32 startX = -10;
                    Int32 endX = bounds.Size.Width;
                    Point[] pts = new Point[] { new Point(startX, valuey), new Point(endX, valuey) };
                    pts[0].Offset(bounds.Location);
                    pts[1].Offset(bounds.Location);
                    e.Graphics.DrawLines(penDash, pts);
                }

                for (int i = 0; i < nbVer; i++)
                {
                    int valuex = i * bounds.Size.Width / nbVer;
                    Int32 startY = -5;
                    Int32 endY = bounds.Size.Height;
                    Point[] pts = new Point[] { new Point(valuex, startY), new Point(valuex, endY) };
                    pts[0].Offset(bounds.Location);
                    pts[1].Offset(bounds.Location);
                    e.Graphics.DrawLines(penPlain, pts);
                }

                //Draw Boundaries
                {
                    // The bottom and right borders are drawn solid here, because the dashed and
                    // plain loops stop one step short of them.
                    Int32 startY = bounds.Size.Height;
                    Int32 startX = -10;
                    Int32 endX = bounds.Size.Width;
                    Point[] pts = new Point[] { new Point(startX, startY), new Point(endX, startY) };
                    pts[0].Offset(bounds.Location);
                    pts[1].Offset(bounds.Location);
                    e.Graphics.DrawLines(penPlain, pts);
                }
                {
                    Int32 startX = bounds.Size.Width;
                    Int32 startY = -5;
                    Int32 endY = bounds.Size.Height;
                    Point[] pts = new Point[] { new Point(startX, startY), new Point(startX, endY) };
                    pts[0].Offset(bounds.Location);
                    pts[1].Offset(bounds.Location);
                    e.Graphics.DrawLines(penPlain, pts);
                }

                //Draw text
                Font fontName = new Font("Arial", 8, FontStyle.Bold);
                SolidBrush brushFont = new SolidBrush(Color.Black);
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Far;


                for (int i = 0; i <= nbHor; i++)
                {
                    // Y labels run from the top: i = 0 gives rangeY and i = 5 gives 0. Example:
                    // rangeY 100 gives 100, 80, 60, 40, 20, 0.
                    int val = rangeY - (int)((float)i / (float)nbHor * rangeY);
                    String name = String.Format("{0:0}", val) + unitY;
                    int height = (int)fontName.GetHeight(e.Graphics);
                    // Right-aligned 15 px left of the plot and raised by one text line, so each
                    // label sits just above its grid line.
                    Point pt = new Point(-15, i * bounds.Size.Height / nbHor - height);
                    pt.Offset(bounds.Location);
                    e.Graphics.DrawString(name, fontName, brushFont, pt, format);

                }

                // Thirteen labels, 0h to 24h, one per vertical grid line including the right
                // border.
                for (int i = 0; i <= nbVer; i++)
                {
                    Int32 valuex = i * bounds.Size.Width / nbVer;
                    Int32 valuey = -20;

                    String name = String.Format("{0:0}h", i * 2);
                    // Approximate centring: shifts the label left by half the font size per
                    // character.
                    Int32 offset = (int)(name.Length * fontName.SizeInPoints * 0.5f);

                    Point pt = new Point(valuex - offset, valuey);
                    pt.Offset(bounds.Location);
                    e.Graphics.DrawString(name, fontName, brushFont, pt);
                }

                Font fontAxisTitle = new Font("Arial", 9, FontStyle.Bold);
                SolidBrush bodyAxisTitle = new SolidBrush(Color.Black);
                StringFormat stringAxisTitle = new StringFormat();
                stringAxisTitle.Alignment = StringAlignment.Near;

                e.Graphics.DrawString(textY1, fontAxisTitle, bodyAxisTitle, new Point(bounds.X - 40, 5), stringAxisTitle);
                e.Graphics.DrawString(textY2, fontAxisTitle, bodyAxisTitle, new Point(bounds.X - 40, 20), stringAxisTitle);
                // Two Y-title lines sit at the top-left of the plot; the X title sits 300 px in
                // from the plot's left edge.
                e.Graphics.DrawString(textX, fontAxisTitle, bodyAxisTitle, new Point(300 + bounds.X, 10), stringAxisTitle);

            //Draw the line first (non selectable)
            for (int i = 0; i < polylines.Count; ++i)
            {
                // Inactive curves are drawn first so the editable one, with its anchors, is drawn
                // on top.
                if(i != activePolyLine)
                    polylines[i].Draw(e.Graphics, false);
            }

            //Draw the editable one last
            if (activePolyLine != -1) 
                polylines[activePolyLine].Draw(e.Graphics, true);

            brush.Dispose();
        }
                

        #endregion 

        #region Mouse Event

        /// <summary>
        /// Forwards presses to the active curve; when it reports a hit inside its region, the
        /// control repaints and raises OnRefreshed.
        /// </summary>
        private void DrawArea_MouseDown(object sender, MouseEventArgs e)
        {
            if(activePolyLine != -1)
            if (polylines[activePolyLine].MouseDown(e, ref selectedPointIndex, ref toolMode))
            {
                this.Refresh();

                if (OnRefreshed != null)
                    OnRefreshed(this, new EventArgs());
            }
            
        }

        /// <summary>
        /// Forwards moves to the active curve, repainting only while a point is dragged, and always
        /// applies the cursor that curve chose.
        /// </summary>
        private void DrawArea_MouseMove(object sender, MouseEventArgs e)
        {
            if (activePolyLine != -1)
            {
                if (polylines[activePolyLine].MouseMove(e, ref selectedPointIndex, ref toolMode))
                    this.Refresh();
                this.Cursor = polylines[activePolyLine].activeCursor;
            }
        }

        /// <summary>
        /// Ends any drag, so the next press starts from a clean state.
        /// </summary>
        private void DrawArea_MouseUp(object sender, MouseEventArgs e)
        {
            toolMode = ToolMode.None;
            selectedPointIndex = -1;
        }


        #endregion

        #region Save and Load

        /// <summary>
        /// Loads (minute, percent) pairs into a curve. Nothing changes when count is 0 or when
        /// every time is 0, so an empty or all-zero stored curve keeps the current shape. Example:
        /// count 3 with times {0, 0, 0} is skipped.
        /// </summary>
        public void LoadPolyLine( int polyLineIndex, int[] time, int[] intensity, int count)
        {
            if (count == 0)
                return;

            bool curveIsNullAtBeginning = true;
            Point[] pt = new Point[count];
            for (int i = 0; i < count; i++)
            {
                pt[i] = new Point( time[i], intensity[i]);
                if (time[i] != 0)
                    curveIsNullAtBeginning = false;
            }

             if (curveIsNullAtBeginning)
            {
                return;
            }

            polylines[polyLineIndex].SetTransformedPoints( pt);
        }

        /// <summary>
        /// Returns the curve as fresh arrays of length cMaxCount, with the first count entries
        /// filled and the rest left at 0; count receives the number of points.
        /// </summary>
        public void SavePolyLine(int polyLineIndex, ref int[] time, ref int[] intensity, ref int count)
        {
            Point[] pt = polylines[polyLineIndex].GetTransformedPoints();

            count = pt.Length;

            time = new int[CurveControlBinarizeSlot.cMaxCount];
            intensity = new int[CurveControlBinarizeSlot.cMaxCount];
            for (int i = 0; i < pt.Length; ++i)
            {
                time[i] = pt[i].X;
                intensity[i] = pt[i].Y;
            }


        }

        /// <summary>
        /// The index picks both the curve and the slot of the same number.
        /// </summary>
        public void WriteBinarizeStruct(int i, ref CurveControlBinarize ctrlParams)
        {
            polylines[i].WriteBinarizeStruct(ref ctrlParams.slot[i]);
        }
        /// <summary>
        /// Always writes curve 0.
        /// </summary>
        public void WriteBinarizeStruct(ref CurveControlBinarizeSlot slotParams)
        {
                polylines[0].WriteBinarizeStruct(ref slotParams);
        }


        #endregion

        #region Misc
        /// <summary>
        /// Puts the active curve back to the flat two-point line; the drag state is cleared even
        /// when no curve is active.
        /// </summary>
        public void ResetCurrentPolyline()
        {
            if (activePolyLine != -1)
            {
                polylines[activePolyLine].Reset();
                this.Refresh();
            }
            selectedPointIndex = -1;
            toolMode = ToolMode.None;
        }
        #endregion
        #region Members

        /// <summary>
        /// MouseDown sets None or Move, and MouseUp sets None.
        /// </summary>
        public enum ToolMode
        {
            None = 0,
            Move,
            Add,
        };


        /// <summary>
        /// Index of the point being dragged in the active curve, or -1 for none.
        /// </summary>
        int selectedPointIndex = -1;
        /// <summary>
        /// -1 means no active curve; the mouse handlers, painting and GetRemainPoint all check it.
        /// </summary>
        private Int32 activePolyLine = -1;
        #endregion
    
    }

    /// <summary>
    /// A progress bar with a caption label reading "text: value unit"; it also keeps the last
    /// GetMaxCurvesPoint values set through Value, in arrival order.
    /// </summary>
    public class MonitorControl : UserControl
    {
        System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.ProgressBar progressBar;

        List<int> curvePoint = new List<int>();

        private string baseText = "";
        private string unitText = "";

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(-1, 7);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(81, 18);
            this.label.TabIndex = 3;
            this.label.Text = "Canal1";
            this.label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(15, 30);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(47, 23);
            this.progressBar.TabIndex = 2;
            // 
            // MonitorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label);
            this.Controls.Add(this.progressBar);
            this.Name = "MonitorControl";
            this.Size = new System.Drawing.Size(81, 62);
            this.ResumeLayout(false);

        }

        #endregion

        #region Props and Method
        public int Min
        {
            get { return progressBar.Minimum; }
            set { progressBar.Minimum = value; }
        }
        public int Max
        {
            get { return progressBar.Maximum; }
            set { progressBar.Maximum = value; }
        }

        /// <summary>
        /// Each set appends to the history and drops the oldest entry once there are more than 100,
        /// then updates the bar and caption. Example: after 101 sets, the history holds the 2nd to
        /// the 101st values.
        /// </summary>
        public int Value
        {
            get { return progressBar.Value; }
            set
            {
                curvePoint.Add(value);
                if (curvePoint.Count > this.GetMaxCurvesPoint())
                {
                    curvePoint.RemoveAt(0);
                }
                progressBar.Value = value;
                UpdateText();
            }
        }

        /// <summary>
        /// Text is kept in baseText instead of the control's own text and is shown through the
        /// label.
        /// </summary>
        public override string Text
        {
            get
            {
                return baseText;
            }
            set
            {
                baseText = value;
                UpdateText();
            }
        }

        public string UnitText
        {
            get
            {
                return unitText;
            }
            set
            {
                unitText = value;
                UpdateText();
            }
        }

        /// <summary>
        /// Returns the history list itself, so callers see later additions.
        /// </summary>
        public List<int> GetValues() { return curvePoint; }
        public int GetMaxCurvesPoint() { return 100; }

        #endregion
        public MonitorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the caption; for example, Text "Temp", value 42 and UnitText "%" give "Temp:
        /// 42%".
        /// </summary>
        void UpdateText()
        {
            label.Text = baseText + ": " + progressBar.Value + unitText;
        }

    }
}
