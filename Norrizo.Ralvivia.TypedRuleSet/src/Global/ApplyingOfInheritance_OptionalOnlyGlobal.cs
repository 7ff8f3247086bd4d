/*
 * Lets callers subscribe typed handlers to the change, insert and delete events of
 * ApplyingOfInheritance_OptionalOnly nodes. Each event accessor wraps the handler and the stored
 * rule set in a new _EventConvertor. It then adds or removes the convertor's Perform method on the
 * matching untyped event of typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly. When that
 * event fires, Perform turns the raw node and event arguments into a typed
 * ApplyingOfInheritance_OptionalOnly and an EventContextArgs before calling the handler.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
  public class ApplyingOfInheritance_OptionalOnlyGlobal : __TypedRuleSetGlobal
  {
    /// <summary>
    /// Handler shape for the typed events: it receives the wrapped node that changed and an
    /// EventContextArgs built from the node set's arguments and the rule set.
    /// </summary>
    public delegate void EventDelegate(ApplyingOfInheritance_OptionalOnly applyingOfInheritance_OptionalOnly, EventContextArgs advancedDetails);

    /// <summary>
    /// Same as EventDelegate plus the string parameters carried in the node set's event arguments;
    /// only _EventWithParametersConvertor makes calls of this shape.
    /// </summary>
    public delegate void EventWithParametersDelegate(ApplyingOfInheritance_OptionalOnly applyingOfInheritance_OptionalOnly, string[] parameters, EventContextArgs advancedDetails);

    /// <summary>
    /// Rule set whose Structure supplies the untyped events; every accessor reads it, and each
    /// convertor passes it on to the typed wrappers.
    /// </summary>
    private TypedRuleSet typedRuleSet;

    public ApplyingOfInheritance_OptionalOnlyGlobal(TypedRuleSet typedRuleSet)
    {
      this.typedRuleSet = typedRuleSet;
    }

    public event EventDelegate BeforeChange
    {
      // Perform is taken as a method group on a struct, so the delegate is bound to a boxed copy
      // of the convertor, and the rule set and handler inside it stay fixed after subscribing.
      add
      {
          typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly.BeforeChange += 
            new _EventConvertor(typedRuleSet, value).Perform;
      }
      // Removal builds a fresh convertor from the same rule set and handler and unsubscribes its
      // Perform from the same untyped event.
      remove
      {
        typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly.BeforeChange -= 
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

    public event EventDelegate BeforeDelete
    {
      add
      {
          typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly.BeforeDelete += 
            new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly.BeforeDelete -= 
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

    public event EventDelegate AfterChange
    {
      add
      {
          typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly.AfterChange += 
            new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly.AfterChange -= 
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

    public event EventDelegate AfterInsert
    {
      add
      {
          typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly.AfterInsert += 
            new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly.AfterInsert -= 
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

    public event EventDelegate AfterDelete
    {
      add
      {
          typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly.AfterDelete += 
            new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly.AfterDelete -= 
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

    public event EventDelegate JustAfterChange
    {
      add
      {
          typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly.JustAfterChange += 
            new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly.JustAfterChange -= 
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

    public event EventDelegate JustAfterInsert
    {
      add
      {
          typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly.JustAfterInsert += 
            new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly.JustAfterInsert -= 
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

    public event EventDelegate JustAfterDelete
    {
      add
      {
          typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly.JustAfterDelete += 
            new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        typedRuleSet.Structure.ApplyingOfInheritance_OptionalOnly.JustAfterDelete -= 
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
 
    private struct _EventConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;

      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      /// <summary>
      /// Called by the node set with the changed node. The cast to LinkNode throws
      /// InvalidCastException for any other node type, and the handler runs only after both the
      /// typed wrapper and the context arguments have been built.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        function(ApplyingOfInheritance_OptionalOnly.New(typedRuleSet, (LinkNode) updatedNode), 
          new EventContextArgs(args, typedRuleSet));
      }
    }

    private struct _EventWithParametersConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;

      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      /// <summary>
      /// Like _EventConvertor.Perform, but also hands args.Parameters to the handler as its string
      /// array.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        function(ApplyingOfInheritance_OptionalOnly.New(typedRuleSet, (LinkNode) updatedNode), args.Parameters, 
          new EventContextArgs(args, typedRuleSet));
      }
    }
  }
}
