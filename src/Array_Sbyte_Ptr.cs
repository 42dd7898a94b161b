/*
 * Sixteen-byte native layout that declares only a pointer to signed bytes at offset zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Serializable]
[StructLayout (LayoutKind.Explicit, Pack = 8, Size = 16)]
public unsafe struct Array_Sbyte_Ptr
{
  [FieldOffset (0)]
  [SpecialName]
  public sbyte * elem__;
}
