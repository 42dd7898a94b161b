/*
 * Native account record with five C-string pointers and two 32-bit ids.
 */
using System;
using System.Runtime.InteropServices;

[Serializable]
[StructLayout (LayoutKind.Explicit, Pack = 8, Size = 48)]
public unsafe struct passwd
{
  [FieldOffset (0)]
  public sbyte * pw_name;
  [FieldOffset (8)]
  public sbyte * pw_passwd;
  /// <summary>
  /// The uid at 20 and the gid at 24 share one 8-byte slot, so the following pointers stay aligned.
  /// </summary>
  [FieldOffset (16)]
  public uint pw_uid;
  [FieldOffset (20)]
  public uint pw_gid;
  [FieldOffset (24)]
  public sbyte * pw_gecos;
  [FieldOffset (32)]
  public sbyte * pw_dir;
  [FieldOffset (40)]
  public sbyte * pw_shell;
}
