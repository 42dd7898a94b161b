/*
 * Nine consecutive 32-bit ints in the field order of C's struct tm, 36 bytes with no padding.
 */
using System;
using System.Runtime.InteropServices;

[Serializable]
[StructLayout (LayoutKind.Explicit, Pack = 4, Size = 36)]
public unsafe struct tm
{
  /// <summary>
  /// Each field sits exactly 4 bytes after the previous one, so the layout depends on this
  /// declaration order.
  /// </summary>
  [FieldOffset (0)]
  public int tm_sec;
  [FieldOffset (4)]
  public int tm_min;
  [FieldOffset (8)]
  public int tm_hour;
  [FieldOffset (12)]
  public int tm_mday;
  [FieldOffset (16)]
  public int tm_mon;
  [FieldOffset (20)]
  public int tm_year;
  [FieldOffset (24)]
  public int tm_wday;
  [FieldOffset (28)]
  public int tm_yday;
  [FieldOffset (32)]
  public int tm_isdst;
}
