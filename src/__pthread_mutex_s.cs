/*
 * Four-byte native mutex layout whose only field is the mutex kind.
 */
using System;
using System.Runtime.InteropServices;

[Serializable]
[StructLayout (LayoutKind.Explicit, Pack = 4, Size = 4)]
public unsafe struct __pthread_mutex_s
{
  [FieldOffset (0)]
  public int __mutexkind;
}
