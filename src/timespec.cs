/*
 * Seconds and nanoseconds stored as two 64-bit fields, 16 bytes in total.
 */
using System;
using System.Runtime.InteropServices;

[Serializable]
[StructLayout (LayoutKind.Explicit, Pack = 8, Size = 16)]
public unsafe struct timespec
{
  [FieldOffset (0)]
  public long tv_sec;
  [FieldOffset (8)]
  public long tv_nsec;
}
