/*
 * Turns the untyped node-set events of a rule set's structure into typed events for two kinds of
 * entries, ModeLinkKind and ModeKind. Each global object keeps the TypedRuleSet passed to its
 * constructor and uses it for every subscription. An add accessor wraps the caller's handler in a
 * small convertor struct and attaches that struct's Perform method to the matching event on
 * typedRuleSet.Structure. A remove accessor builds another convertor and detaches its Perform.
 * When the structure raises an event, Perform casts the changed node to TreeNode, builds the typed
 * entry, wraps the raw NodeSetEventArgs in an EventContextArgs, and calls the handler.
 */
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
/// <summary>
/// Exposes typed events for ModeLinkKind entries. Whole-entry events use
/// typedRuleSet.Structure.ModeLinkKind. The BaseLinkKind, InsertDirectCores and DeleteDirectCores
/// events use the separate per-field structures named ModeLinkKind__ followed by the field name.
/// </summary>
public class ModeLinkKindGlobal : __TypedRuleSetGlobal
{
    /// <summary>
    /// Rule set whose Structure supplies every underlying event and which is handed to each
    /// convertor. It is read on each add and remove, so if it is null, that accessor throws
    /// NullReferenceException.
    /// </summary>
    private TypedRuleSet typedRuleSet;

    /// <summary>
    /// Only stores the rule set; nothing is attached to the structure until a caller subscribes to
    /// one of the events.
    /// </summary>
    public ModeLinkKindGlobal(TypedRuleSet typedRuleSet)
    {
     this.typedRuleSet = typedRuleSet;
    }

    /// <summary>
    /// Handler shape for events that carry only the changed entry. advancedDetails wraps the raw
    /// event arguments together with the rule set.
    /// </summary>
    public delegate void EventDelegate (ModeLinkKind modeLinkKind, EventContextArgs advancedDetails);

    /// <summary>
    /// Raised before an entry changes. The handler is attached through a new _EventConvertor, so it
    /// receives a typed ModeLinkKind rather than the raw node.
    /// </summary>
    public event EventDelegate BeforeChange
    {
        add
        {
            // Attaching Perform from a struct instance boxes that copy of the convertor as the
            // delegate's target.
            typedRuleSet.Structure.ModeLinkKind.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            // Builds a second convertor with the same rule set and handler, and removes its
            // Perform from the same event the add accessor used.
            typedRuleSet.Structure.ModeLinkKind.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    public event EventDelegate BeforeDelete
    {
        add
        {
            typedRuleSet.Structure.ModeLinkKind.BeforeDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeLinkKind.BeforeDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    /// <summary>
    /// Field-level before event. It hooks BeforeChange on the BaseLinkKind field structure rather
    /// than on the entry structure, so handlers see changes raised on that field's structure.
    /// </summary>
    public event EventDelegate BeforeUpdateBaseLinkKind
    {
        add
        {
            typedRuleSet.Structure.ModeLinkKind__BaseLinkKind.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeLinkKind__BaseLinkKind.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    /// <summary>
    /// Handler shape for the InsertDirectCores and DeleteDirectCores events. These also pass along
    /// the string array taken from NodeSetEventArgs.Parameters.
    /// </summary>
    public delegate void EventWithParametersDelegate (ModeLinkKind modeLinkKind, string[] parameters, EventContextArgs advancedDetails);

    /// <summary>
    /// Uses _EventWithParametersConvertor because this handler also needs the parameters array.
    /// </summary>
    public event EventWithParametersDelegate BeforeUpdateInsertDirectCores
    {
        add
        {
            typedRuleSet.Structure.ModeLinkKind__InsertDirectCores.BeforeChange += (new _EventWithParametersConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeLinkKind__InsertDirectCores.BeforeChange -= (new _EventWithParametersConvertor(typedRuleSet, value)).Perform;
        }
    }

    public event EventWithParametersDelegate BeforeUpdateDeleteDirectCores
    {
        add
        {
            typedRuleSet.Structure.ModeLinkKind__DeleteDirectCores.BeforeChange += (new _EventWithParametersConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeLinkKind__DeleteDirectCores.BeforeChange -= (new _EventWithParametersConvertor(typedRuleSet, value)).Perform;
        }
    }

    /// <summary>
    /// Whole-entry After events attach to AfterChange, AfterInsert and AfterDelete of the entry
    /// structure. The field-level After events below attach to OnChange of their field structure
    /// instead.
    /// </summary>
    public event EventDelegate AfterChange
    {
        add
        {
            typedRuleSet.Structure.ModeLinkKind.AfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeLinkKind.AfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    public event EventDelegate AfterInsert
    {
        add
        {
            typedRuleSet.Structure.ModeLinkKind.AfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeLinkKind.AfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    public event EventDelegate AfterDelete
    {
        add
        {
            typedRuleSet.Structure.ModeLinkKind.AfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeLinkKind.AfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    /// <summary>
    /// Maps to OnChange, not AfterChange, of the BaseLinkKind field structure. The same pairing
    /// holds for every field-level After event in both classes.
    /// </summary>
    public event EventDelegate AfterUpdateBaseLinkKind
    {
        add
        {
            typedRuleSet.Structure.ModeLinkKind__BaseLinkKind.OnChange += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeLinkKind__BaseLinkKind.OnChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    public event EventWithParametersDelegate AfterUpdateInsertDirectCores
    {
        add
        {
            typedRuleSet.Structure.ModeLinkKind__InsertDirectCores.OnChange += (new _EventWithParametersConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeLinkKind__InsertDirectCores.OnChange -= (new _EventWithParametersConvertor(typedRuleSet, value)).Perform;
        }
    }

    public event EventWithParametersDelegate AfterUpdateDeleteDirectCores
    {
        add
        {
            typedRuleSet.Structure.ModeLinkKind__DeleteDirectCores.OnChange += (new _EventWithParametersConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeLinkKind__DeleteDirectCores.OnChange -= (new _EventWithParametersConvertor(typedRuleSet, value)).Perform;
        }
    }

    /// <summary>
    /// JustAfter events attach to the JustAfter events of the same structures, both for the whole
    /// entry and for each field.
    /// </summary>
    public event EventDelegate JustAfterChange
    {
        add
        {
            typedRuleSet.Structure.ModeLinkKind.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeLinkKind.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    public event EventDelegate JustAfterInsert
    {
        add
        {
            typedRuleSet.Structure.ModeLinkKind.JustAfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeLinkKind.JustAfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    public event EventDelegate JustAfterDelete
    {
        add
        {
            typedRuleSet.Structure.ModeLinkKind.JustAfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeLinkKind.JustAfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    public event EventDelegate JustAfterUpdateBaseLinkKind
    {
        add
        {
            typedRuleSet.Structure.ModeLinkKind__BaseLinkKind.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeLinkKind__BaseLinkKind.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    public event EventWithParametersDelegate JustAfterUpdateInsertDirectCores
    {
        add
        {
            typedRuleSet.Structure.ModeLinkKind__InsertDirectCores.JustAfterChange += (new _EventWithParametersConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeLinkKind__InsertDirectCores.JustAfterChange -= (new _EventWithParametersConvertor(typedRuleSet, value)).Perform;
        }
    }

    public event EventWithParametersDelegate JustAfterUpdateDeleteDirectCores
    {
        add
        {
            typedRuleSet.Structure.ModeLinkKind__DeleteDirectCores.JustAfterChange += (new _EventWithParametersConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeLinkKind__DeleteDirectCores.JustAfterChange -= (new _EventWithParametersConvertor(typedRuleSet, value)).Perform;
        }
    }

    /// <summary>
    /// Holds the rule set and the caller's handler so that a method with the node-set event
    /// signature can call a handler with the typed signature. Being a struct, each accessor call
    /// makes its own independent copy.
    /// </summary>
    private struct _EventConvertor
    {
        private TypedRuleSet typedRuleSet;
        private EventDelegate function;

        public _EventConvertor (TypedRuleSet typedRuleSet, EventDelegate function)
        {
         this.typedRuleSet = typedRuleSet;
         this.function = function;
        }

        /// <summary>
        /// Casts the node to TreeNode, which throws InvalidCastException for any other Node type.
        /// It then passes the node with the rule set to ModeLinkKind.New to get the typed entry.
        /// The raw args are wrapped with the rule set in a fresh EventContextArgs on every call.
        /// </summary>
        public void Perform (Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
        {
            function(ModeLinkKind.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
        }
    }

    private struct _EventWithParametersConvertor
    {
        private TypedRuleSet typedRuleSet;
        private EventWithParametersDelegate function;

        public _EventWithParametersConvertor (TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
        {
         this.typedRuleSet = typedRuleSet;
         this.function = function;
        }

        /// <summary>
        /// Does the same conversion as _EventConvertor.Perform, and also passes args.Parameters as
        /// the second argument without copying or checking it.
        /// </summary>
        public void Perform (Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
        {
            function(ModeLinkKind.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
        }
    }
}


/// <summary>
/// Typed events for ModeKind entries, wired the same way as ModeLinkKindGlobal. Implemented is the
/// one field here that has its own Before, After and JustAfter events.
/// </summary>
public class ModeKindGlobal : __TypedRuleSetGlobal
{
    /// <summary>
    /// Rule set whose Structure supplies the ModeKind and ModeKind__Implemented events. A null
    /// value makes every add and remove throw NullReferenceException.
    /// </summary>
    private TypedRuleSet typedRuleSet;

    public ModeKindGlobal(TypedRuleSet typedRuleSet)
    {
     this.typedRuleSet = typedRuleSet;
    }

    public delegate void EventDelegate (ModeKind modeKind, EventContextArgs advancedDetails);

    public event EventDelegate BeforeChange
    {
        add
        {
            // Same wiring as ModeLinkKindGlobal.BeforeChange, but on the ModeKind entry structure.
            typedRuleSet.Structure.ModeKind.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeKind.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    public event EventDelegate BeforeDelete
    {
        add
        {
            typedRuleSet.Structure.ModeKind.BeforeDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeKind.BeforeDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    /// <summary>
    /// Hooks BeforeChange on the ModeKind__Implemented field structure rather than on the entry
    /// structure.
    /// </summary>
    public event EventDelegate BeforeUpdateImplemented
    {
        add
        {
            typedRuleSet.Structure.ModeKind__Implemented.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeKind__Implemented.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    public event EventDelegate AfterChange
    {
        add
        {
            typedRuleSet.Structure.ModeKind.AfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeKind.AfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    public event EventDelegate AfterInsert
    {
        add
        {
            typedRuleSet.Structure.ModeKind.AfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeKind.AfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    public event EventDelegate AfterDelete
    {
        add
        {
            typedRuleSet.Structure.ModeKind.AfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeKind.AfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    /// <summary>
    /// The After stage for the Implemented field goes through OnChange of its field structure,
    /// matching the pairing used for ModeLinkKind fields.
    /// </summary>
    public event EventDelegate AfterUpdateImplemented
    {
        add
        {
            typedRuleSet.Structure.ModeKind__Implemented.OnChange += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeKind__Implemented.OnChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    public event EventDelegate JustAfterChange
    {
        add
        {
            typedRuleSet.Structure.ModeKind.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeKind.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    public event EventDelegate JustAfterInsert
    {
        add
        {
            typedRuleSet.Structure.ModeKind.JustAfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeKind.JustAfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    public event EventDelegate JustAfterDelete
    {
        add
        {
            typedRuleSet.Structure.ModeKind.JustAfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeKind.JustAfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    /// <summary>
    /// Attaches to JustAfterChange of the Implemented field structure.
    /// </summary>
    public event EventDelegate JustAfterUpdateImplemented
    {
        add
        {
            typedRuleSet.Structure.ModeKind__Implemented.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
        }

        remove
        {
            typedRuleSet.Structure.ModeKind__Implemented.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
        }
    }

    /// <summary>
    /// Differs from the ModeLinkKind convertor only in how the typed entry is made: it comes from
    /// _InterfaceManager.KindNew instead of a New method on the entry type.
    /// </summary>
    private struct _EventConvertor
    {
        private TypedRuleSet typedRuleSet;
        private EventDelegate function;

        public _EventConvertor (TypedRuleSet typedRuleSet, EventDelegate function)
        {
         this.typedRuleSet = typedRuleSet;
         this.function = function;
        }

        public void Perform (Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
        {
            // The result of _InterfaceManager.KindNew is cast to ModeKind. If that call returns an
            // object of another type, the cast throws InvalidCastException before the handler
            // runs. The node itself must also be a TreeNode, or the earlier cast throws.
            function((ModeKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
        }
    }

    public delegate void EventWithParametersDelegate (ModeKind modeKind, string[] parameters, EventContextArgs advancedDetails);

    private struct _EventWithParametersConvertor
    {
        private TypedRuleSet typedRuleSet;
        private EventWithParametersDelegate function;

        public _EventWithParametersConvertor (TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
        {
         this.typedRuleSet = typedRuleSet;
         this.function = function;
        }

        public void Perform (Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
        {
            function((ModeKind)_InterfaceManager.KindNew(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
        }
    }

}



}
