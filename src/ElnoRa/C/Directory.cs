/*
 * Emulates a C directory stream over the managed file system. The constructor checks a path passed
 * as an ANSI string, Rewind takes a snapshot of the entries as bare names, and Read hands them out
 * one at a time as unmanaged strings. Errors are written to the err pointer as errno-style
 * integers and are not thrown.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace ElnoRa.C
{
  public class Directory
  {
    /// <summary>
    /// Index of the next entry for Read; the Pos setter does not check it, so Read reports
    /// out-of-range values through err.
    /// </summary>
    long pos;
    string [] entries;
    string name;
    int nameMax;

    public Directory (IntPtr cname, IntPtr err, int nameMax)
    {
      pos = 0;
      this.nameMax = nameMax;

      try
      {
        name = Marshal.PtrToStringAnsi (cname);
        name = Path.GetFullPath (name);
        // Each path component is checked against nameMax; for "/tmp/verylong" with nameMax 4,
        // "verylong" (8 characters) fails with ENAMETOOLONG.
        foreach (string n in
                 name.Split (Path.DirectorySeparatorChar,
                             Path.AltDirectorySeparatorChar))
          if (n.Length > nameMax)
          {
            Marshal.WriteInt32 (err, /* ENAMETOOLONG */ 36);
            return;
          }
      }
      catch (ArgumentException)
      {
        Marshal.WriteInt32 (err, 2);
        return;
      }
      catch (System.Security.SecurityException)
      {
        Marshal.WriteInt32 (err, 13);
        return;
      }
      catch (PathTooLongException)
      {
        Marshal.WriteInt32 (err, /* ENAMETOOLONG */ 36);
        return;
      }
      Rewind (err);
    }

    public IntPtr Read (IntPtr err, IntPtr len)
    {
      // Past the last entry Read returns a null pointer and leaves err untouched.
      if (pos == entries.Length)
        return IntPtr.Zero;
      else if (pos >= 0 && pos < entries.Length)
      {
        var entry = entries [pos++];
        int entryLen = entry.Length;
        // The length written to len is capped at nameMax, but the full name is still returned.
        if (entryLen > nameMax)
        {
          Marshal.WriteInt32 (err, 75);
          entryLen = nameMax;
        }
        Marshal.WriteInt32 (len, entryLen);
        // The caller owns this unmanaged copy and frees it with Marshal.FreeHGlobal.
        return Marshal.StringToHGlobalAnsi (entry);
      }
      else
      {
        Marshal.WriteInt32 (err, 2);
        return IntPtr.Zero;
      }
    }

    public void Rewind (IntPtr err)
    {
      pos = 0;
      try
      {
        // Returns full paths. If a handler below runs, pos is already zero and entries keeps its
        // earlier contents.
        entries = System.IO.Directory.GetFileSystemEntries (name);
      }
      catch (ArgumentException)
      {
        Marshal.WriteInt32 (err, 2);
        return;
      }
      catch (System.Security.SecurityException)
      {
        Marshal.WriteInt32 (err, 13);
        return;
      }
      catch (UnauthorizedAccessException)
      {
        Marshal.WriteInt32 (err, /* EACCES */ 13);
        return;
      }
      catch (DirectoryNotFoundException)
      {
        Marshal.WriteInt32 (err, /* ENOENT */ 2);
        return;
      }
      catch (PathTooLongException)
      {
        Marshal.WriteInt32 (err, /* ENAMETOOLONG */ 36);
        return;
      }
      catch (IOException)
      {
        Marshal.WriteInt32 (err, /* ENOTDIR */ 20);
        return;
      }
      // Strips the directory prefix and its separator: for name "/tmp/d" (length 6), len becomes
      // 7, so "/tmp/d/a.txt" becomes "a.txt"; for "/", len stays 1.
      int len = name.Length;
      if (name [len - 1] != Path.DirectorySeparatorChar &&
          name [len - 1] != Path.AltDirectorySeparatorChar)
        ++len;
      for (int i = 0; i < entries.Length; i++)
        entries [i] = entries [i].Substring (len);
    }

    public long Pos { get { return pos; } set { pos = value; } }
  }
}
