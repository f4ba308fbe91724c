/*
 * Holds one fixed-layout record of 177 unsigned 16-bit fields and moves it between the object and
 * the tsf4g_tdr_csharp buffers. The record is wID, wType, then 35 numbered groups of wDropType,
 * wDropID, wDropNumMin, wDropNumMax and wDropProp. pack writes the fields one UInt16 at a time
 * into a TdrWriteBuf; unpack and load read them back in the same order, and load first calls
 * disableEndian on its reader. The byte-array overloads only check the array, wrap it in a buffer
 * and delegate to the stream overloads. visualize emits every field as a labelled decimal entry in
 * that same order, and every path stops at the first non-success code and returns it. Field order
 * is the only layout information written, so pack, unpack, load and visualize must list the fields
 * identically.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
/// <summary>
/// Implements tsf4g_csharp_interface and keeps no state beyond its public fields, so callers may
/// read or set them directly between a construct, unpack or load and a later pack or visualize. No
/// method checks how fields relate to each other, such as wDropNumMin against wDropNumMax. No
/// method limits any value beyond the 0–65535 range of ushort.
/// </summary>
public class DropConfigData : tsf4g_csharp_interface
{
	/// <summary>
	/// Slot 0 of the serialized order: the first UInt16 that pack writes and the first that unpack
	/// and load read. construct resets it to 0.
	/// </summary>
	public ushort wID;
	/// <summary>
	/// Slot 1. This is the only field that construct sets to a non-zero default (1); a freshly
	/// allocated object still holds 0 here until construct runs.
	/// </summary>
	public ushort wType;
	/// <summary>
	/// Group 1 of 35, slots 2–6. Every group is five ushorts in the order Type, ID, NumMin, NumMax,
	/// Prop, and all methods here walk groups 1 to 35 in that order.
	/// </summary>
	public ushort wDropType1;
	public ushort wDropID1;
	public ushort wDropNumMin1;
	public ushort wDropNumMax1;
	public ushort wDropProp1;
	/// <summary>
	/// Group 2, slots 7–11. A field's slot is 5k − 3 plus its position in the group (Type 0 through
	/// Prop 4); for this group 5·2 − 3 = 7 gives the slot of wDropType2.
	/// </summary>
	public ushort wDropType2;
	public ushort wDropID2;
	public ushort wDropNumMin2;
	public ushort wDropNumMax2;
	public ushort wDropProp2;
	/// <summary>
	/// Group 3, slots 12–16. By the same rule wDropNumMax3 sits at 5·3 − 3 + 3 = 15.
	/// </summary>
	public ushort wDropType3;
	public ushort wDropID3;
	public ushort wDropNumMin3;
	public ushort wDropNumMax3;
	public ushort wDropProp3;
	/// <summary>
	/// Group 4, slots 17–21. Nothing in this class compares wDropNumMin4 with wDropNumMax4, so a
	/// Min above Max packs and unpacks unchanged.
	/// </summary>
	public ushort wDropType4;
	public ushort wDropID4;
	public ushort wDropNumMin4;
	public ushort wDropNumMax4;
	public ushort wDropProp4;
	/// <summary>
	/// Group 5, slots 22–26. Like every field, each value ranges over 0–65535; assigning
	/// (ushort)70000 from an int in unchecked code stores 70000 − 65536 = 4464.
	/// </summary>
	public ushort wDropType5;
	public ushort wDropID5;
	public ushort wDropNumMin5;
	public ushort wDropNumMax5;
	public ushort wDropProp5;
	/// <summary>
	/// Group 6, slots 27–31. construct zeroes all five of these; among all 177 fields only wType
	/// gets a non-zero default.
	/// </summary>
	public ushort wDropType6;
	public ushort wDropID6;
	public ushort wDropNumMin6;
	public ushort wDropNumMax6;
	public ushort wDropProp6;
	/// <summary>
	/// Group 7, slots 32–36. visualize labels these with the string literals [wDropType7] through
	/// [wDropProp7], so renaming a field does not change its printed label unless the literal is
	/// edited too.
	/// </summary>
	public ushort wDropType7;
	public ushort wDropID7;
	public ushort wDropNumMin7;
	public ushort wDropNumMax7;
	public ushort wDropProp7;
	/// <summary>
	/// Group 8, slots 37–41. The digit in each name is the group index used to find its slot; it is
	/// not a value stored anywhere.
	/// </summary>
	public ushort wDropType8;
	public ushort wDropID8;
	public ushort wDropNumMin8;
	public ushort wDropNumMax8;
	public ushort wDropProp8;
	/// <summary>
	/// Group 9, slots 42–46; wDropProp9 at slot 46 is the last member of this group.
	/// </summary>
	public ushort wDropType9;
	public ushort wDropID9;
	public ushort wDropNumMin9;
	public ushort wDropNumMax9;
	public ushort wDropProp9;
	/// <summary>
	/// Group 10, slots 47–51. Inserting a field before this point would shift the slot of every
	/// later field in pack, unpack, load and visualize alike.
	/// </summary>
	public ushort wDropType10;
	public ushort wDropID10;
	public ushort wDropNumMin10;
	public ushort wDropNumMax10;
	public ushort wDropProp10;
	/// <summary>
	/// Group 11, slots 52–56. A group whose five values are all 0 is stored and read like any
	/// other; no method skips a group because of its contents.
	/// </summary>
	public ushort wDropType11;
	public ushort wDropID11;
	public ushort wDropNumMin11;
	public ushort wDropNumMax11;
	public ushort wDropProp11;
	/// <summary>
	/// Group 12, slots 57–61. The same wDropID value may appear in several groups; nothing here
	/// looks for repeats.
	/// </summary>
	public ushort wDropType12;
	public ushort wDropID12;
	public ushort wDropNumMin12;
	public ushort wDropNumMax12;
	public ushort wDropProp12;
	/// <summary>
	/// Group 13, slots 62–66. unpack and load write into these fields through ref, so a read that
	/// fails inside this group leaves the earlier members of it already updated.
	/// </summary>
	public ushort wDropType13;
	public ushort wDropID13;
	public ushort wDropNumMin13;
	public ushort wDropNumMax13;
	public ushort wDropProp13;
	/// <summary>
	/// Group 14, slots 67–71. At two bytes per UInt16, wDropType14 begins at byte 67 × 2 = 134 of a
	/// packed record.
	/// </summary>
	public ushort wDropType14;
	public ushort wDropID14;
	public ushort wDropNumMin14;
	public ushort wDropNumMax14;
	public ushort wDropProp14;
	/// <summary>
	/// Group 15, slots 72–76. The fields are plain public fields with no locking, so reading them
	/// while another thread runs unpack can show a mix of old and new values.
	/// </summary>
	public ushort wDropType15;
	public ushort wDropID15;
	public ushort wDropNumMin15;
	public ushort wDropNumMax15;
	public ushort wDropProp15;
	/// <summary>
	/// Group 16, slots 77–81. wDropNumMin16 is slot 5·16 − 3 + 2 = 79.
	/// </summary>
	public ushort wDropType16;
	public ushort wDropID16;
	public ushort wDropNumMin16;
	public ushort wDropNumMax16;
	public ushort wDropProp16;
	/// <summary>
	/// Group 17, slots 82–86. A Min and Max of 0 is simply the construct default and gets no
	/// special handling anywhere in this class.
	/// </summary>
	public ushort wDropType17;
	public ushort wDropID17;
	public ushort wDropNumMin17;
	public ushort wDropNumMax17;
	public ushort wDropProp17;
	/// <summary>
	/// Group 18, slots 87–91. Slot 88, wDropID18, is the middle of the 177 slots: 88 slots lie
	/// before it and 88 after it.
	/// </summary>
	public ushort wDropType18;
	public ushort wDropID18;
	public ushort wDropNumMin18;
	public ushort wDropNumMax18;
	public ushort wDropProp18;
	/// <summary>
	/// Group 19, slots 92–96. unpack and load pass every field by ref, so these must stay fields;
	/// C# does not allow a property to be passed by ref.
	/// </summary>
	public ushort wDropType19;
	public ushort wDropID19;
	public ushort wDropNumMin19;
	public ushort wDropNumMax19;
	public ushort wDropProp19;
	/// <summary>
	/// Group 20, slots 97–101; wDropProp20 at slot 101 closes the twentieth group.
	/// </summary>
	public ushort wDropType20;
	public ushort wDropID20;
	public ushort wDropNumMin20;
	public ushort wDropNumMax20;
	public ushort wDropProp20;
	/// <summary>
	/// Group 21, slots 102–106. At two bytes per UInt16 this group spans bytes 204 to 213 of a
	/// packed record.
	/// </summary>
	public ushort wDropType21;
	public ushort wDropID21;
	public ushort wDropNumMin21;
	public ushort wDropNumMax21;
	public ushort wDropProp21;
	/// <summary>
	/// Group 22, slots 107–111. The value of wDropType22 does not change how its neighbours are
	/// written or read; every group has the same shape whatever its Type holds.
	/// </summary>
	public ushort wDropType22;
	public ushort wDropID22;
	public ushort wDropNumMin22;
	public ushort wDropNumMax22;
	public ushort wDropProp22;
	/// <summary>
	/// Group 23, slots 112–116. visualize prints these through the {0:d} format, so a value such as
	/// 1200 appears in decimal, never in hex.
	/// </summary>
	public ushort wDropType23;
	public ushort wDropID23;
	public ushort wDropNumMin23;
	public ushort wDropNumMax23;
	public ushort wDropProp23;
	/// <summary>
	/// Group 24, slots 117–121. Members of a group are tied together only by position: wDropType24
	/// is slot 117 and wDropID24 the adjacent slot 118.
	/// </summary>
	public ushort wDropType24;
	public ushort wDropID24;
	public ushort wDropNumMin24;
	public ushort wDropNumMax24;
	public ushort wDropProp24;
	/// <summary>
	/// Group 25, slots 122–126; wDropNumMax25 is slot 5·25 − 3 + 3 = 125.
	/// </summary>
	public ushort wDropType25;
	public ushort wDropID25;
	public ushort wDropNumMin25;
	public ushort wDropNumMax25;
	public ushort wDropProp25;
	/// <summary>
	/// Group 26, slots 127–131. pack only reads the fields, so these keep their values after any
	/// pack, successful or not.
	/// </summary>
	public ushort wDropType26;
	public ushort wDropID26;
	public ushort wDropNumMin26;
	public ushort wDropNumMax26;
	public ushort wDropProp26;
	/// <summary>
	/// Group 27, slots 132–136. An unpack or load that fails before slot 132 leaves this whole
	/// group with its earlier values.
	/// </summary>
	public ushort wDropType27;
	public ushort wDropID27;
	public ushort wDropNumMin27;
	public ushort wDropNumMax27;
	public ushort wDropProp27;
	/// <summary>
	/// Group 28, slots 137–141. At two bytes per UInt16, wDropType28 starts at byte 137 × 2 = 274.
	/// </summary>
	public ushort wDropType28;
	public ushort wDropID28;
	public ushort wDropNumMin28;
	public ushort wDropNumMax28;
	public ushort wDropProp28;
	/// <summary>
	/// Group 29, slots 142–146. construct never reads any field, so whatever these hold has no
	/// effect on the defaults it sets.
	/// </summary>
	public ushort wDropType29;
	public ushort wDropID29;
	public ushort wDropNumMin29;
	public ushort wDropNumMax29;
	public ushort wDropProp29;
	/// <summary>
	/// Group 30, slots 147–151; after this group 152 slots are taken and 25 remain.
	/// </summary>
	public ushort wDropType30;
	public ushort wDropID30;
	public ushort wDropNumMin30;
	public ushort wDropNumMax30;
	public ushort wDropProp30;
	/// <summary>
	/// Group 31, slots 152–156. wDropProp31 is slot 5·31 − 3 + 4 = 156.
	/// </summary>
	public ushort wDropType31;
	public ushort wDropID31;
	public ushort wDropNumMin31;
	public ushort wDropNumMax31;
	public ushort wDropProp31;
	/// <summary>
	/// Group 32, slots 157–161. visualize writes 177 entries for a complete record, and this group
	/// supplies entries 158 to 162 when counting from 1.
	/// </summary>
	public ushort wDropType32;
	public ushort wDropID32;
	public ushort wDropNumMin32;
	public ushort wDropNumMax32;
	public ushort wDropProp32;
	/// <summary>
	/// Group 33, slots 162–166. pack writes and unpack reads each of these as a UInt16, the same
	/// width as the ushort field, so no value is narrowed on either side.
	/// </summary>
	public ushort wDropType33;
	public ushort wDropID33;
	public ushort wDropNumMin33;
	public ushort wDropNumMax33;
	public ushort wDropProp33;
	/// <summary>
	/// Group 34, slots 167–171; only group 35 follows.
	/// </summary>
	public ushort wDropType34;
	public ushort wDropID34;
	public ushort wDropNumMin34;
	public ushort wDropNumMax34;
	public ushort wDropProp34;
	/// <summary>
	/// Group 35, slots 172–176, the last group. wDropProp35 is the 177th value, so at two bytes per
	/// UInt16 a packed record ends at byte 353, 354 bytes in all.
	/// </summary>
	public ushort wDropType35;
	public ushort wDropID35;
	public ushort wDropNumMin35;
	public ushort wDropNumMax35;
	public ushort wDropProp35;

    /// <summary>
    /// Leaves every field at the C# default of 0, including wType; call construct to get the wType
    /// = 1 default this record uses.
    /// </summary>
    public DropConfigData()
	{
	}

	/// <summary>
	/// Oldest version the methods accept. After cutVer is normalized, a value below this makes
	/// pack, unpack and load return TDR_ERR_CUTVER_TOO_SMALL before they touch any field or buffer.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	/// <summary>
	/// Newest version known here. A cutVer of 0, or any value above this, is replaced by it, so
	/// cutVer 0 and cutVer 7 both become 1.
	/// </summary>
	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// Resets the object to its defaults: wType becomes 1 and the other 176 fields become 0,
	/// overwriting anything left by earlier unpack or load calls. iRet is never reassigned, so the
	/// method always returns TDR_NO_ERROR. Calling it twice gives the same state as calling it
	/// once.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		wID = (ushort)0;
		// The one non-zero default. Because the parameterless constructor leaves this at 0, an
		// object that skips construct differs from a constructed one only in this field.
		wType = (ushort)1;
		// From here every group field is zeroed in group order 1 to 35, matching slots 2 through
		// 176.
		wDropType1 = (ushort)0;
		wDropID1 = (ushort)0;
		wDropNumMin1 = (ushort)0;
		wDropNumMax1 = (ushort)0;
		wDropProp1 = (ushort)0;
		wDropType2 = (ushort)0;
		wDropID2 = (ushort)0;
		wDropNumMin2 = (ushort)0;
		wDropNumMax2 = (ushort)0;
		wDropProp2 = (ushort)0;
		wDropType3 = (ushort)0;
		wDropID3 = (ushort)0;
		wDropNumMin3 = (ushort)0;
		wDropNumMax3 = (ushort)0;
		wDropProp3 = (ushort)0;
		wDropType4 = (ushort)0;
		wDropID4 = (ushort)0;
		wDropNumMin4 = (ushort)0;
		wDropNumMax4 = (ushort)0;
		wDropProp4 = (ushort)0;
		wDropType5 = (ushort)0;
		wDropID5 = (ushort)0;
		wDropNumMin5 = (ushort)0;
		wDropNumMax5 = (ushort)0;
		wDropProp5 = (ushort)0;
		wDropType6 = (ushort)0;
		wDropID6 = (ushort)0;
		wDropNumMin6 = (ushort)0;
		wDropNumMax6 = (ushort)0;
		wDropProp6 = (ushort)0;
		wDropType7 = (ushort)0;
		wDropID7 = (ushort)0;
		wDropNumMin7 = (ushort)0;
		wDropNumMax7 = (ushort)0;
		wDropProp7 = (ushort)0;
		wDropType8 = (ushort)0;
		wDropID8 = (ushort)0;
		wDropNumMin8 = (ushort)0;
		wDropNumMax8 = (ushort)0;
		wDropProp8 = (ushort)0;
		wDropType9 = (ushort)0;
		wDropID9 = (ushort)0;
		wDropNumMin9 = (ushort)0;
		wDropNumMax9 = (ushort)0;
		wDropProp9 = (ushort)0;
		wDropType10 = (ushort)0;
		wDropID10 = (ushort)0;
		wDropNumMin10 = (ushort)0;
		wDropNumMax10 = (ushort)0;
		wDropProp10 = (ushort)0;
		// Group 11 onward, same zeroing; the order of these assignments has no effect, since
		// construct reads nothing back.
		wDropType11 = (ushort)0;
		wDropID11 = (ushort)0;
		wDropNumMin11 = (ushort)0;
		wDropNumMax11 = (ushort)0;
		wDropProp11 = (ushort)0;
		wDropType12 = (ushort)0;
		wDropID12 = (ushort)0;
		wDropNumMin12 = (ushort)0;
		wDropNumMax12 = (ushort)0;
		wDropProp12 = (ushort)0;
		wDropType13 = (ushort)0;
		wDropID13 = (ushort)0;
		wDropNumMin13 = (ushort)0;
		wDropNumMax13 = (ushort)0;
		wDropProp13 = (ushort)0;
		wDropType14 = (ushort)0;
		wDropID14 = (ushort)0;
		wDropNumMin14 = (ushort)0;
		wDropNumMax14 = (ushort)0;
		wDropProp14 = (ushort)0;
		wDropType15 = (ushort)0;
		wDropID15 = (ushort)0;
		wDropNumMin15 = (ushort)0;
		wDropNumMax15 = (ushort)0;
		wDropProp15 = (ushort)0;
		wDropType16 = (ushort)0;
		wDropID16 = (ushort)0;
		wDropNumMin16 = (ushort)0;
		wDropNumMax16 = (ushort)0;
		wDropProp16 = (ushort)0;
		wDropType17 = (ushort)0;
		wDropID17 = (ushort)0;
		wDropNumMin17 = (ushort)0;
		wDropNumMax17 = (ushort)0;
		wDropProp17 = (ushort)0;
		wDropType18 = (ushort)0;
		wDropID18 = (ushort)0;
		wDropNumMin18 = (ushort)0;
		wDropNumMax18 = (ushort)0;
		wDropProp18 = (ushort)0;
		wDropType19 = (ushort)0;
		wDropID19 = (ushort)0;
		wDropNumMin19 = (ushort)0;
		wDropNumMax19 = (ushort)0;
		wDropProp19 = (ushort)0;
		wDropType20 = (ushort)0;
		wDropID20 = (ushort)0;
		wDropNumMin20 = (ushort)0;
		wDropNumMax20 = (ushort)0;
		wDropProp20 = (ushort)0;
		// Group 21 onward; like the groups before it, every member is set to 0.
		wDropType21 = (ushort)0;
		wDropID21 = (ushort)0;
		wDropNumMin21 = (ushort)0;
		wDropNumMax21 = (ushort)0;
		wDropProp21 = (ushort)0;
		wDropType22 = (ushort)0;
		wDropID22 = (ushort)0;
		wDropNumMin22 = (ushort)0;
		wDropNumMax22 = (ushort)0;
		wDropProp22 = (ushort)0;
		wDropType23 = (ushort)0;
		wDropID23 = (ushort)0;
		wDropNumMin23 = (ushort)0;
		wDropNumMax23 = (ushort)0;
		wDropProp23 = (ushort)0;
		wDropType24 = (ushort)0;
		wDropID24 = (ushort)0;
		wDropNumMin24 = (ushort)0;
		wDropNumMax24 = (ushort)0;
		wDropProp24 = (ushort)0;
		wDropType25 = (ushort)0;
		wDropID25 = (ushort)0;
		wDropNumMin25 = (ushort)0;
		wDropNumMax25 = (ushort)0;
		wDropProp25 = (ushort)0;
		wDropType26 = (ushort)0;
		wDropID26 = (ushort)0;
		wDropNumMin26 = (ushort)0;
		wDropNumMax26 = (ushort)0;
		wDropProp26 = (ushort)0;
		wDropType27 = (ushort)0;
		wDropID27 = (ushort)0;
		wDropNumMin27 = (ushort)0;
		wDropNumMax27 = (ushort)0;
		wDropProp27 = (ushort)0;
		wDropType28 = (ushort)0;
		wDropID28 = (ushort)0;
		wDropNumMin28 = (ushort)0;
		wDropNumMax28 = (ushort)0;
		wDropProp28 = (ushort)0;
		wDropType29 = (ushort)0;
		wDropID29 = (ushort)0;
		wDropNumMin29 = (ushort)0;
		wDropNumMax29 = (ushort)0;
		wDropProp29 = (ushort)0;
		wDropType30 = (ushort)0;
		wDropID30 = (ushort)0;
		wDropNumMin30 = (ushort)0;
		wDropNumMax30 = (ushort)0;
		wDropProp30 = (ushort)0;
		wDropType31 = (ushort)0;
		wDropID31 = (ushort)0;
		wDropNumMin31 = (ushort)0;
		wDropNumMax31 = (ushort)0;
		wDropProp31 = (ushort)0;
		wDropType32 = (ushort)0;
		wDropID32 = (ushort)0;
		wDropNumMin32 = (ushort)0;
		wDropNumMax32 = (ushort)0;
		wDropProp32 = (ushort)0;
		wDropType33 = (ushort)0;
		wDropID33 = (ushort)0;
		wDropNumMin33 = (ushort)0;
		wDropNumMax33 = (ushort)0;
		wDropProp33 = (ushort)0;
		wDropType34 = (ushort)0;
		wDropID34 = (ushort)0;
		wDropNumMin34 = (ushort)0;
		wDropNumMax34 = (ushort)0;
		wDropProp34 = (ushort)0;
		// Group 35, the last; after these five assignments all 177 fields hold their defaults.
		wDropType35 = (ushort)0;
		wDropID35 = (ushort)0;
		wDropNumMin35 = (ushort)0;
		wDropNumMax35 = (ushort)0;
		wDropProp35 = (ushort)0;

		// Always TDR_NO_ERROR; construct has no failure path.
		return iRet;
	}

	/// <summary>
	/// Serializes into a caller-owned byte array; size is how many bytes of the array the writer
	/// may use. On success buffer is replaced with the writer's begin pointer and usedSize receives
	/// the writer's used size. On any failure both keep the values the caller passed.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null array, a zero-length array, or a size larger than the array. For example,
		// a 400-byte array with size 400 passes, size 401 fails, and a zero-length array fails
		// whatever size is.
		if ((buffer == null)|| 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

        // Wraps the array and the usable size in a TdrWriteBuf so that the stream overload below
        // does the writing; cutVer is passed through unchanged and normalized there.
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		// Outputs are copied back only on success, so a failed pack never leaves usedSize
		// describing a partly written record.
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// buffer is reassigned to the array the writer reports as its start, and the caller
			// sees that array through the ref parameter.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		// Returns the stream overload's code unchanged, including TDR_ERR_CUTVER_TOO_SMALL.
		return iRet;
	}

	/// <summary>
	/// Writes all 177 fields into destBuf as UInt16 values in slot order 0 to 176. cutVer is used
	/// only for the validation below; no field is skipped or added for any accepted version. The
	/// first write that does not return TDR_NO_ERROR ends the method with that code, and the values
	/// written before it stay in destBuf. A caller that gets an error therefore has a partial
	/// record in its buffer.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// Normalization: cutVer 0 means the current version, and any value newer than CURRVERSION
		// is lowered to it. With both constants at 1, inputs 0, 1 and 9 all end up as 1.
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		
		// Rejects a normalized version older than BASEVERSION; this runs before any write, so
		// destBuf is untouched on this error.
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		// Slot 0. No offsets are passed, so each value lands right after the one before it, and
		// the order here must match unpack and load exactly.
		iRet = destBuf.writeUInt16(wID);

		// This check follows every write: any code other than TDR_NO_ERROR is returned as it is,
		// with no rollback of what was already written.
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Slot 1; a failure here leaves only wID in destBuf.
		iRet = destBuf.writeUInt16(wType);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 1, slots 2–6. If its first write fails, wID and wType are already in destBuf; pack
		// never rewinds the buffer.
		iRet = destBuf.writeUInt16(wDropType1);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID1);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin1);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax1);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp1);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 2, slots 7–11. A failure on wDropType2 leaves 7 values written: the two header
		// fields and all of group 1.
		iRet = destBuf.writeUInt16(wDropType2);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID2);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin2);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax2);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp2);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 3, slots 12–16; 12 values precede it, so a failure on wDropType3 leaves exactly
		// those 12 in destBuf.
		iRet = destBuf.writeUInt16(wDropType3);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID3);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin3);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax3);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp3);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 4, slots 17–21; 17 values precede it. A failure on a later member of this group
		// adds the members already written to that count.
		iRet = destBuf.writeUInt16(wDropType4);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID4);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin4);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax4);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp4);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 5, slots 22–26; 22 values are already in destBuf when this group starts, 44 bytes
		// at two bytes per UInt16.
		iRet = destBuf.writeUInt16(wDropType5);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID5);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin5);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax5);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp5);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 6, slots 27–31; a failure on wDropType6 leaves 27 values written.
		iRet = destBuf.writeUInt16(wDropType6);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID6);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin6);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax6);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp6);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 7, slots 32–36; 32 values come before it, so a failure on wDropNumMin7 leaves 32 +
		// 2 = 34 values written.
		iRet = destBuf.writeUInt16(wDropType7);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID7);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin7);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax7);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp7);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 8, slots 37–41; 37 values precede it.
		iRet = destBuf.writeUInt16(wDropType8);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID8);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin8);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax8);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp8);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 9, slots 42–46. Its values are written exactly as the fields hold them, with no
		// range check, including 0 and 65535.
		iRet = destBuf.writeUInt16(wDropType9);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID9);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin9);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax9);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp9);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 10, slots 47–51; 47 values precede it, 94 bytes at two bytes per UInt16.
		iRet = destBuf.writeUInt16(wDropType10);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID10);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin10);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax10);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp10);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 11, slots 52–56. An all-zero group is written in full like any other, so it still
		// takes five slots.
		iRet = destBuf.writeUInt16(wDropType11);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID11);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin11);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax11);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp11);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 12, slots 57–61; a failure on wDropType12 leaves 57 values written.
		iRet = destBuf.writeUInt16(wDropType12);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID12);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin12);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax12);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp12);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 13, slots 62–66; 62 values precede it.
		iRet = destBuf.writeUInt16(wDropType13);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID13);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin13);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax13);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp13);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 14, slots 67–71. wDropProp14 is the 72nd value written, slot 71.
		iRet = destBuf.writeUInt16(wDropType14);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID14);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin14);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax14);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp14);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 15, slots 72–76; 72 values precede it, 144 bytes at two bytes per UInt16.
		iRet = destBuf.writeUInt16(wDropType15);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID15);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin15);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax15);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp15);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 16, slots 77–81; a failure on wDropType16 leaves 77 values written.
		iRet = destBuf.writeUInt16(wDropType16);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID16);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin16);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax16);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp16);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 17, slots 82–86; 82 values precede it.
		iRet = destBuf.writeUInt16(wDropType17);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID17);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin17);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax17);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp17);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 18, slots 87–91. Slot 88, wDropID18, is the middle of the record, so a failure
		// there leaves 88 values written.
		iRet = destBuf.writeUInt16(wDropType18);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID18);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin18);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax18);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp18);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 19, slots 92–96; 92 values precede it.
		iRet = destBuf.writeUInt16(wDropType19);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID19);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin19);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax19);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp19);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 20, slots 97–101; a failure on wDropType20 leaves 97 values written.
		iRet = destBuf.writeUInt16(wDropType20);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID20);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin20);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax20);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp20);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 21, slots 102–106; 102 values precede it, 204 bytes at two bytes per UInt16.
		iRet = destBuf.writeUInt16(wDropType21);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID21);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin21);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax21);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp21);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 22, slots 107–111; the Type value written here has no effect on how the following
		// four are written.
		iRet = destBuf.writeUInt16(wDropType22);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID22);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin22);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax22);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp22);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 23, slots 112–116; 112 values precede it.
		iRet = destBuf.writeUInt16(wDropType23);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID23);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin23);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax23);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp23);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 24, slots 117–121; a failure on wDropType24 leaves 117 values written.
		iRet = destBuf.writeUInt16(wDropType24);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID24);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin24);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax24);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp24);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 25, slots 122–126; 122 values precede it.
		iRet = destBuf.writeUInt16(wDropType25);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID25);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin25);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax25);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp25);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 26, slots 127–131; 127 values precede it, 254 bytes at two bytes per UInt16.
		iRet = destBuf.writeUInt16(wDropType26);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID26);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin26);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax26);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp26);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 27, slots 132–136; a failure on wDropType27 leaves 132 values written.
		iRet = destBuf.writeUInt16(wDropType27);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID27);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin27);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax27);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp27);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 28, slots 137–141; 137 values precede it.
		iRet = destBuf.writeUInt16(wDropType28);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID28);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin28);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax28);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp28);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 29, slots 142–146; 142 values precede it.
		iRet = destBuf.writeUInt16(wDropType29);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID29);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin29);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax29);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp29);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 30, slots 147–151; a failure on wDropType30 leaves 147 values written, and 30
		// values would still be missing.
		iRet = destBuf.writeUInt16(wDropType30);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID30);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin30);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax30);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp30);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 31, slots 152–156; 152 values precede it.
		iRet = destBuf.writeUInt16(wDropType31);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID31);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin31);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax31);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp31);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 32, slots 157–161; 157 values precede it, 314 bytes at two bytes per UInt16.
		iRet = destBuf.writeUInt16(wDropType32);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID32);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin32);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax32);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp32);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 33, slots 162–166; a failure on wDropType33 leaves 162 values written.
		iRet = destBuf.writeUInt16(wDropType33);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID33);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin33);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax33);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp33);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 34, slots 167–171; 167 values precede it.
		iRet = destBuf.writeUInt16(wDropType34);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID34);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin34);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax34);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp34);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 35, slots 172–176. 172 values precede it, and once wDropProp35 is written the
		// record is complete at 177 values.
		iRet = destBuf.writeUInt16(wDropType35);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropID35);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMin35);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropNumMax35);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16(wDropProp35);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Reached only after all 177 writes succeeded, so iRet is TDR_NO_ERROR here.
		return iRet;
	}

	/// <summary>
	/// Deserializes from a caller-owned array with the same validation as pack, then reads through
	/// a TdrReadBuf limited to size. Unlike pack, usedSize is set from the reader whatever the
	/// result. buffer is declared ref but is not reassigned here.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects null, empty, or a size larger than the array before any field is changed;
		// usedSize then keeps the value the caller passed.
		if ((buffer == null)|| 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

        // Wraps the array for the stream overload, which handles the version check and all the
        // reading.
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// Set even when iRet is an error, including TDR_ERR_CUTVER_TOO_SMALL, where no read was
		// attempted, so callers must check iRet before trusting usedSize.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	/// <summary>
	/// Reads 177 UInt16 values into the fields in the same slot order that pack writes them. Each
	/// value goes straight into its field through ref. A failure part-way leaves the object mixed:
	/// fields before the failing slot hold new values, and the rest keep what they held before. No
	/// value is checked, so wType may come back 0 even though construct defaults it to 1.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// Same normalization as pack: cutVer 0, or any value above CURRVERSION, becomes
		// CURRVERSION, so a request for version 3 reads the version 1 layout.
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		
		// Checked before any read, so on this error every field keeps its previous value.
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		// Slot 0. No offset is given, so each read takes the next value from srcBuf, and the
		// sequence must mirror pack one field at a time.
		iRet = srcBuf.readUInt16(ref wID);

		// This check follows every read: the first non-success code is returned at once, with the
		// fields read so far left in place.
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Slot 1; if this read fails, wID already holds the new value while wType and all 35
		// groups keep their old ones.
		iRet = srcBuf.readUInt16(ref wType);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 1, slots 2–6. A failing read here returns with wID and wType updated and every
		// group still holding its earlier values.
		iRet = srcBuf.readUInt16(ref wDropType1);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID1);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin1);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax1);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp1);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 2, slots 7–11. A failure on wDropType2 leaves 7 fields updated and groups 2 to 35
		// unchanged.
		iRet = srcBuf.readUInt16(ref wDropType2);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID2);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin2);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax2);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp2);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 3, slots 12–16; a failure on wDropID3 leaves the 12 earlier fields and wDropType3
		// updated, 13 in all.
		iRet = srcBuf.readUInt16(ref wDropType3);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID3);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin3);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax3);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp3);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 4, slots 17–21; 17 fields are updated before this group begins.
		iRet = srcBuf.readUInt16(ref wDropType4);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID4);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin4);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax4);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp4);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 5, slots 22–26. Values are stored as read, so a Min above Max here is kept as it
		// is.
		iRet = srcBuf.readUInt16(ref wDropType5);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID5);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin5);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax5);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp5);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 6, slots 27–31; a failure on wDropType6 leaves 27 fields updated.
		iRet = srcBuf.readUInt16(ref wDropType6);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID6);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin6);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax6);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp6);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 7, slots 32–36; 32 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType7);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID7);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin7);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax7);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp7);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 8, slots 37–41; a failing read in this group leaves groups 9 to 35 exactly as they
		// were.
		iRet = srcBuf.readUInt16(ref wDropType8);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID8);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin8);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax8);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp8);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 9, slots 42–46; 42 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType9);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID9);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin9);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax9);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp9);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 10, slots 47–51; a failure on wDropType10 leaves 47 fields updated, and 130 keep
		// their old values.
		iRet = srcBuf.readUInt16(ref wDropType10);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID10);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin10);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax10);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp10);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 11, slots 52–56; 52 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType11);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID11);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin11);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax11);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp11);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 12, slots 57–61; a duplicate wDropID read here is stored like any other value.
		iRet = srcBuf.readUInt16(ref wDropType12);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID12);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin12);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax12);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp12);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 13, slots 62–66; 62 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType13);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID13);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin13);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax13);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp13);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 14, slots 67–71; a failure on wDropType14 leaves 67 fields updated.
		iRet = srcBuf.readUInt16(ref wDropType14);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID14);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin14);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax14);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp14);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 15, slots 72–76; 72 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType15);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID15);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin15);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax15);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp15);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 16, slots 77–81; a failure on wDropNumMin16, slot 79, leaves 79 fields updated.
		iRet = srcBuf.readUInt16(ref wDropType16);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID16);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin16);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax16);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp16);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 17, slots 82–86; 82 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType17);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID17);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin17);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax17);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp17);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 18, slots 87–91; a failure on wDropID18 splits the object evenly, with 88 fields
		// new and 89 old including wDropID18 itself.
		iRet = srcBuf.readUInt16(ref wDropType18);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID18);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin18);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax18);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp18);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 19, slots 92–96; 92 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType19);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID19);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin19);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax19);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp19);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 20, slots 97–101; a failure on wDropType20 leaves 97 fields updated.
		iRet = srcBuf.readUInt16(ref wDropType20);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID20);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin20);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax20);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp20);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 21, slots 102–106; 102 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType21);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID21);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin21);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax21);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp21);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 22, slots 107–111; the Type read here does not change how the remaining four
		// members are read.
		iRet = srcBuf.readUInt16(ref wDropType22);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID22);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin22);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax22);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp22);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 23, slots 112–116; 112 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType23);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID23);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin23);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax23);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp23);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 24, slots 117–121; a failure on wDropType24 leaves 117 fields updated.
		iRet = srcBuf.readUInt16(ref wDropType24);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID24);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin24);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax24);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp24);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 25, slots 122–126; 122 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType25);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID25);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin25);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax25);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp25);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 26, slots 127–131; a failing read here leaves groups 26 to 35 holding values from
		// before the call.
		iRet = srcBuf.readUInt16(ref wDropType26);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID26);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin26);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax26);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp26);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 27, slots 132–136; 132 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType27);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID27);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin27);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax27);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp27);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 28, slots 137–141; a failure on wDropType28 leaves 137 fields updated.
		iRet = srcBuf.readUInt16(ref wDropType28);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID28);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin28);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax28);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp28);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 29, slots 142–146; 142 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType29);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID29);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin29);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax29);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp29);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 30, slots 147–151; a failure on wDropType30 leaves 147 fields updated and 30
		// unchanged.
		iRet = srcBuf.readUInt16(ref wDropType30);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID30);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin30);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax30);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp30);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 31, slots 152–156; 152 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType31);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID31);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin31);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax31);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp31);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 32, slots 157–161; a failure on wDropType32 leaves 157 fields updated.
		iRet = srcBuf.readUInt16(ref wDropType32);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID32);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin32);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax32);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp32);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 33, slots 162–166; 162 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType33);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID33);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin33);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax33);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp33);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 34, slots 167–171; only group 35 still holds old values if a read here fails on
		// wDropType34.
		iRet = srcBuf.readUInt16(ref wDropType34);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID34);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin34);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax34);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp34);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 35, slots 172–176. A failure on wDropProp35 leaves 176 of the 177 fields updated,
		// with only that field unchanged.
		iRet = srcBuf.readUInt16(ref wDropType35);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID35);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin35);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax35);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp35);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Reached only after all 177 reads succeeded; every field now holds a value taken from
		// srcBuf.
		return iRet;
	}

	/// <summary>
	/// Same shape as unpack over an array: it validates, wraps the array in a new TdrReadBuf,
	/// delegates, and reports usedSize whatever the result. The reader is created here, so the
	/// disableEndian call inside load reaches only this local reader and not any reader the caller
	/// holds.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects null, empty, or a size above the array length before any field changes; usedSize
		// keeps the value passed in.
		if ((buffer == null)|| 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		// A fresh reader over the first size bytes; the stream overload disables its endian
		// handling before reading.
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		// Assigned on success and on failure alike, as in unpack.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	/// <summary>
	/// Differs from unpack only in its first statement, which calls disableEndian on srcBuf before
	/// the version check or any read. The call acts on the caller's reader through ref. After that,
	/// the 177 reads, their order, and the partial update on failure match unpack exactly.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		// Runs before the version check, so even a call that returns TDR_ERR_CUTVER_TOO_SMALL has
		// already applied disableEndian to srcBuf.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// cutVer 0, or any value above CURRVERSION, becomes CURRVERSION, as in pack and unpack.
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		
		// On this error no field has been read, but disableEndian has already been applied.
		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		// Slot 0, read in the same sequence as unpack; a record is only read correctly if it was
		// written in this slot order.
		iRet = srcBuf.readUInt16(ref wID);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Slot 1; failing here leaves only wID updated.
		iRet = srcBuf.readUInt16(ref wType);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 1, slots 2–6; from here the reads repeat unpack's group order from 1 to 35.
		iRet = srcBuf.readUInt16(ref wDropType1);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID1);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin1);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax1);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp1);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 2, slots 7–11; a failure on wDropType2 leaves 7 fields updated.
		iRet = srcBuf.readUInt16(ref wDropType2);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID2);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin2);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax2);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp2);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 3, slots 12–16; 12 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType3);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID3);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin3);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax3);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp3);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 4, slots 17–21; 17 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType4);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID4);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin4);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax4);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp4);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 5, slots 22–26; a failure on wDropType5 leaves 22 fields updated.
		iRet = srcBuf.readUInt16(ref wDropType5);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID5);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin5);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax5);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp5);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 6, slots 27–31; 27 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType6);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID6);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin6);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax6);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp6);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 7, slots 32–36; 32 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType7);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID7);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin7);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax7);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp7);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 8, slots 37–41; a failure on wDropType8 leaves 37 fields updated.
		iRet = srcBuf.readUInt16(ref wDropType8);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID8);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin8);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax8);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp8);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 9, slots 42–46; 42 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType9);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID9);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin9);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax9);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp9);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 10, slots 47–51; a failure on wDropType10 leaves 47 fields updated.
		iRet = srcBuf.readUInt16(ref wDropType10);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID10);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin10);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax10);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp10);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 11, slots 52–56; 52 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType11);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID11);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin11);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax11);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp11);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 12, slots 57–61; 57 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType12);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID12);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin12);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax12);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp12);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 13, slots 62–66; a failure on wDropType13 leaves 62 fields updated.
		iRet = srcBuf.readUInt16(ref wDropType13);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID13);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin13);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax13);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp13);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 14, slots 67–71; 67 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType14);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID14);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin14);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax14);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp14);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 15, slots 72–76; 72 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType15);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID15);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin15);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax15);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp15);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 16, slots 77–81; a failure on wDropType16 leaves 77 fields updated.
		iRet = srcBuf.readUInt16(ref wDropType16);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID16);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin16);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax16);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp16);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 17, slots 82–86; 82 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType17);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID17);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin17);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax17);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp17);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 18, slots 87–91; this group holds slot 88, the middle of the record.
		iRet = srcBuf.readUInt16(ref wDropType18);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID18);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin18);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax18);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp18);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 19, slots 92–96; 92 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType19);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID19);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin19);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax19);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp19);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 20, slots 97–101; a failure on wDropType20 leaves 97 fields updated.
		iRet = srcBuf.readUInt16(ref wDropType20);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID20);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin20);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax20);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp20);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 21, slots 102–106; 102 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType21);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID21);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin21);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax21);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp21);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 22, slots 107–111; 107 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType22);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID22);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin22);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax22);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp22);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 23, slots 112–116; a failure on wDropType23 leaves 112 fields updated.
		iRet = srcBuf.readUInt16(ref wDropType23);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID23);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin23);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax23);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp23);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 24, slots 117–121; 117 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType24);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID24);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin24);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax24);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp24);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 25, slots 122–126; 122 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType25);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID25);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin25);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax25);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp25);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 26, slots 127–131; a failure on wDropType26 leaves 127 fields updated.
		iRet = srcBuf.readUInt16(ref wDropType26);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID26);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin26);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax26);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp26);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 27, slots 132–136; 132 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType27);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID27);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin27);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax27);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp27);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 28, slots 137–141; 137 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType28);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID28);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin28);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax28);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp28);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 29, slots 142–146; a failure on wDropType29 leaves 142 fields updated.
		iRet = srcBuf.readUInt16(ref wDropType29);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID29);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin29);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax29);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp29);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 30, slots 147–151; 147 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType30);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID30);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin30);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax30);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp30);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 31, slots 152–156; 152 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType31);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID31);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin31);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax31);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp31);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 32, slots 157–161; a failure on wDropType32 leaves 157 fields updated.
		iRet = srcBuf.readUInt16(ref wDropType32);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID32);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin32);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax32);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp32);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 33, slots 162–166; 162 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType33);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID33);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin33);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax33);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp33);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 34, slots 167–171; 167 fields are updated before this group.
		iRet = srcBuf.readUInt16(ref wDropType34);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID34);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin34);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax34);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp34);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Group 35, slots 172–176; the last five reads, after which all 177 fields come from
		// srcBuf.
		iRet = srcBuf.readUInt16(ref wDropType35);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropID35);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMin35);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropNumMax35);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16(ref wDropProp35);

		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Reached only when every read succeeded, so iRet is TDR_NO_ERROR.
		return iRet;
	}

	/// <summary>
	/// Renders the record as text: builds a new TdrVisualBuf, fills it through the overload below,
	/// and hands back its contents through buffer. buffer is assigned whatever the result, so after
	/// an error it holds the entries written before the failing field. Any text the caller had in
	/// buffer is replaced, not appended to.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		// A new, empty visual buffer for each call, so separate visualize calls never share text.
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		// Assigned even on failure, which gives callers the partial text up to the field that
		// failed.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	/// <summary>
	/// Appends one entry per field to destBuf in slot order, each labelled with the field name in
	/// square brackets and formatted with {0:d}, so values print as plain decimals such as 65535
	/// rather than FFFF. indent and separator go unchanged to every entry, and this method adds no
	/// nesting of its own. It stops at the first failing print and returns its code, and it takes
	/// no version argument.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// Slot 0's entry; each label is a string literal, so it must be edited by hand if the
		// field is renamed.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}", wID);
		// This check follows every print: the first non-success code is returned, leaving the
		// entries already appended in destBuf.
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Slot 1's entry; wType prints as 1 after construct and as 0 on an object that has only
		// been allocated.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wType]", "{0:d}", wType);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 1 entries, slots 2–6; a failure here leaves 2 entries in destBuf.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType1]", "{0:d}", wDropType1);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID1]", "{0:d}", wDropID1);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin1]", "{0:d}", wDropNumMin1);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax1]", "{0:d}", wDropNumMax1);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp1]", "{0:d}", wDropProp1);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 2 entries, slots 7–11; 7 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType2]", "{0:d}", wDropType2);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID2]", "{0:d}", wDropID2);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin2]", "{0:d}", wDropNumMin2);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax2]", "{0:d}", wDropNumMax2);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp2]", "{0:d}", wDropProp2);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 3 entries, slots 12–16; 12 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType3]", "{0:d}", wDropType3);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID3]", "{0:d}", wDropID3);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin3]", "{0:d}", wDropNumMin3);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax3]", "{0:d}", wDropNumMax3);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp3]", "{0:d}", wDropProp3);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 4 entries, slots 17–21; a failure on [wDropType4] leaves 17 entries.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType4]", "{0:d}", wDropType4);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID4]", "{0:d}", wDropID4);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin4]", "{0:d}", wDropNumMin4);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax4]", "{0:d}", wDropNumMax4);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp4]", "{0:d}", wDropProp4);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 5 entries, slots 22–26; 22 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType5]", "{0:d}", wDropType5);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID5]", "{0:d}", wDropID5);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin5]", "{0:d}", wDropNumMin5);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax5]", "{0:d}", wDropNumMax5);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp5]", "{0:d}", wDropProp5);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 6 entries, slots 27–31; 27 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType6]", "{0:d}", wDropType6);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID6]", "{0:d}", wDropID6);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin6]", "{0:d}", wDropNumMin6);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax6]", "{0:d}", wDropNumMax6);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp6]", "{0:d}", wDropProp6);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 7 entries, slots 32–36; a failure on [wDropType7] leaves 32 entries.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType7]", "{0:d}", wDropType7);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID7]", "{0:d}", wDropID7);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin7]", "{0:d}", wDropNumMin7);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax7]", "{0:d}", wDropNumMax7);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp7]", "{0:d}", wDropProp7);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 8 entries, slots 37–41; 37 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType8]", "{0:d}", wDropType8);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID8]", "{0:d}", wDropID8);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin8]", "{0:d}", wDropNumMin8);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax8]", "{0:d}", wDropNumMax8);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp8]", "{0:d}", wDropProp8);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 9 entries, slots 42–46; 42 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType9]", "{0:d}", wDropType9);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID9]", "{0:d}", wDropID9);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin9]", "{0:d}", wDropNumMin9);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax9]", "{0:d}", wDropNumMax9);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp9]", "{0:d}", wDropProp9);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 10 entries, slots 47–51; a failure on [wDropType10] leaves 47 entries.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType10]", "{0:d}", wDropType10);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID10]", "{0:d}", wDropID10);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin10]", "{0:d}", wDropNumMin10);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax10]", "{0:d}", wDropNumMax10);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp10]", "{0:d}", wDropProp10);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 11 entries, slots 52–56; an all-zero group still prints five entries showing 0.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType11]", "{0:d}", wDropType11);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID11]", "{0:d}", wDropID11);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin11]", "{0:d}", wDropNumMin11);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax11]", "{0:d}", wDropNumMax11);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp11]", "{0:d}", wDropProp11);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 12 entries, slots 57–61; 57 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType12]", "{0:d}", wDropType12);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID12]", "{0:d}", wDropID12);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin12]", "{0:d}", wDropNumMin12);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax12]", "{0:d}", wDropNumMax12);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp12]", "{0:d}", wDropProp12);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 13 entries, slots 62–66; a failure on [wDropType13] leaves 62 entries.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType13]", "{0:d}", wDropType13);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID13]", "{0:d}", wDropID13);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin13]", "{0:d}", wDropNumMin13);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax13]", "{0:d}", wDropNumMax13);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp13]", "{0:d}", wDropProp13);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 14 entries, slots 67–71; 67 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType14]", "{0:d}", wDropType14);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID14]", "{0:d}", wDropID14);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin14]", "{0:d}", wDropNumMin14);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax14]", "{0:d}", wDropNumMax14);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp14]", "{0:d}", wDropProp14);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 15 entries, slots 72–76; 72 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType15]", "{0:d}", wDropType15);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID15]", "{0:d}", wDropID15);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin15]", "{0:d}", wDropNumMin15);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax15]", "{0:d}", wDropNumMax15);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp15]", "{0:d}", wDropProp15);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 16 entries, slots 77–81; a failure on [wDropType16] leaves 77 entries.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType16]", "{0:d}", wDropType16);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID16]", "{0:d}", wDropID16);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin16]", "{0:d}", wDropNumMin16);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax16]", "{0:d}", wDropNumMax16);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp16]", "{0:d}", wDropProp16);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 17 entries, slots 82–86; 82 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType17]", "{0:d}", wDropType17);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID17]", "{0:d}", wDropID17);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin17]", "{0:d}", wDropNumMin17);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax17]", "{0:d}", wDropNumMax17);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp17]", "{0:d}", wDropProp17);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 18 entries, slots 87–91; [wDropID18] is the 89th of 177 entries, the middle one.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType18]", "{0:d}", wDropType18);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID18]", "{0:d}", wDropID18);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin18]", "{0:d}", wDropNumMin18);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax18]", "{0:d}", wDropNumMax18);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp18]", "{0:d}", wDropProp18);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 19 entries, slots 92–96; a failure on [wDropType19] leaves 92 entries.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType19]", "{0:d}", wDropType19);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID19]", "{0:d}", wDropID19);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin19]", "{0:d}", wDropNumMin19);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax19]", "{0:d}", wDropNumMax19);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp19]", "{0:d}", wDropProp19);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 20 entries, slots 97–101; 97 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType20]", "{0:d}", wDropType20);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID20]", "{0:d}", wDropID20);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin20]", "{0:d}", wDropNumMin20);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax20]", "{0:d}", wDropNumMax20);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp20]", "{0:d}", wDropProp20);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 21 entries, slots 102–106; 102 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType21]", "{0:d}", wDropType21);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID21]", "{0:d}", wDropID21);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin21]", "{0:d}", wDropNumMin21);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax21]", "{0:d}", wDropNumMax21);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp21]", "{0:d}", wDropProp21);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 22 entries, slots 107–111; a failure on [wDropType22] leaves 107 entries.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType22]", "{0:d}", wDropType22);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID22]", "{0:d}", wDropID22);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin22]", "{0:d}", wDropNumMin22);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax22]", "{0:d}", wDropNumMax22);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp22]", "{0:d}", wDropProp22);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 23 entries, slots 112–116; 112 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType23]", "{0:d}", wDropType23);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID23]", "{0:d}", wDropID23);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin23]", "{0:d}", wDropNumMin23);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax23]", "{0:d}", wDropNumMax23);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp23]", "{0:d}", wDropProp23);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 24 entries, slots 117–121; 117 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType24]", "{0:d}", wDropType24);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID24]", "{0:d}", wDropID24);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin24]", "{0:d}", wDropNumMin24);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax24]", "{0:d}", wDropNumMax24);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp24]", "{0:d}", wDropProp24);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 25 entries, slots 122–126; a failure on [wDropType25] leaves 122 entries.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType25]", "{0:d}", wDropType25);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID25]", "{0:d}", wDropID25);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin25]", "{0:d}", wDropNumMin25);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax25]", "{0:d}", wDropNumMax25);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp25]", "{0:d}", wDropProp25);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 26 entries, slots 127–131; 127 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType26]", "{0:d}", wDropType26);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID26]", "{0:d}", wDropID26);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin26]", "{0:d}", wDropNumMin26);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax26]", "{0:d}", wDropNumMax26);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp26]", "{0:d}", wDropProp26);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 27 entries, slots 132–136; 132 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType27]", "{0:d}", wDropType27);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID27]", "{0:d}", wDropID27);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin27]", "{0:d}", wDropNumMin27);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax27]", "{0:d}", wDropNumMax27);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp27]", "{0:d}", wDropProp27);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 28 entries, slots 137–141; a failure on [wDropType28] leaves 137 entries.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType28]", "{0:d}", wDropType28);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID28]", "{0:d}", wDropID28);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin28]", "{0:d}", wDropNumMin28);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax28]", "{0:d}", wDropNumMax28);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp28]", "{0:d}", wDropProp28);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 29 entries, slots 142–146; 142 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType29]", "{0:d}", wDropType29);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID29]", "{0:d}", wDropID29);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin29]", "{0:d}", wDropNumMin29);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax29]", "{0:d}", wDropNumMax29);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp29]", "{0:d}", wDropProp29);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 30 entries, slots 147–151; 147 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType30]", "{0:d}", wDropType30);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID30]", "{0:d}", wDropID30);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin30]", "{0:d}", wDropNumMin30);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax30]", "{0:d}", wDropNumMax30);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp30]", "{0:d}", wDropProp30);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 31 entries, slots 152–156; a failure on [wDropType31] leaves 152 entries.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType31]", "{0:d}", wDropType31);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID31]", "{0:d}", wDropID31);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin31]", "{0:d}", wDropNumMin31);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax31]", "{0:d}", wDropNumMax31);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp31]", "{0:d}", wDropProp31);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 32 entries, slots 157–161; 157 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType32]", "{0:d}", wDropType32);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID32]", "{0:d}", wDropID32);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin32]", "{0:d}", wDropNumMin32);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax32]", "{0:d}", wDropNumMax32);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp32]", "{0:d}", wDropProp32);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 33 entries, slots 162–166; 162 entries precede it.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType33]", "{0:d}", wDropType33);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID33]", "{0:d}", wDropID33);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin33]", "{0:d}", wDropNumMin33);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax33]", "{0:d}", wDropNumMax33);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp33]", "{0:d}", wDropProp33);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 34 entries, slots 167–171; a failure on [wDropType34] leaves 167 entries.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType34]", "{0:d}", wDropType34);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID34]", "{0:d}", wDropID34);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin34]", "{0:d}", wDropNumMin34);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax34]", "{0:d}", wDropNumMax34);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp34]", "{0:d}", wDropProp34);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Group 35 entries, slots 172–176; after [wDropProp35] destBuf holds all 177 entries.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropType35]", "{0:d}", wDropType35);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropID35]", "{0:d}", wDropID35);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMin35]", "{0:d}", wDropNumMin35);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropNumMax35]", "{0:d}", wDropNumMax35);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDropProp35]", "{0:d}", wDropProp35);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Reached only when every print succeeded, so iRet is TDR_NO_ERROR.
		return iRet;
	}

  /// <summary>
  /// Validates the array like the other overloads, then delegates. The stream overload below always
  /// returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so this method returns either
  /// TDR_ERR_INVALID_BUFFER_PARAMETER or that code, and sizeInfo is never written.
  /// </summary>
  public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
  {
    // The same check as pack: null, zero length, or size above the array length.
    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    // The reader is built but not advanced, because the overload it is passed to reads nothing
    // from it.
    tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

    tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
    return iRet;
  }


  /// <summary>
  /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input without reading srcBuf or assigning
  /// sizeInfo, so sizeInfo keeps whatever value the caller passed in.
  /// </summary>
  public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
  {
    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }
}
}
