/*
 * Defines the device parameter types built on DtaParam, most of which only fix a base index and
 * reuse a shared serializer. The string lists inherit StrList's count, offset table and terminated
 * bodies, ByteArraysList reads that layout by offset spans, and ListOfList writes a similar header
 * over s_list_elem bodies. ByteList and EVENT_OPTIONS store raw bytes. The lxgate classes
 * round-trip fixed-width records through LxGateReader and LxGateWriter using ASCII BinaryReader
 * and BinaryWriter, so Value must be filled before GetData and SetData must follow edits. The AG_
 * and AT_ classes wrap Str8Param or ByteParam with an index and a few static constants.
 */
using System;
using System.IO;

namespace Memory {
	/// <summary>
	/// Each numbered base index selects the parameter slot in device memory. These subclasses only
	/// fix that index.
	/// </summary>
	public class PERMITTED_SMS_NUMBERS : StrList {
		public PERMITTED_SMS_NUMBERS(ushort usNrOfStrings) : base(usNrOfStrings, 8) { }
	}
	public class PERMITTED_CSD_NUMBERS : StrList {
		public PERMITTED_CSD_NUMBERS(ushort usNrOfStrings) : base(usNrOfStrings, 9) { }
	}
	public class USERSMS_NUMBERS : StrList {
		public USERSMS_NUMBERS(ushort usNrOfStrings) : base(usNrOfStrings, 10) { }

		/// <summary>
		/// Capacity equals the list count and every slot is filled from ToString, so Set(string)
		/// finds no free slot and returns -1 for a new string.
		/// </summary>
		public USERSMS_NUMBERS(System.Collections.ArrayList aryStrings) : base(aryStrings, 10) { }
	}

	public class USERSMS_MESSAGES : StrList {
		public USERSMS_MESSAGES(ushort usNrOfStrings) : base(usNrOfStrings, 11) { }

		/// <summary>
		/// A List&lt;string&gt; is not an ArrayList, so this binds to the ICollection constructor
		/// of StrList.
		/// </summary>
		public USERSMS_MESSAGES(System.Collections.Generic.List<string> aryMessages) : base(aryMessages, 11) { }

	}

	/// <summary>
	/// One option byte per event, made of the MSK_* flags.
	/// </summary>
	public class EVENT_OPTIONS : DtaParam {
		/// <summary>
		/// The flags combine by OR into one byte per event; GPRS plus SMS gives 0x03, and adding
		/// SKIP_INITIAL_STATE gives 0x83.
		/// </summary>
		public const byte MSK_GPRS_ENABLE			= 0x01;
		public const byte MSK_SMS_ENABLE			= 0x02;
		public const byte MSK_ETH_ENABLE			= 0x04;
		public const byte MSK_SKIP_INITIAL_STATE	= 0x80;

		private Byte[] _mask;

		public EVENT_OPTIONS(ushort usNrOfeEvents) : base(14, true) {
			this._mask = new Byte[usNrOfeEvents];
			for (int i = 0; i < this._mask.Length; i++) {
				this._mask[i] = 0x00;
			}
		}

		/// <summary>
		/// Unlike Get, an index outside the list throws here.
		/// </summary>
		public void Set(int iIndex, byte byteMask) {
			this._mask[iIndex] = byteMask;
		}

		/// <summary>
		/// An index beyond the list reads as 0, but a negative index throws.
		/// </summary>
		public byte Get(int iIndex) {
			if (iIndex < this._mask.Length)
				return this._mask[iIndex];
			return 0x00;
		}

		public int Count {
			get {
				return this._mask.Length;
			}
		}

		/// <summary>
		/// Writes the masks as they stand, one byte per event in index order, so the data length
		/// equals Count.
		/// </summary>
		public void PrepareValue() {
			this.PrepareValue(_mask, this._mask.Length);
		}
		/// <summary>
		/// An empty Value keeps the current masks, so the event count comes from the stored data
		/// when there is any.
		/// </summary>
		public void PrepareFromValue() {
			// The array is replaced with one sized to Value, so Count after reading can differ
			// from the count given to the constructor.
			if (this.Value.Length > 0) {
				this._mask = new byte[this.Value.Length];
				Common.Copy(this.Value, this._mask, 0, this.Value.Length);
			}
		}
	}
	
	public class SMSFORWARD_NUMBERS : StrList {
		public SMSFORWARD_NUMBERS(ushort usNrOfStrings) : base(usNrOfStrings, 15) { }
		public SMSFORWARD_NUMBERS(System.Collections.ICollection aryStrings)
			: base(aryStrings, 15) { }
	}

	public struct s_pair_t {
		public ushort source_idx;
		public ushort destination_idx;
		public s_pair_t(ushort usSourceIdx, ushort usDestinationIdx) {
			this.source_idx = usSourceIdx;
			this.destination_idx = usDestinationIdx;
		}
	}

	public class UART_TEST_RECV_MSG : DtaParam {
		/// <summary>
		/// The message is stored at once, and a null message throws on mesg.Length.
		/// </summary>
		public UART_TEST_RECV_MSG(byte[] mesg) : base(17,true) {
			this.PrepareValue(mesg, mesg.Length);
		}
		/// <summary>
		/// Returns a copy limited to the data length, so callers cannot change Value.
		/// </summary>
		public byte[] GetBytes() {
			byte[] copy = new byte[this.GetDtaLength()];
			Common.Copy(this.Value, copy, 0, this.GetDtaLength());
			return copy;
		}
	}
	public class DATACALL_NUMBERS : StrList {
		public DATACALL_NUMBERS(ushort usNrOfStrings) : base(usNrOfStrings, 19) { }
	}
	public class EC_SN_NUMBERS : StrList {
		public EC_SN_NUMBERS(ushort usNrOfStrings) : base(usNrOfStrings, 18) { }
	}
	public class EC_TSTMSG_REQ : StrListWithLength16 {
		/// <summary>
		/// MAX_LEN is only a constant here; nothing in this class checks string lengths against it.
		/// </summary>
		public const int MAX_LEN = 32;
		public EC_TSTMSG_REQ(ushort usNrOfStrings) : base(usNrOfStrings, 20) { }
	}
	public class EC_TSTMSG_RES : StrListWithLength16 {
		public const int MAX_LEN = 32;
		public EC_TSTMSG_RES(ushort usNrOfStrings) : base(usNrOfStrings, 21) { }
	}

	public class VOICE0_EVENT_CODES : StrList { 
		public VOICE0_EVENT_CODES(ushort usNrOfStrings) : base(usNrOfStrings, 22) { }
	}
	public class VOICE1_EVENT_CODES : StrList {
		public VOICE1_EVENT_CODES(ushort usNrOfStrings) : base(usNrOfStrings, 23) { }
	}

	public class INPUT_LIMIT_COUNT : Int32List {
		public INPUT_LIMIT_COUNT(int iInt32ListSize)
			: base(iInt32ListSize, 24, true) { }
	}
	public class INPUT_LIMIT_PERIOD : Int32List {
		public INPUT_LIMIT_PERIOD(int iInt32ListSize)
			: base(iInt32ListSize, 25, true) { }
	}

	public class CLIPACTION_NUMBERS : StrList {
		public CLIPACTION_NUMBERS(ushort usNrOfPhones) : base(usNrOfPhones, 26) { }
	}
	/// <summary>
	/// Serialized as: 2-byte count, 4-byte offset per element, then each element's bytes. Unlike
	/// StrList, all slots need a non-null element when writing.
	/// </summary>
	public class ListOfList : DtaParam {
		/// <summary>
		/// Stays null when the constructor size is 0 or less, or after PrepareFromValue finds no
		/// elements; getNumberOfElems then reports 0.
		/// </summary>
		private s_list_elem[] _elems;

		public int getNumberOfElems() {
			if (_elems != null)
				return _elems.Length;
			return 0;
		}
		public s_list_elem getElem(int idx) {
			return _elems[idx];
		}
		public void setElem(int idx, s_list_elem elem) {
			_elems[idx] = elem;
		}
		public ListOfList(int size, int idx) : base(idx, false) {
			if (size > 0) {
				_elems = new s_list_elem[size];
			}
		}

		public void PrepareValue() {
			// getElem on a null slot makes the size loop and the write loop throw.
			int overAllsize = 2 + getNumberOfElems() * 4;

			// The header is 2 + 4n bytes and each element adds getBytesSizeForWrite. Two elements
			// of 6 and 10 bytes give 2 + 8 + 6 + 10 = 26 bytes.
			if (getNumberOfElems() > 0) {
				foreach (s_list_elem elem in _elems) {
					overAllsize += elem.getBytesSizeForWrite();
				}
			}

			byte[] data = new byte[overAllsize];
			int idx = 0;

			//write number of elems
			byte[] number_of_elems_smth = Common.ObjToBytes(Common.ReverseBytes((ushort)getNumberOfElems()));
			Common.Copy(number_of_elems_smth, data, idx, number_of_elems_smth.Length);
			idx += number_of_elems_smth.Length;

			//write offset adresses of elems
			int offset = getNumberOfElems() * 4;
			// idx starts at 2, past the count, so idx + offset is 2 + 4n plus the bytes already
			// written. With sizes 6 and 10 and n = 2, the offsets are 10 and 16.
			for (int i = 0; i < getNumberOfElems(); i++) {
				// The offset goes to table slot i at i * 4 + 2, which does not depend on idx,
				// while the body goes to idx + offset.
				number_of_elems_smth = Common.ObjToBytes(Common.ReverseBytes((uint)(idx + offset)));
				Common.Copy(number_of_elems_smth, data, i * 4 + 2, number_of_elems_smth.Length);

				//write elems
				s_list_elem elem = getElem(i);
				// getBytesForWrite must hold at least getBytesSizeForWrite bytes, the same size
				// used for the buffer total above.
				System.Array.Copy(elem.getBytesForWrite(), 0, data, idx + offset, elem.getBytesSizeForWrite());

				idx += elem.getBytesSizeForWrite();
			}

			PrepareValue(data, data.Length);
		}

		/// <summary>
		/// Buffers of 6 bytes or less are treated as holding no elements.
		/// </summary>
		public void PrepareFromValue() {
			// Clearing first means any buffer that fails the checks below leaves no elements.
			_elems = null;

			// A count of 2 bytes plus one 4-byte offset is the smallest header that can name an
			// element.
			if (Value.Length > (2 + 4)) {
				

				// Read with the same byte reversal PrepareValue uses for the count.
				int number_of_elems = Common.GetUshortWithReverseFromByteTable(0, 2, Value);

				if (number_of_elems > 0) {
					_elems = new s_list_elem[number_of_elems];
					for (int i = 0; i < number_of_elems; i++) {

                        // Offset i sits at 2 + 4i, matching where PrepareValue writes it.
                        uint elem_offset = Common.GetUIntWithReverseFromByteTable(2 + i * 4, 4, Value);
						
						// Elements whose offset is 0 or too close to the end stay null.
						if (elem_offset != 0 && elem_offset <= Value.Length - 4) {	//empty items in array point to offset 0 x<= Value.Length - four bytes should be number_of_elems and words_in_elem

							// Count and width are each 2 bytes, reversed like the list header, and
							// are passed to the s_list_elem constructor.
							ushort number_of_elems_in_elem = Common.GetUshortWithReverseFromByteTable((int)elem_offset, 2, Value);
							ushort words_in_elem = Common.GetUshortWithReverseFromByteTable((int)elem_offset + 2, 2, Value);
						
							_elems[i] = new s_list_elem(number_of_elems_in_elem, words_in_elem);

							for (int j = 0; j < number_of_elems_in_elem; j++) {
								// Entry j starts after the 4-byte header at elem_offset + 4 + j *
								// width. With offset 10 and width 3, entry 1 is read from bytes 17
								// to 19.
								byte[] data = new byte[words_in_elem];
								// An element body is a 2-byte entry count, a 2-byte entry width,
								// then count * width bytes. A body that runs past Value makes
								// Array.Copy throw.
								System.Array.Copy(Value, elem_offset + 2 + 2 + j * words_in_elem, data, 0, words_in_elem);
								// Each entry gets its own array, so later changes to Value do not
								// reach the element.
								_elems[i].Set(j, data);
							}
						
						}


					}
				}
			}
		}

	}
	public class CLIPACTION_ACTION : ListOfList {
		public CLIPACTION_ACTION(ushort size) : base(size, 27) { }

		public const byte CLIPACTION_ACTION_OUTPUT0_ON = 0;
		public const byte CLIPACTION_ACTION_OUTPUT1_ON = 1;
		public const byte CLIPACTION_ACTION_OUTPUT2_ON = 2;
	}

	public class ByteList : DtaParam {
		/// <summary>
		/// Replaced by Append and PrepareByteListFromValue, so its length is always the current
		/// list size.
		/// </summary>
		Byte[] _byteList;

		public ByteList(int iByteListSize, int iIndex, bool bDontExpand)
			: base(iIndex, bDontExpand) {
			this._byteList = new byte[iByteListSize];
			this.Reset();
		}

		/// <summary>
		/// Zeros the bytes but keeps the length.
		/// </summary>
		protected void Reset() {
			for (int i = 0; i < this._byteList.Length; i++) {
				this._byteList[i] = 0;
			}
		}

		public int GetSize() {
			return (int)this._byteList.Length;
		}

		public void Set(int iIndex, byte byteValue) {
			this._byteList[iIndex] = byteValue;
		}

		/// <summary>
		/// The constructor fills the list with zeros, so for a non-empty list IsInArray(0) is true
		/// and Append(0) is ignored.
		/// </summary>
		public bool IsInArray(byte byteValue) {
			for (int i = 0; i < _byteList.Length; i++) {
				if (_byteList[i] == byteValue) {
					return true;
				}
			}
			return false;
		}

		//if not in the array - appends value at the end of the array
		//if exist - ignoring
		public void Append(byte byteValue) {
			// Grows by copying into an array one longer. [0, 0] with 5 appended gives [0, 0, 5];
			// appending 5 again changes nothing.
			if (!IsInArray(byteValue)) {
				byte[] temp = new byte[this._byteList.Length + 1];
				this._byteList.CopyTo(temp, 0);
				_byteList = temp;
				_byteList[_byteList.Length - 1] = byteValue;
			}
		}

		public byte Get(int iIndex) {
			// A stored 0 and an out-of-range index both return 0, so callers cannot tell them
			// apart.
			if (this._byteList.Length > 0 && iIndex > -1 && iIndex < this._byteList.Length) {
				return this._byteList[iIndex];
			}
			return 0x00;
		}

		public void PrepareValue() {
			// The raw bytes are the whole encoding: no count or offsets are added.
			this.PrepareValue(_byteList, this._byteList.Length);
		}

		/// <summary>
		/// Zero-length data keeps the previous contents and size.
		/// </summary>
		public void PrepareByteListFromValue() {
			// Copies GetDtaLength bytes from Value, which sets the new list size.
			if (this.GetDtaLength() > 0) {
				int length = this.GetDtaLength();
				this._byteList = new byte[length];
				for (int i = 0; i < length; i++) {
					this._byteList[i] = this.Value[i];
				}
			}
		}
	}
	/// <summary>
	/// Two bytes per event, type at 2*id and number at 2*id + 1. Out-of-range ids read as 0 and
	/// their writes are ignored.
	/// </summary>
	public class EVENT_TRANSLATION_TBL : ByteList {
		/// <summary>
		/// The size is twice the event count, so 4 events give 8 bytes.
		/// </summary>
		public EVENT_TRANSLATION_TBL(ushort usNrOfEvents) : base(2 * usNrOfEvents, 28, true) { }

		/// <summary>
		/// Id 3 reads type from byte 6 and number from byte 7. With 4 events, id 4 gives 8, which
		/// fails the check and returns 0. A negative id passes the check; Get returns 0 for it, but
		/// the setters pass it to ByteList.Set, which throws.
		/// </summary>
		public byte getEventType(int id) {
			if ((id * 2) < this.GetSize()) {
				return this.Get(id * 2);
			}
			return 0x00;
		}
		public byte getEventNr(int id) {
			if ((id * 2 + 1) < this.GetSize()) {
				return this.Get(id * 2 + 1);
			}
			return 0x00;
		}
		public void setEventType(int id, byte val) {
			if ((id * 2) < this.GetSize()) {
				this.Set(id * 2, val);
			}
		}
		public void setEventNr(int id, byte val) {
			if ((id * 2 + 1) < this.GetSize()) {
				this.Set(id * 2 + 1, val);
			}
		}
	}

	/// <summary>
	/// Entries have neither terminator nor length. Each entry ends where the next offset begins,
	/// and the last ends at the end of Value.
	/// </summary>
	public class ByteArraysList : StrList {

		/// <summary>
		/// Writing is inherited from StrList; only reading is replaced, and it uses the span
		/// between offsets.
		/// </summary>
		public ByteArraysList(ushort usListSize, int iIndex)
			: base(usListSize, iIndex) {
		}

		public override void PrepareStrListFromValue() {
			this._nr_of_string = Common.GetUshortWithReverseFromByteTable(0, 2, this.Value);
			if (this._nr_of_string == 0) {
				this.Reset();
				return;
			}
			this._offset = new uint[this._nr_of_string];
			this._table = new byte[this._nr_of_string][];
			this.Reset();

			int iOffsetTable = 2;
			for (int i = 0; i < this._nr_of_string; i++) {
				this._offset[i] = Common.GetUIntWithReverseFromByteTable(iOffsetTable + i * 4, 4, this.Value);
			}

			int iEndIndex;
			// With offsets 10 and 13 and a 20-byte Value, entry 0 is bytes 10 to 12 and entry 1 is
			// bytes 13 to 19.
			for (int i = 0; i < this._nr_of_string; i++) {
				iOffsetTable = (int)this._offset[i];
				// Assumes offsets are ascending; if not, the size goes negative and the array
				// allocation throws.
				iEndIndex = i + 1 < this._nr_of_string ? (int)this._offset[i + 1] : this.Value.Length;
				this._table[i] = this.GetBytesFromByteTable(iOffsetTable, iEndIndex, this.Value);
			}
		}

		/// <summary>
		/// No 0x00 scan is done, so zero bytes inside an entry are kept.
		/// </summary>
		protected virtual byte[] GetBytesFromByteTable(int iStartIndex, int iEndIndex, byte[] table) {
			if (table.Length == 0 || iStartIndex > table.Length)
				return new byte[0];

			Byte[] byteString = new Byte[iEndIndex - iStartIndex];
			for (int i = iStartIndex; i < iEndIndex; i++) {
				byteString[i - iStartIndex] = table[i];
			}
			return byteString;
		}
	}

	public class PREFIX_TABLE : ByteArraysList {
		public PREFIX_TABLE(ushort usNrOfPrefixes) : base(usNrOfPrefixes, 29) { }
	}
	public class PERMITTED_OUTGOING_GSM_NUMBERS : StrList {
		public PERMITTED_OUTGOING_GSM_NUMBERS(ushort usNrOfStrings) : base(usNrOfStrings, 30) { }
	}
	public class PERMITTED_INCOMING_GSM_NUMBERS : StrList {
		public PERMITTED_INCOMING_GSM_NUMBERS(ushort usNrOfStrings) : base(usNrOfStrings, 31) { }
	}
	public class PART_ENTRY_DELAY : Int32List {
		public PART_ENTRY_DELAY(int iInt32ListSize)
			: base(iInt32ListSize, 34, true) { }
	}

	//-------------lxgate section----------------
	public class s_userAndOutput {
		/// <summary>
		/// A record is the 32 phone chars followed by this uint, 36 bytes in ASCII.
		/// </summary>
		public uint outputs;
		public char[] phoneNumber = new char[32];
	}

	public class s_clipUsers {
		public uint sizeOfThisStruct = 0;
		/// <summary>
		/// A full buffer is 4 + 500 * 36 = 18004 bytes, and the reader expects that many.
		/// </summary>
		public s_userAndOutput[] info = new s_userAndOutput[500];
	}

	public class s_Admin {
		public char[] phoneNumber = new char[32];
	}

	public class s_Security {
		public char[] password = new char[32];
	}

	public class s_AdminBase {
		public uint sizeOfThisStruct;
		public s_Security security = new s_Security();
		/// <summary>
		/// This record is 4 + 32 + 5 * 32 = 196 bytes in ASCII.
		/// </summary>
		public s_Admin[] adminNumbers = new s_Admin[5];
	}

	public class LXGATE_USERS : DtaParam {
		/// <summary>
		/// Null until Reset, GetData or SetUsers assigns it.
		/// </summary>
		public s_clipUsers users;

		public LXGATE_USERS()
			: base(35, true) {
		}

		/// <summary>
		/// Builds 500 fresh zeroed records with sizeOfThisStruct left at 0.
		/// </summary>
		private void Reset() {
			users = new s_clipUsers();
			users.sizeOfThisStruct = 0;
			for (int i = 0; i < users.info.Length; i++) {

				users.info[i] = new s_userAndOutput();
				users.info[i].outputs = 0;
				users.info[i].phoneNumber.Initialize();
			}
		}

		/// <summary>
		/// More than 500 entries, or a number longer than 32 chars, throws.
		/// </summary>
		public void SetUsers(System.Collections.Generic.List<string> userList) {
			// Starting from a fresh set means users left out of userList do not stay in the
			// serialized data.
			Reset();
			for (int i = 0; i < userList.Count; i++) {
				// Copies from position 0; the zero chars after it act as the terminator GetUsers
				// splits on.
				userList[i].ToCharArray().CopyTo(users.info[i].phoneNumber, 0);
			}
			// Value is rebuilt at once, so it always matches the last list passed in.
			SetData();
		}

		/// <summary>
		/// Reset is immediately replaced by the decoded data. Only the text before the first NUL is
		/// kept, and blank entries are dropped.
		/// </summary>
		public System.Collections.Generic.List<string> GetUsers() {
			System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
			Reset();
			// A Value shorter than the full record set makes ReadUInt32 reach the end of the
			// stream and throw.
			GetData();
			for (int i = 0; i < users.info.Length; i++) {
				string temp = new string(users.info[i].phoneNumber);
				char[] separator = {(char)0x00};
				string[] tempArr = temp.Split(separator);
				if (tempArr.Length > 0) {
					// Blank slots are dropped, so list positions need not match slot numbers,
					// unlike GetAdmins.
					if (tempArr[0].Length > 0) result.Add(tempArr[0]);
				}
			}
			return result;
		}

		private void GetData() {
			MemoryStream stream = new MemoryStream(this.Value);
			// With ASCII encoding each char is one byte, so 32 chars read exactly 32 bytes.
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream, System.Text.Encoding.ASCII);
			LxGateReader lxReader = new LxGateReader(reader);
			users = lxReader.ReadClipUsers();
		}

		private void SetData() {
			MemoryStream stream = new MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream, System.Text.Encoding.ASCII);
			LxGateWriter lxWriter = new LxGateWriter(writer);
			// Writes sizeOfThisStruct, which Reset leaves at 0, then every record in slot order.
			lxWriter.WriteClipUsers(users);
			// Closing flushes the writer. ToArray still works on the closed MemoryStream.
			writer.Close();
			this.Prepare(stream.ToArray());
		}
	}

	// LxGateReader - used to read binary saved structs
	class LxGateReader {
		/// <summary>
		/// Each Read method advances this reader, so the call order must match the writer's field
		/// order.
		/// </summary>
		private System.IO.BinaryReader Reader;

		public LxGateReader(System.IO.BinaryReader reader) {
			this.Reader = reader;
		}

		private s_Admin ReadAdmin() {
			char[] bytePhoneNumber = Reader.ReadChars(32); // string length 32 bajtow
			s_Admin admin = new s_Admin();
			admin.phoneNumber = bytePhoneNumber;
			return admin;
		}

		private s_Security ReadSecurity() {
			char[] bytePassword = Reader.ReadChars(32); //string length 32 bajtow
			s_Security security = new s_Security();
			security.password = bytePassword;
			return security;
		}

		public s_AdminBase ReadAdminBase() {
			s_AdminBase adminBase = new s_AdminBase();
			// Order is size, password, then 5 admin numbers, mirroring WriteAdminBase.
			adminBase.sizeOfThisStruct = Reader.ReadUInt32();
			adminBase.security = ReadSecurity();
			for (int i = 0; i < adminBase.adminNumbers.Length; i++) {
				adminBase.adminNumbers[i] = ReadAdmin();
			}
			return adminBase;
		}

		private s_userAndOutput ReadUserAndOutput() {
			s_userAndOutput userOut = new s_userAndOutput();
			// Phone number before outputs, mirroring WriteUserAndOutput; swapping either side
			// shifts every later record.
			userOut.phoneNumber = Reader.ReadChars(32);
			userOut.outputs = Reader.ReadUInt32();
			return userOut;
		}

		public s_clipUsers ReadClipUsers() {
			s_clipUsers users = new s_clipUsers();
			users.sizeOfThisStruct = Reader.ReadUInt32();
			for (int i = 0; i < users.info.Length; i++) {
				users.info[i] = ReadUserAndOutput();
			}
			return users;
		}
	}

	// LxGateWriter - used to write struct to memory
	class LxGateWriter {
		private System.IO.BinaryWriter Writer;

		public LxGateWriter(System.IO.BinaryWriter writer) {
			this.Writer = writer;
		}

		private void WriteAdmin(s_Admin admin) {
			// Write(char[]) writes the encoded chars with no length prefix, unlike Write(string),
			// so the record keeps its fixed 32-byte width.
			Writer.Write(admin.phoneNumber);
		}

		private void WriteSecurity(s_Security security) {
			Writer.Write(security.password);
		}

		public void WriteAdminBase(s_AdminBase adminBase) {
			Writer.Write(adminBase.sizeOfThisStruct);
			WriteSecurity(adminBase.security);
			for (int i = 0; i < adminBase.adminNumbers.Length; i++) {
				WriteAdmin(adminBase.adminNumbers[i]);
			}
		}

		private void WriteUserAndOutput(s_userAndOutput userOut) {
			Writer.Write(userOut.phoneNumber);
			// BinaryWriter writes the uint little-endian; these records do not pass through
			// Common.ReverseBytes as the other lists do.
			Writer.Write(userOut.outputs);
		}

		public void WriteClipUsers(s_clipUsers users) {
			Writer.Write(users.sizeOfThisStruct);
			for (int i = 0; i < users.info.Length; i++) {
				WriteUserAndOutput(users.info[i]);
			}
		}
	}


	//LxGate admins
	public class LXGATE_ADMINS : DtaParam {
		/// <summary>
		/// Null until Reset or GetData assigns it; SetAdmins, SetPassword and GetAdmins all need
		/// it.
		/// </summary>
		public s_AdminBase admins;

		public LXGATE_ADMINS()
			: base(36, true) {
		}

		/// <summary>
		/// Call this before SetAdmins or SetPassword when no data has been read.
		/// </summary>
		public void Reset() {
			admins = new s_AdminBase();
			admins.sizeOfThisStruct = 0;
			for (int i = 0; i < admins.adminNumbers.Length; i++) {
				admins.adminNumbers[i] = new s_Admin();
				admins.adminNumbers[i].phoneNumber.Initialize();
			}
			admins.security.password.Initialize();
		}

		/// <summary>
		/// Requires at least 5 entries in adminList and a non-null admins. Shorter strings leave
		/// the old trailing chars in place.
		/// </summary>
		public void SetAdmins(System.Collections.Generic.List<string> adminList) {
			// Only the in-memory structure changes here; SetData must follow to update Value.
			for (int i = 0; i < admins.adminNumbers.Length; i++) {
				adminList[i].ToCharArray().CopyTo(admins.adminNumbers[i].phoneNumber, 0);
			}
		}

		/// <summary>
		/// Keeps one result per admin slot, using "" for an empty slot, so positions are preserved.
		/// </summary>
		public System.Collections.Generic.List<string> GetAdmins() {
			System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
			for (int i = 0; i < admins.adminNumbers.Length; i++) {
				string temp = new string(admins.adminNumbers[i].phoneNumber);
				char[] separator = {(char)0x00 };
				string[] tempArr = temp.Split(separator);
				if (tempArr.Length > 0) {
					if (tempArr[0].Length > 0) result.Add(tempArr[0]); else result.Add("");
				} else {
					result.Add("");
				}
			}
			return result;
		}

		public void SetPassword(string pass) {
			// A password longer than 32 chars throws, and as with SetAdmins, Value is only updated
			// by SetData.
			pass.ToCharArray().CopyTo(admins.security.password, 0);
		}

		/// <summary>
		/// Trailing NUL padding is kept in the returned string.
		/// </summary>
		public string GetPassword() {
			// "1234" comes back as "1234" followed by 28 NUL chars.
			return new string(admins.security.password);
		}

		public void GetData() {
			MemoryStream stream = new MemoryStream(this.Value);
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream, System.Text.Encoding.ASCII);
			LxGateReader lxReader = new LxGateReader(reader);
			this.admins = lxReader.ReadAdminBase();
		}

		public void SetData() {
			MemoryStream stream = new MemoryStream();
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream, System.Text.Encoding.ASCII);
			LxGateWriter lxWriter = new LxGateWriter(writer);
			// Writes the fields in the order ReadAdminBase reads them, 196 bytes in all.
			lxWriter.WriteAdminBase(admins);
			writer.Close();
			this.Prepare(stream.ToArray());
		}

	}
	//--------------------------------

	public class AG_SERVICE_CODE : Str8Param {
		public AG_SERVICE_CODE(string strValue)
			: base(0, strValue) {
		}
	}
	public class AG_PIN_CODE : Str8Param {
		public AG_PIN_CODE(string strValue)
			: base(1, strValue) {
		}
	}
	public class AG_PORT_NUMBER : Str8Param {
		public AG_PORT_NUMBER(string strValue)
			: base(2, strValue) {
		}
	}
	public class AG_PORT_NUMBER_SECONDARY : Str8Param {
		public AG_PORT_NUMBER_SECONDARY(string strValue)
			: base(3, strValue) {
		}
	}
	public class AG_TESTS_VP : Str8Param {
		public AG_TESTS_VP(string strValue)
			: base(4, strValue) {
		}
	}
	public class AG_EVENT_VP : Str8Param {
		public AG_EVENT_VP(string strValue)
			: base(5, strValue) {
		}
	}
	public class AG_RESPONSE_VP : Str8Param {
		public AG_RESPONSE_VP(string strValue)
			: base(6, strValue) {
		}
	}
	/// <summary>
	/// Each ByteParam class passes its index and initial byte; AG_DIAL_RING0 to AG_DIAL_RING7 take
	/// consecutive indices 3 to 10.
	/// </summary>
	public class AG_MIC_GAIN : ByteParam {
		public AG_MIC_GAIN(byte bValue)
			: base(0, bValue) {
		}
	}
	public class AG_SPK_GAIN : ByteParam {
		public AG_SPK_GAIN(byte bValue)
			: base(1, bValue) {
		}
	}
	public class AG_TILT : ByteParam {
		public AG_TILT(byte bValue)
			: base(2, bValue) {
		}
	}
	public class AG_DIAL_RING0 : ByteParam {
		public AG_DIAL_RING0(byte bValue)
			: base(3, bValue) {
		}
	}
	public class AG_DIAL_RING1 : ByteParam {
		public AG_DIAL_RING1(byte bValue)
			: base(4, bValue) {
		}
	}
	public class AG_DIAL_RING2 : ByteParam {
		public AG_DIAL_RING2(byte bValue)
			: base(5, bValue) {
		}
	}
	public class AG_DIAL_RING3 : ByteParam {
		public AG_DIAL_RING3(byte bValue)
			: base(6, bValue) {
		}
	}
	public class AG_DIAL_RING4 : ByteParam {
		public AG_DIAL_RING4(byte bValue)
			: base(7, bValue) {
		}
	}
	public class AG_DIAL_RING5 : ByteParam {
		public AG_DIAL_RING5(byte bValue)
			: base(8, bValue) {
		}
	}
	public class AG_DIAL_RING6 : ByteParam {
		public AG_DIAL_RING6(byte bValue)
			: base(9, bValue) {
		}
	}
	public class AG_DIAL_RING7 : ByteParam {
		public AG_DIAL_RING7(byte bValue)
			: base(10, bValue) {
		}
	}
	/// <summary>
	/// defValue, translIdx and isVibrationOn are static and shared by all instances.
	/// </summary>
	public class AG_RFID_START_VOLUME : ByteParam {
		public AG_RFID_START_VOLUME(byte bValue)
			: base(11, bValue) {
		}
		public static byte defValue = 5;
		/// <summary>
		/// Across the seven volume classes translIdx runs from 1 to 7 in declaration order, while
		/// their base indices run from 11 to 17.
		/// </summary>
		public static byte translIdx = 1;
		public static bool isVibrationOn = false;
	}
	public class AG_RFID_READOUT_VOLUME : ByteParam {
		public AG_RFID_READOUT_VOLUME(byte bValue)
			: base(12, bValue) {
		}
		public static byte defValue = 5;
		public static byte translIdx = 2;
		public static bool isVibrationOn = false;
	}
	public class AG_LOWBATT_VOLUME : ByteParam {
		public AG_LOWBATT_VOLUME(byte bValue)
			: base(13, bValue) {
		}
		public static byte defValue = 3;
		public static byte translIdx = 3;
		public static bool isVibrationOn = false;
	}
	public class AG_INCOMING_CALL_VOLUME : ByteParam {
		public AG_INCOMING_CALL_VOLUME(byte bValue)
			: base(14, bValue) {
		}
		public static byte defValue = 9;
		public static byte translIdx = 4;
		public static bool isVibrationOn = true;
	}
	public class AG_INCOMING_SMS_VOLUME : ByteParam {
		public AG_INCOMING_SMS_VOLUME(byte bValue)
			: base(15, bValue) {
		}
		public static byte defValue = 3;
		public static byte translIdx = 5;
		public static bool isVibrationOn = false;
	}
	public class AG_EMERGENCY_VOLUME : ByteParam {
		public AG_EMERGENCY_VOLUME(byte bValue)
			: base(16, bValue) {
		}
		public static byte defValue = 9;
		public static byte translIdx = 6;
		public static bool isVibrationOn = false;
	}
	public class AG_MANDOWN_PREALARM_VOLUME : ByteParam {
		public AG_MANDOWN_PREALARM_VOLUME(byte bValue)
			: base(17, bValue) {
		}
		public static byte defValue = 9;
		public static byte translIdx = 7;
		public static bool isVibrationOn = false;
	}
	public class AT_GPS_ALGCHOICE_TYPE : ByteParam {
		/// <summary>
		/// The default argument lets new AT_GPS_ALGCHOICE_TYPE() start at 0, the oldAlgorithm
		/// value.
		/// </summary>
		public AT_GPS_ALGCHOICE_TYPE(byte bValue = 0)
			: base(18, bValue) {
		}
		public static byte oldAlgorithm = 0;
		public static byte newAlgorithm = 1;
	}
	public class AT_GPS_ACCURACY_TYPE : ByteParam {
		public AT_GPS_ACCURACY_TYPE(byte bValue = 0)
			: base(19, bValue) {
		}
		public static byte accLow = 0;
		public static byte accDefault = 1;
		public static byte accHigh = 2;
	}
	public class AT_GPS_IGNOREPOINTS_TYPE : ByteParam {
		public AT_GPS_IGNOREPOINTS_TYPE(byte bValue = 0)
			: base(20, bValue) {
		}
		/// <summary>
		/// The masks combine by OR; ignoring events with energy saving gives 0x06.
		/// </summary>
		public static byte MSK_IgnoreRouteTracking = 0x01;
		public static byte MSK_IgnoreEvents = 0x02;
		public static byte MSK_EnergySave = 0x04;
	}

	public class AT_NO_SERVER_INDICATION_OPTIONS_TYPE : ByteParam {
		/// <summary>
		/// Unlike the static fields of the classes above, this mask is a const.
		/// </summary>
		public const Byte MSK_NoServerIndicationEnable = 0x01;
		public AT_NO_SERVER_INDICATION_OPTIONS_TYPE(byte bValue)
			: base(21, bValue) {
		}
	}

}
