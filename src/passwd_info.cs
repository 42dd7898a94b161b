/*
 * An int position at 0, then a passwd record aligned at 8, for 56 bytes.
 */
using System;
using System.Runtime.InteropServices;

[Serializable]
[StructLayout (LayoutKind.Explicit, Pack = 8, Size = 56)]
public unsafe struct passwd_info
{
  [FieldOffset (0)]
  public int pi_posn;
  [FieldOffset (8)]
  public passwd pi_pwd;
}
