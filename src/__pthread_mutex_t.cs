/*
 * Twenty-four-byte native mutex layout with a handle, a count, a 64-bit owner at 8, a kind, and a
 * spinlock at 20.
 */
using System;
using System.Runtime.InteropServices;

[Serializable]
[StructLayout (LayoutKind.Explicit, Pack = 8, Size = 24)]
public unsafe struct __pthread_mutex_t
{
  [FieldOffset (0)]
  public int __m_handle;
  [FieldOffset (4)]
  public int __m_count;
  [FieldOffset (8)]
  public long __m_owner;
  [FieldOffset (16)]
  public int __m_kind;
  [FieldOffset (20)]
  public __pthread_spinlock_t __m_lock;
}
