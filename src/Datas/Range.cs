/*
 * Bounding rectangle in longitude and latitude. It converts to and from a four-value array ordered
 * West, South, East, North, the order used to build DotSpatial extents. It can also return the
 * rectangle as a closed polygon ring.
 */
using DotSpatial.Topology;

namespace CellSelect.Datas
{
    public class Range
    {
        private Coordinate[] _coordList;

        public double South { get; set; }
        public double East { get; set; }
        public double North { get; set; }
        public double West { get; set; }
        public Range() { }

        /// <summary>
        /// Note the argument order here, west, east, north, south, differs from the array order.
        /// </summary>
        public Range(double west, double east, double north, double south)
        {
            this.West = west;
            this.East = east;
            this.North = north;
            this.South = south;
        }
        /// <summary>
        /// The array must have at least four values, read as West, South, East, North.
        /// </summary>
        public Range(double[] values)
        {
            this.West = values[0];
            this.South = values[1];
            this.East = values[2];
            this.North = values[3];
        }

        public double[] GetValues()
        {
            return new double[] { West, South, East, North, };
        }
        public Coordinate[] GetCoordList()
        {
            // The ring is built once and cached, so setting the sides after the first call does
            // not change the returned coordinates.
            if (_coordList == null)
            {
                var rangeList = GetValues();
                // Corners run counter-clockwise and repeat the first, so West 130, South 30, East
                // 131, North 31 gives (130,30), (131,30), (131,31), (130,31), (130,30).
                _coordList = new Coordinate[]{
                    new Coordinate(rangeList[0], rangeList[1]),
                    new Coordinate(rangeList[2], rangeList[1]),
                    new Coordinate(rangeList[2], rangeList[3]),
                    new Coordinate(rangeList[0], rangeList[3]),
                    new Coordinate(rangeList[0], rangeList[1]),
                };
            }
            return _coordList;
        }
    }
}
