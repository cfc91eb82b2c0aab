/*
 * Event payload for cell selection. The name list is stored as passed, and Checked starts false
 * because the constructor never sets it.
 */
using System;
using System.Collections.Generic;
namespace CellSelect.Functions
{
       
    public class SelectedCellEventArgs : EventArgs
    {
        public IList<string> DatasetNameList
        { get; set; }

        public bool Checked
        { get; set; }

        public SelectedCellEventArgs(IList<string> datasetNameList)
        { DatasetNameList = datasetNameList; }
    }

}
