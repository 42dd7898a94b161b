/*
 * Function-pointer tables for a stream. The first five take an opaque cookie, and the two room
 * functions take the stream itself; every slot is 8 bytes.
 */
using System;
using System.Runtime.InteropServices;

[Serializable]
[StructLayout(LayoutKind.Explicit, Pack = 8, Size = 40)]
public unsafe struct __io_functions
{
  [FieldOffset(0)]
  public delegate*<void*, sbyte*, uint, int> __read;
  [FieldOffset(8)]
  public delegate*<void*, sbyte*, uint, int> __write;
  [FieldOffset(16)]
  public delegate*<void*, long*, int, int> __seek;
  [FieldOffset(24)]
  public delegate*<void*, int> __close;
  [FieldOffset(32)]
  public delegate*<void*, int> __fileno;
}

[Serializable]
[StructLayout(LayoutKind.Explicit, Pack = 8, Size = 16)]
public unsafe struct __io_room_functions
{
  /// <summary>
  /// Same offset order as the __io_functions table: 16 bytes holding two pointers, stored at offset
  /// 104 in __sFILE.
  /// </summary>
  [FieldOffset(0)]
  public delegate*<__sFILE*, int> __input;
  [FieldOffset(8)]
  public delegate*<__sFILE*, int, void> __output;
}
