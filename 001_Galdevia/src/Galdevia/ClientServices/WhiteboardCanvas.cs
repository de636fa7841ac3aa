/*
 * A WPF Canvas that turns mouse drags into whiteboard shapes and mirrors events raised by a
 * whiteboard surface. Mouse movement with the left button held either grows the shape in
 * m_CurrentShape, moves it, or slides the current text label, depending on m_CurrentTool;
 * releasing the button or leaving the canvas ends the stroke through FinishDrawing. Surface events
 * reach the canvas through the *Dispatch handlers, which queue the real handlers on the canvas's
 * Dispatcher so they run on its UI thread. DrawPolygon and DrawPolyline anchor a new shape at one
 * point with Canvas.SetLeft/SetTop and store every point relative to that anchor, and
 * UpdatePolyline rebuilds points the same way. A private adorner draws a bordered,
 * semi-transparent text box for tooltips.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Galdevia.ClientServices;

namespace Galdevia.ClientServices
{
	/// <summary>
	/// This is a Canvas derived class allowing drawing with the mouse on its canvas 
	/// using the current drawing attributes.
	/// </summary>
	public partial class WhiteboardCanvas : Canvas
	{

        #region Private
        string m_DefaultFontFamily;
        int m_DefaultFontSize;
        #endregion Private


        #region Public
        public string TextFontFamily
        {
            get { return m_DefaultFontFamily; }
            set { m_DefaultFontFamily = value; }
        }

        public int TextFontSize
        {
            get { return m_DefaultFontSize; }
            set { m_DefaultFontSize = value; }
        }


        public static DependencyProperty PauseImageProperty;
        public static DependencyProperty CursorImageProperty;
        #endregion Public

        #region Private
        /// <summary>
        /// Surface whose shape and clear events are forwarded into this canvas; UnsetCurrentSurface
        /// detaches from it and sets it to null.
        /// </summary>
        WhiteboardSurface m_pWhiteboardSurface;
        /// <summary>
        /// Shape being drawn or moved; while null, mouse moves change no shape.
        /// </summary>
        System.Windows.Shapes.Shape m_CurrentShape;
        TextBox m_CurrentTextBox;
        TextBlock m_CurrentLabel;
        Color m_CurrentColor;
        WhiteboardTool m_CurrentTool;
        /// <summary>
        /// Anchor of the current gesture: the fixed corner for rectangles and ellipses, the grab
        /// offset for moved shapes and labels, and the previous cursor position while moving
        /// polylines and polygons.
        /// </summary>
        Point m_StartPoint;
        Point m_MoveStartPoint;
        /// <summary>
        /// Maps each model shape to the UI element drawn for it.
        /// </summary>
        Dictionary<AbstractShape, UIElement> m_CanvasElements;
        /// <summary>
        /// Guards the read of m_pWhiteboardSurface in GetWhiteboardSurface.
        /// </summary>
        object m_Lock;
        #endregion Private

        /**
         * Gets the whiteboard surface
         *
         * Returns: WhiteboardSurface - surface
         */
        public WhiteboardSurface GetWhiteboardSurface()
        {
            lock (m_Lock)
            {
                WhiteboardSurface result0 = m_pWhiteboardSurface;
                GC.KeepAlive(this);
                return result0;
            }
        }

        // When mouse is down.
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            OnMouseDownInternal(e);
        }

        // When mouse is released.
        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            Point position = e.GetPosition(this);
            // Releasing the button ends the gesture at the release position.
            FinishDrawing(position);
        }

        // When mouse moves.
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Moves without the left button held are ignored, so hovering never draws.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Update current text block position
                WhiteboardTool temp1 = m_CurrentTool;

                // The label follows the cursor while keeping the grab offset stored in
                // m_StartPoint.
                if (m_CurrentLabel != null && temp1 == WhiteboardTool.Text)
                {
                    Point temp0 = e.GetPosition(this);
                    Canvas.SetLeft(m_CurrentLabel, temp0.X - m_StartPoint.X);
                    Point temp27 = e.GetPosition(this);

                    Canvas.SetTop(m_CurrentLabel, temp27.Y - m_StartPoint.Y);
                }

                // Update current shape
                System.Windows.Shapes.Shape localShape = m_CurrentShape;

                if (localShape != null)
                {

                    Point result = new Point
                    {
                    };
                    switch (m_CurrentTool)
                    {
                        case WhiteboardTool.Move:
                            Point temp2 = e.GetPosition(this);
                            Point temp3 = e.GetPosition(this);

                            // Both coordinates come from the same cursor position; for example a
                            // start of (30,40) and a cursor at (100,90) give (70,50).
                            Point endPoint = new Point(temp3.X - m_StartPoint.X, temp2.Y - m_StartPoint.Y);
                            result = endPoint;

                            // Keeps the target at least 10 units from the right and bottom edges;
                            // e.g. with Width 500, an X of 495 becomes 490. Only the upper bound
                            // is limited.
                            if (result.X > Width - 10)
                            {
                                result.X = Width - 10;
                            }

                            if (result.Y > Height - 10)
                            {
                                result.Y = Height - 10;
                            }

                            // Exact type comparison, so only Polyline and Polygon themselves take
                            // the point-shifting path. Their points are shifted by the delta, and
                            // m_StartPoint is then reset so the next move adds only the new delta.
                            if (m_CurrentShape.GetType() == typeof(Polyline))
                            {
                                MovePolyline((Polyline)m_CurrentShape, result);
                                Point temp4 = e.GetPosition(this);
                                m_StartPoint = temp4;
                            }
                            else if (m_CurrentShape.GetType() == typeof(Polygon))
                            {
                                MovePolygon((Polygon)m_CurrentShape, result);
                                Point temp5 = e.GetPosition(this);
                                m_StartPoint = temp5;
                            }
                            else
                            {
                                // Other shapes are placed directly, so m_StartPoint acts as the
                                // offset between the cursor and the shape's top-left.
                                Canvas.SetLeft(m_CurrentShape, result.X);
                                Canvas.SetTop(m_CurrentShape, result.Y);
                            }

                            break;
                        // Deleting has nothing to update while dragging.
                        case WhiteboardTool.Delete:
                            break;
                        case WhiteboardTool.Pen:
                        case WhiteboardTool.Marker:
                            // Handle the curve
                            Polyline currShape = (Polyline)localShape;
                            // The cast above requires pen and marker shapes to be Polylines; any
                            // other shape type throws InvalidCastException.
                            Point temp25 = e.GetPosition(this);
                            Point temp26 = e.GetPosition(this);
                            Point tempPos = new Point(temp26.X, temp25.Y);

                            // Each move appends one point to the freehand stroke, and listeners
                            // then receive it as a one-element array.
                            currShape.Points.Add(tempPos);

                            var args = new[] { tempPos };
                            OnUserShapePointAdded(m_CurrentShape, args);
                            break;
                        case WhiteboardTool.LineSmall:
                        case WhiteboardTool.LineMedium:
                        case WhiteboardTool.LineBig:
                            Polyline currLineShape = (Polyline)localShape;
                            Point temp19 = e.GetPosition(this);
                            // Straight lines expect at least two points: index 1 is replaced so
                            // the line stretches from its fixed start to the cursor.
                            currLineShape.Points[1] = temp19;
                            break;
                        case WhiteboardTool.Rectangle:
                        case WhiteboardTool.RectangleFilled:
                        case WhiteboardTool.Ellipse:
                        case WhiteboardTool.EllipseFilled:
                            // Determine width and height
                            Point temp6 = e.GetPosition(this);
                            // Dragging left of the start moves the left edge to the cursor and
                            // keeps the width positive; e.g. start X 100 and cursor X 60 give Left
                            // 60 and Width 40.
                            if (temp6.X < m_StartPoint.X)
                            {
                                Point temp7 = e.GetPosition(this);
                                Canvas.SetLeft(m_CurrentShape, temp7.X);
                                Point temp8 = e.GetPosition(this);
                                m_CurrentShape.Width = m_StartPoint.X - temp8.X;
                            }
                            else
                            {
                                Point temp9 = e.GetPosition(this);
                                m_CurrentShape.Width = temp9.X - m_StartPoint.X;
                            }

                            Point temp10 = e.GetPosition(this);
                            // Same rule vertically: dragging above the start moves the top edge
                            // instead of giving a negative height.
                            if (temp10.Y < m_StartPoint.Y)
                            {
                                Point temp11 = e.GetPosition(this);
                                Canvas.SetTop(m_CurrentShape, temp11.Y);
                                Point temp12 = e.GetPosition(this);
                                m_CurrentShape.Height = m_StartPoint.Y - temp12.Y;
                            }
                            else
                            {
                                Point temp13 = e.GetPosition(this);
                                m_CurrentShape.Height = temp13.Y - m_StartPoint.Y;
                            }

                            break;
                    }
                }
            }
        }

        // When mouse leaves bounds
        protected override void OnMouseLeave(MouseEventArgs e)
        {
            // Leaving the canvas ends the current gesture, so a stroke is not continued from
            // outside the bounds.
            Point position = e.GetPosition(this);
            FinishDrawing(position);
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            // Re-entering with the button still held starts a new pen or marker stroke as if the
            // mouse had just been pressed; other tools are not resumed.
            if (e.LeftButton == MouseButtonState.Pressed && (m_CurrentTool == WhiteboardTool.Pen || m_CurrentTool == WhiteboardTool.Marker))
            {
                OnMouseDownInternal(e);
            }
        }

        // Draws a polygon from the point array
        internal Polygon DrawPolygon(Point[] positions, Color color)
        {
            // Create polygon
            Polygon polygon = new Polygon
            {
            };

            // Anchor rectangle
            if (positions.Length > 0)
            {
                // Find top left point
                Point basePoint = FindMostTopLeftPoint(positions);

                // Set anchor
                Canvas.SetLeft(polygon, basePoint.X);
                // The polygon is anchored at the point nearest the origin chosen by
                // FindMostTopLeftPoint, not at its first point.
                Canvas.SetTop(polygon, basePoint.Y);

                // Set offset for entire rectangle from base
                for (int i = 0; i < positions.Length; ++i)
                {
                    // Point is a struct, but Offset acts on the array element itself, so the
                    // caller's array is changed in place. Example: base (10,20) turns (15,30) into
                    // (5,10).
                    positions[i].Offset(-basePoint.X, -basePoint.Y);
                }
            }
            // End Anchor rectangle

            // Set values
            polygon.StrokeLineJoin = PenLineJoin.Round;
            polygon.Points = new PointCollection(positions);
            // Polygons get a fixed thickness of 6 and are filled with the given color.
            polygon.StrokeThickness = 6;
            polygon.Fill = new SolidColorBrush(color);

            // Adding to Children is what puts the polygon on screen.
            Children.Add(polygon);
            GC.KeepAlive(this);
            return polygon;
        }

        // Draws a polyline from the point array
        internal Polyline DrawPolyline(Point[] positions, Color color, int width)
        {
            // Create Polyline
            Polyline polyline = new Polyline
            {
            };

            // A single point becomes a two-point, zero-length line so a dot still renders.
            // Otherwise the same array comes back, so the shifts below change the caller's array.
            Point[] tempPoints = WhiteboardCanvasUtils.NormalizePolyline(positions);

            // Anchor rectangle
            if (tempPoints.Length > 0)
            {
                // Set anchor
                Canvas.SetLeft(polyline, tempPoints[0].X);
                Canvas.SetTop(polyline, tempPoints[0].Y);

                // Unlike polygons, polylines are anchored at their first point, so that point
                // becomes (0,0).
                double baseX = tempPoints[0].X;
                double baseY = tempPoints[0].Y;

                // Set offset for other points
                for (int i = 0; i < tempPoints.Length; ++i)
                {
                    tempPoints[i].X = tempPoints[i].X - baseX;
                    tempPoints[i].Y = tempPoints[i].Y - baseY;
                }
            }
            // End Anchor rectangle

            // Set cap if rectangle
            if (IsRectangle(tempPoints))
            {
                // Closed rectangle outlines get square caps and miter joins for sharp corners;
                // every other polyline is drawn with rounded ends and joins.
                polyline.StrokeStartLineCap = PenLineCap.Square;
                polyline.StrokeLineJoin = PenLineJoin.Miter;
                polyline.StrokeEndLineCap = PenLineCap.Square;
            }
            else
            {
                polyline.StrokeStartLineCap = PenLineCap.Round;
                polyline.StrokeLineJoin = PenLineJoin.Round;
                polyline.StrokeEndLineCap = PenLineCap.Round;
            }

            // Store positions
            polyline.Points = new PointCollection(tempPoints);
            polyline.Stroke = new SolidColorBrush(color);
            polyline.StrokeThickness = width;

            Children.Add(polyline);
            GC.KeepAlive(this);
            return polyline;
        }

        // Whiteboard Events
        internal void OnWhiteboardStartedDispatch(object sender, EventArgs args)
        {
            object[] temp65 = new object[1];
            temp65[0] = args;
            // BeginInvoke returns at once; OnWhiteboardStarted runs later on the Dispatcher's
            // thread with args unpacked from the object array.
            this.Dispatcher.BeginInvoke((Action<EventArgs>)OnWhiteboardStarted, temp65);
            GC.KeepAlive(this);
        }

        internal void OnWhiteboardEndedDispatch(object sender, EventArgs args)
        {
            object[] temp67 = new object[1];
            temp67[0] = args;
            this.Dispatcher.BeginInvoke((Action<EventArgs>)OnWhiteboardEnded, temp67);
            GC.KeepAlive(this);
        }

        internal virtual void OnShapeAddedFromSurfaceDispatch(object sender, WhiteboardShapeEventArgs args)
        {
            object[] temp69 = new object[1];
            temp69[0] = args;
            // Shapes announced by this path are shown without an adorner; OnShapeAddedDispatch
            // adds them with one.
            this.Dispatcher.BeginInvoke((Action<WhiteboardShapeEventArgs>)OnShapeAddedWithoutAdorner, temp69);
            GC.KeepAlive(this);
        }

        internal virtual void OnShapeAddedDispatch(object sender, WhiteboardShapeEventArgs args)
        {
            object[] temp71 = new object[1];
            temp71[0] = args;
            this.Dispatcher.BeginInvoke((Action<WhiteboardShapeEventArgs>)OnShapeAddedWithAdorner, temp71);
            GC.KeepAlive(this);
        }

        internal virtual void OnShapeUpdatedDispatch(object sender, WhiteboardShapeEventArgs args)
        {
            object[] temp73 = new object[1];
            temp73[0] = args;
            this.Dispatcher.BeginInvoke((Action<WhiteboardShapeEventArgs>)OnShapeUpdated, temp73);
            GC.KeepAlive(this);
        }

        internal virtual void OnShapeDeletedDispatch(object sender, WhiteboardShapeEventArgs args)
        {
            object[] temp75 = new object[1];
            temp75[0] = args;
            this.Dispatcher.BeginInvoke((Action<WhiteboardShapeEventArgs>)OnShapeDeleted, temp75);
            GC.KeepAlive(this);
        }

        internal virtual void OnWhiteboardClearedDispatch(object sender, EventArgs args)
        {
            object[] temp77 = new object[1];
            temp77[0] = args;
            this.Dispatcher.BeginInvoke((Action<EventArgs>)OnWhiteboardCleared, temp77);
            GC.KeepAlive(this);
        }

        internal void OnShapeAddedWithAdorner(WhiteboardShapeEventArgs args)
        {
            OnShapeAdded(args, true);
        }

        internal void OnShapeAddedWithoutAdorner(WhiteboardShapeEventArgs args)
        {
            OnShapeAdded(args, false);
        }

        private void UnsetCurrentSurface()
        {
            // The clear is queued, so the canvas is emptied later on the UI thread, after this
            // method has already detached.
            OnWhiteboardClearedDispatch(null, null);

            if (m_pWhiteboardSurface != null)
            {
                // Removes the four handlers so later events from the old surface no longer reach
                // this canvas.
                m_pWhiteboardSurface.ShapeAdded -= this.OnShapeAddedDispatch;
                m_pWhiteboardSurface.ShapeUpdated -= this.OnShapeUpdatedDispatch;
                m_pWhiteboardSurface.ShapeDeleted -= this.OnShapeDeletedDispatch;
                m_pWhiteboardSurface.WhiteboardCleared -= this.OnWhiteboardClearedDispatch;
            }

            // From here on GetWhiteboardSurface returns null.
            m_pWhiteboardSurface = null;
        }

        /// <summary>
        /// Rebuilds the polyline's points from the model shape relative to its first point,
        /// matching DrawPolyline's anchoring. An empty point array from the model throws at the
        /// index below.
        /// </summary>
        private void UpdatePolyline(Polyline polyline, Shape modelShape)
        {
            polyline.Points.Clear();

            // The raw first point is the base; e.g. points (10,10),(20,15) become (0,0),(10,5).
            Point temp23 = modelShape.GetShapePoints()[0];



            Point[] tempPoints = WhiteboardCanvasUtils.NormalizePolyline(modelShape.GetShapePoints());
            for (int i = 0; i < tempPoints.Length; ++i)
            {
                Point tempPoint = tempPoints[i];
                Point daPoint = new Point(tempPoint.X - temp23.X, tempPoint.Y - temp23.Y);
                polyline.Points.Add(daPoint);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Picks the point with the smallest squared distance from the canvas origin; strict
        /// less-than keeps the earlier point on ties. For (3,4),(5,0),(1,1) the scores are 25, 25
        /// and 2, so (1,1) wins.
        /// </summary>
        private Point FindMostTopLeftPoint(Point[] positions)
        {
            int index = 0;
            int temp13 = positions.Length;
            double distTopLeft;
            double distFromOrigin;
            double xSquared;

            // An empty array yields (0,0) rather than indexing into it.
            if (temp13 == 0)
            {
                Point temp14 = new Point(0.0, 0.0);
                Point temp15 = temp14;
                GC.KeepAlive(this);
                return temp15;
            }

            for (int i = 0; i < positions.Length; ++i)
            {
                xSquared = positions[i].X * positions[i].X;
                distFromOrigin = positions[i].Y * positions[i].Y + xSquared;
                distTopLeft = positions[index].X * positions[index].X;

                if (distFromOrigin < positions[index].Y * positions[index].Y + distTopLeft)
                {
                    index = i;
                }
            }

            GC.KeepAlive(this);
            return positions[index];
        }

        /// <summary>
        /// The tooltip text is the shape owner's display name.
        /// </summary>
        private string GetTooltip(AbstractShape shape)
        {
            string indetermine1 = shape.GetOwnerDisplayName();
            GC.KeepAlive(this);
            return indetermine1;
        }

        // Checks whether the points form a closed axis-aligned rectangle
        private bool IsRectangle(Point[] positions)
        {
            // Accepts the two closed outlines DrawPolyline receives for rectangles. With 5 points,
            // the first equals the last and the edges alternate horizontal, vertical, horizontal,
            // vertical, e.g. (0,0),(10,0),(10,5),(0,5),(0,0). With 6 points the start point also
            // appears at index 1 and the same pattern runs from index 1. All-equal points also
            // pass.
            int count = positions.Length;

            if (count == 6)
            {
                // Six-point form: indices 0, 1 and 5 share the start, 1→2 is horizontal, 2→3
                // vertical, 3→4 horizontal, and 4 returns to the start's X.
                if (positions[0] == positions[1] && positions[0] == positions[5] &&
                    positions[2].X == positions[3].X && positions[4].X == positions[1].X &&
                    positions[1].Y == positions[2].Y && positions[3].Y == positions[4].Y)
                {
                    GC.KeepAlive(this);
                    return true;
                }
                return false;
            }

            // Five-point form: 0→1 horizontal, 1→2 vertical, 2→3 horizontal, and 3 returns to the
            // start's X.
            if (count == 5 && positions[0] == positions[4] &&
                positions[1].X == positions[2].X && positions[3].X == positions[0].X &&
                positions[0].Y == positions[1].Y && positions[2].Y == positions[3].Y)
            {
                GC.KeepAlive(this);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Pairs an adorner with a callback so an EventHandler-shaped subscription can forward both
        /// the sender and that adorner.
        /// </summary>
        private class ToolTipEventHandler
        {
            private Adorner m_adorner;
            private Action<object, Adorner> m_handler;
            public ToolTipEventHandler(Adorner adorner, Action<object, Adorner> handler)
            {
                m_adorner = adorner;
                m_handler = handler;
            }

            public void HandleEvent(object sender, EventArgs e)
            {
                this.m_handler.Invoke(sender, this.m_adorner);
                GC.KeepAlive(this);
            }
        };

        /// <summary>
        /// Adorner with one visual child, a thin grey border around a white padded text block;
        /// GetVisualChild and VisualChildrenCount expose that child to WPF.
        /// </summary>
        private class ToolTipAdorner : Adorner
        {
            private static int nBorderThickness;
            private static int nTextPadding;
            private static int nShadowDepth;
            private static int nBackgroundShadowAngle;
            /// <summary>
            /// Stores the canvas position it was given.
            /// </summary>
            private ValueType m_Position;
            private Border m_Border;
            private TextBlock m_TextBlock;
            private VisualCollection m_VisualCollection;
            private string m_Text;

            public ToolTipAdorner(UIElement adornedElement, string text, ValueType positionOnCanvas) : base(adornedElement)
            {
                m_Position = positionOnCanvas;
                m_Border = new Border { };
                m_TextBlock = new TextBlock { };
                m_Text = text;
                // Makes the whole tooltip partly transparent so the shape under it stays visible.
                this.Opacity = 0.65;
                // Creating the collection with this as parent makes the border a visual child of
                // the adorner.
                m_VisualCollection = new VisualCollection(this);


                // Create text block content
                // Make sure text isn't cutoff
                m_TextBlock.Text = text;
                m_TextBlock.Background = Brushes.White;
                Thickness temp8 = new Thickness(4.0);
                m_TextBlock.Padding = temp8;

                // Create border
                Thickness temp9 = new Thickness(1.0);
                m_Border.BorderThickness = temp9;
                Color temp10 = Color.FromRgb((byte)121, (byte)117, (byte)114);
                m_Border.BorderBrush = new SolidColorBrush(temp10);
                // The text block sits inside the border, and only the border is added to the
                // visual collection.
                m_Border.Child = m_TextBlock;

                // Add to visual collection
                m_VisualCollection.Add(m_Border);

                // Snap to pixels to line up shape and give best text display
                SnapsToDevicePixels = true;
                // Pixel snapping and layout rounding keep the border's edges and the text crisp.
                UseLayoutRounding = true;
            }

            protected override Visual GetVisualChild(int index)
            {
                // Indexes beyond the single child throw from VisualCollection.
                Visual temp2 = m_VisualCollection[index];
                GC.KeepAlive(this);
                return temp2;
            }

            protected override int VisualChildrenCount
            {
                get
                {
                    int temp8 = m_VisualCollection.Count;
                    GC.KeepAlive(this);
                    return temp8;
                }
            }

            /// <summary>
            /// Measures m_Text with the text block's font and the current DPI, then adds 10 to each
            /// dimension; text measuring 60×16 gives 70×26.
            /// </summary>
            private Size CalculateToolTipSize()
            {
                DpiScale temp17 = VisualTreeHelper.GetDpi(this);
                Color temp18 = Colors.White;
                FontStretch temp19 = m_TextBlock.FontStretch;
                FontWeight temp20 = m_TextBlock.FontWeight;
                FontStyle temp21 = m_TextBlock.FontStyle;
                var dest1 = new FormattedText(m_Text, System.Globalization.CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, new Typeface(m_TextBlock.FontFamily, temp21, temp20, temp19), m_TextBlock.FontSize, new SolidColorBrush(temp18), temp17.PixelsPerDip);
                Size desiredSize = new Size(dest1.Width + 10.0, dest1.Height + 10.0);
                Size temp23 = desiredSize;
                GC.KeepAlive(this);
                return temp23;
            }

            /// <summary>
            /// Fixed tooltip metrics shared by all instances.
            /// </summary>
            static ToolTipAdorner()
            {
                nBackgroundShadowAngle = 330;
                nShadowDepth = 4;
                nTextPadding = 4;
                nBorderThickness = 1;
            }
        }
    }//End of Whiteboard Canvas

    /// <summary>
    /// Static helpers only; the private constructor prevents instances.
    /// </summary>
    class WhiteboardCanvasUtils
    {
        private WhiteboardCanvasUtils()
        {
        }

        /// <summary>
        /// In-place variant: a one-point polyline gets its point duplicated so it renders as a dot.
        /// </summary>
        public static void NormalizePolyline(Polyline polyline)
        {
            if (polyline.Points.Count == 1)
            {
                Point temp0 = polyline.Points[0];
                polyline.Points.Add(temp0);
            }
        }

        /// <summary>
        /// Array variant: a one-point input yields a new two-point array; any other length,
        /// including empty, returns the same array instance.
        /// </summary>
        public static Point[] NormalizePolyline(Point[] points)
        {
            if (points.Length == 1)
            {
                Point[] temp = new Point[2];
                temp[0] = points[0];
                temp[1] = points[0];
                return temp;
            }
            return points;
        }

    }//End of class
}
