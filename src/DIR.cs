/*
 * Native directory-stream layout: a pointer slot, then a dirent holding the current entry.
 */
using System;
using System.Runtime.InteropServices;

[Serializable]
[StructLayout (LayoutKind.Explicit, Pack = 8, Size = 272)]
public unsafe struct DIR
{
  [FieldOffset (0)]
  public void * gc_handle;
  [FieldOffset (8)]
  public dirent current;
}
