using System.Collections.Generic;
using Norrizo.Tools.Common;
namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// Provides a MigrationBehaviour list manager.
    /// Posseses a reference to the TypedRuleSet and its WritableNodeSet.
    /// </summary>
    public class MigrationBehaviours : __TypedRuleSetObjectList<MigrationBehaviour>
    {
        /// <summary>
        /// Both constructors pass the same rule set to the base, so every setter on this list
        /// buffers its changes against that rule set.
        /// </summary>
        internal MigrationBehaviours(TypedRuleSet typedRuleSet, UniqueLinkedList<MigrationBehaviour> enumerator) : base(typedRuleSet, enumerator)
        {
        }
        
        internal MigrationBehaviours(TypedRuleSet typedRuleSet, List<MigrationBehaviour> enumerator) : base(typedRuleSet, enumerator)
        {
        }

        /// <summary>
        /// Returns root item in the TypedRuleSets
        /// </summary>
        public Root Root
        {
            // This comes from the shared rule set, not from the items, so it is the same for every
            // list on that rule set, even an empty one.
            get
            {
                return typedRuleSet.Root;
            }
        }
        

        /// <summary>
        /// Return the Name list.
        /// </summary>
        public List<string> Names
        {
            get
            {
                // This builds a new list on each call, in this list's order, so index i holds the
                // Name of item i. Editing the returned list changes no item.
                var names = new List<string>();
                foreach (MigrationBehaviour migrationBehaviour in this)
                {
                    names.Add(migrationBehaviour.Name);
                }
                return names;
            }
        }
    
        /// <summary>
        /// Sort the list by Name.
        /// Return the sorted list.
        /// </summary>
        public MigrationBehaviours SortByName() {
          // string.Compare uses the current culture, and a null Name sorts before any text. The
          // cast requires Sort to return a MigrationBehaviours.
          return (MigrationBehaviours) Sort((MigrationBehaviour migrationBehaviour1, MigrationBehaviour migrationBehaviour2) => string.Compare(migrationBehaviour1.Name, migrationBehaviour2.Name));
        }
    
        /// <summary>
        /// Return the Description list.
        /// </summary>
        public List<string> Descriptions
        {
            get
            {
                var descriptions = new List<string>();
                foreach (MigrationBehaviour migrationBehaviour in this)
                {
                    descriptions.Add(migrationBehaviour.Description);
                }
                return descriptions;
            }
        }
    
        /// <summary>
        /// Set Description to all list items.
        /// </summary>
        public void SetDescriptionAcrossList(string value)
        {
            // All assignments share one buffer, and Send runs only after the loop ends. A setter
            // that throws skips Send, and the using block still disposes the buffer. An empty list
            // still creates a buffer and sends it.
            using (var buffer = new TypedRuleSetBuffer(typedRuleSet))
            {
                foreach (MigrationBehaviour migrationBehaviour in this)
                {
                    migrationBehaviour.Description = value;
                }
                buffer.Send();
            }
        }
    
        /// <summary>
        /// Sort the list by Description.
        /// Return the sorted list.
        /// </summary>
        public MigrationBehaviours SortByDescription() {
          return (MigrationBehaviours) Sort((MigrationBehaviour migrationBehaviour1, MigrationBehaviour migrationBehaviour2) => string.Compare(migrationBehaviour1.Description, migrationBehaviour2.Description));
        }
    }
}
