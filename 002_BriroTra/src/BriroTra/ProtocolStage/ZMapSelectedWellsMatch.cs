using System.Collections.Generic;
using MicroPlateView;

namespace BriroTra.ProtocolStage {

    public class ZMapSelectedWellsMatch {

        /// <summary>
        /// Finds the selected wells that have no matching entry in the Z-Map list.
        /// </summary>
        /// <param name="zMapItemList">ZMapItem contains all the configuration information about each of the Z-Positions for a well and the status.</param>
        /// <param name="selectedWellList">A list of WellAnalysis obtained from the protocol via MakeWellListFromSelections.</param>
        /// <returns>Return a subset of selectedWellList containing only items not found in the zMapItemList. </returns>
        public static List<WellAnalysis> compareSelectedWellsToZMap(List<ZMapItem> zMapItemList, List<WellAnalysis> selectedWellList) {
            List<WellAnalysis> unretrievableWellList = new List<WellAnalysis>();

            // Each selected well is found by a linear search of the Z-map list, so a well selected
            // twice is also reported twice.
            foreach (WellAnalysis selectedWell in selectedWellList) {
                // Found is an item in zMapItemList with the same column and row index
                ZMapItem foundZMapItem = zMapItemList.Find(z => (z.wellColumnIndex == selectedWell.column
                                                                && z.wellRowIndex == selectedWell.row));

                if (null == foundZMapItem) {
                    // The result is built from row and column alone, not from the selected
                    // instance.
                    unretrievableWellList.Add(new WellAnalysis(selectedWell.row, selectedWell.column));
                }
            }

            // Empty when the selection is empty or every selected well has a Z-map entry.
            return unretrievableWellList;
        }
    }
}
