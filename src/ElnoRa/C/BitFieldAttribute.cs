using System;

namespace ElnoRa.C
{
  /// <summary>
  /// Describes one C bit field of a struct: its name, the storage unit that holds it, its first bit
  /// and its width in bits. A struct carries one attribute for each of its bit fields.
  /// </summary>
  [AttributeUsage (AttributeTargets.Struct, AllowMultiple = true)]
  public class BitFieldAttribute : Attribute
  {
    public BitFieldAttribute (string name, string storageUnit, int firstBit, int width)
    {
      Name = name;
      StorageUnit = storageUnit;
      FirstBit = firstBit;
      Width = width;
    }

    public string Name { get; }

    public string StorageUnit { get; }

    public int FirstBit { get; }

    public int Width { get; }
  }
}
