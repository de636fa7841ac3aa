/*
 * Turns mouse input and whiteboard model events into WPF shapes on this canvas. A mouse press
 * starts the action of m_CurrentTool, storing the shape or label in progress, its points and the
 * press position in fields that FinishDrawing later reads and clears. Shape events from the
 * whiteboard draw, redraw or remove elements, and m_CanvasElements maps each model shape to the
 * element drawn for it. Start, end and clear events of the whiteboard wipe both the canvas and
 * that map.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Galdevia.ClientServices
{
    public partial class WhiteboardCanvas
    {
        /// <summary>
        /// The points the user has drawn into the current pen or marker stroke.
        /// </summary>
        private readonly List<Point> m_CurrentPoints = new List<Point>();

        /// <summary>
        /// m_Lock guards m_CanvasElements in every method here that reads or changes it; a new
        /// canvas starts with the black pen and a 12-point default font.
        /// </summary>
        public WhiteboardCanvas()
        {
            m_Lock = new object();
            m_CanvasElements = new Dictionary<AbstractShape, UIElement>();
            m_CurrentColor = Colors.Black;
            m_CurrentTool = WhiteboardTool.Pen;
            m_DefaultFontFamily = "Segoe UI";
            m_DefaultFontSize = 12;
        }

        /// <summary>
        /// Starts the action of the current tool at the mouse position: a new stroke, line,
        /// rectangle, ellipse or text label, or picks the element under the mouse to move or
        /// delete it.
        /// </summary>
        private void OnMouseDownInternal(MouseEventArgs e)
        {
            // Both start points begin at the press position; the Move and Text cases below
            // overwrite m_StartPoint with their own meaning.
            Point position = e.GetPosition(this);
            m_StartPoint = position;
            m_MoveStartPoint = position;
            // Points from any earlier stroke are dropped, so m_CurrentPoints only holds the stroke
            // begun here.
            m_CurrentPoints.Clear();

            switch (m_CurrentTool)
            {
                case WhiteboardTool.Pen:
                case WhiteboardTool.Marker:
                {
                    // Pen strokes are 2 wide and marker strokes 8; the stroke is added to Children
                    // at once so it shows while it is drawn.
                    Polyline stroke = NewPolyline(m_CurrentTool == WhiteboardTool.Pen ? 2 : 8);
                    stroke.Points.Add(position);
                    m_CurrentPoints.Add(position);
                    Children.Add(stroke);
                    m_CurrentShape = stroke;
                    break;
                }
                case WhiteboardTool.LineSmall:
                case WhiteboardTool.LineMedium:
                case WhiteboardTool.LineBig:
                {
                    // Small lines are 2 wide, medium 4 and big 8.
                    int thickness = m_CurrentTool == WhiteboardTool.LineSmall ? 2 : m_CurrentTool == WhiteboardTool.LineMedium ? 4 : 8;
                    Polyline line = NewPolyline(thickness);
                    // The line starts as two equal points, start and end; FinishDrawing relies on
                    // exactly two points and moves the second one to the release position.
                    line.Points.Add(position);
                    line.Points.Add(position);
                    Children.Add(line);
                    m_CurrentShape = line;
                    break;
                }
                case WhiteboardTool.Rectangle:
                case WhiteboardTool.RectangleFilled:
                case WhiteboardTool.Ellipse:
                case WhiteboardTool.EllipseFilled:
                {
                    System.Windows.Shapes.Shape area;
                    if (m_CurrentTool == WhiteboardTool.Rectangle || m_CurrentTool == WhiteboardTool.RectangleFilled)
                    {
                        area = new Rectangle();
                    }
                    else
                    {
                        area = new Ellipse();
                    }
                    // Every rectangle and ellipse gets a 2-wide outline; only the filled variants
                    // also get a fill, in the same colour.
                    area.Stroke = new SolidColorBrush(m_CurrentColor);
                    area.StrokeThickness = 2;
                    if (m_CurrentTool == WhiteboardTool.RectangleFilled || m_CurrentTool == WhiteboardTool.EllipseFilled)
                    {
                        area.Fill = new SolidColorBrush(m_CurrentColor);
                    }
                    // The shape starts empty with its top-left corner at the press point, from
                    // which it is sized later.
                    area.Width = 0;
                    area.Height = 0;
                    Canvas.SetLeft(area, position.X);
                    Canvas.SetTop(area, position.Y);
                    Children.Add(area);
                    m_CurrentShape = area;
                    break;
                }
                case WhiteboardTool.Move:
                {
                    // OriginalSource is the element actually hit; the Children check picks only
                    // direct children of this canvas, so a press on empty canvas picks nothing.
                    System.Windows.Shapes.Shape picked = e.OriginalSource as System.Windows.Shapes.Shape;
                    if (picked != null && Children.Contains(picked))
                    {
                        m_CurrentShape = picked;
                        // Polylines and polygons move by the change since the last event; other
                        // shapes take the cursor minus this offset as their new left and top.
                        if (picked.GetType() != typeof(Polyline) && picked.GetType() != typeof(Polygon))
                        {
                            // Example: a rectangle at left 100, top 50 pressed at (130, 70) stores
                            // (30, 20); with the cursor later at (200, 100) it gets left 170, top
                            // 80, keeping the grab point under the cursor.
                            m_StartPoint = new Point(position.X - Canvas.GetLeft(picked), position.Y - Canvas.GetTop(picked));
                        }
                    }
                    break;
                }
                case WhiteboardTool.Delete:
                {
                    // Any hit child can be deleted, text labels included; the map entry pointing
                    // at it is removed as well.
                    UIElement picked = e.OriginalSource as UIElement;
                    if (picked != null && Children.Contains(picked))
                    {
                        Children.Remove(picked);
                        RemoveCanvasElement(picked);
                    }
                    break;
                }
                case WhiteboardTool.Text:
                case WhiteboardTool.TextSmall:
                case WhiteboardTool.TextMedium:
                case WhiteboardTool.TextBig:
                {
                    // All text variants use the same default font and size here; the label goes
                    // into m_CurrentLabel, not m_CurrentShape.
                    TextBlock label = new TextBlock();
                    label.FontFamily = new FontFamily(m_DefaultFontFamily);
                    label.FontSize = m_DefaultFontSize;
                    label.Foreground = new SolidColorBrush(m_CurrentColor);
                    Canvas.SetLeft(label, position.X);
                    Canvas.SetTop(label, position.Y);
                    Children.Add(label);
                    m_CurrentLabel = label;
                    // The label follows the cursor from here on.
                    m_StartPoint = new Point(0.0, 0.0);
                    break;
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Ends the current action at the position: a line takes its end point there, and the
        /// shape, stroke or label being drawn is released.
        /// </summary>
        private void FinishDrawing(Point position)
        {
            // Pen strokes and lines are both polylines, so the tool checks below tell them apart.
            Polyline line = m_CurrentShape as Polyline;
            // The two-point check matches the line created on mouse down; the end point moves to
            // the release position.
            if (line != null && line.Points.Count == 2 &&
                (m_CurrentTool == WhiteboardTool.LineSmall || m_CurrentTool == WhiteboardTool.LineMedium || m_CurrentTool == WhiteboardTool.LineBig))
            {
                line.Points[1] = position;
            }
            // Only a finished pen or marker stroke goes through
            // WhiteboardCanvasUtils.NormalizePolyline.
            if (line != null && (m_CurrentTool == WhiteboardTool.Pen || m_CurrentTool == WhiteboardTool.Marker))
            {
                WhiteboardCanvasUtils.NormalizePolyline(line);
            }
            // Clearing the in-progress state ends the action; the next press starts from nothing.
            m_CurrentShape = null;
            m_CurrentLabel = null;
            m_CurrentPoints.Clear();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Shifts every point of the polyline by the offset.
        /// </summary>
        private void MovePolyline(Polyline polyline, Point offset)
        {
            // A new shifted collection replaces Points; example: offset (5, -3) moves (10, 10) to
            // (15, 7).
            polyline.Points = ShiftPoints(polyline.Points, offset);
        }

        /// <summary>
        /// Shifts every point of the polygon by the offset.
        /// </summary>
        private void MovePolygon(Polygon polygon, Point offset)
        {
            polygon.Points = ShiftPoints(polygon.Points, offset);
        }

        /// <summary>
        /// Records the points the user added to the stroke being drawn.
        /// </summary>
        private void OnUserShapePointAdded(System.Windows.Shapes.Shape shape, Point[] points)
        {
            // Points reported for any shape other than the stroke in progress are ignored.
            if (shape == m_CurrentShape)
            {
                m_CurrentPoints.AddRange(points);
            }
        }

        private void OnWhiteboardStarted(EventArgs args)
        {
            // A started whiteboard enables input, an ended one disables it, and a clear leaves
            // IsEnabled as it is.
            ClearCanvas();
            IsEnabled = true;
        }

        private void OnWhiteboardEnded(EventArgs args)
        {
            ClearCanvas();
            IsEnabled = false;
        }

        private void OnWhiteboardCleared(EventArgs args)
        {
            ClearCanvas();
        }

        /// <summary>
        /// Draws a shape of the surface: a filled shape as a polygon, any other as a polyline,
        /// with the shape's colour and width. With an adorner, the owner's name shows while the
        /// mouse is over the shape.
        /// </summary>
        private void OnShapeAdded(WhiteboardShapeEventArgs args, bool withAdorner)
        {
            // Only model shapes of Galdevia.ClientServices.Shape are drawn; any other kind is
            // ignored. The full name avoids the WPF Shape type.
            Galdevia.ClientServices.Shape modelShape = args.Shape as Galdevia.ClientServices.Shape;
            if (modelShape == null)
            {
                return;
            }
            UIElement element;
            // Filled shapes become polygons drawn without a width; others become polylines whose
            // width is cast to int.
            if (modelShape.IsFilled())
            {
                element = DrawPolygon(modelShape.GetShapePoints(), modelShape.GetColor());
            }
            else
            {
                element = DrawPolyline(modelShape.GetShapePoints(), modelShape.GetColor(), (int)modelShape.GetWidth());
            }
            lock (m_Lock)
            {
                // The indexer replaces an existing entry, so redrawing a shape points the map at
                // the new element.
                m_CanvasElements[modelShape] = element;
            }
            if (withAdorner)
            {
                AddToolTip(element, modelShape);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Redraws a shape of the surface that has changed.
        /// </summary>
        private void OnShapeUpdated(WhiteboardShapeEventArgs args)
        {
            Galdevia.ClientServices.Shape modelShape = args.Shape as Galdevia.ClientServices.Shape;
            if (modelShape == null)
            {
                return;
            }
            UIElement element;
            lock (m_Lock)
            {
                // An unknown shape leaves element null.
                m_CanvasElements.TryGetValue(modelShape, out element);
            }
            // A polyline is updated in place and gets the current colour; any other element is
            // removed and drawn anew through OnShapeAdded without a tooltip, which also replaces
            // its map entry.
            Polyline polyline = element as Polyline;
            if (polyline != null)
            {
                UpdatePolyline(polyline, modelShape);
                polyline.Stroke = new SolidColorBrush(modelShape.GetColor());
            }
            else
            {
                if (element != null)
                {
                    Children.Remove(element);
                }
                OnShapeAdded(args, false);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Removes a deleted shape of the surface from the canvas.
        /// </summary>
        private void OnShapeDeleted(WhiteboardShapeEventArgs args)
        {
            // The deleted shape is used directly as the map key, so any AbstractShape can be
            // removed.
            if (args.Shape == null)
            {
                return;
            }
            UIElement element;
            lock (m_Lock)
            {
                // The map entry goes under the lock; the element leaves Children after the lock is
                // released.
                if (m_CanvasElements.TryGetValue(args.Shape, out element))
                {
                    m_CanvasElements.Remove(args.Shape);
                }
            }
            if (element != null)
            {
                Children.Remove(element);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Round caps and joins keep freehand strokes and lines smooth at their ends and corners.
        /// </summary>
        private Polyline NewPolyline(int thickness)
        {
            Polyline polyline = new Polyline();
            polyline.Stroke = new SolidColorBrush(m_CurrentColor);
            polyline.StrokeThickness = thickness;
            polyline.StrokeStartLineCap = PenLineCap.Round;
            polyline.StrokeLineJoin = PenLineJoin.Round;
            polyline.StrokeEndLineCap = PenLineCap.Round;
            return polyline;
        }

        private static PointCollection ShiftPoints(PointCollection points, Point offset)
        {
            // The new collection is sized for all points up front.
            PointCollection shifted = new PointCollection(points.Count);
            foreach (Point point in points)
            {
                shifted.Add(new Point(point.X + offset.X, point.Y + offset.Y));
            }
            return shifted;
        }

        /// <summary>
        /// Finds the model shape by its element, since the map is keyed by shape.
        /// </summary>
        private void RemoveCanvasElement(UIElement element)
        {
            lock (m_Lock)
            {
                foreach (KeyValuePair<AbstractShape, UIElement> entry in m_CanvasElements)
                {
                    if (entry.Value == element)
                    {
                        m_CanvasElements.Remove(entry.Key);
                        // Stopping right after the removal means the enumeration never continues
                        // over the changed dictionary, which would throw.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The in-progress shape, label and points are reset too, so no stroke from before the
        /// clear goes on afterwards.
        /// </summary>
        private void ClearCanvas()
        {
            Children.Clear();
            lock (m_Lock)
            {
                m_CanvasElements.Clear();
            }
            m_CurrentShape = null;
            m_CurrentLabel = null;
            m_CurrentPoints.Clear();
        }

        /// <summary>
        /// Shows the owner's name over the element while the mouse is on it.
        /// </summary>
        private void AddToolTip(UIElement element, AbstractShape shape)
        {
            // GetAdornerLayer returns null when no adorner layer is found above the canvas; the
            // shape then simply gets no tooltip.
            AdornerLayer layer = AdornerLayer.GetAdornerLayer(this);
            if (layer == null)
            {
                return;
            }
            Point position = new Point(Canvas.GetLeft(element), Canvas.GetTop(element));
            ToolTipAdorner adorner = new ToolTipAdorner(element, GetTooltip(shape), position);
            // The adorner is added to the layer when the mouse enters the element and removed when
            // it leaves.
            element.MouseEnter += new ToolTipEventHandler(adorner, (sender, a) => layer.Add(a)).HandleEvent;
            element.MouseLeave += new ToolTipEventHandler(adorner, (sender, a) => layer.Remove(a)).HandleEvent;
        }
    }
}
