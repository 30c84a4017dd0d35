/*
 * Flat list of config pads keyed by backslash-separated paths. Every path is stored and looked up
 * with a trailing backslash, so "A" and "A\" match. Queries walk the list in insertion order:
 * exact lookup, all descendants of a parent returned as a new collection, and the distinct
 * first-level segments under a prefix. Enumeration yields the pads through an inner enumerator
 * over the same list. The class also compares its items by each pad's Index.
 */
namespace ZalmeDor.GUI
{
  using System;
  using System.Collections.Generic;
  using System.Collections;

  public class ConfigPadCollection : IComparer<ConfigPadCollection.ConfigItem>, IEnumerable<IConfigPad>, IEnumerable
  {
    List<ConfigItem> m_ConfigPads;

    public ConfigPadCollection()
    {
      m_ConfigPads = new List<ConfigItem>();
    }

    public void Add(string configPath, IConfigPad iConfigPad)
    {
      // A null path throws here. Duplicates are not checked, so a path can be stored twice, and
      // FindConfigPadByPath then returns the first.
      if (!configPath.EndsWith("\\"))
      {
        configPath += "\\";
      }

      ConfigItem item = new ConfigItem();
      item.Path = configPath;
      item.iConfigPad = iConfigPad;
      m_ConfigPads.Add(item);
    }

    public ConfigPadCollection FindConfigPadsByParentPath(string parentPath)
    {
      if (!parentPath.EndsWith("\\"))
      {
        parentPath += "\\";
      }

      ConfigPadCollection cpCollection = new ConfigPadCollection();
      foreach (ConfigItem item in m_ConfigPads)
      {
        // The inequality drops the parent itself. For "A", the item "A\" is skipped but "A\B\" and
        // "A\B\C\" are both kept, so every depth is returned, not just direct children. Matching
        // is a case-sensitive string prefix.
        if (item.Path.StartsWith(parentPath) && item.Path != parentPath)
        {
          // The path already ends with a backslash, so Add stores it unchanged.
          cpCollection.Add(item.Path, item.iConfigPad);
        }
      }
      return cpCollection;
    }

    public IConfigPad FindConfigPadByPath(string path)
    {
      if (!path.EndsWith("\\"))
      {
        path += "\\";
      }

      IConfigPad iConfigPad = null;
      foreach (ConfigItem item in m_ConfigPads)
      {
        // Exact, case-sensitive match. The result stays null when nothing matches.
        if (item.Path == path)
        {
          iConfigPad = item.iConfigPad;
          break;
        }
      }
      return iConfigPad;
    }

    /// <summary>
    /// Cuts path.Length characters off each stored path and keeps the first remaining segment. For
    /// "A", "A\B\C\" gives "B" and "A\" gives an empty string. Stored paths not under the
    /// prefix are skipped.
    /// </summary>
    public List<string> FindAllSubPaths(string path)
    {
      List<string> pathList = new List<string>();
      if (!path.EndsWith("\\"))
      {
        path += "\\";
      }

      string itemPath = string.Empty;
      int index;
      foreach (ConfigItem item in m_ConfigPads)
      {
        itemPath = item.Path;
        if (!itemPath.StartsWith(path))
        {
          continue;
        }
        // Delete the prefix of the path
        itemPath = itemPath.Substring(path.Length);
        index = itemPath.IndexOf("\\");
        // Testing index > 0 means that a remainder beginning with a backslash also yields an empty
        // string, just as the prefix itself does.
        if (index > 0)
        {
          itemPath = itemPath.Substring(0, index);
        }
        else
        {
          itemPath = string.Empty;
        }

        // Each segment is listed once, in the order it was first seen.
        if (!pathList.Contains(itemPath))
        {
          pathList.Add(itemPath);
        }
      }
      return pathList;
    }

    #region IComparer<ConfigItem> Members

    public int Compare(ConfigItem x, ConfigItem y)
    {
      // Orders items by their pad's Index. An item with a null pad throws.
      return x.iConfigPad.Index.CompareTo(y.iConfigPad.Index);
    }
    #endregion

    public bool IsEmpty()
    {
      if (m_ConfigPads.Count != 0)
      {
        return false;
      }

      return true;
    }

    #region IEnumerable<IConfigPad> Members

    public IEnumerator<IConfigPad> GetEnumerator()
    {
      // The enumerator walks the live list rather than a copy, so items added during a foreach are
      // reached and no change is detected.
      return new ConfigPadEnumerator(m_ConfigPads);
    }

    #endregion

    #region IEnumerable Members

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return new ConfigPadEnumerator(m_ConfigPads);
    }
    #endregion

    #region - ConfigPadEnumerator inner class -

    internal class ConfigPadEnumerator : IEnumerator<IConfigPad>
    {
      List<ConfigItem> m_Owner;
      /// <summary>
      /// The index starts before the first item, so reading Current before MoveNext throws
      /// ArgumentOutOfRangeException.
      /// </summary>
      int m_Current = -1;

      public ConfigPadEnumerator(List<ConfigItem> owner)
      {
        this.m_Owner = owner;
      }

      #region IEnumerator<IConfigPad> Members

      public IConfigPad Current
      {
        get
        {
          return this.m_Owner[this.m_Current].iConfigPad;
        }
      }

      #endregion

      #region IDisposable Members

      public void Dispose()
      {
        // Once the list reference is dropped, any further MoveNext or Current throws.
        m_Owner = null;
      }
      #endregion

      #region IEnumerator Members

      object System.Collections.IEnumerator.Current
      {
        get { return this.m_Owner[this.m_Current].iConfigPad; }
      }

      public bool MoveNext()
      {
        this.m_Current++;
        if (this.m_Current < this.m_Owner.Count)
        {
          return true;
        }
        // Resetting to -1 at the end means another MoveNext starts again from the first item
        // instead of staying finished.
        this.m_Current = -1;

        return false;
      }

      public void Reset()
      {
        this.m_Current = -1;
      }
      #endregion
    }

    #endregion

    #region - ConfigItem inner class -
    
    public class ConfigItem
    {
      public IConfigPad iConfigPad;
      public string Path = "";
    }
    #endregion
  }
}
