namespace Norrizo.Ralvivia.Data.ListsKind
{
using System;
using System.Collections;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;
using System.Diagnostics;

   /// <summary>
   /// Represents the child keyKinds list of a LinkKind instance.
   /// The contents of this list are read only.
   /// </summary>
   public class ReadOnlyKeyKindList
   {
      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      private readonly Kind kind;

      internal ReadOnlyKeyKindList (Kind kind)
      {
         // Holds the kind only; each transaction gets its own fresh view built on demand.
         this.kind = kind;
      }

      /// <summary>
      /// Returns a transactional proxy for the collection of child keyKinds.
      /// </summary>
      /// <param name="transaction">Transaction instance.</param>
      /// <returns>A proxy on the child keyKinds collection, for the provided transaction.</returns>
      public IEnumerable<KeyKind> this[BaseTransaction transaction]
      {
         get
         {
            // A new view per call, so nothing is cached across transactions and every enumeration
            // rereads the core kinds.
            return getTransactionalList(transaction);
         }
      }

      private TransactionalReadOnlyKeyKindList getTransactionalList(BaseTransaction transaction)
      {
         return new TransactionalReadOnlyKeyKindList(kind, transaction);
      }

      /// <summary>
      /// Gets the child key kind instance for a given child link kind and version.
      /// </summary>
      /// <param name="childKind"><see cref="LinkKind"/> instance.</param>
      /// <param name="version">Version of the LinkKind.</param>
      /// <param name="transaction">Transaction instance.</param>
      /// <returns>A <see cref="KeyKind"/> instance.</returns>
      public KeyKind this[LinkKind childKind, string version, BaseTransaction transaction]
      {
         get
         {
            return getTransactionalList(transaction)[childKind, version];
         }
      }

      /// <summary>
      /// Transactional collection of child key kinds.
      /// </summary>
      /// <exclude />
      [DebuggerDisplay ("{_Content.Count} child links")]
      class TransactionalReadOnlyKeyKindList : IEnumerable<KeyKind>
      {
         [DebuggerBrowsable (DebuggerBrowsableState.Never)]
         private readonly Kind kind;

         private readonly BaseTransaction transaction;

         public TransactionalReadOnlyKeyKindList(Kind kind, BaseTransaction transaction)
         {
            this.kind = kind;
            this.transaction = transaction;
         }

         #region Public property
         #region Read accessor
         public KeyKind this[LinkKind childKind, string version]
         {
            get
            {
               if (childKind == null)
               {
                  // A null child kind is rejected up front rather than matching nothing.
                  throw new ArgumentException("Cannot get keyKind: provided child LinkKind is null");
               }

               KeyKind result = getKeyKind(childKind, version);

               if (result != null) return result;

               // A missing key kind is an error, never a null result.
               throw new ArgumentException(KeyKind.ToString(childKind.GetCode(transaction), kind.GetCode(transaction), version) + " does not exist.");
            }
         }
         #endregion
         #endregion

         #region Private methods
         private KeyKind getKeyKind(LinkKind childKind, string version)
         {
            // Searches every core kind, so a key kind declared on a core is found from this kind.
            List<Kind> kinds = kind.GetAllCoreKinds(transaction);

            foreach (Kind ki in kinds)
            {
               foreach (KeyKind kk in ki._childLinks[transaction])
               {
                  // First match in core order wins; the version must match exactly, and an empty
                  // version only matches an empty one.
                  if (kk.LinkKind.Equals(childKind) && kk.GetVersion(transaction) == version) return kk;
               }
            }
            return null;
         }

         #endregion

         #region IEnumerable<ChildLink> Members

         public IEnumerator<KeyKind> GetEnumerator()
         {
            // Yields the child links of each core kind in turn; the same link reached through two
            // cores is yielded twice.
            foreach (Kind kin in kind.GetAllCoreKinds(transaction))
            {
               foreach (KeyKind kk in kin._childLinks[transaction])
               {
                  yield return kk;
               }
            }
         }
         #endregion

         #region IEnumerable Members

         IEnumerator IEnumerable.GetEnumerator()
         {
            return GetEnumerator();
         }

         #endregion

         /// <summary>
         /// Rebuilt on each read for the debugger display; Hashtable.Add throws if two key kinds
         /// share the same ToString text.
         /// </summary>
         private Hashtable _Content
         {
            get
            {
               Hashtable lst = new Hashtable();
               foreach (KeyKind kk in this)
               {
                  lst.Add(kk.ToString(), kk);
               }
               return lst;
            }
         }
      }
   }
}
