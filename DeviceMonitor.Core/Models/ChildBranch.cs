/*
 * Layout-tree node with an IsBranch flag, a nested BranchModel for further splits, and a
 * collection of tab names.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DeviceMonitor.Core.Models
{
    public class ChildBranch
    {
        public bool IsBranch { get; set; }

        public BranchModel BranchModel { get; set; }

        public ICollection<string> TabNames { get; set; }    
    }
}
