/*
 * Lets the user reshape the first feature of one feature layer by dragging its vertices on the
 * map. Activation recolours that feature with a cyan selection category and remembers its earlier
 * category so deactivation can restore it. Between deactivation and the next activation, the
 * _standBy flag makes every handler return at once. Mouse-down finds the vertex under an 8-pixel
 * box, or for lines a segment midpoint, and records its neighbours. Mouse-move writes the snapped
 * cursor position into that coordinate, and mouse-up ends the drag and raises VertextMoved. OnDraw
 * paints the vertex and midpoint handles and a dashed preview of the edges being dragged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Projections;
using DotSpatial.Symbology;
using DotSpatial.Topology;

using Point = System.Drawing.Point;

namespace CellSelect.Functions
{
    public class EditLineFunction : SnappableMapFunction
    {
        #region Fields

        /// <summary>
        /// Vertex or midpoint currently under the cursor; vertexHighlight sets it and clears it
        /// when the cursor leaves.
        /// </summary>
        private Coordinate _activeVertex;
        /// <summary>
        /// For a closed polygon ring, the duplicate end coordinate that has to move together with
        /// the dragged first or last vertex; null while any other vertex is dragged.
        /// </summary>
        private Coordinate _closedCircleCoord;
        /// <summary>
        /// Coordinate being dragged. updateDragCoordinate writes new X and Y into this object
        /// rather than replacing it.
        /// </summary>
        private Coordinate _dragCoord;
        /// <summary>
        /// True from a successful checkForVertexDrag until the left button is released.
        /// </summary>
        private bool _dragging;
        private IFeatureSet _featureSet;
        private Rectangle _imageRect;
        private IFeatureLayer _layer;
        private Point _mousePosition;
        /// <summary>
        /// Side length in pixels of every hit-test and handle square; 8 means the cursor box
        /// reaches 4 pixels on each side of the pointer.
        /// </summary>
        private int MouseRange = 8;
        /// <summary>
        /// This field and _previousPoint hold the neighbours of the dragged vertex for the dashed
        /// preview; either one is null at an open line end.
        /// </summary>
        private Coordinate _nextPoint;
        /// <summary>
        /// Category the feature had before activation, put back by DeselectFeature.
        /// </summary>
        private IFeatureCategory _oldCategory;
        private Coordinate _previousPoint;
        /// <summary>
        /// Cyan highlight category, created once and reused on later activations.
        /// </summary>
        private IFeatureCategory _selectedCategory;
        /// <summary>
        /// True after deactivation. While it is set, every mouse and draw handler returns at once;
        /// OnActivate clears it.
        /// </summary>
        private bool _standBy;

        #endregion

        #region Constructors

        /// <summary>
        /// Layer still has to be assigned before activation or any mouse input, because every
        /// handler reads the layer and its feature set.
        /// </summary>
        public EditLineFunction(IMap map) : base(map)
        {
            configure();
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised from OnMouseUp after each completed drag, carrying the first feature of the set.
        /// </summary>
        public event EventHandler<VertexMovedEventArgs> VertextMoved;

        #endregion

        #region Properties

        public IFeatureLayer Layer
        {
            get { return _layer; }
            set
            {
                // The feature set is captured at assignment time, so if the layer's DataSet is
                // replaced later, the change is not seen until Layer is set again.
                _layer = value;
                _featureSet = _layer.DataSet;
                InitializeSnapLayers();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Restores the pre-activation category and then drops the stored reference; OnDeactivate
        /// calls this.
        /// </summary>
        public void ClearSelection()
        {
            DeselectFeature();
            _oldCategory = null;
        }
        public void DeselectFeature()
        {
            // Only the first feature is ever recoloured, which is the one OnActivate changed.
            if (_featureSet.Features.Count > 0)
            {
                _layer.SetCategory(_featureSet.Features[0], _oldCategory);
            }
            // The map frame is re-initialized before invalidating so the repaint shows the
            // restored colours.
            Map.MapFrame.Initialize();
            Map.Invalidate();
        }
        protected override void OnActivate()
        {
            // With an empty feature set nothing is highlighted, and _oldCategory keeps its earlier
            // value.
            if (_featureSet.Features.Count > 0)
            {
                _oldCategory = _layer.GetCategory(_featureSet.Features[0]);
                // The selection category is created only once; later activations reuse it.
                if (!(_selectedCategory is ILineCategory))
                    _selectedCategory = new LineCategory(Color.Cyan, 3) {LegendItemVisible = false};
                _layer.SetCategory(_featureSet.Features[0], _selectedCategory);
                Map.MapFrame.Initialize();
                Map.Invalidate();
            }
            // Clearing the flag re-enables every handler, even when there is no feature to edit.
            _standBy = false;
            base.OnActivate();
        }
        protected override void OnDeactivate()
        {
            // Deactivation can arrive repeatedly; the flag makes the category restore and the base
            // call run only once per activation.
            if (_standBy == true)
            {
                return;
            	
            }
            _standBy = true;
            ClearSelection();
            base.OnDeactivate();
        }
        protected override void OnDraw(MapDrawArgs e)
        {
            if (_standBy == true)
            {
                return;
            	
            }
            // Cursor box for red highlighting. With the mouse at (100, 50) and MouseRange 8, it
            // covers pixels (96, 46) to (104, 54).
            Rectangle highlight = new Rectangle(
                _mousePosition.X - MouseRange/2,
                _mousePosition.Y - MouseRange/2,
                MouseRange,
                MouseRange);

            if (_featureSet.Features.Count > 0)
            {
                Coordinate prevousPoint = null;
                // Each vertex gets a blue handle if it lies inside the drawn image, and a red one
                // on top if it falls inside the cursor box.
                foreach (Coordinate vertex in _featureSet.Features[0].BasicGeometry.Coordinates)
                {
                    Point loc = Map.ProjToPixel(vertex);
                    if (e.GeoGraphics.ImageRectangle.Contains(loc))
                    {
                        e.Graphics.FillRectangle(Brushes.Blue,
                                                 loc.X - MouseRange/2,
                                                 loc.Y - MouseRange/2,
                                                 MouseRange,
                                                 MouseRange);
                    }
                    if (highlight.Contains(loc))
                    {
                        e.Graphics.FillRectangle(Brushes.Red,
                                                 loc.X - MouseRange/2,
                                                 loc.Y - MouseRange/2,
                                                 MouseRange,
                                                 MouseRange);
                    }
                    // Point layers have no edges, so midpoint handles are drawn only for lines and
                    // polygons.
                    if (_featureSet.FeatureType != FeatureType.Point && _featureSet.FeatureType != FeatureType.MultiPoint)
                    {
                        if (prevousPoint != null)
                        {
                            // Midpoints are averaged in map coordinates and then converted to
                            // pixels, the same positions that checkForVertexDrag and
                            // vertexHighlight test.
                            Point middle = Map.ProjToPixel(new Coordinate((vertex.X + prevousPoint.X)/2, (vertex.Y + prevousPoint.Y)/2));
                            if (e.GeoGraphics.ImageRectangle.Contains(middle))
                            {
                                e.Graphics.FillRectangle(Brushes.Orange,
                                    middle.X - MouseRange/2,
                                    middle.Y - MouseRange/2,
                                    MouseRange,
                                    MouseRange);
                            }
                            if (highlight.Contains(middle))
                            {
                                e.Graphics.FillRectangle(Brushes.Red,
                                    middle.X - MouseRange/2,
                                    middle.Y - MouseRange/2,
                                    MouseRange,
                                    MouseRange);
                            }
                        }
                        prevousPoint = vertex;
                    }
                }
            }
            if (_dragging)
            {
                // While dragging, point layers draw the selection symbol at the cursor. Lines and
                // polygons instead draw a red handle there plus dashed edges to the stored
                // neighbours.
                if (_featureSet.FeatureType == FeatureType.Point || _featureSet.FeatureType == FeatureType.MultiPoint)
                {
                    var dest = new Rectangle(
                    _mousePosition.X - _imageRect.Width / 2,
                    _mousePosition.Y - _imageRect.Height / 2,
                    _imageRect.Width,
                    _imageRect.Height);

                    _selectedCategory.Symbolizer.Draw(e.Graphics, dest);
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.Red,
                        _mousePosition.X - MouseRange / 2,
                        _mousePosition.Y - MouseRange / 2,
                        MouseRange,
                        MouseRange);

                    Point pt = _mousePosition;
                    var p = new Pen(Color.Blue, 3) { DashStyle = DashStyle.Dash };

                    // Either neighbour can be null at an open line end, so each edge is drawn only
                    // when its neighbour exists.
                    if (_previousPoint != null)
                    {
                        Point previous = e.GeoGraphics.ProjToPixel(_previousPoint);
                        e.Graphics.DrawLine(p, previous, pt);
                    }
                    if (_nextPoint != null)
                    {
                        Point next = e.GeoGraphics.ProjToPixel(_nextPoint);
                        e.Graphics.DrawLine(p, pt, next);
                    }
                    p.Dispose();
                }
            }
        }
        protected override void OnMouseDown(GeoMouseArgs e)
        {
            if (_standBy == true)
            {
                return;
                
            }
            // Only the left button starts editing; other buttons go straight to the base handler.
            if (e.Button == MouseButtons.Left)
            {
                _mousePosition = e.Location;
                if (_featureSet.Features.Count > 0)
                {
                    Rectangle r = new Rectangle(_mousePosition.X - MouseRange / 2, _mousePosition.Y - MouseRange / 2, MouseRange, MouseRange);
                    IEnvelope search = Map.PixelToProj(r).ToEnvelope();
                    // A hit on a vertex or line midpoint starts a drag and returns without calling
                    // the base handler, so the press is not passed on.
                    if (checkForVertexDrag(e))
                    {
                        return;
                    }
                    // A press that misses the feature also returns early, skipping both the frame
                    // refresh and the base handler.
                    if (!_featureSet.Features[0].Intersects(search.ToPolygon()))
                    {
                        return;
                    }
                }
                // Reached when the press hits the feature body, or when the set has no features.
                Map.MapFrame.Initialize();
                Map.Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(GeoMouseArgs e)
        {
            if (_standBy == true)
            {
                return;
                
            }
            // The pixel position is updated first so OnDraw follows the cursor even when no drag
            // is in progress.
            _mousePosition = e.Location;
            if (_dragging)
            {
                Coordinate loc = e.GeographicLocation;

                // When snapping finds a target, the map coordinate is replaced by the snapped one
                // and the drawn cursor moves onto it too.
                if (ComputeSnappedLocation(e, ref loc))
                {
                    _mousePosition = Map.ProjToPixel(loc);
                }

                updateDragCoordinate(loc);
            }
            else if (_featureSet.Features.Count > 0)
            {
                // Without a drag, hovering only updates the highlighted vertex.
                vertexHighlight();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(GeoMouseArgs e)
        {
            if (_standBy == true)
            {
                return;
                
            }
            if (e.Button == MouseButtons.Left)
            {
                if (_dragging)
                {
                    // The flag is cleared before the event is raised, so the tool has left drag
                    // mode even if a handler throws.
                    _dragging = false;
                    Map.IsBusy = false;
                    // Vertices were changed in place, so the feature set's vertex data is marked
                    // out of date here.
                    _featureSet.InvalidateVertices();

                    if (_featureSet.Features.Count == 0) return;
                    onVertexMoved(new VertexMovedEventArgs(_featureSet.Features[0]));

                    // The highlight is applied again only when the feature's category is no longer
                    // the selection category.
                    if (_layer.GetCategory(_featureSet.Features[0]) != _selectedCategory)
                    {
                        _layer.SetCategory(_featureSet.Features[0], _selectedCategory);
                    }
                }
            }
            // The frame is re-initialized on every release, whichever button was used and whether
            // or not a drag ended.
            Map.MapFrame.Initialize();
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Hit-tests the press against the first feature using the 8-pixel cursor square converted
        /// to map units. On a hit it fills _dragCoord and the neighbour fields, starts dragging and
        /// returns true. Only Polygon and Line data sets are handled; any other type returns false.
        /// The first vertex found inside the box wins, in part order.
        /// </summary>
        private bool checkForVertexDrag(GeoMouseArgs e)
        {
            var r = new Rectangle(_mousePosition.X - MouseRange / 2, _mousePosition.Y - MouseRange / 2, MouseRange, MouseRange);
            IEnvelope search = Map.PixelToProj(r).ToEnvelope();
            if (e.Button == MouseButtons.Left)
            {
                if (_layer.DataSet.FeatureType == FeatureType.Polygon)
                {
                    // Each part's coordinate list is scanned in order.
                    for (int shp = 0; shp < _featureSet.Features[0].BasicGeometry.NumGeometries; shp++)
                    {
                        var vertices = _featureSet.Features[0].BasicGeometry.GetBasicGeometryN(shp).Coordinates;
                        for (int vert = 0; vert < vertices.Count; vert++)
                        {
                            Coordinate v = vertices[vert];
                            if (search.Contains(v))
                            {
                                _dragging = true;
                                _dragCoord = v;
                                // Rings store their first point again at the end, so the
                                // neighbours skip that duplicate. For a ring A,B,C,D,A (five
                                // entries), grabbing index 0 makes index 4 the partner, D at index
                                // 3 the previous point and B the next. Grabbing index 4 gives the
                                // same neighbours, with index 0 as the partner.
                                if (vert == 0)
                                {
                                    _closedCircleCoord = vertices[vertices.Count - 1];
                                    _previousPoint = vertices[vertices.Count - 2];
                                    _nextPoint = vertices[1];
                                }
                                else if (vert == vertices.Count - 1)
                                {
                                    _closedCircleCoord = vertices[0];
                                    _previousPoint = vertices[vertices.Count - 2];
                                    _nextPoint = vertices[1];
                                }
                                else
                                {
                                    _previousPoint = vertices[vert - 1];
                                    _nextPoint = vertices[vert + 1];
                                    // Cleared explicitly because the field keeps its value from
                                    // the previous drag.
                                    _closedCircleCoord = null;
                                }
                                Map.Invalidate();
                                return true;
                            }
                        }
                    }
                }
                else if (_layer.DataSet.FeatureType == FeatureType.Line)
                {
                    for (int shp = 0; shp < _featureSet.Features[0].BasicGeometry.NumGeometries; shp++)
                    {
                        var geometry = _featureSet.Features[0].BasicGeometry.GetBasicGeometryN(shp);
                        var vertices = geometry.Coordinates;

                        for (int vert = 0; vert < vertices.Count; vert++)
                        {
                            Coordinate v = vertices[vert];
                            if (search.Contains(v))
                            {
                                _dragging = true;
                                _dragCoord = v;
                                // An open line has one neighbour at each end, so the missing side
                                // is set to null and there is no partner to move.
                                if (vert == 0)
                                {
                                    _previousPoint = null;
                                    _nextPoint = vertices[1];
                                }
                                else if (vert == vertices.Count - 1)
                                {
                                    _previousPoint = vertices[vertices.Count - 2];
                                    _nextPoint = null;
                                }
                                else
                                {
                                    _previousPoint = vertices[vert - 1];
                                    _nextPoint = vertices[vert + 1];
                                }
                                Map.Invalidate();
                                return true;
                            }
                        }

                        // No vertex was hit, so segment midpoints are tried; a hit inserts the
                        // midpoint as a new vertex and starts dragging it. For a part
                        // (0,0),(10,0), the midpoint (5,0) goes in at index 1, giving
                        // (0,0),(5,0),(10,0) with the segment's start and end as neighbours.
                        for (int i = 0; i < vertices.Count - 1; i++)
                        {
                            Coordinate start = vertices[i];
                            Coordinate end = vertices[i + 1];
                            Coordinate v = new Coordinate((start.X + end.X) / 2, (start.Y + end.Y) / 2);
                            if (search.Contains(v))
                            {
                                var coordinates = new List<Coordinate>(geometry.Coordinates);
                                coordinates.Insert(i + 1, v);
                                // The feature's geometry is replaced by a new LineString built
                                // from this part's coordinates plus the inserted point.
                                _featureSet.Features[0].BasicGeometry = new LineString(coordinates.ToArray());
                                _dragging = true;
                                _dragCoord = v;
                                _previousPoint = start;
                                _nextPoint = end;
                                Map.Invalidate();
                                return true;
                            }
                        }

                    }

                }
            }
            return false;
        }

        private void configure()
        {
            YieldStyle = YieldStyles.LeftButton | YieldStyles.RightButton;  

        }

        private void onVertexMoved(VertexMovedEventArgs e)
        {
            // With no subscribers this does nothing.
            VertextMoved?.Invoke(this, e);
        }

        private void updateDragCoordinate(Coordinate loc)
        {
            // Writes into the coordinate object recorded at drag start instead of replacing it. It
            // then moves the ring partner the same way, so the first and last points of a closed
            // ring stay equal.
            _dragCoord.X = loc.X;
            _dragCoord.Y = loc.Y;
            // closed circle
            if (_closedCircleCoord != null)
            {
                _closedCircleCoord.X = loc.X;
                _closedCircleCoord.Y = loc.Y;
            }
            Map.Invalidate();
        }

        private void vertexHighlight()
        {
            Rectangle r = new Rectangle(_mousePosition.X - MouseRange / 2, _mousePosition.Y - MouseRange / 2, MouseRange, MouseRange);
            Extent search = Map.PixelToProj(r);
            // A highlight the cursor has moved away from is cleared first, with a repaint.
            if (_activeVertex != null && !search.Contains(_activeVertex))
            {
                _activeVertex = null;
                Map.Invalidate();
            }

            // Vertices are tried before midpoints, and the first match ends the search. This walks
            // the feature's full coordinate list instead of going part by part.
            foreach (Coordinate v in _featureSet.Features[0].Coordinates)
            {
                if (search.Contains(v))
                {
                    _activeVertex = v;
                    Map.Invalidate();
                    return;
                }
            }
            // Midpoints are taken between consecutive entries of that flat list.
            for (int i = 0; i < _featureSet.Features[0].Coordinates.Count - 1; i++)
            {
                Coordinate start = _featureSet.Features[0].Coordinates[i];
                Coordinate end = _featureSet.Features[0].Coordinates[i + 1];
                Coordinate v = new Coordinate((start.X + end.X) / 2, (start.Y + end.Y) / 2);
                if (search.Contains(v))
                {
                    _activeVertex = v;
                    Map.Invalidate();
                    return;
                }

            }
        }

        #endregion
    }
}
