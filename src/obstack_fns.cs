/*
 * Holds a pointer to a buffer pointer and a pointer to its size, so both can be updated in place.
 */
using System;
using System.Runtime.InteropServices;

[Serializable]
[StructLayout (LayoutKind.Explicit, Pack = 8, Size = 16)]
public unsafe struct obstack_fns
{
  [FieldOffset (0)]
  public sbyte * * buffer;
  [FieldOffset (8)]
  public uint * bufsize;
}
