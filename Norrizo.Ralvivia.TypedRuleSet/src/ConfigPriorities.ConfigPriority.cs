/*
 * Gives a list of ConfigPriority objects a column-wise view. Each getter walks the list in
 * enumeration order and takes one member from each element, putting it into either a plain List or
 * a typed list bound to the same typedRuleSet. The setter writes one value to every element inside
 * a single TypedRuleSetBuffer, and that buffer is sent once after the loop.
 */
#define PROFILER
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class ConfigPriorities : __TypedRuleSetObjectList<ConfigPriority>
  {
    internal ConfigPriorities(TypedRuleSet typedRuleSet, UniqueLinkedList<ConfigPriority> enumerator) : base(typedRuleSet, enumerator) { }
    internal ConfigPriorities(TypedRuleSet typedRuleSet, List<ConfigPriority> enumerator) : base(typedRuleSet, enumerator) { }

    public Roles Roles
    {
      get
      {
        UniqueLinkedList<Role> typedRuleSetObjects = new UniqueLinkedList<Role>();
        foreach (ConfigPriority configPriority in this)
        {
          typedRuleSetObjects.Add(configPriority.Role);
        }
        return new Roles(typedRuleSet, typedRuleSetObjects);
      }
    }

    /// <summary>
    /// Index i of the returned list holds the rank of the i-th element, and an empty list gives an
    /// empty result. The ints are copied into a fresh List, so later rank changes do not show up in
    /// it.
    /// </summary>
    public List<int> Ranks
    {
      get
      {
        List<int> ranks = new List<int>();
        foreach (ConfigPriority configPriority in this)
        {
          ranks.Add(configPriority.Rank);
        }
        return ranks;
      }
    }

    public List<bool> AllowUpdates
    {
      get
      {
        List<bool> allowUpdates = new List<bool>();
        foreach (ConfigPriority configPriority in this)
        {
          allowUpdates.Add(configPriority.AllowUpdate);
        }
        return allowUpdates;
      }
    }

    public void SetAllowUpdateAcrossList(bool value)
    {
      // Send runs only after every element has been assigned. If an assignment throws, the using
      // block still disposes the buffer, but Send is skipped.
      using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
      {
        foreach (ConfigPriority configPriority in this)
        {
          configPriority.AllowUpdate = value;
        }
        typedRuleSetBuffer.Send();
      }
    }

    public Configs Configs
    {
      get
      {
        UniqueLinkedList<Config> configs = new UniqueLinkedList<Config>();
        Config config;
        foreach (ConfigPriority configPriority in this)
        {
          config = configPriority.Config;
          configs.Add(config);
        }
        return new Configs(typedRuleSet, configs);
      }
    }
  }
}
