/*
 * Wraps a list of OptionalOnlyKind items that belong to one TypedRuleSet and offers list-wide
 * views and edits over them. The scalar getters walk the items in enumeration order and collect
 * one value per item into a fresh List. Each Set...AcrossList method writes one value to every
 * item inside a single TypedRuleSetBuffer and calls Send once after the loop. The SortBy methods
 * pass a String.Compare delegate to the base Sort and cast the result back to this type. The
 * remaining getters build new typed collections bound to the same typedRuleSet, either from an
 * object each item references or from child nodes found under each item's Node through
 * typedRuleSet.Structure.
 */
using System;
using System.Collections.Generic;

using p = Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
   /// <summary>
   /// Typed list of OptionalOnlyKind items; the inherited typedRuleSet field is passed on to every
   /// collection built here, so derived collections stay tied to the same rule set.
   /// </summary>
   public class OptionalOnlyKinds : __TypedRuleSetObjectList< OptionalOnlyKind>

   {

      /// <summary>
      /// Builds the list over a UniqueLinkedList of items; the list and the rule set are handed
      /// straight to the base class.
      /// </summary>
      internal OptionalOnlyKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<OptionalOnlyKind> enumerator)
                       : base(typedRuleSet, enumerator)
      { }     

      /// <summary>
      /// Same as the other constructor but over a plain List; internal, so only code in this
      /// assembly can build the list.
      /// </summary>
      internal OptionalOnlyKinds(TypedRuleSet typedRuleSet, List<OptionalOnlyKind> enumerator)
                       : base(typedRuleSet, enumerator)
      { }     


      /// <summary>
      /// Gathers each item's Config into a new Configs collection on the same rule set; an empty
      /// list yields an empty Configs rather than null.
      /// </summary>
      public Configs Configs { get
                   { UniqueLinkedList<Config> result = new UniqueLinkedList<Config> ();
   foreach (OptionalOnlyKind item in this )
   { result.Add (item.Config);
   }
   return new Configs (typedRuleSet, result);
    } }

      /// <summary>
      /// Returns a new list with one Code per item, in enumeration order and with repeats kept;
      /// changing the returned list does not change the items.
      /// </summary>
      public List<string> Codes { get
                        { List<string> result = new List<string> ();
   foreach (OptionalOnlyKind item in this )
   { result.Add (item.Code);
   }
   return result;
    } }


      /// <summary>
      /// Orders by Code with String.Compare, which is culture-sensitive and puts null before any
      /// string: codes "b", null, "A" come out null, "A", "b". The cast throws InvalidCastException
      /// if the base Sort returns an object that is not an OptionalOnlyKinds.
      /// </summary>
      public OptionalOnlyKinds SortByCode ()
      { return (OptionalOnlyKinds) Sort (delegate(OptionalOnlyKind optionalOnlyKind1, OptionalOnlyKind optionalOnlyKind2) { return String.Compare (optionalOnlyKind1.Code, optionalOnlyKind2.Code); } );
      }


      /// <summary>
      /// One NodeInsertingDescription per item, index-aligned with the other per-item lists as long
      /// as the list is not changed between calls.
      /// </summary>
      public List<string> NodeInsertingDescriptions { get
                    { List<string> result = new List<string> ();
   foreach (OptionalOnlyKind item in this )
   { result.Add (item.NodeInsertingDescription);
   }
   return result;
    } }

      /// <summary>
      /// Every assignment happens while the buffer is open, so the changes are gathered and sent
      /// together rather than one item at a time.
      /// </summary>
      public void SetNodeInsertingDescriptionAcrossList( string value)
      { using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer ( typedRuleSet))

   { foreach (OptionalOnlyKind item in this)
   { item.NodeInsertingDescription = value;
   }
   // Send runs only after the loop finishes; if a setter throws, Send is skipped but the using
   // block still disposes the buffer. On an empty list the buffer is still created and Send still
   // called.
   buffer.Send ();
   }
      }


      /// <summary>
      /// Sorts by NodeInsertingDescription; items with a null description come first.
      /// </summary>
      public OptionalOnlyKinds SortByNodeInsertingDescription ()
      { return (OptionalOnlyKinds) Sort (delegate(OptionalOnlyKind optionalOnlyKind1, OptionalOnlyKind optionalOnlyKind2) { return String.Compare (optionalOnlyKind1.NodeInsertingDescription, optionalOnlyKind2.NodeInsertingDescription); } );
      }


      /// <summary>
      /// One NodeDeletingDescription per item, in enumeration order.
      /// </summary>
      public List<string> NodeDeletingDescriptions { get
                    { List<string> result = new List<string> ();
   foreach (OptionalOnlyKind item in this )
   { result.Add (item.NodeDeletingDescription);
   }
   return result;
    } }

      /// <summary>
      /// Writes the same NodeDeletingDescription to every item inside one buffer; a null value is
      /// assigned as is.
      /// </summary>
      public void SetNodeDeletingDescriptionAcrossList( string value)
      { using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer ( typedRuleSet))

   { foreach (OptionalOnlyKind item in this)
   { item.NodeDeletingDescription = value;
   }
   // Sent once, after all items are updated.
   buffer.Send ();
   }
      }


      /// <summary>
      /// Sorts by NodeDeletingDescription using the same null-first, culture-sensitive ordering as
      /// SortByCode.
      /// </summary>
      public OptionalOnlyKinds SortByNodeDeletingDescription ()
      { return (OptionalOnlyKinds) Sort (delegate(OptionalOnlyKind optionalOnlyKind1, OptionalOnlyKind optionalOnlyKind2) { return String.Compare (optionalOnlyKind1.NodeDeletingDescription, optionalOnlyKind2.NodeDeletingDescription); } );
      }


      /// <summary>
      /// Collects one flag per item; with three items the result always has three entries, even
      /// when all are false.
      /// </summary>
      public List<bool> AreTypedConstantsGenerateds { get
                   { List<bool> result = new List<bool> ();
   foreach (OptionalOnlyKind item in this )
   { result.Add (item.AreTypedConstantsGenerated);
   }
   return result;
    } }

      /// <summary>
      /// Sets the flag on every item in one buffered batch; there is no SortBy for this or any
      /// other bool property.
      /// </summary>
      public void SetAreTypedConstantsGeneratedAcrossList( bool value)
      { using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer ( typedRuleSet))

   { foreach (OptionalOnlyKind item in this)
   { item.AreTypedConstantsGenerated = value;
   }
   buffer.Send ();
   }
      }


      /// <summary>
      /// One Name per item, in the same order as Codes.
      /// </summary>
      public List<string> Names { get
                   { List<string> result = new List<string> ();
   foreach (OptionalOnlyKind item in this )
   { result.Add (item.Name);
   }
   return result;
    } }

      /// <summary>
      /// Assigns one Name to all items, so afterwards every entry of Names holds that value.
      /// </summary>
      public void SetNameAcrossList( string value)
      { using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer ( typedRuleSet))

   { foreach (OptionalOnlyKind item in this)
   { item.Name = value;
   }
   buffer.Send ();
   }
      }


      /// <summary>
      /// Sorts by Name; equal names compare as 0, so their relative order is left to the base Sort.
      /// </summary>
      public OptionalOnlyKinds SortByName ()
      { return (OptionalOnlyKinds) Sort (delegate(OptionalOnlyKind optionalOnlyKind1, OptionalOnlyKind optionalOnlyKind2) { return String.Compare (optionalOnlyKind1.Name, optionalOnlyKind2.Name); } );
      }


      /// <summary>
      /// One NodeNameFormula per item, in enumeration order.
      /// </summary>
      public List<string> NodeNameFormulas { get
                   { List<string> result = new List<string> ();
   foreach (OptionalOnlyKind item in this )
   { result.Add (item.NodeNameFormula);
   }
   return result;
    } }

      /// <summary>
      /// Writes the formula to every item inside one buffer and sends once.
      /// </summary>
      public void SetNodeNameFormulaAcrossList( string value)
      { using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer ( typedRuleSet))

   { foreach (OptionalOnlyKind item in this)
   { item.NodeNameFormula = value;
   }
   buffer.Send ();
   }
      }


      /// <summary>
      /// Sorts by NodeNameFormula with String.Compare.
      /// </summary>
      public OptionalOnlyKinds SortByNodeNameFormula ()
      { return (OptionalOnlyKinds) Sort (delegate(OptionalOnlyKind optionalOnlyKind1, OptionalOnlyKind optionalOnlyKind2) { return String.Compare (optionalOnlyKind1.NodeNameFormula, optionalOnlyKind2.NodeNameFormula); } );
      }


      /// <summary>
      /// One Header per item, in enumeration order.
      /// </summary>
      public List<string> Headers { get
                   { List<string> result = new List<string> ();
   foreach (OptionalOnlyKind item in this )
   { result.Add (item.Header);
   }
   return result;
    } }

      /// <summary>
      /// Buffered write of one Header to every item.
      /// </summary>
      public void SetHeaderAcrossList( string value)
      { using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer ( typedRuleSet))

   { foreach (OptionalOnlyKind item in this)
   { item.Header = value;
   }
   buffer.Send ();
   }
      }


      /// <summary>
      /// Sorts by Header with String.Compare.
      /// </summary>
      public OptionalOnlyKinds SortByHeader ()
      { return (OptionalOnlyKinds) Sort (delegate(OptionalOnlyKind optionalOnlyKind1, OptionalOnlyKind optionalOnlyKind2) { return String.Compare (optionalOnlyKind1.Header, optionalOnlyKind2.Header); } );
      }


      /// <summary>
      /// One Description per item, in enumeration order.
      /// </summary>
      public List<string> Descriptions { get
                   { List<string> result = new List<string> ();
   foreach (OptionalOnlyKind item in this )
   { result.Add (item.Description);
   }
   return result;
    } }

      /// <summary>
      /// Buffered write of one Description to every item.
      /// </summary>
      public void SetDescriptionAcrossList( string value)
      { using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer ( typedRuleSet))

   { foreach (OptionalOnlyKind item in this)
   { item.Description = value;
   }
   buffer.Send ();
   }
      }


      /// <summary>
      /// Sorts by Description with String.Compare.
      /// </summary>
      public OptionalOnlyKinds SortByDescription ()
      { return (OptionalOnlyKinds) Sort (delegate(OptionalOnlyKind optionalOnlyKind1, OptionalOnlyKind optionalOnlyKind2) { return String.Compare (optionalOnlyKind1.Description, optionalOnlyKind2.Description); } );
      }


      /// <summary>
      /// One NodeLabelFormula per item, in enumeration order.
      /// </summary>
      public List<string> NodeLabelFormulas { get
                    { List<string> result = new List<string> ();
   foreach (OptionalOnlyKind item in this )
   { result.Add (item.NodeLabelFormula);
   }
   return result;
    } }

      /// <summary>
      /// Buffered write of one NodeLabelFormula to every item.
      /// </summary>
      public void SetNodeLabelFormulaAcrossList( string value)
      { using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer ( typedRuleSet))

   { foreach (OptionalOnlyKind item in this)
   { item.NodeLabelFormula = value;
   }
   buffer.Send ();
   }
      }


      /// <summary>
      /// Sorts by NodeLabelFormula with String.Compare.
      /// </summary>
      public OptionalOnlyKinds SortByNodeLabelFormula ()
      { return (OptionalOnlyKinds) Sort (delegate(OptionalOnlyKind optionalOnlyKind1, OptionalOnlyKind optionalOnlyKind2) { return String.Compare (optionalOnlyKind1.NodeLabelFormula, optionalOnlyKind2.NodeLabelFormula); } );
      }


      /// <summary>
      /// One NodeTooltip per item, in enumeration order.
      /// </summary>
      public List<string> NodeTooltips { get
                   { List<string> result = new List<string> ();
   foreach (OptionalOnlyKind item in this )
   { result.Add (item.NodeTooltip);
   }
   return result;
    } }

      /// <summary>
      /// Buffered write of one NodeTooltip to every item.
      /// </summary>
      public void SetNodeTooltipAcrossList( string value)
      { using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer ( typedRuleSet))

   { foreach (OptionalOnlyKind item in this)
   { item.NodeTooltip = value;
   }
   buffer.Send ();
   }
      }


      /// <summary>
      /// Sorts by NodeTooltip with String.Compare.
      /// </summary>
      public OptionalOnlyKinds SortByNodeTooltip ()
      { return (OptionalOnlyKinds) Sort (delegate(OptionalOnlyKind optionalOnlyKind1, OptionalOnlyKind optionalOnlyKind2) { return String.Compare (optionalOnlyKind1.NodeTooltip, optionalOnlyKind2.NodeTooltip); } );
      }


      /// <summary>
      /// One GroupingNodeCode per item, in enumeration order.
      /// </summary>
      public List<string> GroupingNodeCodes { get
                    { List<string> result = new List<string> ();
   foreach (OptionalOnlyKind item in this )
   { result.Add (item.GroupingNodeCode);
   }
   return result;
    } }

      /// <summary>
      /// Buffered write of one GroupingNodeCode to every item.
      /// </summary>
      public void SetGroupingNodeCodeAcrossList( string value)
      { using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer ( typedRuleSet))

   { foreach (OptionalOnlyKind item in this)
   { item.GroupingNodeCode = value;
   }
   buffer.Send ();
   }
      }


      /// <summary>
      /// Sorts by GroupingNodeCode with String.Compare.
      /// </summary>
      public OptionalOnlyKinds SortByGroupingNodeCode ()
      { return (OptionalOnlyKinds) Sort (delegate(OptionalOnlyKind optionalOnlyKind1, OptionalOnlyKind optionalOnlyKind2) { return String.Compare (optionalOnlyKind1.GroupingNodeCode, optionalOnlyKind2.GroupingNodeCode); } );
      }


      /// <summary>
      /// One GroupingNodeLabel per item, in enumeration order.
      /// </summary>
      public List<string> GroupingNodeLabels { get
                    { List<string> result = new List<string> ();
   foreach (OptionalOnlyKind item in this )
   { result.Add (item.GroupingNodeLabel);
   }
   return result;
    } }

      /// <summary>
      /// Buffered write of one GroupingNodeLabel to every item.
      /// </summary>
      public void SetGroupingNodeLabelAcrossList( string value)
      { using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer ( typedRuleSet))

   { foreach (OptionalOnlyKind item in this)
   { item.GroupingNodeLabel = value;
   }
   buffer.Send ();
   }
      }


      /// <summary>
      /// Sorts by GroupingNodeLabel with String.Compare.
      /// </summary>
      public OptionalOnlyKinds SortByGroupingNodeLabel ()
      { return (OptionalOnlyKinds) Sort (delegate(OptionalOnlyKind optionalOnlyKind1, OptionalOnlyKind optionalOnlyKind2) { return String.Compare (optionalOnlyKind1.GroupingNodeLabel, optionalOnlyKind2.GroupingNodeLabel); } );
      }


      /// <summary>
      /// One IsReferenceData flag per item, in enumeration order.
      /// </summary>
      public List<bool> IsReferenceDatas { get
                   { List<bool> result = new List<bool> ();
   foreach (OptionalOnlyKind item in this )
   { result.Add (item.IsReferenceData);
   }
   return result;
    } }

      /// <summary>
      /// Buffered write of one IsReferenceData value to every item.
      /// </summary>
      public void SetIsReferenceDataAcrossList( bool value)
      { using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer ( typedRuleSet))

   { foreach (OptionalOnlyKind item in this)
   { item.IsReferenceData = value;
   }
   buffer.Send ();
   }
      }


      /// <summary>
      /// Calls Add once per item with whatever ParentKind that item returns, then wraps the results
      /// as Kinds on the same rule set.
      /// </summary>
      public Kinds ParentKinds { get
                     { UniqueLinkedList<Kind> result = new UniqueLinkedList<Kind> ();
   foreach (OptionalOnlyKind item in this )
   { Kind item_ParentKind = item.ParentKind;
      result.Add (item_ParentKind);
   }
   return new Kinds (typedRuleSet, result);
    } }

      /// <summary>
      /// Calls Add once per item with that item's NodeIcon and wraps the results as Icons.
      /// </summary>
      public Icons NodeIcons { get
                   { UniqueLinkedList<Icon> result = new UniqueLinkedList<Icon> ();
   foreach (OptionalOnlyKind item in this )
   { Icon item_NodeIcon = item.NodeIcon;
      result.Add (item_NodeIcon);
   }
   return new Icons (typedRuleSet, result);
    } }

      /// <summary>
      /// Same pattern for each item's NodeLabelTextStyle.
      /// </summary>
      public TextStyles NodeLabelTextStyles { get
                    { UniqueLinkedList<TextStyle> result = new UniqueLinkedList<TextStyle> ();
   foreach (OptionalOnlyKind item in this )
   { TextStyle item_NodeLabelTextStyle = item.NodeLabelTextStyle;
      result.Add (item_NodeLabelTextStyle);
   }
   return new TextStyles (typedRuleSet, result);
    } }

      /// <summary>
      /// Same pattern for GroupingNodeIcon; the result is the same Icons type as NodeIcons, but
      /// built from a different property.
      /// </summary>
      public Icons GroupingNodeIcons { get
                       { UniqueLinkedList<Icon> result = new UniqueLinkedList<Icon> ();
   foreach (OptionalOnlyKind item in this )
   { Icon item_GroupingNodeIcon = item.GroupingNodeIcon;
      result.Add (item_GroupingNodeIcon);
   }
   return new Icons (typedRuleSet, result);
    } }

      /// <summary>
      /// Same pattern for each item's GroupingNodeLabelTextStyle.
      /// </summary>
      public TextStyles GroupingNodeLabelTextStyles { get
                          { UniqueLinkedList<TextStyle> result = new UniqueLinkedList<TextStyle> ();
   foreach (OptionalOnlyKind item in this )
   { TextStyle item_GroupingNodeLabelTextStyle = item.GroupingNodeLabelTextStyle;
      result.Add (item_GroupingNodeLabelTextStyle);
   }
   return new TextStyles (typedRuleSet, result);
    } }

      /// <summary>
      /// Calls Add once per item with that item's StorageMode and wraps the results as
      /// StorageModes.
      /// </summary>
      public StorageModes StorageModes { get
                      { UniqueLinkedList<StorageMode> result = new UniqueLinkedList<StorageMode> ();
   foreach (OptionalOnlyKind item in this )
   { StorageMode item_StorageMode = item.StorageMode;
      result.Add (item_StorageMode);
   }
   return new StorageModes (typedRuleSet, result);
    } }

      /// <summary>
      /// Flattens the OnlyWayVertex children of every item's Node into one collection, in item
      /// order and then child order: items with 3 and 0 such children give 3 entries.
      /// </summary>
      public OnlyWayVertices OnlyWayVertices { get
                      { UniqueLinkedList<OnlyWayVertex> result = new UniqueLinkedList<OnlyWayVertex> ();
   foreach (OptionalOnlyKind item in this )
   { foreach (p.TreeNode item_Its_OnlyWayVertex in item.Node.Children (typedRuleSet.Structure.OnlyWayVertex))
      { result.Add (OnlyWayVertex.New ( typedRuleSet, item_Its_OnlyWayVertex));
      }
   }
   return new OnlyWayVertices (typedRuleSet, result);
    } }

      /// <summary>
      /// Same flattening for OnlyGuiVertex children, each wrapped by OnlyGuiVertex.New.
      /// </summary>
      public OnlyGuiVertices OnlyGuiVertices { get
                      { UniqueLinkedList<OnlyGuiVertex> result = new UniqueLinkedList<OnlyGuiVertex> ();
   foreach (OptionalOnlyKind item in this )
   { foreach (p.TreeNode item_Its_OnlyGuiVertex in item.Node.Children (typedRuleSet.Structure.OnlyGuiVertex))
      { result.Add (OnlyGuiVertex.New ( typedRuleSet, item_Its_OnlyGuiVertex));
      }
   }
   return new OnlyGuiVertices (typedRuleSet, result);
    } }

      /// <summary>
      /// Child nodes go through _InterfaceManager.VertexNew, and the cast throws
      /// InvalidCastException if the returned object is not an OnlyVertex.
      /// </summary>
      public OnlyVertices OnlyVertices { get
                     { UniqueLinkedList<OnlyVertex> result = new UniqueLinkedList<OnlyVertex> ();
   foreach (OptionalOnlyKind item in this )
   { foreach (p.TreeNode item_Its_OnlyVertex in item.Node.Children (typedRuleSet.Structure.OnlyVertex))
      { result.Add ( (OnlyVertex) _InterfaceManager.VertexNew ( typedRuleSet, item_Its_OnlyVertex));
      }
   }
   return new OnlyVertices (typedRuleSet, result);
    } }

      /// <summary>
      /// Flattens MonoParentWayVertex children through VertexNew, with a cast to
      /// MonoParentWayVertex.
      /// </summary>
      public MonoParentWayVertices MonoParentWayVertices { get
                      { UniqueLinkedList<MonoParentWayVertex> result = new UniqueLinkedList<MonoParentWayVertex> ();
   foreach (OptionalOnlyKind item in this )
   { foreach (p.TreeNode item_Its_MonoParentWayVertex in item.Node.Children (typedRuleSet.Structure.MonoParentWayVertex))
      { result.Add ( (MonoParentWayVertex) _InterfaceManager.VertexNew ( typedRuleSet, item_Its_MonoParentWayVertex));
      }
   }
   return new MonoParentWayVertices (typedRuleSet, result);
    } }

      /// <summary>
      /// Flattens MonoParentGuiVertex children through VertexNew, with a cast to
      /// MonoParentGuiVertex.
      /// </summary>
      public MonoParentGuiVertices MonoParentGuiVertices { get
                         { UniqueLinkedList<MonoParentGuiVertex> result = new UniqueLinkedList<MonoParentGuiVertex> ();
   foreach (OptionalOnlyKind item in this )
   { foreach (p.TreeNode item_Its_MonoParentGuiVertex in item.Node.Children (typedRuleSet.Structure.MonoParentGuiVertex))
      { result.Add ( (MonoParentGuiVertex) _InterfaceManager.VertexNew ( typedRuleSet, item_Its_MonoParentGuiVertex));
      }
   }
   return new MonoParentGuiVertices (typedRuleSet, result);
    } }

      /// <summary>
      /// Flattens MonoParentVertex children through VertexNew, with a cast to MonoParentVertex.
      /// </summary>
      public MonoParentVertices MonoParentVertices { get
                       { UniqueLinkedList<MonoParentVertex> result = new UniqueLinkedList<MonoParentVertex> ();
   foreach (OptionalOnlyKind item in this )
   { foreach (p.TreeNode item_Its_MonoParentVertex in item.Node.Children (typedRuleSet.Structure.MonoParentVertex))
      { result.Add ( (MonoParentVertex) _InterfaceManager.VertexNew ( typedRuleSet, item_Its_MonoParentVertex));
      }
   }
   return new MonoParentVertices (typedRuleSet, result);
    } }

      public DsetaClasses DsetaClasses { get
                     { UniqueLinkedList<DsetaClass> result = new UniqueLinkedList<DsetaClass> ();
   // Child yields at most one DsetaClass node per item, unlike the Children lookups above.
   foreach (OptionalOnlyKind item in this )
   { p.HeapNode item_Its_DsetaClass = item.Node.Child (typedRuleSet.Structure.DsetaClass);
      // Items without that child are skipped, so three items where one lacks it give two entries.
      if (item_Its_DsetaClass != null)
      { result.Add ( DsetaClass.New ( typedRuleSet, item_Its_DsetaClass));
      }
   }
   return new DsetaClasses (typedRuleSet, result);
    } }

      /// <summary>
      /// Flattens each item's ConditionalNodeIcon children, each wrapped by
      /// ConditionalNodeIcon.New.
      /// </summary>
      public ConditionalNodeIcons ConditionalNodeIcons { get
                          { UniqueLinkedList<ConditionalNodeIcon> result = new UniqueLinkedList<ConditionalNodeIcon> ();
   foreach (OptionalOnlyKind item in this )
   { foreach (p.TreeNode item_Its_ConditionalNodeIcon in item.Node.Children (typedRuleSet.Structure.ConditionalNodeIcon))
      { result.Add (ConditionalNodeIcon.New ( typedRuleSet, item_Its_ConditionalNodeIcon));
      }
   }
   return new ConditionalNodeIcons (typedRuleSet, result);
    } }

      /// <summary>
      /// Flattens each item's ConditionalNodeLabelStyle children in item order.
      /// </summary>
      public ConditionalNodeLabelStyles ConditionalNodeLabelStyles { get
                        { UniqueLinkedList<ConditionalNodeLabelStyle> result = new UniqueLinkedList<ConditionalNodeLabelStyle> ();
   foreach (OptionalOnlyKind item in this )
   { foreach (p.TreeNode item_Its_ConditionalNodeLabelStyle in item.Node.Children (typedRuleSet.Structure.ConditionalNodeLabelStyle))
      { result.Add (ConditionalNodeLabelStyle.New ( typedRuleSet, item_Its_ConditionalNodeLabelStyle));
      }
   }
   return new ConditionalNodeLabelStyles (typedRuleSet, result);
    } }

      /// <summary>
      /// Uses VertexNew without a cast, because the collection holds the base Vertex type.
      /// </summary>
      public Vertices Vertices { get
                    { UniqueLinkedList<Vertex> result = new UniqueLinkedList<Vertex> ();
   foreach (OptionalOnlyKind item in this )
   { foreach (p.TreeNode item_Its_Vertex in item.Node.Children (typedRuleSet.Structure.Vertex))
      { result.Add ( _InterfaceManager.VertexNew ( typedRuleSet, item_Its_Vertex));
      }
   }
   return new Vertices (typedRuleSet, result);
    } }

      /// <summary>
      /// Flattens WayVertex children through VertexNew, with a cast to WayVertex.
      /// </summary>
      public WayVertices WayVertices { get
                     { UniqueLinkedList<WayVertex> result = new UniqueLinkedList<WayVertex> ();
   foreach (OptionalOnlyKind item in this )
   { foreach (p.TreeNode item_Its_WayVertex in item.Node.Children (typedRuleSet.Structure.WayVertex))
      { result.Add ( (WayVertex) _InterfaceManager.VertexNew ( typedRuleSet, item_Its_WayVertex));
      }
   }
   return new WayVertices (typedRuleSet, result);
    } }

      /// <summary>
      /// Flattens GuiVertex children through VertexNew, with a cast to GuiVertex.
      /// </summary>
      public GuiVertices GuiVertices { get
                     { UniqueLinkedList<GuiVertex> result = new UniqueLinkedList<GuiVertex> ();
   foreach (OptionalOnlyKind item in this )
   { foreach (p.TreeNode item_Its_GuiVertex in item.Node.Children (typedRuleSet.Structure.GuiVertex))
      { result.Add ( (GuiVertex) _InterfaceManager.VertexNew ( typedRuleSet, item_Its_GuiVertex));
      }
   }
   return new GuiVertices (typedRuleSet, result);
    } }

      public InsertingIncomingEvents InsertingIncomingEvents { get
                          { UniqueLinkedList<InsertingIncomingEvent> result = new UniqueLinkedList<InsertingIncomingEvent> ();
   // Reads the single InsertingIncomingEvent child; the variable is typed as an OnlyNode.
   foreach (OptionalOnlyKind item in this )
   { p.OnlyNode item_Its_InsertingIncomingEvent = item.Node.Child (typedRuleSet.Structure.InsertingIncomingEvent);
      // A missing event is skipped, so the result can be shorter than the list.
      if (item_Its_InsertingIncomingEvent != null)
      { result.Add (InsertingIncomingEvent.New ( typedRuleSet, item_Its_InsertingIncomingEvent));
      }
   }
   return new InsertingIncomingEvents (typedRuleSet, result);
    } }

      /// <summary>
      /// Same single-child lookup for DeletingIncomingEvent, skipping items that have none.
      /// </summary>
      public DeletingIncomingEvents DeletingIncomingEvents { get
                          { UniqueLinkedList<DeletingIncomingEvent> result = new UniqueLinkedList<DeletingIncomingEvent> ();
   foreach (OptionalOnlyKind item in this )
   { p.OnlyNode item_Its_DeletingIncomingEvent = item.Node.Child (typedRuleSet.Structure.DeletingIncomingEvent);
      if (item_Its_DeletingIncomingEvent != null)
      { result.Add (DeletingIncomingEvent.New ( typedRuleSet, item_Its_DeletingIncomingEvent));
      }
   }
   return new DeletingIncomingEvents (typedRuleSet, result);
    } }

      /// <summary>
      /// Same single-child lookup for UpdatingIncomingEvent, skipping items that have none.
      /// </summary>
      public UpdatingIncomingEvents UpdatingIncomingEvents { get
                          { UniqueLinkedList<UpdatingIncomingEvent> result = new UniqueLinkedList<UpdatingIncomingEvent> ();
   foreach (OptionalOnlyKind item in this )
   { p.OnlyNode item_Its_UpdatingIncomingEvent = item.Node.Child (typedRuleSet.Structure.UpdatingIncomingEvent);
      if (item_Its_UpdatingIncomingEvent != null)
      { result.Add (UpdatingIncomingEvent.New ( typedRuleSet, item_Its_UpdatingIncomingEvent));
      }
   }
   return new UpdatingIncomingEvents (typedRuleSet, result);
    } }

      /// <summary>
      /// Flattens every item's Printing children, each wrapped by Printing.New, in item order and
      /// then child order.
      /// </summary>
      public Printings Printings { get
                    { UniqueLinkedList<Printing> result = new UniqueLinkedList<Printing> ();
   foreach (OptionalOnlyKind item in this )
   { foreach (p.TreeNode item_Its_Printing in item.Node.Children (typedRuleSet.Structure.Printing))
      { result.Add (Printing.New ( typedRuleSet, item_Its_Printing));
      }
   }
   return new Printings (typedRuleSet, result);
    } }


   }
}
