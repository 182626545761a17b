using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.Contracts;

namespace Configurator.Devices.Wireless
{
    /// <summary>Wireless Line model. Copy-on-write i.e. after any change , that changes the current ,notify subscribers
    /// the others event methods just notifies subcribers on each call regardless of the current values are changed or not
    /// snapshot values are created with serialPort while loading the programmer
    /// </summary>
    public sealed class WirelessDevicesListWithSnapshotVal : IList<IWirelessDeviceInfo>, IDisposable
    {


        /// <summary>
        /// Raised with the current IsModified value after most edits, whether or not anything
        /// actually changed.
        /// </summary>
        public event EventHandler<bool> OnModified;

        private void DoOnModified(bool modified)
        {
            if (OnModified != null)
                OnModified(this, modified);
        }

        /// <summary>
        /// Compares by serial, line and class when both items carry a line number, otherwise by
        /// serial only.
        /// </summary>
        private static readonly SnAndLineEqualityComparer snLnComparer = new SnAndLineEqualityComparer();

        /// <summary>Compares items by Line numbers</summary>
        /// 
        /// <remarks>It is important to be stable and consistent.
        /// If you add two items with same line numbers the one added later to list will be after the one added earlier.
        /// If you remove or add with Line numbers that are not a series from an item the onther items must have same indexes in the list
        /// Exception: If one of the elements has not any line number then Comparer compares them by serial numbers
        /// those elements without line numbers that have serial equal are panics </remarks>
        public static readonly ByLineComparer byLineComparer = new ByLineComparer();

        #region private fields
        /// <summary>kept as copy
        /// programmer modifies the copy and then compared with snapshot
        /// factory device is compared when if new slot is installed
        /// </summary>
        private List<IWirelessDeviceInfo> snapshot;

        /// <summary>devices in programmer control</summary>
        private List<IWirelessDeviceInfo> current;

        #endregion


        /// <summary>creates empty snapshot and current</summary>
        public WirelessDevicesListWithSnapshotVal() : this(new List<IWirelessDeviceInfo>(0))
        {
            // The chained constructor already checked the invariant; this repeats the check on the
            // empty lists.
            EnsureClassInvariant();
        }

        /// <summary>Created with snapshot and current values are clones of snapshot</summary>
        /// <param name="snapshot">snapshot, current values are clones of snapshot</param>
        public WirelessDevicesListWithSnapshotVal(IEnumerable<IWirelessDeviceInfo> snapshot)
        {
            if (snapshot == null)
                throw new ArgumentNullException(nameof(snapshot));
            // Snapshot and current get separate clones, so later edits to current never touch the
            // snapshot.
            DoSetAllLists(snapshot);
            EnsureClassInvariant();
        }

        /// <summary>Current and Snapshot will have new values</summary>
        /// <param name="devices">new value for the Current and Snanpshot</param>
        public void Fill(IEnumerable<IWirelessDeviceInfo> devices)
        {
            if (devices == null)
                throw new ArgumentNullException("devices");
            DoSetAllLists(devices);
            // After Fill both lists hold equal contents, so subscribers receive false.
            DoRaiseModfied();
            EnsureClassInvariant();
        }
        /// <summary>Current is kept but acknowled as if not modified
        /// clicked apply for eg.
        /// </summary>
        /// <param name="newSnapshot">snapshot = newSnapshot</param>
        public void SetSnapshot(IEnumerable<IWirelessDeviceInfo> newSnapshot)
        {
            if (newSnapshot == null)
                throw new ArgumentNullException("newSnapshot");
            DoSetSnapshot(newSnapshot);
            // Current is kept as it is; only the comparison base changes, so the modified flag may
            // flip.
            DoRaiseModfied();
            EnsureClassInvariant();
        }

        /// <summary>clone list and assign clones to snapshot and current</summary>
        /// <param name="newList"></param>
        private void DoSetAllLists(IEnumerable<IWirelessDeviceInfo> newList)
        {
            // The input is materialized once so that both clones come from the same sequence.
            var items = newList.ToList();
            snapshot = DeepCloneList(items); //clone
            current = DeepCloneList(items);//clone
        }

        /// <summary>clone list and assign clones to snapshot</summary>
        /// <param name="newSnapshot"></param>
        private void DoSetSnapshot(IEnumerable<IWirelessDeviceInfo> newSnapshot)
        {
            //clone
            snapshot = DeepCloneList(newSnapshot.ToList());
        }

        private void DoSetCurrent(IEnumerable<IWirelessDeviceInfo> newCurrent)
        {
            //clone
            current = DeepCloneList(newCurrent.ToList());
        }


        /// <summary>This function tells what means _Programmer.wirelessDevices
        /// before new _programmer.wirelessDevices is set in ApplyClick 
        /// the this.current contains the values that the _programmer.wirelessDevices used to have
        /// so check cases
        /// 
        /// SnapMy list : bada eklenenleri icermiyor olabilir ama snapProgramcinin stable union'u ile arttirabiliriz
        ///              ama syn - iki listede de ayni degil onu bilmiyoruz
        ///              
        ///              for all Sns:
        ///                   if sn not in Snapprrogramer but in current first add it in
        /// 
        ///              
        /// MyCurrent : snapshot array ile butun current arrayi stable union ile tek sayi logic langa
        /// filtreleyebiliriz..cunku syn ayni olmalı.
        ///              
        /// MyCurrent = SnapPrgrm union MyB union MyCurrent
        /// 
        ///                    
        /// MyB = current minus snap  if not exists in snap Sn add to b
        /// 
        ///MyCurrent = snap minus snapProg + myb + myCurrent - klasiklesicek 
        ///
        ///MySnapshot = SnapProg
        /// 
        /// </summary>
        /// <param name="newSnapshot"></param>
        /// 
        public void UpdateAfterAdding(IEnumerable<IWirelessDeviceInfo> newSnapshot)
        {
            // Line-numbered devices from the new snapshot come first; current devices are added
            // only when their line number and class are not present yet.
            var listWithSnapLine = newSnapshot.OfType<ISupportOldRsSnapWithSnAndLine>().StableUnion((IEnumerable<ISupportOldRsSnapWithSnAndLine>)current.OfType<ISupportOldRsSnapWithSnAndLine>(), n => (n.LineNum, n.Class)).ToList();
            List<IWirelessDeviceInfo> change = new List<IWirelessDeviceInfo>();
            foreach (IWirelessDeviceInfo item in newSnapshot)
            {
                if (item is ISupportOldRsSnapWithSnAndLine == false)
                    change.Add(item);
            }

            // Devices without line numbers from the new snapshot are added when their serial is
            // not already present.
            var listWithSnapSn = listWithSnapLine.StableUnion(change, n => n.Sn).ToList();
            List<IWirelessDeviceInfo> curr = new List<IWirelessDeviceInfo>();
            foreach (IWirelessDeviceInfo item in current)
            {
                if (item is ISupportOldRsSnapWithSnAndLine == false)
                    curr.Add(item);
            }

            // Current devices without line numbers are added last when their serial is new, so
            // edits not yet in the snapshot are kept.
            var listSnapAndCurrent = listWithSnapSn.StableUnion(curr, n => n.Sn).ToList();

            // Current and snapshot get the same ordering, so they can be compared and displayed
            // consistently.
            listSnapAndCurrent.Sort(ComparisonByLine);

            List<IWirelessDeviceInfo> newSnap = newSnapshot.ToList();
            newSnap.Sort(ComparisonByLine);
            DoSetCurrent(listSnapAndCurrent);
            DoSetSnapshot(newSnap);
            DoRaiseModfied();
            EnsureClassInvariant();
        }

        #region IsModified from PANEL

        /// <summary>{this.current == this.snapshot}</summary>
        public bool IsModified
        {
            get
            {
                return this.DoIsModified;
            }
        }

        private bool DoIsModified
        {
            get
            {
                return AreListContentsEqual(this.current, this.snapshot) == false;
            }
        }

        /// <summary>Search for elements in list x that do not exist in the second list</summary>
        private static bool AreListContentsEqual(IList<IWirelessDeviceInfo> x, IList<IWirelessDeviceInfo> y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (ReferenceEquals(x, null) || ReferenceEquals((object)y, null))
                return false;
            // Equal when the counts match and the union adds no new items; duplicates within a
            // list can make this unreliable, which the invariant check guards against.
            return x.Count == y.Count && x.Count == x.Union(y, snLnComparer).Count();
        }

        private void DoRaiseModfied()
        {
            this.DoOnModified(this.DoIsModified);
        }
        #endregion IsModified

        public void SetAtIndex(int index, IWirelessDeviceInfo item)
        {
            ((IList<IWirelessDeviceInfo>)this)[index] = item;
            DoRaiseModfied();
            EnsureClassInvariant();
        }
        public IWirelessDeviceInfo GetFromIndex(int index)
        {
            return ((IList<IWirelessDeviceInfo>)this)[index];
        }
        #region IList<IWirelessDeviceInfo> members
        IWirelessDeviceInfo IList<IWirelessDeviceInfo>.this[int index]
        {
            get
            {
                // Returns a clone; changing it has no effect on the list until it is written back.
                return DeepClone(current[index]);
            }
            set
            {
                current[index] = DeepClone(value);
                DoRaiseModfied();
                EnsureClassInvariant();
            }
        }

        public int Count
        {
            get { return current.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }
        public void Add(IWirelessDeviceInfo item)
        {
            if (!DoTryAdd(item))
                throw new ArgumentException("item already exists in current:" + item.ToString());

            DoRaiseModfied();
            EnsureClassInvariant();
        }

        private bool DoTryAdd(IWirelessDeviceInfo item)
        {
            // Duplicates are detected with the serial-and-line comparer and by serial, not by reference.
            if (Contains(item) || current.Exists(c => c.Sn == item.Sn)) return false;
            // Stores a clone so the caller cannot later change the stored item.
            this.current.Add(DeepClone(item));
            return true;
        }

        /// <summary>Add an item that was installed modem to the snapshot
        /// throws if there are the same elements with same keys</summary>
        private void AddToSnapshot(IWirelessDeviceInfo item)
        {
            if (!DoTryAddToSnapshot(item))
                throw new ArgumentException("item already exists in snapshot: " + item.ToString());
            EnsureClassInvariant();
        }
        private bool DoTryAddToSnapshot(IWirelessDeviceInfo item)
        {
            // Duplicates are rejected using the same serial-and-line rule as for current.
            if (ContainsInSnapshot(item)) return false;
            this.snapshot.Add(DeepClone(item));
            return true;
        }

        public void Clear()
        {
            // Only current is cleared; the snapshot stays, so the list now reads as modified
            // unless the snapshot was empty.
            current.Clear();
            DoRaiseModfied();
            EnsureClassInvariant();
        }

        /// <summary>
        /// LINE and Sn
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(IWirelessDeviceInfo item)
        {
            return current.Contains(item, snLnComparer);
        }

        /// <summary>LN and Sn</summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool ContainsInSnapshot(IWirelessDeviceInfo item)
        {
            return snapshot.Contains(item, snLnComparer);
        }
        public bool Exists(Predicate<IWirelessDeviceInfo> predicate)
        {
            return current.Exists(predicate);
        }
        public List<IWirelessDeviceInfo> FindAll(Predicate<IWirelessDeviceInfo> match)
        {
            // Returns the stored instances rather than clones, so changes made to them alter
            // current directly.
            return current.FindAll(match);
        }

        public void CopyTo(IWirelessDeviceInfo[] array, int arrayIndex)
        {
            foreach (var item in this.current)
            {
                // Throws when the array is too small; items copied before that point stay written.
                array[arrayIndex++] = DeepClone(item);
            }
        }

        /// <summary> Gives items cloned</summary>
        public IEnumerator<IWirelessDeviceInfo> GetEnumerator()
        {
            // Each enumerated item is a fresh clone, so editing it during iteration never changes
            // the list.
            foreach (var item in this.current)
            {
                yield return DeepClone(item); //deep clone
            }
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(IWirelessDeviceInfo item)
        {
            // Matches with the serial-and-line comparer, so an equal but different instance is
            // still found.
            for (int i = 0; i < current.Count; i++)
            {
                if (snLnComparer.Equals(item, current[i]))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        /// <exception cref="System.ArgumentNullException" />
        /// <exception cref="System.ArgumentException" />
        public void Insert(int index, IWirelessDeviceInfo item)
        {
            if (!TryInsert(index, item))
                throw new ArgumentException("item already exists");
            EnsureClassInvariant();
        }
        private bool TryInsert(int index, IWirelessDeviceInfo item)
        {
            if (Contains(item) || current.Exists(c => c.Sn == item.Sn))
                return false;
            // Stores a clone at the given position; an index outside 0 to Count throws.
            current.Insert(index, DeepClone(item));
            DoRaiseModfied();
            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException" />
        public bool Remove(IWirelessDeviceInfo item)
        {
            int iToRemove = IndexOf(item);
            if (iToRemove >= 0)
            {
                // RemoveAt already raises the event and checks the invariant; both happen again
                // here.
                RemoveAt(iToRemove);
                DoRaiseModfied();
            }
            EnsureClassInvariant();
            return (iToRemove >= 0);
        }

        /// <summary>
        /// Removes the elements and returns the count
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException" />
        public int RemoveAll(Predicate<IWirelessDeviceInfo> match)
        {
            // The predicate sees the stored instances, not clones; the event is raised even when
            // nothing is removed.
            var c = current.RemoveAll(match);
            DoRaiseModfied();
            EnsureClassInvariant();
            return c;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        /// <exception cref="System.ArgumentOutOfRangeException" />
        public void RemoveAt(int index)
        {
            current.RemoveAt(index);
            DoRaiseModfied();
            EnsureClassInvariant();
        }
        #endregion IList<IWirelessDeviceInfo> members

        #region Sorting
        /// <summary>Sort By LINE ONLY</summary>
        /// <remarks>
        /// if the line for any element is '0' we call to the compared sn and indexes
        /// NEVER sets EventHandler OnModified in opposite to other members !!!
        /// </remarks>
        internal void SortByLine()
        {

            // List.Sort is not stable, so items that compare equal may change their relative
            // order.
            current.Sort(ComparisonByLine);
        }

        private static int ComparisonByLine(IWirelessDeviceInfo x, IWirelessDeviceInfo y)
        {
            if (ReferenceEquals(x, y)) return 0;
            // Null sorts before any item.
            if (x == null) return -1;
            if (y == null) return 1;
            // Devices are grouped by class first, in numeric order of the class.
            var classCompare = ((int)x.Class).CompareTo((int)y.Class);
            if (classCompare != 0) return classCompare;
            var xsnl = x as ISupportOldRsSnapWithSnAndLine;
            var ysnl = y as ISupportOldRsSnapWithSnAndLine;
            if (xsnl != null && ysnl != null)
            {
                var snSnComapre = xsnl.LineNum.CompareTo(ysnl.LineNum);
                if (snSnComapre != 0) return snSnComapre;

            }
            // When neither device has a line number, they are ordered by serial number.
            if (xsnl == null && ysnl == null) return x.Sn.CompareTo(y.Sn);
            // Devices without a line number sort before devices with one in the same class.
            if (xsnl == null)
                return -1;
            if (ysnl == null)
                return 1;

            // Line-numbered devices of the same class and line compare equal.
            return 0;
        }

        /// <summary>Compares items by Line numbers</summary>
        /// 
        /// <remarks>It is important to be stable and constatn.
        /// If you add two items with same line numbers the one added later to list will be after the one added earlier.
        /// If you remove or add with Line numbers that are not a series from an item the onther items must have same indexes in the list
        /// Exception: If one of the elements has not any line number then Comparer compares them by serial numbers
        /// those elements without reline numbers that have serial equal are panics </remarks>
        public class ByLineComparer : IComparer<IWirelessDeviceInfo>
        {
            public int Compare(IWirelessDeviceInfo x, IWirelessDeviceInfo y)
            {
                return ComparisonByLine(x, y);
            }
        }

        #endregion

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>Deep clone</summary>
        private List<IWirelessDeviceInfo> DeepCloneList(IList<IWirelessDeviceInfo> items)
        {
            List<IWirelessDeviceInfo> result = new List<IWirelessDeviceInfo>(items.Count);
            foreach (IWirelessDeviceInfo item in items)
            {
                result.Add(DeepClone(item));
            }
            return result;
        }

        private IWirelessDeviceInfo DeepClone(IWirelessDeviceInfo item)
        {
            // Cloning depends entirely on each device's Clone implementation.
            return item.Clone();
        }


        /// <summary>
        /// Checked after each mutation; a broken invariant throws a general Exception instead of a
        /// contract failure.
        /// </summary>
        [ContractInvariantMethod]
        private void EnsureClassInvariant()
        {
            if (snapshot == null)
                FailAndThrow("snapshot null");
            if (current == null)
                FailAndThrow("current null");
            // Serial numbers must be unique within each list.
            var distinctSnCurr = current.Select(c => c.Sn);
            if (!distinctSnCurr.SequenceEqual(distinctSnCurr.Distinct()))
                FailAndThrow("same serial numbers in current");

            var distinctSnSnap = snapshot.Select(s => s.Sn);
            if (!distinctSnSnap.SequenceEqual(distinctSnSnap.Distinct()))
                FailAndThrow("same serial numbers in snasphot");
            // Line number plus class must be unique among line-numbered devices in each list.
            var ln = current.OfType<ISupportOldRsSnapWithSnAndLine>().Select(cs => cs.LineNum.ToString() + "|" + cs.Class.ToString());
            if (!ln.SequenceEqual(ln.Distinct()))
                FailAndThrow("Same line numbers and device class in current");

            var lnSnap = snapshot.OfType<ISupportOldRsSnapWithSnAndLine>().Select(cs => cs.LineNum.ToString() + "|"+ cs.Class.ToString());
            if (!lnSnap.SequenceEqual(lnSnap.Distinct()))
                FailAndThrow("Same line numbers and device class in snapshot");
        }

        private static void FailAndThrow(string msg)
        {
            throw new Exception("CLASS INVARIANT BROKEN:" + Environment.NewLine + msg);
        }

        /// <summary>Default compararer Line+Class </summary>
        private class SnAndLineEqualityComparer : IEqualityComparer<IWirelessDeviceInfo>
        {

            public bool Equals(IWirelessDeviceInfo x, IWirelessDeviceInfo y)
            {
                if (ReferenceEquals(x, y)) return true;
                if (ReferenceEquals(x, null) || ReferenceEquals((object)y, null))
                    return false;
                var xsnl = x as ISupportOldRsSnapWithSnAndLine;
                var ysnl = y as ISupportOldRsSnapWithSnAndLine;
                if (xsnl != null && ysnl != null)
                {
                    return (xsnl.Sn == ysnl.Sn && xsnl.LineNum == ysnl.LineNum && xsnl.Class == ysnl.Class);
                }
                // When either item has no line number, the serial number alone decides equality.
                return (x.Sn == y.Sn);
            }

            public int GetHashCode(IWirelessDeviceInfo obj)
            {
                if (ReferenceEquals(obj, null)) return -1;
                var xsnl = obj as ISupportOldRsSnapWithSnAndLine;
                if (xsnl != null)
                {
                    // The hash uses line and class only; items that are Equal always share both,
                    // so the hash stays consistent.
                    return (int)((long)xsnl.LineNum + 1024 * ((int)obj.Class));
                }
                // Items with and without a line number can compare equal by serial yet get
                // different hashes, so Union and Contains may miss that match.
                return (int)obj.Sn;
            }
        }
        #region IDisposable Support

        private bool disposedValue = false;

        private void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // free managed resources
                    this.OnModified = null;
                    // After disposal the lists are null, so any further member call throws.
                    this.snapshot = null;
                    this.current = null;
                }
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
