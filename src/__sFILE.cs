/*
 * Native stream layout of 168 bytes. It holds buffer pointers and limits, an opaque cookie,
 * open-mode bits, two function-pointer tables, offsets, a link to another stream, and one byte of
 * pushback. BitField attributes name eight one-bit flags at bits 0 to 7.
 */
using System;
using System.Runtime.InteropServices;
using ElnoRa.C;

[Serializable]
[StructLayout (LayoutKind.Explicit, Pack = 8, Size = 168)]
[BitField ("__pushed_back", ".bitfield-1", 0, 1)]
[BitField ("__eof", ".bitfield-1", 1, 1)]
[BitField ("__error", ".bitfield-1", 2, 1)]
[BitField ("__userbuf", ".bitfield-1", 3, 1)]
[BitField ("__linebuf", ".bitfield-1", 4, 1)]
[BitField ("__linebuf_active", ".bitfield-1", 5, 1)]
[BitField ("__seen", ".bitfield-1", 6, 1)]
[BitField ("__ispipe", ".bitfield-1", 7, 1)]
public unsafe struct __sFILE
{
  [FieldOffset(0)]
  public int __magic;
  /// <summary>
  /// Offsets 4 to 7 are padding, so this pointer starts on an 8-byte boundary.
  /// </summary>
  [FieldOffset(8)]
  public sbyte * __bufp;
  [FieldOffset(16)]
  public sbyte * __get_limit;
  [FieldOffset(24)]
  public sbyte * __put_limit;
  [FieldOffset(32)]
  public sbyte * __buffer;
  [FieldOffset(40)]
  public uint __bufsize;
  [FieldOffset(48)]
  public void * __cookie;
  /// <summary>
  /// A 4-byte mode word followed by 4 bytes of padding, so the function table at 64 stays 8-byte
  /// aligned.
  /// </summary>
  [FieldOffset(56)]
  public __Anonymous_Struct_32_2 __mode;
  /// <summary>
  /// 40 bytes spanning offsets 64 to 103, followed directly by the 16-byte room table ending at
  /// 119.
  /// </summary>
  [FieldOffset(64)]
  public __io_functions __io_funcs;
  [FieldOffset(104)]
  public __io_room_functions __room_funcs;
  [FieldOffset(120)]
  public long __offset;
  [FieldOffset(128)]
  public long __target;
  [FieldOffset(136)]
  public __sFILE * __next;
  [FieldOffset(144)]
  public sbyte * __pushback_bufp;
  /// <summary>
  /// A single byte at 152, padded up to the 4-byte __flags at 156; the declared fields end at 160,
  /// short of the 168-byte size.
  /// </summary>
  [FieldOffset(152)]
  public byte __pushback;
  [FieldOffset(156)]
  public uint __flags;
}

[Serializable]
[StructLayout (LayoutKind.Explicit, Pack = 4, Size = 4)]
[BitField ("__read", ".bitfield-1", 0, 1)]
[BitField ("__write", ".bitfield-1", 1, 1)]
[BitField ("__append", ".bitfield-1", 2, 1)]
[BitField ("__binary", ".bitfield-1", 3, 1)]
[BitField ("__create", ".bitfield-1", 4, 1)]
[BitField ("__exclusive", ".bitfield-1", 5, 1)]
[BitField ("__truncate", ".bitfield-1", 6, 1)]
public unsafe struct __Anonymous_Struct_32_2
{
  [FieldOffset(0)]
  public uint __value;
}
