/*
 * Event payload holding the feature whose vertices were just edited; the constructor stores it
 * unchanged.
 */
using System;
using DotSpatial.Data;

namespace CellSelect.Functions
{
    public class VertexMovedEventArgs : EventArgs
    {
        public VertexMovedEventArgs(IFeature affectedFeature)
        {
            AffectedFeature = affectedFeature;
        }

        public IFeature AffectedFeature { get; set; }
    }
}
