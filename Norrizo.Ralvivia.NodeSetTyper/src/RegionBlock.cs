/*
 * Brackets generated text in a region: construction writes "#region" plus the name, and disposal
 * writes the matching "#endregion", so text written in between falls inside.
 */
using System;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetTyper
{
  public class RegionBlock : IDisposable
  {
    #region Methods
    public RegionBlock(FileWriter writer, string regionName)
    {
      fileWriter = writer;
      this.regionName = regionName;
      // The opening is written at once, so create the block before any text meant to sit inside
      // the region.
      beginBlock(fileWriter, this.regionName);
    }
    private static void beginBlock(FileWriter writer, string regionName)
    {
      writer.WriteLine("#region " + regionName);
      writer.WriteLine();
    }
    private static void endBlock(FileWriter writer, string regionName)
    {
      writer.WriteLine();
      writer.WriteLine("#endregion " + regionName);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only a disposing call writes the closing lines; passing false writes nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
        endBlock(fileWriter, regionName);
    }
    #endregion
    #region Instance Variables
    private readonly FileWriter fileWriter;
    private readonly string regionName;
    #endregion
  }
}
