/*
 * Sixty-four-byte native layout with margin and point fields, a cookie, and four function pointers
 * whose signatures match the stream tables.
 */
using System;
using System.Runtime.InteropServices;

[Serializable]
[StructLayout (LayoutKind.Explicit, Pack = 8, Size = 64)]
public unsafe struct obstack
{
  [FieldOffset (0)]
  public uint lmargin;
  [FieldOffset (4)]
  public uint rmargin;
  [FieldOffset (8)]
  public int wmargin;
  [FieldOffset (12)]
  public uint point_offs;
  [FieldOffset (16)]
  public int point_col;
  /// <summary>
  /// Offsets 20 to 23 are padding, so the cookie pointer is 8-byte aligned.
  /// </summary>
  [FieldOffset (24)]
  public void * cookie;
  /// <summary>
  /// Same signature as __io_room_functions.__output; the three pointers after it match the close,
  /// fileno and seek slots of __io_functions.
  /// </summary>
  [FieldOffset (32)]
  public delegate*<__sFILE*, int, void> output;
  [FieldOffset (40)]
  public delegate*<void*, int> close;
  [FieldOffset (48)]
  public delegate*<void*, int> fileno;
  [FieldOffset (56)]
  public delegate*<void*, long*, int, int> seek;
}
