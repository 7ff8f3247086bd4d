  /*
   * Publishes the way-vertex events and node-list expressions of one rule set in typed form. Two
   * node-list expressions, for previous and next one-to-one vertices, are built on first read and
   * then cached. The untyped events of the way-vertex structure and of its per-attribute
   * sub-structures are exposed again as events that carry a typed WayVertex. No handler is stored
   * here: each add or remove wraps the handler in a converter struct and forwards that struct's
   * Perform to the matching structure event. When the structure raises, Perform turns the raw node
   * into a WayVertex and the raw arguments into EventContextArgs before calling the handler.
   */
  namespace Norrizo.Ralvivia.TypedRuleSet.Global
  {
    using Expression;
    using WritableNodeSet;

  public class WayVertexGlobal : __TypedRuleSetGlobal
  {
    #region Fields
    /// <summary>
    /// The rule set that every expression, converter and forwarded event is resolved against. It is
    /// assigned only by the constructor, so all members of one instance always work on the same
    /// rule set.
    /// </summary>
    private TypedRuleSet typedRuleSet;
    #endregion Fields

    #region Constructor

    /// <summary>
    /// Nothing is built or subscribed here. The expressions are created on first read, and each
    /// event reaches into typedRuleSet.Structure only at the moment a handler is added or removed.
    /// </summary>
    public WayVertexGlobal(TypedRuleSet typedRuleSet)
    {
      this.typedRuleSet = typedRuleSet;
    }

    #endregion Constructor

    #region NodeListSourceExpression

    /// <summary>
    /// Null until PreviousOneToOneVerticesExpression is first read, then kept for the life of this
    /// object.
    /// </summary>
    NodeListSourceExpression previousOneToOneVerticesExpression;
    internal NodeListSourceExpression PreviousOneToOneVerticesExpression
    {
      get
      {
        // The null check makes the expression get built once per instance, and later reads return
        // that same object. The parser call and both kind lookups therefore happen only on that
        // first read.
        if (previousOneToOneVerticesExpression == null)
        {
          // The constructor takes the rule set's expression parser, the expression text, and the
          // WayVertex and Vertex kinds. Both kinds are found by name in the writable node set when
          // this line runs.
          previousOneToOneVerticesExpression =
          new NodeListSourceExpression(
            typedRuleSet.ExpressionParser,
            "sourceWayVertex.PreviousOneToOneVertices",
            typedRuleSet.WritableNodeSet.FindKind("WayVertex"),
            typedRuleSet.WritableNodeSet.FindKind("Vertex"));
        }
        return previousOneToOneVerticesExpression;
      }
    }

    /// <summary>
    /// Same lazy scheme as the previous-vertices field but with its own cache, so each of the two
    /// expressions is built at most once and independently of the other.
    /// </summary>
    NodeListSourceExpression nextOneToOneVerticesExpression;
    internal NodeListSourceExpression NextOneToOneVerticesExpression
    {
      get
      {
        if (nextOneToOneVerticesExpression == null)
        {
          // Differs from the previous-vertices expression only in its text. The parser and both
          // kind lookups are identical.
          nextOneToOneVerticesExpression =
          new NodeListSourceExpression(
            typedRuleSet.ExpressionParser,
            "sourceWayVertex.NextOneToOneVertices",
            typedRuleSet.WritableNodeSet.FindKind("WayVertex"),
            typedRuleSet.WritableNodeSet.FindKind("Vertex"));
        }
        return nextOneToOneVerticesExpression;
      }
    }
    #endregion NodeListSourceExpression

    #region Events
    /// <summary>
    /// Handler shape for events that carry no parameters. The handler gets the typed vertex built
    /// from the raw node, plus an EventContextArgs that pairs the raw node-set arguments with this
    /// rule set.
    /// </summary>
    public delegate void EventDelegate(
      WayVertex wayVertex,
      EventContextArgs advancedDetails);

    /// <summary>
    /// Handler shape for the events of the five attributes whose raw arguments carry parameters.
    /// The array is the same reference that NodeSetEventArgs.Parameters returns, passed between the
    /// vertex and the context.
    /// </summary>
    public delegate void EventWithParametersDelegate(
      WayVertex wayVertex,
      string[] parameters,
      EventContextArgs advancedDetails);
    #endregion Events

    #region BeforeChange
    /// <summary>
    /// Forwards to BeforeChange on the whole way-vertex structure. The typed handler only lives
    /// there, inside a converter, so this class keeps no delegate list of its own.
    /// </summary>
    public event EventDelegate BeforeChange
    {
      add
      {
        // A fresh converter wraps the handler. The structure's event holds the converter's
        // Perform, whose signature matches the raw node-set handler. Being a struct, the converter
        // is boxed when Perform becomes a delegate.
        this.typedRuleSet.Structure.WayVertex.BeforeChange +=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        // Removal builds another converter around the same handler and hands its Perform to the
        // structure's remove accessor, mirroring the add path.
        this.typedRuleSet.Structure.WayVertex.BeforeChange -=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion BeforeChange

    #region BeforeDelete
    /// <summary>
    /// Same forwarding as BeforeChange, but to BeforeDelete on the whole way-vertex structure.
    /// </summary>
    public event EventDelegate BeforeDelete
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex.BeforeDelete +=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex.BeforeDelete -=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion BeforeDelete

    #region BeforeUpdateViewsAreReadonly
    /// <summary>
    /// Attribute-level event. It goes to BeforeChange on the ViewsAreReadonly sub-structure, not on
    /// the whole way-vertex structure, so it is raised only through that sub-structure.
    /// </summary>
    public event EventDelegate BeforeUpdateViewsAreReadonly
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__ViewsAreReadonly.BeforeChange +=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__ViewsAreReadonly.BeforeChange -=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion BeforeUpdateViewsAreReadonly

    #region BeforeUpdateFavoriteWrappingWayVertex
    /// <summary>
    /// Forwards to BeforeChange of the FavoriteWrappingWayVertex sub-structure, using the converter
    /// without parameters.
    /// </summary>
    public event EventDelegate BeforeUpdateFavoriteWrappingWayVertex
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__FavoriteWrappingWayVertex.BeforeChange +=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__FavoriteWrappingWayVertex.BeforeChange -=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion BeforeUpdateFavoriteWrappingWayVertex

    #region BeforeUpdateTargetWayVertex
    /// <summary>
    /// Forwards to BeforeChange of the TargetWayVertex sub-structure, again through the converter
    /// without parameters.
    /// </summary>
    public event EventDelegate BeforeUpdateTargetWayVertex
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__TargetWayVertex.BeforeChange +=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__TargetWayVertex.BeforeChange -=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion BeforeUpdateTargetWayVertex

    #region BeforeUpdateBuildChildrenWays
    /// <summary>
    /// From this event on, the attribute events use _EventWithParametersConvertor, so handlers also
    /// receive the parameter array. The underlying event is BeforeChange of the BuildChildrenWays
    /// sub-structure.
    /// </summary>
    public event EventWithParametersDelegate BeforeUpdateBuildChildrenWays
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__BuildChildrenWays.BeforeChange +=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__BuildChildrenWays.BeforeChange -=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion BeforeUpdateBuildChildrenWays

    #region BeforeUpdateCreateDefaultView
    /// <summary>
    /// Forwards to BeforeChange of the CreateDefaultView sub-structure, passing parameters.
    /// </summary>
    public event EventWithParametersDelegate BeforeUpdateCreateDefaultView
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__CreateDefaultView.BeforeChange +=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__CreateDefaultView.BeforeChange -=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion BeforeUpdateCreateDefaultView

    #region BeforeUpdateCreateDefaultModeViews
    /// <summary>
    /// Forwards to BeforeChange of the CreateDefaultModeViews sub-structure, passing parameters.
    /// </summary>
    public event EventWithParametersDelegate BeforeUpdateCreateDefaultModeViews
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__CreateDefaultModeViews.BeforeChange +=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__CreateDefaultModeViews.BeforeChange -=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion BeforeUpdateCreateDefaultModeViews

    #region BeforeUpdateCreatePrintingWays
    /// <summary>
    /// Forwards to BeforeChange of the CreatePrintingWays sub-structure, passing parameters.
    /// </summary>
    public event EventWithParametersDelegate BeforeUpdateCreatePrintingWays
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__CreatePrintingWays.BeforeChange +=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__CreatePrintingWays.BeforeChange -=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion BeforeUpdateCreatePrintingWays

    #region BeforeUpdateCloneWays
    /// <summary>
    /// Forwards to BeforeChange of the CloneWays sub-structure, passing parameters.
    /// </summary>
    public event EventWithParametersDelegate BeforeUpdateCloneWays
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__CloneWays.BeforeChange +=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__CloneWays.BeforeChange -=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion BeforeUpdateCloneWays

    #region AfterChange
    /// <summary>
    /// The After group maps to AfterChange, AfterInsert and AfterDelete on the whole structure,
    /// while its attribute variants map to OnChange of each sub-structure rather than to an
    /// AfterChange event.
    /// </summary>
    public event EventDelegate AfterChange
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex.AfterChange +=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex.AfterChange -=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion AfterChange

    #region AfterInsert
    /// <summary>
    /// Forwards to AfterInsert on the whole way-vertex structure, with the converter without
    /// parameters.
    /// </summary>
    public event EventDelegate AfterInsert
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex.AfterInsert +=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex.AfterInsert -=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion AfterInsert

    #region AfterDelete
    /// <summary>
    /// Forwards to AfterDelete on the whole way-vertex structure, with the converter without
    /// parameters.
    /// </summary>
    public event EventDelegate AfterDelete
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex.AfterDelete +=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex.AfterDelete -=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion AfterDelete

    #region AfterUpdateViewsAreReadonly
    /// <summary>
    /// The after-update event for ViewsAreReadonly goes to that sub-structure's OnChange, the
    /// counterpart of the BeforeChange used by BeforeUpdateViewsAreReadonly.
    /// </summary>
    public event EventDelegate AfterUpdateViewsAreReadonly
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__ViewsAreReadonly.OnChange +=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__ViewsAreReadonly.OnChange -=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion AfterUpdateViewsAreReadonly

    #region AfterUpdateFavoriteWrappingWayVertex
    /// <summary>
    /// Forwards to OnChange of the FavoriteWrappingWayVertex sub-structure.
    /// </summary>
    public event EventDelegate AfterUpdateFavoriteWrappingWayVertex
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__FavoriteWrappingWayVertex.OnChange +=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__FavoriteWrappingWayVertex.OnChange -=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion AfterUpdateFavoriteWrappingWayVertex

    #region AfterUpdateTargetWayVertex
    /// <summary>
    /// Forwards to OnChange of the TargetWayVertex sub-structure.
    /// </summary>
    public event EventDelegate AfterUpdateTargetWayVertex
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__TargetWayVertex.OnChange +=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__TargetWayVertex.OnChange -=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion AfterUpdateTargetWayVertex

    #region AfterUpdateBuildChildrenWays
    /// <summary>
    /// Forwards to OnChange of the BuildChildrenWays sub-structure. Handlers get the parameter
    /// array read from the raw arguments.
    /// </summary>
    public event EventWithParametersDelegate AfterUpdateBuildChildrenWays
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__BuildChildrenWays.OnChange +=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__BuildChildrenWays.OnChange -=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion AfterUpdateBuildChildrenWays

    #region AfterUpdateCreateDefaultView
    /// <summary>
    /// Forwards to OnChange of the CreateDefaultView sub-structure, passing parameters.
    /// </summary>
    public event EventWithParametersDelegate AfterUpdateCreateDefaultView
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__CreateDefaultView.OnChange +=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__CreateDefaultView.OnChange -=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion AfterUpdateCreateDefaultView

    #region AfterUpdateCreateDefaultModeViews
    /// <summary>
    /// Forwards to OnChange of the CreateDefaultModeViews sub-structure, passing parameters.
    /// </summary>
    public event EventWithParametersDelegate AfterUpdateCreateDefaultModeViews
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__CreateDefaultModeViews.OnChange +=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__CreateDefaultModeViews.OnChange -=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion AfterUpdateCreateDefaultModeViews

    #region AfterUpdateCreatePrintingWays
    /// <summary>
    /// Forwards to OnChange of the CreatePrintingWays sub-structure, passing parameters.
    /// </summary>
    public event EventWithParametersDelegate AfterUpdateCreatePrintingWays
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__CreatePrintingWays.OnChange +=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__CreatePrintingWays.OnChange -=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion AfterUpdateCreatePrintingWays

    #region AfterUpdateCloneWays
    /// <summary>
    /// Forwards to OnChange of the CloneWays sub-structure, passing parameters.
    /// </summary>
    public event EventWithParametersDelegate AfterUpdateCloneWays
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__CloneWays.OnChange +=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__CloneWays.OnChange -=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion AfterUpdateCloneWays

    #region JustAfterChange
    /// <summary>
    /// The JustAfter group forwards to JustAfterChange, JustAfterInsert and JustAfterDelete on the
    /// whole structure, and to JustAfterChange on each attribute sub-structure.
    /// </summary>
    public event EventDelegate JustAfterChange
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex.JustAfterChange +=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex.JustAfterChange -=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion JustAfterChange

    #region JustAfterInsert
    /// <summary>
    /// Forwards to JustAfterInsert on the whole way-vertex structure.
    /// </summary>
    public event EventDelegate JustAfterInsert
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex.JustAfterInsert +=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex.JustAfterInsert -=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion JustAfterInsert

    #region JustAfterDelete
    /// <summary>
    /// Forwards to JustAfterDelete on the whole way-vertex structure.
    /// </summary>
    public event EventDelegate JustAfterDelete
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex.JustAfterDelete +=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex.JustAfterDelete -=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion JustAfterDelete

    #region JustAfterUpdateViewsAreReadonly
    /// <summary>
    /// Forwards to JustAfterChange of the ViewsAreReadonly sub-structure, with the converter
    /// without parameters.
    /// </summary>
    public event EventDelegate JustAfterUpdateViewsAreReadonly
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__ViewsAreReadonly.JustAfterChange +=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__ViewsAreReadonly.JustAfterChange -=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion JustAfterUpdateViewsAreReadonly

    #region JustAfterUpdateFavoriteWrappingWayVertex
    /// <summary>
    /// Forwards to JustAfterChange of the FavoriteWrappingWayVertex sub-structure.
    /// </summary>
    public event EventDelegate JustAfterUpdateFavoriteWrappingWayVertex
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__FavoriteWrappingWayVertex.JustAfterChange +=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__FavoriteWrappingWayVertex.JustAfterChange -=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion JustAfterUpdateFavoriteWrappingWayVertex

    #region JustAfterUpdateTargetWayVertex
    /// <summary>
    /// Forwards to JustAfterChange of the TargetWayVertex sub-structure.
    /// </summary>
    public event EventDelegate JustAfterUpdateTargetWayVertex
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__TargetWayVertex.JustAfterChange +=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__TargetWayVertex.JustAfterChange -=
          new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion JustAfterUpdateTargetWayVertex

    #region JustAfterUpdateBuildChildrenWays
    /// <summary>
    /// Forwards to JustAfterChange of the BuildChildrenWays sub-structure, passing parameters.
    /// </summary>
    public event EventWithParametersDelegate JustAfterUpdateBuildChildrenWays
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__BuildChildrenWays.JustAfterChange +=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__BuildChildrenWays.JustAfterChange -=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion JustAfterUpdateBuildChildrenWays

    #region JustAfterUpdateCreateDefaultView
    /// <summary>
    /// Forwards to JustAfterChange of the CreateDefaultView sub-structure, passing parameters.
    /// </summary>
    public event EventWithParametersDelegate JustAfterUpdateCreateDefaultView
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__CreateDefaultView.JustAfterChange +=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__CreateDefaultView.JustAfterChange -=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion JustAfterUpdateCreateDefaultView

    #region JustAfterUpdateCreateDefaultModeViews
    /// <summary>
    /// Forwards to JustAfterChange of the CreateDefaultModeViews sub-structure, passing parameters.
    /// </summary>
    public event EventWithParametersDelegate JustAfterUpdateCreateDefaultModeViews
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__CreateDefaultModeViews.JustAfterChange +=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__CreateDefaultModeViews.JustAfterChange -=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion JustAfterUpdateCreateDefaultModeViews

    #region JustAfterUpdateCreatePrintingWays
    /// <summary>
    /// Forwards to JustAfterChange of the CreatePrintingWays sub-structure, passing parameters.
    /// </summary>
    public event EventWithParametersDelegate JustAfterUpdateCreatePrintingWays
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__CreatePrintingWays.JustAfterChange +=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__CreatePrintingWays.JustAfterChange -=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion JustAfterUpdateCreatePrintingWays

    #region JustAfterUpdateCloneWays
    /// <summary>
    /// Forwards to JustAfterChange of the CloneWays sub-structure. It is the last of the five
    /// attributes that use the converter with parameters.
    /// </summary>
    public event EventWithParametersDelegate JustAfterUpdateCloneWays
    {
      add
      {
        this.typedRuleSet.Structure.WayVertex__CloneWays.JustAfterChange +=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
      remove
      {
        this.typedRuleSet.Structure.WayVertex__CloneWays.JustAfterChange -=
          new _EventWithParametersConvertor(typedRuleSet, value).Perform;
      }
    }
    #endregion JustAfterUpdateCloneWays

    #region Converters

    /// <summary>
    /// Adapts a typed EventDelegate to the raw node-set handler signature. It holds only the rule
    /// set and the wrapped handler, both fixed by its constructor.
    /// </summary>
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
      /// Called by the structure's event with the raw node and arguments. It converts both into the
      /// typed form before invoking the wrapped handler.
      /// </summary>
      public void Perform(
        Norrizo.Ralvivia.WritableNodeSet.Node updatedNode,
        NodeSetEventArgs args)
      {
        // The raw node is cast to TreeNode and turned into a typed object by
        // _InterfaceManager.VertexNew, and that result is cast to WayVertex. Either cast throws
        // InvalidCastException if the runtime type does not fit. A new EventContextArgs is built
        // for each raised event.
        this.function(
          (WayVertex)_InterfaceManager.VertexNew(typedRuleSet,
            (TreeNode)updatedNode),
          new EventContextArgs(args, typedRuleSet));
      }
    }

    /// <summary>
    /// Same adapter as _EventConvertor, but for handlers that also take the parameter array from
    /// the raw arguments.
    /// </summary>
    private struct _EventWithParametersConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;

      public _EventWithParametersConvertor(
        TypedRuleSet typedRuleSet,
        EventWithParametersDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }

      /// <summary>
      /// Reached through the five attribute sub-structures that use the parameter handler shape.
      /// </summary>
      public void Perform(
        Norrizo.Ralvivia.WritableNodeSet.Node updatedNode,
        NodeSetEventArgs args)
      {
        // The array is read once from the raw arguments and passed along unchanged, between the
        // typed vertex and the context object.
        string[] parameters = args.Parameters;
        this.function(
          (WayVertex)_InterfaceManager.VertexNew(typedRuleSet,
            (TreeNode)updatedNode),
          parameters,
          new EventContextArgs(args, typedRuleSet));
      }
    }
    #endregion Converters
  }
}
