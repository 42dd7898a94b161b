/*
 * Tests ElnoRa.C.Directory the way native callers use it: the name goes in as an ANSI copy in
 * unmanaged memory, and errors come back through an int pointer as C error numbers. xUnit builds a
 * new instance for each test, so each test gets its own empty temp folder, which Dispose deletes
 * with its contents. The Open, Read and ReadAll helpers own the native memory: they free each name
 * string the tests allocate and each entry that Read returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

/// <summary>
/// Calls ElnoRa.C.Directory as a C runtime does: the name, err and len as native memory.
/// </summary>
public unsafe class DirectoryTests : IDisposable
{
  readonly string dir = System.IO.Directory.CreateTempSubdirectory ().FullName;

  public void Dispose ()
  {
    System.IO.Directory.Delete (dir, true);
  }

  static ElnoRa.C.Directory Open (string name, int * err, int nameMax)
  {
    // The copy is freed as soon as the constructor returns, so these tests expect the constructor
    // to be done with cname by then.
    IntPtr cname = Marshal.StringToHGlobalAnsi (name);
    try
    {
      return new ElnoRa.C.Directory (cname, (IntPtr) err, nameMax);
    }
    finally
    {
      Marshal.FreeHGlobal (cname);
    }
  }

  static string Read (ElnoRa.C.Directory directory, int * err, int * len)
  {
    IntPtr entry = directory.Read ((IntPtr) err, (IntPtr) len);
    // Zero means the listing ended or failed; only err tells which.
    if (entry == IntPtr.Zero)
      return null;
    string name = Marshal.PtrToStringAnsi (entry);
    Marshal.FreeHGlobal (entry);
    return name;
  }

  /// <summary>
  /// Reads up to the end, checking that len is each name's length, and gives the names sorted.
  /// </summary>
  static List<string> ReadAll (ElnoRa.C.Directory directory, int * err)
  {
    var names = new List<string> ();
    // A name is never -1 long, so if Read never writes len, the first check fails instead of
    // passing by chance.
    int len = -1;
    for (string name; (name = Read (directory, err, &len)) != null; )
    {
      Assert.Equal (name.Length, len);
      names.Add (name);
    }
    // Sorted so the expected lists don't depend on the order Read hands names out.
    names.Sort (StringComparer.Ordinal);
    return names;
  }

  [Fact]
  public void ReadHandsOutEachBareNameOnceThenZero ()
  {
    File.WriteAllText (Path.Combine (dir, "a.txt"), "");
    File.WriteAllText (Path.Combine (dir, "b"), "");
    System.IO.Directory.CreateDirectory (Path.Combine (dir, "sub"));
    int err = 0;
    var directory = Open (dir, &err, 255);

    // Exactly three bare names are expected, so full paths or extra entries such as "." would
    // fail.
    Assert.Equal (new [] { "a.txt", "b", "sub" }, ReadAll (directory, &err));
    Assert.Equal (0, err);
  }

  [Fact]
  public void RewindRestartsWithNewEntriesAndPosOutsideTheListingIsEnoent ()
  {
    File.WriteAllText (Path.Combine (dir, "a"), "");
    int err = 0, len = 0;
    var directory = Open (dir, &err, 255);
    Assert.Equal ("a", Read (directory, &err, &len));

    File.WriteAllText (Path.Combine (dir, "b"), "");
    // b, created after the first read, stays unseen until Rewind.
    Assert.Null (Read (directory, &err, &len));
    directory.Rewind ((IntPtr) (&err));
    Assert.Equal (new [] { "a", "b" }, ReadAll (directory, &err));
    Assert.Equal (0, err);

    foreach (long pos in new long [] { 3, -1 })
    {
      // Cleared so each position shows its own error.
      err = 0;
      // With two entries, 3 is past the end and -1 is before the start; both must return null with
      // err 2.
      directory.Pos = pos;
      Assert.Null (Read (directory, &err, &len));
      Assert.Equal (2, err);
    }
  }

  [Fact]
  public void FailuresAreCErrorNumbers ()
  {
    // The empty name also gives 2. A 256-character component is one over the nameMax of 255.
    var cases = new (string name, int err) []
    {
      (Path.Combine (dir, "missing"), 2),
      ("", 2),
      (Path.Combine (dir, new string ('n', 256)), 36),
    };
    foreach (var c in cases)
    {
      int err = 0;
      Open (c.name, &err, 255);
      Assert.Equal (c.err, err);
    }
    // Root lists any folder, so only another user is refused this one.
    if (Environment.UserName != "root")
    {
      string locked = System.IO.Directory.CreateDirectory (Path.Combine (dir, "locked"), UnixFileMode.None).FullName;
      int err = 0;
      Open (locked, &err, 255);
      // Read and execute are given back before the assert, so Dispose can still delete the folder
      // recursively if the assert fails.
      File.SetUnixFileMode (locked, UnixFileMode.UserRead | UnixFileMode.UserExecute);
      Assert.Equal (13, err);
    }
  }

  [Fact]
  public void OverLongEntryIsEoverflowWithLenCappedAndFullName ()
  {
    // nameMax is the longest component of the temp path, so opening the folder itself passes. For
    // example, with 12 it opens cleanly and the 13-character name is one too long.
    int nameMax = dir.Split (Path.DirectorySeparatorChar).Max (n => n.Length);
    string longName = new string ('e', nameMax + 1);
    File.WriteAllText (Path.Combine (dir, longName), "");
    int err = 0, len = 0;
    var directory = Open (dir, &err, nameMax);
    Assert.Equal (0, err);

    // The full name still comes back, with err 75 and len capped at nameMax.
    Assert.Equal (longName, Read (directory, &err, &len));
    Assert.Equal (75, err);
    Assert.Equal (nameMax, len);
  }
}
