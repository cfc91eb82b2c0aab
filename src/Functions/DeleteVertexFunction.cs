/*
 * A map tool that removes vertices from the first feature of a layer's feature set, a line or a
 * polygon, one left click at a time. On activation it gives that feature a cyan highlight category
 * and keeps the previous one for later. Mouse moves record the cursor. OnDraw paints every visible
 * vertex blue, and paints red any vertex inside a MouseRange-pixel box around the cursor. Mouse up
 * deletes the first vertex found in that box. If too few vertices would remain, the feature is
 * cleared, the tool deactivates and AllVertexDeleted is raised. Layer must be set before
 * activation, since every handler reads the feature set it supplies.
 */
using DotSpatial.Controls;
using DotSpatial.Data;
using DotSpatial.Symbology;
using DotSpatial.Topology;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CellSelect.Functions
{
    public class DeleteVertexFunction : MapFunction
    {
        /// <summary>
        /// Set by vertexHighlight to the vertex under the cursor box and cleared when the cursor
        /// leaves it.
        /// </summary>
        private DotSpatial.Topology.Coordinate _activeVertex;
        private IFeatureSet _featureSet;
        private IFeatureLayer _layer;
        /// <summary>
        /// Side length in pixels of the square hit box centred on the cursor; with 8 and the mouse
        /// at (100, 50), the box is Rectangle(96, 46, 8, 8).
        /// </summary>
        private int MouseRange = 8;
        private System.Drawing.Point _mousePosition;
        /// <summary>
        /// Category the feature had before highlighting; DeselectFeature puts it back.
        /// </summary>
        private IFeatureCategory _oldCategory;
        private IFeatureCategory _selectedCategory;
        /// <summary>
        /// True after deactivation. It turns the mouse and draw handlers into no-ops and makes
        /// repeated OnDeactivate calls return early.
        /// </summary>
        private bool _standBy; 
        public IFeatureLayer Layer
        {
            get => _layer;
            // The data set is read from the new layer at once, so the value must not be null.
            set
            {
                _layer = value;
                _featureSet = _layer.DataSet;
            }
        }

        public event EventHandler AllVertexDeleted;

        public DeleteVertexFunction(IMap map) : base(map)
        {
            configure();
        }
        /// <summary>
        /// Forgetting the old category makes the next OnActivate capture it afresh.
        /// </summary>
        public void ClearSelection()
        {
            DeselectFeature();
            _oldCategory = null;
        }
        public void DeselectFeature()
        {
            // Only the first feature is ever highlighted; on an empty set the map is just
            // refreshed.
            if (_featureSet.Features.Count > 0)
            {
                _layer.SetCategory(_featureSet.Features[0], _oldCategory);
            }
            Map.MapFrame.Initialize();
            Map.Invalidate();
        }
        protected override void OnActivate()
        {
            Map.FunctionMode = FunctionMode.Select;
            if (_featureSet.Features.Count > 0)
            {
                // Saved before the highlight replaces it, so ClearSelection can restore it.
                _oldCategory = _layer.GetCategory(_featureSet.Features[0]);
                switch (_featureSet.FeatureType)
                {
                    case FeatureType.Line:
                        // An existing highlight category is reused when it already matches the
                        // geometry type.
                        if (!(_selectedCategory is ILineCategory))
                        {
                            _selectedCategory = new LineCategory(Color.Cyan, 3) { LegendItemVisible = false };
                        }
                        break;
                    case FeatureType.Polygon:
                        if (!(_selectedCategory is IPolygonCategory))
                        {
                            _selectedCategory = new PolygonCategory(Color.Empty, Color.Cyan, 3) { LegendItemVisible = false };
                        }
                        break;
                }
                _layer.SetCategory(_featureSet.Features[0], _selectedCategory);
                Map.MapFrame.Initialize();
                Map.Invalidate();
            }
            Map.Cursor = Cursors.Arrow;
            // Re-arms the handlers after an earlier deactivation.
            _standBy = false;
            base.OnActivate();
        }

        protected override void OnDeactivate()
        {
            // Once in stand-by, a second deactivation does nothing, so the old category is not
            // restored twice.
            if (_standBy)
            {
                return;
            }
            _standBy = true;
            ClearSelection();
            base.OnDeactivate();
        }

        protected override void OnDraw(MapDrawArgs e)
        {
            if (_standBy)
            {
                return;
            }
            Rectangle rectangle = new Rectangle(_mousePosition.X - (MouseRange / 2), _mousePosition.Y - (MouseRange / 2), MouseRange, MouseRange);

            if (_featureSet.Features.Count > 0)
            {
                foreach (var item in _featureSet.Features[0].BasicGeometry.Coordinates)
                {
                    System.Drawing.Point point = Map.ProjToPixel(item);
                    if (e.GeoGraphics.ImageRectangle.Contains(point))
                    {
                        e.Graphics.FillRectangle(Brushes.Blue, point.X - (MouseRange / 2), point.Y - (MouseRange / 2), MouseRange, MouseRange);
                    }
                    // Drawn after the blue square, so the vertex under the cursor shows red on
                    // top.
                    if (rectangle.Contains(point))
                    {
                        e.Graphics.FillRectangle(Brushes.Red, point.X - (MouseRange / 2), point.Y - (MouseRange / 2), MouseRange, MouseRange);
                    }
                }
            }
        }

        protected override void OnMouseDown(GeoMouseArgs e)
        {
            if (_standBy)
            {
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(GeoMouseArgs e)
        {
            if (_standBy)
            {
                return;
            }

            _mousePosition = e.Location;
            if (_featureSet.Features.Count > 0)
            {
                vertexHighlight();
            }
           
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(GeoMouseArgs e)
        {
            if (_standBy)
            {
                return;
            }
            // checkForVertexDelete confirms a left click near a vertex. The loop below repeats the
            // same search to find where that vertex is. Only the first match, by part and then by
            // index, is removed before returning.
            if (checkForVertexDelete(e))
            {
                Rectangle rectangle = new Rectangle(_mousePosition.X - (MouseRange / 2), _mousePosition.Y - (MouseRange / 2), MouseRange, MouseRange);
                IEnvelope envelope = Map.PixelToProj(rectangle).ToEnvelope();
                for (int i = 0; i < _featureSet.Features[0].BasicGeometry.NumGeometries; i++)
                {
                    // The part's coordinates are copied into a list so the delete helpers can
                    // build a new geometry from it.
                    List<Coordinate> coordinates = new List<Coordinate>(_featureSet.Features[0].BasicGeometry.GetBasicGeometryN(i).Coordinates);
                    for (int j = 0; j < coordinates.Count; j++)
                    {
                        Coordinate coordinate = coordinates[j];
                        if (EnvelopeExt.Contains(envelope, coordinate))
                        {
                            if (_featureSet.FeatureType == FeatureType.Line)
                            {
                                // The feature's whole geometry is replaced by one built from this
                                // part's coordinates alone.
                                deleteVertexFromLine(coordinates, j);
                            }
                            else if (_featureSet.FeatureType == FeatureType.Polygon)
                            {
                                deleteVertexFromPolygon(coordinates, j);
                            }
                            base.OnMouseUp(e);
                            return;
                        }
                    }
                }
            }
            base.OnMouseUp(e);
        }

        private void deleteVertexFromLine(List<Coordinate> coordinates, int index)
        {
            // With two vertices, removing one would leave a single point, so the feature is
            // deleted instead. Three vertices become a two-point line.
            if (coordinates.Count <= 2)
            {
                deleteFeature();
                return;
            }
            List<Coordinate> list = new List<Coordinate>(coordinates);
            list.RemoveAt(index);
            LineString lineString = new LineString(list.ToArray());
            updateBasicGeometry(lineString);
        }

        private void deleteVertexFromPolygon(List<Coordinate> coordinates, int index)
        {
            // The ring is stored closed, first equal to last, so 4 coordinates form a triangle.
            // Removing one would leave no area, so the feature is deleted.
            if (coordinates.Count <= 4)
            {
                deleteFeature();
                return;
            }
            List<Coordinate> list = new List<Coordinate>(coordinates);
            // Removing the first vertex would leave the ring's closing point unmatched. The last
            // coordinate is therefore moved onto the new first: A,B,C,D,A with index 0 becomes
            // B,C,D,B.
            if (index == 0)
            {
                list[list.Count - 1].X = list[index + 1].X;
                list[list.Count - 1].Y = list[index + 1].Y;
            }
            list.RemoveAt(index);
            Polygon polygon = new Polygon(list.ToArray());
            updateBasicGeometry(polygon);
        }

        private void updateBasicGeometry(IBasicGeometry geometry)
        {
            // The new geometry is set first. Clearing ShapeIndices and refreshing the extent and
            // vertices then make the feature set rebuild its cached data from it.
            _featureSet.Features[0].BasicGeometry = geometry;
            _featureSet.ShapeIndices = null;
            _featureSet.UpdateExtent();
            _layer.AssignFastDrawnStates();
            _featureSet.InvalidateVertices();
            Map.MapFrame.Initialize();
        }

        private void deleteFeature()
        {
            // The category is restored while Features[0] still exists, because DeselectFeature
            // reads it.
            DeselectFeature();
            _featureSet.Features.Clear();
            _featureSet.UpdateExtent();
            _featureSet.InvalidateVertices();
            // Deactivation sets stand-by before the event fires, so handlers ignore further input.
            Deactivate();
            onAllVertexDeleted();
        }

        private void onAllVertexDeleted()
        {
            AllVertexDeleted?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Returns true only for a left button with at least one vertex in the box. The box is
        /// built from the last mouse-move position, not from e.Location.
        /// </summary>
        private bool checkForVertexDelete(GeoMouseArgs e)
        {
            if (_featureSet.Features.Count == 0)
            {
                return false;
            }
            Rectangle rectangle = new Rectangle(_mousePosition.X - (MouseRange / 2), _mousePosition.Y - (MouseRange / 2), MouseRange, MouseRange);
            IEnvelope envelope = Map.PixelToProj(rectangle).ToEnvelope();

            if (e.Button == MouseButtons.Left)
            {
                for (int i = 0; i < _featureSet.Features[0].BasicGeometry.NumGeometries; i++)
                {
                    List<Coordinate> coordinates = new List<Coordinate>(_featureSet.Features[0].BasicGeometry.GetBasicGeometryN(i).Coordinates);
                    for (int j = 0; j < coordinates.Count; j++)
                    {
                        Coordinate coordinate = coordinates[j];
                        if (EnvelopeExt.Contains(envelope, coordinate))
                        {
                            return true;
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
        /// <summary>
        /// A vertex that has left the box is dropped. Among the vertices inside, the last one wins,
        /// and each hit invalidates the map so OnDraw repaints.
        /// </summary>
        private void vertexHighlight()
        {
            Rectangle rectangle = new Rectangle(_mousePosition.X - (MouseRange / 2), _mousePosition.Y - (MouseRange / 2), MouseRange, MouseRange);
            var extent = Map.PixelToProj(rectangle);
            if (_activeVertex is Coordinate && (!extent.Contains(_activeVertex)))
            {
                _activeVertex = null;
                Map.Invalidate();
            }
            foreach (var item in _featureSet.Features[0].BasicGeometry.Coordinates)
            {
                if (extent.Contains(item))
                {
                    _activeVertex = item;
                    Map.Invalidate();
                }
            }
        }
    }
}
