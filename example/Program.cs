using System;
using System.Runtime.InteropServices;

/// <summary>
/// Lists a directory, one name a line, doing what a C runtime's opendir, readdir and closedir do with
/// DIR, dirent and ElnoRa.C.Directory. A failure prints its C error number and exits with 1.
/// </summary>
public static unsafe class Program
{
  public static int Main (string [] args)
  {
    if (args.Length != 1)
    {
      Console.WriteLine ("usage: dotnet run --project example -- DIRECTORY");
      return 1;
    }
    int error = 0;
    IntPtr err = (IntPtr) (&error);
    IntPtr name = Marshal.StringToHGlobalAnsi (args [0]);
    var directory = new ElnoRa.C.Directory (name, err, 255);
    Marshal.FreeHGlobal (name);
    if (error != 0)
    {
      Console.WriteLine (error);
      return 1;
    }

    DIR dir = new DIR ();
    dir.gc_handle = (void *) GCHandle.ToIntPtr (GCHandle.Alloc (directory));
    var handle = GCHandle.FromIntPtr ((IntPtr) dir.gc_handle);
    sbyte * d_name = &dir.current.d_name.elem__;
    int len;
    IntPtr entry;
    while ((entry = ((ElnoRa.C.Directory) handle.Target).Read (err, (IntPtr) (&len))) != IntPtr.Zero)
    {
      Buffer.MemoryCopy ((void *) entry, d_name, sizeof (Array_Byte_Ptr_256), len);
      d_name [len] = 0;
      Marshal.FreeHGlobal (entry);
      Console.WriteLine (Marshal.PtrToStringAnsi ((IntPtr) d_name));
    }
    handle.Free ();
    return 0;
  }
}
