namespace BriroTra.ProtocolStage
{
    /// <summary>
    /// The focus position found for one well of a z-map.
    /// </summary>
    public class ZMapItem
    {
        public float zAxisPositionMillimeters;
        public int wellColumnIndex;
        public int wellRowIndex;

        public ZMapItem()
        {
        }

        public ZMapItem(float zAxisPositionMillimeters, int wellColumnIndex, int wellRowIndex)
        {
            this.zAxisPositionMillimeters = zAxisPositionMillimeters;
            this.wellColumnIndex = wellColumnIndex;
            this.wellRowIndex = wellRowIndex;
        }
    }
}
