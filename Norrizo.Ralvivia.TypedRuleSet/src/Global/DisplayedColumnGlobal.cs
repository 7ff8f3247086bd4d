using System.CodeDom;
using System.CodeDom.Compiler;

using Norrizo.Ralvivia.WritableNodeSet;


namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
   /// <summary>
   /// Typed facade over the displayed-column node sets of one rule set. Every event here forwards
   /// to a node-set event on typedRuleSet.Structure, and each handler is wrapped so that it
   /// receives a DisplayedColumn object instead of a raw Node.
   /// </summary>
   public class DisplayedColumnGlobal : __TypedRuleSetGlobal
   {
      /// <summary>
      /// Signature that rule handlers implement. It receives the column being notified about and
      /// the context of the notification.
      /// </summary>
      public delegate void EventDelegate(DisplayedColumn displayedColumn, EventContextArgs advancedDetails);
      /// <summary>
      /// Same as EventDelegate, but it also receives args.Parameters from the underlying node-set
      /// notification.
      /// </summary>
      public delegate void EventWithParametersDelegate(DisplayedColumn displayedColumn, string[] parameters, EventContextArgs advancedDetails);

      /// <summary>
      /// Set once by the constructor. Every wrapper and every forwarded subscription uses this rule
      /// set.
      /// </summary>
      private TypedRuleSet typedRuleSet;
      public DisplayedColumnGlobal(TypedRuleSet typedRuleSet)
      {
         this.typedRuleSet= typedRuleSet;
      }

      /// <summary>
      /// Adapts a node-set handler signature (Node, NodeSetEventArgs) to EventDelegate. It carries
      /// the rule set so that each notification can build its typed objects.
      /// </summary>
      private struct _EventConvertor
      {
         private TypedRuleSet typedRuleSet;
         private EventDelegate function;
         public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
         {
            this.typedRuleSet= typedRuleSet;
            this.function= function;
         }
         /// <summary>
         /// Called by the node set for each notification. Each call builds a fresh DisplayedColumn
         /// and EventContextArgs, so handlers should not rely on getting the same instance twice.
         /// </summary>
         public void Perform(Node updatedNode, NodeSetEventArgs args)
         {
            // The cast assumes that every node raised by these node sets is a TreeNode. Any other
            // Node type throws InvalidCastException here, before the rule handler runs.
            function(DisplayedColumn.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
         }
      }

      /// <summary>
      /// Adapts node-set notifications to EventWithParametersDelegate. The parameters array is
      /// passed on exactly as args.Parameters holds it.
      /// </summary>
      private struct _EventWithParametersConvertor
      {
         private TypedRuleSet typedRuleSet;
         private EventWithParametersDelegate function;
         public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
         {
            this.typedRuleSet= typedRuleSet;
            this.function= function;
         }
         public void Perform(Node updatedNode, NodeSetEventArgs args)
         {
            // The same TreeNode cast as in _EventConvertor applies here, so a non-TreeNode node
            // fails before the handler runs.
            function(DisplayedColumn.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed before changes made to the displayed-column node
      /// </summary>
      public event EventDelegate BeforeChange
      {
         // Hooks the rule into the BeforeChange event of the displayed-column node set itself. The
         // attribute-specific Before events below hook into separate node sets instead.
         add
         {
            typedRuleSet.Structure.DisplayedColumn.BeforeChange+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn.BeforeChange-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed before deletion of the displayed-column node
      /// </summary>
      public event EventDelegate BeforeDelete
      {
         add
         {
            typedRuleSet.Structure.DisplayedColumn.BeforeDelete+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn.BeforeDelete-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed before the machine gives the left column to be displayed the next column to display
      /// </summary>
      public event EventDelegate BeforeUpdatePreviousDisplayedColumn
      {
         // PreviousDisplayedColumn has its own node set, so this fires for that attribute and not
         // through DisplayedColumn.BeforeChange.
         add
         {
            typedRuleSet.Structure.DisplayedColumn__PreviousDisplayedColumn.BeforeChange+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn__PreviousDisplayedColumn.BeforeChange-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed before the machine gives the text-alignment to the component of a cell under the column-group whose this cell is a child
      /// </summary>
      public event EventDelegate BeforeUpdateTextAlignment
      {
         // TextAlignment is raised by its own attribute node set, separately from the column-level
         // BeforeChange.
         add
         {
            typedRuleSet.Structure.DisplayedColumn__TextAlignment.BeforeChange+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn__TextAlignment.BeforeChange-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed before the machine gives the text-style to the component of a cell under the column-group whose this cell is a child
      /// </summary>
      public event EventDelegate BeforeUpdateTextStyle
      {
         add
         {
            typedRuleSet.Structure.DisplayedColumn__TextStyle.BeforeChange+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn__TextStyle.BeforeChange-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed before the machine gives the used-for-header-and-name-text-alignment to the component of a cell under the column-group whose this cell is a child
      /// </summary>
      public event EventDelegate BeforeUpdateUsedForHeaderAndNameTextAlignment
      {
         // The header-and-name alignment is a separate attribute node set from TextAlignment.
         // Subscribing to one does not catch changes to the other.
         add
         {
            typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextAlignment.BeforeChange+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextAlignment.BeforeChange-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed before the machine gives the used-for-header-and-name-text-style to the component of a cell under the column-group whose this cell is a child
      /// </summary>
      public event EventDelegate BeforeUpdateUsedForHeaderAndNameTextStyle
      {
         // The header-and-name style is a separate attribute node set from TextStyle. Each needs
         // its own subscription.
         add
         {
            typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextStyle.BeforeChange+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextStyle.BeforeChange-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed after the machine has modified a displayed-column node
      /// </summary>
      public event EventDelegate AfterChange
      {
         // Column-level after-change notification, raised on the DisplayedColumn node set.
         add
         {
            typedRuleSet.Structure.DisplayedColumn.AfterChange+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn.AfterChange-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed after the machine has created a displayed-column node
      /// </summary>
      public event EventDelegate AfterInsert
      {
         // Raised once a displayed-column node exists, so the DisplayedColumn passed to the
         // handler wraps the newly created node.
         add
         {
            typedRuleSet.Structure.DisplayedColumn.AfterInsert+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn.AfterInsert-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed after the machine has deleted a displayed-column node
      /// </summary>
      public event EventDelegate AfterDelete
      {
         // Raised after removal. The wrapped node is the one that was deleted.
         add
         {
            typedRuleSet.Structure.DisplayedColumn.AfterDelete+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn.AfterDelete-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed after the machine has given a left column to be displayed the next column to display
      /// </summary>
      public event EventDelegate AfterUpdatePreviousDisplayedColumn
      {
         // For attribute node sets, the after-change notification is exposed as OnChange rather
         // than AfterChange. The Update events below all map to OnChange for this reason.
         add
         {
            typedRuleSet.Structure.DisplayedColumn__PreviousDisplayedColumn.OnChange+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn__PreviousDisplayedColumn.OnChange-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed after the machine has given a text-alignment to the component of a cell under the column-group whose this cell is a child
      /// </summary>
      public event EventDelegate AfterUpdateTextAlignment
      {
         // Maps to OnChange of the TextAlignment node set, which is its after-change notification.
         add
         {
            typedRuleSet.Structure.DisplayedColumn__TextAlignment.OnChange+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn__TextAlignment.OnChange-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed after the machine has given a text-style to the component of a cell under the column-group whose this cell is a child
      /// </summary>
      public event EventDelegate AfterUpdateTextStyle
      {
         add
         {
            typedRuleSet.Structure.DisplayedColumn__TextStyle.OnChange+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn__TextStyle.OnChange-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed after the machine has given a used-for-header-and-name-text-alignment to the component of a cell under the column-group whose this cell is a child
      /// </summary>
      public event EventDelegate AfterUpdateUsedForHeaderAndNameTextAlignment
      {
         add
         {
            typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextAlignment.OnChange+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextAlignment.OnChange-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed after the machine has given a used-for-header-and-name-text-style to the component of a cell under the column-group whose this cell is a child
      /// </summary>
      public event EventDelegate AfterUpdateUsedForHeaderAndNameTextStyle
      {
         add
         {
            typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextStyle.OnChange+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextStyle.OnChange-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed (just after all "after-change" events) after the machine has modified a displayed-column node
      /// </summary>
      public event EventDelegate JustAfterChange
      {
         // Subscribes to JustAfterChange, which runs after all after-change handlers. Use it when
         // a rule must see the results of the other after-change rules.
         add
         {
            typedRuleSet.Structure.DisplayedColumn.JustAfterChange+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn.JustAfterChange-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed (just after all "after-change" events) after the machine has created a displayed-column node
      /// </summary>
      public event EventDelegate JustAfterInsert
      {
         // JustAfterInsert runs after all after-change handlers for the created node.
         add
         {
            typedRuleSet.Structure.DisplayedColumn.JustAfterInsert+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn.JustAfterInsert-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed (just after all "after-change" events) after the machine has deleted a displayed-column node
      /// </summary>
      public event EventDelegate JustAfterDelete
      {
         // JustAfterDelete runs after all after-change handlers for the deleted node.
         add
         {
            typedRuleSet.Structure.DisplayedColumn.JustAfterDelete+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn.JustAfterDelete-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed (just after all "after-change" events) after the machine has given a left column to be displayed the next column to display
      /// </summary>
      public event EventDelegate JustAfterUpdatePreviousDisplayedColumn
      {
         // For attribute node sets, JustAfterChange follows their OnChange handlers, matching the
         // column-level ordering.
         add
         {
            typedRuleSet.Structure.DisplayedColumn__PreviousDisplayedColumn.JustAfterChange+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn__PreviousDisplayedColumn.JustAfterChange-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed (just after all "after-change" events) after the machine has given a text-alignment to the component of a cell under the column-group whose this cell is a child
      /// </summary>
      public event EventDelegate JustAfterUpdateTextAlignment
      {
         add
         {
            typedRuleSet.Structure.DisplayedColumn__TextAlignment.JustAfterChange+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn__TextAlignment.JustAfterChange-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed (just after all "after-change" events) after the machine has given a text-style to the component of a cell under the column-group whose this cell is a child
      /// </summary>
      public event EventDelegate JustAfterUpdateTextStyle
      {
         add
         {
            typedRuleSet.Structure.DisplayedColumn__TextStyle.JustAfterChange+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn__TextStyle.JustAfterChange-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed (just after all "after-change" events) after the machine has given a used-for-header-and-name-text-alignment to the component of a cell under the column-group whose this cell is a child
      /// </summary>
      public event EventDelegate JustAfterUpdateUsedForHeaderAndNameTextAlignment
      {
         add
         {
            typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextAlignment.JustAfterChange+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextAlignment.JustAfterChange-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

      /// <summary   xml:lang="en">
      /// Event executed (just after all "after-change" events) after the machine has given a used-for-header-and-name-text-style to the component of a cell under the column-group whose this cell is a child
      /// </summary>
      public event EventDelegate JustAfterUpdateUsedForHeaderAndNameTextStyle
      {
         add
         {
            typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextStyle.JustAfterChange+= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
         remove
         {
            typedRuleSet.Structure.DisplayedColumn__UsedForHeaderAndNameTextStyle.JustAfterChange-= (new _EventConvertor(typedRuleSet, value)).Perform;
         }
      }

   }
}
