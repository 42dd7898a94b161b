/*
 * Native directory entry: a 32-bit number followed by a 256-byte name buffer, 260 bytes in all.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Serializable]
[StructLayout (LayoutKind.Explicit, Pack = 4, Size = 260)]
public unsafe struct dirent
{
  [FieldOffset (0)]
  public uint d_ino;
  [FieldOffset (4)]
  public Array_Byte_Ptr_256 d_name;
}

[Serializable]
[StructLayout (LayoutKind.Explicit, Pack = 1, Size = 256)]
public unsafe struct Array_Byte_Ptr_256
{
  /// <summary>
  /// Only the first byte is declared; Size 256 reserves the rest, which is reached through pointer
  /// arithmetic from this field.
  /// </summary>
  [FieldOffset (0)]
  [SpecialName]
  public sbyte elem__;
}
