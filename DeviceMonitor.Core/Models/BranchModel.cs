/*
 * One split in a nested layout tree: an orientation, the first item's length, and the two child
 * branches.
 */
using Dragablz;
using System.Windows.Controls;

namespace DeviceMonitor.Core.Models
{
    public class BranchModel
    {
        public Orientation Orientation { get; set; }

        public double FirstItemLength { get; set; }

        public ChildBranch FirstItem { get; set; }

        public ChildBranch SecondItem { get; set; }
    }
}
