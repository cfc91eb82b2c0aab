/*
 * Turns clicked vertices into a route line: with at least two points and an open preview, finish
 * stores them as one LineString in the layer, replacing any earlier feature, and raises
 * LineCreated.
 */
using System;

using DotSpatial.Controls;
using DotSpatial.Topology;

namespace CellSelect.Functions
{
    /// <summary>
    /// クリックした点をつないでルートのラインを作る。右クリックかダブルクリックで確定し、
    /// Layer の地物を作ったライン 1 本に置き換えて LineCreated を発生させる。
    /// </summary>
    public class DrawLineFunction : ClickVerticesFunction
    {
        public DrawLineFunction(IMap map) : base(map, 2, false)
        {
        }

        public event EventHandler LineCreated;

        protected override void finish()
        {
            store(new LineString(_points.ToArray()));
            LineCreated?.Invoke(this, EventArgs.Empty);
        }
    }
}
