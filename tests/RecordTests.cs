/*
 * Pins the interop structs of ElnoRa.C to fixed sizes and field offsets. It uses sizeof for whole
 * structs and Marshal.OffsetOf for fields, then reads their BitFieldAttribute lists back by
 * reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using ElnoRa.C;
using Xunit;

public unsafe class RecordTests
{
  static int Offset<T> (string field)
  {
    // The field is looked up by its declared name, so renaming it makes OffsetOf throw
    // ArgumentException.
    return (int) Marshal.OffsetOf<T> (field);
  }

  [Fact]
  public void RecordsHaveTheSizesAndOffsetsTheirCommentsGive ()
  {
    // The numbers agree with each other. dirent is d_name at 4 plus 256 bytes, so 260. In DIR,
    // current ends at 8 + 260 = 268, leaving 4 of the 272 bytes.
    Assert.Equal (16, sizeof (Array_Sbyte_Ptr));
    Assert.Equal (272, sizeof (DIR));
    Assert.Equal (8, Offset<DIR> ("current"));
    Assert.Equal (260, sizeof (dirent));
    Assert.Equal (4, Offset<dirent> ("d_name"));
    Assert.Equal (256, sizeof (Array_Byte_Ptr_256));
    Assert.Equal (40, sizeof (__io_functions));
    Assert.Equal (32, Offset<__io_functions> ("__fileno"));
    Assert.Equal (16, sizeof (__io_room_functions));
    Assert.Equal (168, sizeof (__sFILE));
    Assert.Equal (56, Offset<__sFILE> ("__mode"));
    Assert.Equal (64, Offset<__sFILE> ("__io_funcs"));
    Assert.Equal (104, Offset<__sFILE> ("__room_funcs"));
    Assert.Equal (156, Offset<__sFILE> ("__flags"));
    Assert.Equal (4, sizeof (__Anonymous_Struct_32_2));
    Assert.Equal (4, sizeof (__pthread_mutex_s));
    Assert.Equal (24, sizeof (__pthread_mutex_t));
    Assert.Equal (20, Offset<__pthread_mutex_t> ("__m_lock"));
    Assert.Equal (4, sizeof (__pthread_spinlock_t));
    Assert.Equal (64, sizeof (obstack));
    Assert.Equal (24, Offset<obstack> ("cookie"));
    Assert.Equal (16, sizeof (obstack_fns));
    Assert.Equal (48, sizeof (passwd));
    Assert.Equal (24, Offset<passwd> ("pw_gecos"));
    Assert.Equal (56, sizeof (passwd_info));
    Assert.Equal (8, Offset<passwd_info> ("pi_pwd"));
    Assert.Equal (16, sizeof (timespec));
    Assert.Equal (36, sizeof (tm));
  }

  /// <summary>
  /// Each one-bit flag of a record follows the one before it in the unit ".bitfield-1".
  /// </summary>
  static void AssertFlags (Type record, params string [] names)
  {
    // Sorted by FirstBit because reflection gives attributes in no fixed order. The i-th name must
    // then sit at bit i with width 1, so the flags fill the unit from bit 0 with no gaps.
    var fields = record.GetCustomAttributes<BitFieldAttribute> ().OrderBy (f => f.FirstBit).ToArray ();
    Assert.Equal (names, fields.Select (f => f.Name));
    for (int i = 0; i < fields.Length; i++)
    {
      Assert.Equal (".bitfield-1", fields [i].StorageUnit);
      Assert.Equal (i, fields [i].FirstBit);
      Assert.Equal (1, fields [i].Width);
    }
  }

  [Fact]
  public void BitFieldsReadBackByReflection ()
  {
    // Eight flags fill bits 0 to 7 here, and seven fill bits 0 to 6 below.
    AssertFlags (typeof (__sFILE), "__pushed_back", "__eof", "__error", "__userbuf", "__linebuf",
                 "__linebuf_active", "__seen", "__ispipe");
    AssertFlags (typeof (__Anonymous_Struct_32_2), "__read", "__write", "__append", "__binary",
                 "__create", "__exclusive", "__truncate");
  }
}
