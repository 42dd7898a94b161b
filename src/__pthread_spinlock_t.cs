/*
 * Four-byte native spinlock layout holding a single 32-bit lock word.
 */
using System;
using System.Runtime.InteropServices;

[Serializable]
[StructLayout (LayoutKind.Explicit, Pack = 4, Size = 4)]
public unsafe struct __pthread_spinlock_t
{
  [FieldOffset (0)]
  public int __spinlock;
}
