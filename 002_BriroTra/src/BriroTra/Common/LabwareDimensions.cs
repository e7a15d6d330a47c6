namespace BriroTra.Common
{
    /// <summary>
    /// Constants for industry standard labware dimensions
    /// </summary>
    class LabwareDimensions
    {
        /// <summary>
        /// Center to Center spacing in mm
        /// </summary>
        public const float LD_1536_WELL_PITCH = 2.25f;

        /// <summary>
        /// Column offset to the A1 well center.  Measured in mm from edge of labware to well center.
        /// </summary>
        public const float LD_1536_WELL_A1_COLUMN_OFFSET = 11.005f;

        /// <summary>
        /// Row offset to the A1 well center.  Measured in mm from edge of labware to well center.
        /// </summary>
        public const float LD_1536_WELL_A1_ROW_OFFSET = 7.865f;

        /// <summary>
        /// Defines the distance between the edge of the viewable window (camera imaging coordinates) and the left edge of the 1536 standard titer plate X-coordinate = 0
        /// </summary>
        public const float LD_VIEWABLE_AREA_EDGE_OFFSET_X = 9.88f;

        /// <summary>
        /// Defines the distance between the edge of the viewable window (camera imaging coordinates) and the bottom edge of the 1536 standard titer plate Y-coordinate = 0
        /// </summary>
        public const float LD_VIEWABLE_AREA_EDGE_OFFSET_Y = 6.74f;
    }
}
