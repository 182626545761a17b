/*
 * Stores a fixed number of equal-size byte records in one flat array, with bounds-checked copy-in
 * and copy-out access. It also produces a write buffer made of a 2-byte count, a 2-byte element
 * size and the raw records.
 */
namespace Memory
{

  // KON_LIST_TYPE derivate etc.
  public struct s_list_elem
  {
    public ushort elem_size;
    /// <summary>
    /// This is a struct holding an array reference, so copies of a value share this array, and a
    /// Set through one copy is seen by the others.
    /// </summary>
    private byte[] elems;

    public s_list_elem(ushort number_of_elements, ushort elem_size)
    {
      this.elems = new byte[(int)number_of_elements * elem_size];
      this.elem_size = elem_size;
    }

    public int Count
    {
      get
      {
        // Count is derived from the array length, so an elem_size of 0 throws
        // DivideByZeroException.
        return this.elems.Length / (int)this.elem_size;
      }
    }

    public byte[] Get(int idx)
    {
      if (idx >= this.Count) throw new System.IndexOutOfRangeException(
        "List size is " + Count + ", tried to access element at postion " + idx);
      byte[] retstruct = new byte[this.elem_size];
      System.Array.Copy(this.elems, idx * elem_size, retstruct, 0, this.elem_size);
      return retstruct;
    }

    public void Set(int idx, byte[] val)
    {
      if (idx >= this.Count) throw new System.IndexOutOfRangeException(
        "List size is " + Count + ", tried to access element at postion " + idx);
      if (val.Length != this.elem_size) throw new System.ArgumentException(
        "Element size is " + this.elem_size + ", tried to set element with size " + val.Length);
      System.Array.Copy(val, 0, this.elems, idx * elem_size, this.elem_size);
    }

    internal int getBytesSizeForWrite()
    {
      // 4 + si uint nr_elements(2) + ushort elem_size(2)
      return 4 + this.elems.Length;
    }

    internal byte[] getBytesForWrite()
    {
      // Three 6-byte elements give 4 + 18 = 22 bytes, and the MemoryStream over dta is filled
      // exactly.
      byte[] dta = new byte[this.getBytesSizeForWrite()];

      //KON_LIST_TYPE:
      // typedef struct KON_EXT_PACKED
      // {
      //     uint16_t nr_of_elements;
      //     uint16_t elem_size;
      //     struct KON_EXT_PACKED
      using (System.IO.MemoryStream mem = new System.IO.MemoryStream(dta))
        using (System.IO.BinaryWriter wr = new System.IO.BinaryWriter(mem))
        {
          wr.Write(Common.ObjToBytes(Common.ReverseBytes((ushort)this.Count)));
          wr.Write(Common.ObjToBytes(Common.ReverseBytes(this.elem_size)));
          wr.Write(this.elems);
        }
      return dta;
    }
  }
}
