/*
 * Tests which named member a rule-set Property stands for by reading its node's key string and
 * matching it against one fixed literal per boolean property. Every getter takes the same path: it
 * opens a ReadableUsableTransaction on the node set reached through
 * typedRuleSet.WritableNodeSet.NodeSet, asks Node.GetStringFromKeys for the string under that
 * transaction, compares it with ordinal string equality, and disposes the transaction when the
 * using block ends. No result is cached, so each read costs one transaction and sees the key
 * string as it stands at that moment. Because the literals all differ, at most one of these
 * properties can be true for a single key string.
 */
using System;

using Norrizo.Ralvivia;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public abstract partial class Property : __TypedRuleSetObject, IComparable
    {
      #region simple Properties
      /// <summary>
      /// True only when the key string equals "View_RemoveAllExistingColumns" exactly. Like every
      /// getter below it, this one reads nothing but the key string, so two Property objects whose
      /// nodes yield the same string give the same answer here.
      /// </summary>
      public bool IsView_RemoveAllExistingColumns 
      {
        get
        {
          // The transaction lives only for this one read. The using block disposes it on every
          // exit, including when GetStringFromKeys throws; in that case the exception reaches the
          // caller and no boolean is returned.
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            // The comparison is evaluated before the transaction is disposed, so the string is
            // read while the transaction is still open. C# == on strings is ordinal and
            // case-sensitive: "view_removeallexistingcolumns", or the right text with a trailing
            // space, gives false, and a null key string also gives false rather than throwing.
            return Node.GetStringFromKeys ( transaction ) == "View_RemoveAllExistingColumns" ;
          }
        }
      }

      /// <summary>
      /// Pairs with IsTimeBasedIncomingEvent_Send below. Both literals end in "_Send", but the
      /// match is whole-string equality, not a suffix test, so a key string of
      /// "TimeBasedIncomingEvent_Send" makes this property false and that one true.
      /// </summary>
      public bool IsSystemIncomingEvent_Send 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "SystemIncomingEvent_Send" ;
          }
        }
      }

      /// <summary>
      /// Reading this getter and IsSystemIncomingEvent_Send one after the other opens two separate
      /// transactions and calls GetStringFromKeys twice. If the key string differs between the two
      /// reads, the two answers describe different strings.
      /// </summary>
      public bool IsTimeBasedIncomingEvent_Send 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "TimeBasedIncomingEvent_Send" ;
          }
        }
      }

      /// <summary>
      /// Matches "InsertingUpdatingOutgoingNodeAction_GeneratePropertyEvaluators". The long literal
      /// has to agree character for character with what GetStringFromKeys returns; a single
      /// differing character makes the getter return false without raising any error.
      /// </summary>
      public bool IsInsertingUpdatingOutgoingNodeAction_GeneratePropertyEvaluators 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "InsertingUpdatingOutgoingNodeAction_GeneratePropertyEvaluators" ;
          }
        }
      }

      /// <summary>
      /// Shares the "_GeneratePropertyEvaluators" ending with the getter above. Because the test is
      /// exact equality, the part before the underscore decides which of the two is true, and a key
      /// string that matches neither leaves both false.
      /// </summary>
      public bool IsOneToOneEvaluator_GeneratePropertyEvaluators 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "OneToOneEvaluator_GeneratePropertyEvaluators" ;
          }
        }
      }

      /// <summary>
      /// Begins the run of "Root_" comparisons. Each one compares the complete string, so
      /// "Root_RuleSetIconFilter" satisfies only this getter, not the "Root_RuleSetKinds" or
      /// "Root_RuleSetDsetaClasses" getters, even though they share the leading text.
      /// </summary>
      public bool IsRoot_RuleSetIconFilter 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_RuleSetIconFilter" ;
          }
        }
      }

      public bool IsRoot_AccessingIconFilter 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_AccessingIconFilter" ;
          }
        }
      }

      public bool IsRoot_DualIconFilter 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_DualIconFilter" ;
          }
        }
      }

      public bool IsRoot_ApplicationIconFilter 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_ApplicationIconFilter" ;
          }
        }
      }

      /// <summary>
      /// The DsetaClass filter getters repeat the RuleSet, Accessing, Dual and Application parts of
      /// the icon filter getters above. Each is still its own literal, so "Root_RuleSetIconFilter"
      /// leaves this property false.
      /// </summary>
      public bool IsRoot_RuleSetDsetaClassFilter 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_RuleSetDsetaClassFilter" ;
          }
        }
      }

      public bool IsRoot_AccessingDsetaClassFilter 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_AccessingDsetaClassFilter" ;
          }
        }
      }

      public bool IsRoot_DualDsetaClassFilter 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_DualDsetaClassFilter" ;
          }
        }
      }

      public bool IsRoot_ApplicationDsetaClassFilter 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_ApplicationDsetaClassFilter" ;
          }
        }
      }

      /// <summary>
      /// Compares against "Kind_GetBaseKind". The string is read fresh on every access, so a caller
      /// that tests several of these getters on one Property pays one transaction and one
      /// GetStringFromKeys call per getter, not one in total.
      /// </summary>
      public bool IsKind_GetBaseKind 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Kind_GetBaseKind" ;
          }
        }
      }

      /// <summary>
      /// "BaseLinkKind_FirstKeyKind" and "LinkKind_KeyParentKinds" further down both involve
      /// LinkKind text, but neither contains the other as a whole string. Each key string therefore
      /// turns on at most one of the two.
      /// </summary>
      public bool IsBaseLinkKind_FirstKeyKind 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "BaseLinkKind_FirstKeyKind" ;
          }
        }
      }

      public bool IsIncomingEvent_SourceKind 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "IncomingEvent_SourceKind" ;
          }
        }
      }

      /// <summary>
      /// "Root_StartVertex" and "Vertex_StartingPointKind" just below have different text before
      /// the underscore. A key string of "Vertex_StartVertex" matches neither, because the whole
      /// literal must be equal.
      /// </summary>
      public bool IsRoot_StartVertex 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_StartVertex" ;
          }
        }
      }

      public bool IsVertex_StartingPointKind 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Vertex_StartingPointKind" ;
          }
        }
      }

      public bool IsConfiguredColumn_RelatedColumn 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "ConfiguredColumn_RelatedColumn" ;
          }
        }
      }

      /// <summary>
      /// Root_RuleSetKinds through Root_ApplicationKinds repeat the RuleSet, Accessing, Dual,
      /// Application pattern of the filter getters. "Root_DualKinds" differs from
      /// "Root_DualDsetaClasses" and "Root_DualIconFilter", so only one member of that family can
      /// match a given string.
      /// </summary>
      public bool IsRoot_RuleSetKinds 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_RuleSetKinds" ;
          }
        }
      }

      public bool IsRoot_AccessingKinds 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_AccessingKinds" ;
          }
        }
      }

      public bool IsRoot_DualKinds 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_DualKinds" ;
          }
        }
      }

      public bool IsRoot_ApplicationKinds 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_ApplicationKinds" ;
          }
        }
      }

      /// <summary>
      /// The Root_Application getters from here to Root_ApplicationBaseMonoParentKind have no
      /// RuleSet, Accessing or Dual counterparts in this file. Each still tests its full literal,
      /// so "Root_ApplicationKinds" leaves this one false.
      /// </summary>
      public bool IsRoot_ApplicationInheritanceLayers 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_ApplicationInheritanceLayers" ;
          }
        }
      }

      public bool IsRoot_ApplicationBaseLinkKinds 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_ApplicationBaseLinkKinds" ;
          }
        }
      }

      public bool IsRoot_ApplicationModeMonoParentKind 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_ApplicationModeMonoParentKind" ;
          }
        }
      }

      /// <summary>
      /// Differs from the getter above only by Base in place of Mode. A key string of
      /// "Root_ApplicationModeMonoParentKind" therefore makes this property false and the previous
      /// one true.
      /// </summary>
      public bool IsRoot_ApplicationBaseMonoParentKind 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_ApplicationBaseMonoParentKind" ;
          }
        }
      }

      /// <summary>
      /// "Root_RuleSetDsetaClasses" ends in Classes, while "Root_RuleSetDsetaClassFilter" ends in
      /// ClassFilter. Exact equality keeps the two apart although they share everything up to
      /// "DsetaClass".
      /// </summary>
      public bool IsRoot_RuleSetDsetaClasses 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_RuleSetDsetaClasses" ;
          }
        }
      }

      public bool IsRoot_AccessingDsetaClasses 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_AccessingDsetaClasses" ;
          }
        }
      }

      public bool IsRoot_DualDsetaClasses 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_DualDsetaClasses" ;
          }
        }
      }

      public bool IsRoot_ApplicationDsetaClasses 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Root_ApplicationDsetaClasses" ;
          }
        }
      }

      /// <summary>
      /// Starts the "Kind_" family. Many of its literals share the "Kind_Get" prefix, and only the
      /// rest of the string tells them apart, since no getter here does prefix or substring
      /// matching.
      /// </summary>
      public bool IsKind_NeighborhoodKinds 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Kind_NeighborhoodKinds" ;
          }
        }
      }

      public bool IsKind_GetAllProperties 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Kind_GetAllProperties" ;
          }
        }
      }

      /// <summary>
      /// Worked case: for a key string of "Kind_GetChildOnlyMandatoryKinds" this getter returns
      /// true and IsKind_GetChildMandatoryKinds below returns false, even though every word of the
      /// shorter literal appears in the longer one.
      /// </summary>
      public bool IsKind_GetChildOnlyMandatoryKinds 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Kind_GetChildOnlyMandatoryKinds" ;
          }
        }
      }

      public bool IsKind_GetChildMandatoryKinds 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Kind_GetChildMandatoryKinds" ;
          }
        }
      }

      /// <summary>
      /// "Kind_GetMandatoryChildhood", "Kind_GetOnlyChildhood" and "Kind_GetHeapChildhood" share
      /// the Childhood ending. Exactly the one whose middle word matches the key string returns
      /// true.
      /// </summary>
      public bool IsKind_GetMandatoryChildhood 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Kind_GetMandatoryChildhood" ;
          }
        }
      }

      public bool IsKind_GetOnlyChildhood 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Kind_GetOnlyChildhood" ;
          }
        }
      }

      public bool IsKind_GetHeapChildhood 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Kind_GetHeapChildhood" ;
          }
        }
      }

      /// <summary>
      /// "Kind_GetAllCoreKinds" does not make this getter true, and "Kind_GetCoreKinds" does not
      /// make the next one true. The All variants are separate strings, not supersets in this test.
      /// </summary>
      public bool IsKind_GetCoreKinds 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Kind_GetCoreKinds" ;
          }
        }
      }

      public bool IsKind_GetAllCoreKinds 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Kind_GetAllCoreKinds" ;
          }
        }
      }

      public bool IsKind_GetChildHeapKinds 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Kind_GetChildHeapKinds" ;
          }
        }
      }

      /// <summary>
      /// Same relation as the Core pair: "Kind_GetModeKinds" and "Kind_GetAllModeKinds" are checked
      /// independently, and a key string of either turns on only its own getter.
      /// </summary>
      public bool IsKind_GetModeKinds 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Kind_GetModeKinds" ;
          }
        }
      }

      public bool IsKind_GetAllModeKinds 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Kind_GetAllModeKinds" ;
          }
        }
      }

      /// <summary>
      /// "Kind_GetOnlyAndHeapKinds" is a literal of its own. Neither "Kind_GetOnlyChildhood" nor
      /// "Kind_GetChildHeapKinds" satisfies it, and it satisfies neither of them.
      /// </summary>
      public bool IsKind_GetOnlyAndHeapKinds 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Kind_GetOnlyAndHeapKinds" ;
          }
        }
      }

      public bool IsKind_GetOneToOneKinds 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Kind_GetOneToOneKinds" ;
          }
        }
      }

      /// <summary>
      /// The only literal here that begins "LinkKind_". Its comparison runs the same
      /// transaction-and-equality path as the others.
      /// </summary>
      public bool IsLinkKind_KeyParentKinds 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "LinkKind_KeyParentKinds" ;
          }
        }
      }

      public bool IsVertex_NeighborhoodVertices 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Vertex_NeighborhoodVertices" ;
          }
        }
      }

      /// <summary>
      /// The WayVertex and GuiVertex getters form two Previous/Next pairs. Swapping either word,
      /// for example "GuiVertex_PreviousOneToOneVertices" read by this WayVertex getter, yields
      /// false.
      /// </summary>
      public bool IsWayVertex_PreviousOneToOneVertices 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "WayVertex_PreviousOneToOneVertices" ;
          }
        }
      }

      /// <summary>
      /// True only for "WayVertex_NextOneToOneVertices". "WayVertex_PreviousOneToOneVertices" turns
      /// on the getter above instead.
      /// </summary>
      public bool IsWayVertex_NextOneToOneVertices 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "WayVertex_NextOneToOneVertices" ;
          }
        }
      }

      public bool IsGuiVertex_PreviousOneToOneVertices 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "GuiVertex_PreviousOneToOneVertices" ;
          }
        }
      }

      public bool IsGuiVertex_NextOneToOneVertices 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "GuiVertex_NextOneToOneVertices" ;
          }
        }
      }

      /// <summary>
      /// "Vertex_SubTreeVertices" shares the "Vertex_" prefix with Vertex_StartingPointKind and
      /// Vertex_NeighborhoodVertices. Only the text after the underscore separates the three.
      /// </summary>
      public bool IsVertex_SubTreeVertices 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Vertex_SubTreeVertices" ;
          }
        }
      }

      /// <summary>
      /// The literal begins "Icon_Is"; the property name adds a further "Is" in front of it. The
      /// comparison is against "Icon_IsRuleSetIcon", and a key string carrying the property name,
      /// "IsIcon_IsRuleSetIcon", gives false.
      /// </summary>
      public bool IsIcon_IsRuleSetIcon 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Icon_IsRuleSetIcon" ;
          }
        }
      }

      public bool IsIcon_IsAccessingIcon 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Icon_IsAccessingIcon" ;
          }
        }
      }

      public bool IsIcon_IsDualIcon 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Icon_IsDualIcon" ;
          }
        }
      }

      public bool IsIcon_IsApplicationIcon 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Icon_IsApplicationIcon" ;
          }
        }
      }

      /// <summary>
      /// The DsetaClass_Is getters follow the same naming as the Icon_Is ones. Each compares its
      /// own full literal, so "DsetaClass_IsRuleSetDsetaClass" turns on only this getter.
      /// </summary>
      public bool IsDsetaClass_IsRuleSetDsetaClass 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "DsetaClass_IsRuleSetDsetaClass" ;
          }
        }
      }

      public bool IsDsetaClass_IsAccessingDsetaClass 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "DsetaClass_IsAccessingDsetaClass" ;
          }
        }
      }

      public bool IsDsetaClass_IsDualDsetaClass 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "DsetaClass_IsDualDsetaClass" ;
          }
        }
      }

      public bool IsDsetaClass_IsApplicationDsetaClass 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "DsetaClass_IsApplicationDsetaClass" ;
          }
        }
      }

      /// <summary>
      /// The Kind_Is getters reuse the RuleSet, Accessing, Dual and Application parts for a fourth
      /// time. "Kind_IsRuleSetKind" does not equal "Root_RuleSetKinds", so the two never match the
      /// same key string.
      /// </summary>
      public bool IsKind_IsRuleSetKind 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Kind_IsRuleSetKind" ;
          }
        }
      }

      public bool IsKind_IsAccessingKind 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Kind_IsAccessingKind" ;
          }
        }
      }

      public bool IsKind_IsDualKind 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Kind_IsDualKind" ;
          }
        }
      }

      /// <summary>
      /// Last of the getters. "Kind_IsApplicationKind" returns true here, while
      /// "Root_ApplicationKinds" or "Kind_IsApplicationKinds" return false, because every character
      /// and the length must match.
      /// </summary>
      public bool IsKind_IsApplicationKind 
      {
        get
        {
          using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction ( typedRuleSet.WritableNodeSet.NodeSet ))
          {
            return Node.GetStringFromKeys ( transaction ) == "Kind_IsApplicationKind" ;
          }
        }
      }
      #endregion simple Properties
    }
}
