/*
 * Typed list wrappers over rule-set entities: themes, state and property evaluators, SQL procedure
 * readers, SQL calls and sorting columns. Each derives from __TypedRuleSetObjectList and carries
 * the owning TypedRuleSet. Read properties walk the list in enumeration order. They either gather
 * one scalar per element into a new List<T>, or gather a referenced entity per element into a
 * UniqueLinkedList wrapped in another typed list that shares the same TypedRuleSet, so navigation
 * can be chained. SetXAcrossList methods assign one value to every element inside a
 * TypedRuleSetBuffer and call Send before the buffer is disposed. SortByX methods hand a
 * comparison to the base Sort and cast its result back to the concrete list type.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// Theme collection offering scalar projections, buffered bulk setters and sorts, plus
    /// navigation from themes to their config, icon, icon size, font family, colour, font style and
    /// image layout entities.
    /// </summary>
    public class Themes : __TypedRuleSetObjectList<Theme>
    {
        /// <summary>
        /// Both constructors only forward to the base. The UniqueLinkedList overload is the one the
        /// navigation getters in this file call, and the List overload accepts a plain list. Either
        /// way the TypedRuleSet given here is the one later passed to buffers and derived lists.
        /// </summary>
        internal Themes( TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<Theme> enumerator ) : base( typedRuleSet, enumerator )
        {
        }

        internal Themes( TypedRuleSet typedRuleSet, System.Collections.Generic.List<Theme> enumerator ) : base( typedRuleSet, enumerator )
        {
        }

        
        /// <summary>
        /// Each read builds a new UniqueLinkedList from every theme's Config in list order and
        /// wraps it in a Configs sharing this list's TypedRuleSet. An empty Themes yields an empty
        /// Configs. When several themes share one config, or a config is null, UniqueLinkedList.Add
        /// decides what is stored.
        /// </summary>
        public Configs Configs
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<Config> entities = new Norrizo.Tools.Common.UniqueLinkedList<Config>();
                foreach ( Theme theme in this )
                {
                    entities.Add( theme.Config );
                }
                return new Configs( typedRuleSet, entities );
            }
        }

        

        /// <summary>
        /// Returns a fresh list on every read, one entry per theme in enumeration order, so index i
        /// matches the i-th theme. Duplicate and null names are kept as they are. Editing the
        /// returned list renames no theme.
        /// </summary>
        public System.Collections.Generic.List<string> Names
        {
            get
            {
                System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                foreach ( Theme theme in this )
                {
                    values.Add( theme.Name );
                }
                return values;
            }
        }

        /// <summary>
        /// string.Compare is culture-sensitive and ranks null below any string, so unnamed themes
        /// come first. For names "beta", null and "Alpha" the order becomes null, "Alpha", "beta".
        /// The cast needs the base Sort to return a Themes instance, otherwise it throws
        /// InvalidCastException.
        /// </summary>
        public Themes SortByName()
        {
            return (Themes) Sort( ( theme1, theme2 ) => string.Compare( theme1.Name, theme2.Name ) );
        }

        /// <summary>
        /// Rank is a plain int, so every theme contributes a value and the list never holds null,
        /// unlike the font size lists below.
        /// </summary>
        public System.Collections.Generic.List<int> Ranks
        {
            get
            {
                System.Collections.Generic.List<int> values = new System.Collections.Generic.List<int>();
                foreach ( Theme theme in this )
                {
                    values.Add( theme.Rank );
                }
                return values;
            }
        }

        /// <summary>
        /// The buffer is created on this list's TypedRuleSet before any assignment, and Send is
        /// called only after the loop has finished. If a setter throws, the using block still
        /// disposes the buffer but Send is skipped. On an empty list the loop does nothing and Send
        /// still runs once.
        /// </summary>
        public void SetRankAcrossList( int value )
        {
            using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( typedRuleSet ) )
            {
                foreach ( Theme theme in this )
                {
                    theme.Rank = value;
                }
                // Send runs inside the using block, before Dispose at the closing brace, and only
                // when every assignment above succeeded.
                buffer.Send();
            }
        }

        public System.Collections.Generic.List<string> WindowTitles
        {
            get
            {
                System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                foreach ( Theme theme in this )
                {
                    values.Add( theme.WindowTitle );
                }
                return values;
            }
        }

        /// <summary>
        /// Every theme receives the identical string, null included. Send is issued once, after the
        /// last assignment, while the buffer is still open.
        /// </summary>
        public void SetWindowTitleAcrossList( string value )
        {
            using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( typedRuleSet ) )
            {
                foreach ( Theme theme in this )
                {
                    theme.WindowTitle = value;
                }
                buffer.Send();
            }
        }

        /// <summary>
        /// Uses the same culture-sensitive, null-first string.Compare as SortByName, so themes
        /// without a window title lead the result.
        /// </summary>
        public Themes SortByWindowTitle()
        {
            return (Themes) Sort( ( theme1, theme2 ) => string.Compare( theme1.WindowTitle, theme2.WindowTitle ) );
        }

        public System.Collections.Generic.List<string> TabPageTitles
        {
            get
            {
                System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                foreach ( Theme theme in this )
                {
                    values.Add( theme.TabPageTitle );
                }
                return values;
            }
        }

        /// <summary>
        /// Buffered like the other bulk setters. Passing null writes null into every theme's
        /// TabPageTitle before the single Send.
        /// </summary>
        public void SetTabPageTitleAcrossList( string value )
        {
            using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( typedRuleSet ) )
            {
                foreach ( Theme theme in this )
                {
                    theme.TabPageTitle = value;
                }
                buffer.Send();
            }
        }

        /// <summary>
        /// Nulls sort first and the cast back to Themes relies on the base Sort returning that
        /// type.
        /// </summary>
        public Themes SortByTabPageTitle()
        {
            return (Themes) Sort( ( theme1, theme2 ) => string.Compare( theme1.TabPageTitle, theme2.TabPageTitle ) );
        }

        /// <summary>
        /// Entries are int?, so a theme without a tree view font size contributes null rather than
        /// being skipped. The list length therefore always equals the theme count.
        /// </summary>
        public System.Collections.Generic.List<int?> TreeViewFontSizes
        {
            get
            {
                System.Collections.Generic.List<int?> values = new System.Collections.Generic.List<int?>();
                foreach ( Theme theme in this )
                {
                    values.Add( theme.TreeViewFontSize );
                }
                return values;
            }
        }

        /// <summary>
        /// Null is accepted and written to every theme, which clears the tree view font size on all
        /// of them in one buffered update.
        /// </summary>
        public void SetTreeViewFontSizeAcrossList( int? value )
        {
            using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( typedRuleSet ) )
            {
                foreach ( Theme theme in this )
                {
                    theme.TreeViewFontSize = value;
                }
                buffer.Send();
            }
        }

        /// <summary>
        /// Two equal sizes, including two nulls, compare as 0. A null size sorts before any number,
        /// and otherwise sizes are ordered numerically. For example, sizes 12, null, 9 become null,
        /// 9, 12. The == on int? is lifted, so null == null is true, and the &gt; test is reached
        /// only when both sides have values.
        /// </summary>
        public Themes SortByTreeViewFontSize()
        {
            return (Themes) Sort( ( theme1, theme2 ) =>
                theme1.TreeViewFontSize == theme2.TreeViewFontSize ? 0
                : ( theme1.TreeViewFontSize == null ? -1
                : ( theme2.TreeViewFontSize == null ? 1
                : ( theme1.TreeViewFontSize > theme2.TreeViewFontSize ? 1
                : -1 ) ) ) );
        }

        /// <summary>
        /// Each entry is the byte[] the theme's getter returns, possibly null. No copy is made
        /// here, so writing into an array changes whatever object that getter handed out.
        /// </summary>
        public System.Collections.Generic.List<byte[]> GridBackgroundImages
        {
            get
            {
                System.Collections.Generic.List<byte[]> values = new System.Collections.Generic.List<byte[]>();
                foreach ( Theme theme in this )
                {
                    values.Add( theme.GridBackgroundImage );
                }
                return values;
            }
        }

        /// <summary>
        /// The same array reference is passed to every theme's setter within one buffer, followed
        /// by a single Send. Passing null hands null to each setter. There is no sort for this
        /// property.
        /// </summary>
        public void SetGridBackgroundImageAcrossList( byte[] value )
        {
            using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( typedRuleSet ) )
            {
                foreach ( Theme theme in this )
                {
                    theme.GridBackgroundImage = value;
                }
                buffer.Send();
            }
        }

        /// <summary>
        /// One nullable size per theme in enumeration order, with nulls kept in place so indexes
        /// stay aligned with the themes.
        /// </summary>
        public System.Collections.Generic.List<int?> PropertyGridFontSizes
        {
            get
            {
                System.Collections.Generic.List<int?> values = new System.Collections.Generic.List<int?>();
                foreach ( Theme theme in this )
                {
                    values.Add( theme.PropertyGridFontSize );
                }
                return values;
            }
        }

        /// <summary>
        /// Null clears the property grid font size on every theme. Send follows the loop once,
        /// inside the using block.
        /// </summary>
        public void SetPropertyGridFontSizeAcrossList( int? value )
        {
            using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( typedRuleSet ) )
            {
                foreach ( Theme theme in this )
                {
                    theme.PropertyGridFontSize = value;
                }
                buffer.Send();
            }
        }

        /// <summary>
        /// Uses the same null-first numeric ordering as SortByTreeViewFontSize, applied to
        /// PropertyGridFontSize. For example, null, 10, null, 8 becomes null, null, 8, 10, with the
        /// two nulls comparing equal.
        /// </summary>
        public Themes SortByPropertyGridFontSize()
        {
            return (Themes) Sort( ( theme1, theme2 ) =>
                theme1.PropertyGridFontSize == theme2.PropertyGridFontSize ? 0
                : ( theme1.PropertyGridFontSize == null ? -1
                : ( theme2.PropertyGridFontSize == null ? 1
                : ( theme1.PropertyGridFontSize > theme2.PropertyGridFontSize ? 1
                : -1 ) ) ) );
        }

        
        /// <summary>
        /// Reads each theme's WindowIcon into a local, adds it in theme order, and wraps the result
        /// in an Icons list on the same TypedRuleSet.
        /// </summary>
        public Icons WindowIcons
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<Icon> entities = new Norrizo.Tools.Common.UniqueLinkedList<Icon>();
                foreach ( Theme theme in this )
                {
                    Icon icon = theme.WindowIcon;
                    entities.Add( icon );
                }
                return new Icons( typedRuleSet, entities );
            }
        }

        /// <summary>
        /// TreeViewIconSizes and PropertyGridIconSizes both return IconSizes built the same way.
        /// Only the theme property read in the loop tells them apart, so a mix-up between them
        /// would still compile.
        /// </summary>
        public IconSizes TreeViewIconSizes
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<IconSize> entities = new Norrizo.Tools.Common.UniqueLinkedList<IconSize>();
                foreach ( Theme theme in this )
                {
                    IconSize icon = theme.TreeViewIconSize;
                    entities.Add( icon );
                }
                return new IconSizes( typedRuleSet, entities );
            }
        }

        /// <summary>
        /// Collects the tree view font family of each theme into a FontFamilies list.
        /// PropertyGridFontFamilies further down follows the same pattern for the property grid.
        /// </summary>
        public FontFamilies TreeViewFontFamilies
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<FontFamily> entities = new Norrizo.Tools.Common.UniqueLinkedList<FontFamily>();
                foreach ( Theme theme in this )
                {
                    FontFamily icon = theme.TreeViewFontFamily;
                    entities.Add( icon );
                }
                return new FontFamilies( typedRuleSet, entities );
            }
        }

        /// <summary>
        /// TreeViewBackgroundColors and TreeViewDefaultForegroundColors both yield Colors. The loop
        /// body is the only place the two differ.
        /// </summary>
        public Colors TreeViewBackgroundColors
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<Color> entities = new Norrizo.Tools.Common.UniqueLinkedList<Color>();
                foreach ( Theme theme in this )
                {
                    Color icon = theme.TreeViewBackgroundColor;
                    entities.Add( icon );
                }
                return new Colors( typedRuleSet, entities );
            }
        }

        public Colors TreeViewDefaultForegroundColors
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<Color> entities = new Norrizo.Tools.Common.UniqueLinkedList<Color>();
                foreach ( Theme theme in this )
                {
                    Color icon = theme.TreeViewDefaultForegroundColor;
                    entities.Add( icon );
                }
                return new Colors( typedRuleSet, entities );
            }
        }

        /// <summary>
        /// Gathers each theme's tree view default font style into a FontStyles list on the shared
        /// TypedRuleSet.
        /// </summary>
        public FontStyles TreeViewDefaultFontStyles
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<FontStyle> entities = new Norrizo.Tools.Common.UniqueLinkedList<FontStyle>();
                foreach ( Theme theme in this )
                {
                    FontStyle icon = theme.TreeViewDefaultFontStyle;
                    entities.Add( icon );
                }
                return new FontStyles( typedRuleSet, entities );
            }
        }

        /// <summary>
        /// Yields a typed ImageLayouts list that can be navigated further, unlike
        /// GridBackgroundImages, which returns raw byte arrays.
        /// </summary>
        public ImageLayouts GridBackgroundImageLayouts
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<ImageLayout> entities = new Norrizo.Tools.Common.UniqueLinkedList<ImageLayout>();
                foreach ( Theme theme in this )
                {
                    ImageLayout icon = theme.GridBackgroundImageLayout;
                    entities.Add( icon );
                }
                return new ImageLayouts( typedRuleSet, entities );
            }
        }

        public IconSizes PropertyGridIconSizes
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<IconSize> entities = new Norrizo.Tools.Common.UniqueLinkedList<IconSize>();
                foreach ( Theme theme in this )
                {
                    IconSize icon = theme.PropertyGridIconSize;
                    entities.Add( icon );
                }
                return new IconSizes( typedRuleSet, entities );
            }
        }

        public FontFamilies PropertyGridFontFamilies
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<FontFamily> entities = new Norrizo.Tools.Common.UniqueLinkedList<FontFamily>();
                foreach ( Theme theme in this )
                {
                    FontFamily icon = theme.PropertyGridFontFamily;
                    entities.Add( icon );
                }
                return new FontFamilies( typedRuleSet, entities );
            }
        }

        /// <summary>
        /// The property grid colour getters mirror the tree view ones, reading the PropertyGrid
        /// members of each theme instead.
        /// </summary>
        public Colors PropertyGridBackgroundColors
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<Color> entities = new Norrizo.Tools.Common.UniqueLinkedList<Color>();
                foreach ( Theme theme in this )
                {
                    Color icon = theme.PropertyGridBackgroundColor;
                    entities.Add( icon );
                }
                return new Colors( typedRuleSet, entities );
            }
        }

        public Colors PropertyGridDefaultForegroundColors
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<Color> entities = new Norrizo.Tools.Common.UniqueLinkedList<Color>();
                foreach ( Theme theme in this )
                {
                    Color icon = theme.PropertyGridDefaultForegroundColor;
                    entities.Add( icon );
                }
                return new Colors( typedRuleSet, entities );
            }
        }

        public FontStyles PropertyGridDefaultFontStyles
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<FontStyle> entities = new Norrizo.Tools.Common.UniqueLinkedList<FontStyle>();
                foreach ( Theme theme in this )
                {
                    FontStyle icon = theme.PropertyGridDefaultFontStyle;
                    entities.Add( icon );
                }
                return new FontStyles( typedRuleSet, entities );
            }
        }

    }
    
    /// <summary>
    /// Collection of StateEvaluator entities. It navigates to their actions and properties,
    /// projects StateParentNode, ValueSettingOrder and SetOnlyOncePerTransaction, and updates them
    /// in bulk.
    /// </summary>
    public class StateEvaluators : __TypedRuleSetObjectList<StateEvaluator>
    {
        internal StateEvaluators( TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<StateEvaluator> enumerator ) : base( typedRuleSet, enumerator )
        {
        }

        internal StateEvaluators( TypedRuleSet typedRuleSet, System.Collections.Generic.List<StateEvaluator> enumerator ) : base( typedRuleSet, enumerator )
        {
        }

        
        /// <summary>
        /// Builds an InsertingUpdatingOutgoingNodeActions list from each evaluator's action in list
        /// order. PropertyEvaluators has an identical getter, so both evaluator kinds lead to the
        /// same action list type.
        /// </summary>
        public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<InsertingUpdatingOutgoingNodeAction> entities = new Norrizo.Tools.Common.UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();
                foreach ( StateEvaluator stateEvaluator in this )
                {
                    entities.Add( stateEvaluator.InsertingUpdatingOutgoingNodeAction );
                }
                return new InsertingUpdatingOutgoingNodeActions( typedRuleSet, entities );
            }
        }

        

        /// <summary>
        /// Each evaluator's Property is added in enumeration order, and the resulting Properties
        /// list shares this list's TypedRuleSet.
        /// </summary>
        public Properties Properties
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<Property> entities = new Norrizo.Tools.Common.UniqueLinkedList<Property>();
                foreach ( StateEvaluator stateEvaluator in this )
                {
                    entities.Add( stateEvaluator.Property );
                }
                return new Properties( typedRuleSet, entities );
            }
        }

        

        /// <summary>
        /// One string per evaluator, nulls kept, in the same order as this list.
        /// </summary>
        public System.Collections.Generic.List<string> StateParentNodes
        {
            get
            {
                System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                foreach ( StateEvaluator stateEvaluator in this )
                {
                    values.Add( stateEvaluator.StateParentNode );
                }
                return values;
            }
        }

        /// <summary>
        /// Writes the same parent node string into every evaluator during one buffered update. Send
        /// is called once after the loop and is skipped if any setter throws.
        /// </summary>
        public void SetStateParentNodeAcrossList( string value )
        {
            using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( typedRuleSet ) )
            {
                foreach ( StateEvaluator stateEvaluator in this )
                {
                    stateEvaluator.StateParentNode = value;
                }
                buffer.Send();
            }
        }

        /// <summary>
        /// string.Compare ranks null below any string, so evaluators without a StateParentNode come
        /// first in the cast StateEvaluators result.
        /// </summary>
        public StateEvaluators SortByStateParentNode()
        {
            return (StateEvaluators) Sort( ( stateEvaluator1, stateEvaluator2 ) => string.Compare( stateEvaluator1.StateParentNode, stateEvaluator2.StateParentNode ) );
        }

        /// <summary>
        /// ValueSettingOrder is a plain int, so the returned list has no nulls and its length
        /// equals the number of evaluators.
        /// </summary>
        public System.Collections.Generic.List<int> ValueSettingOrders
        {
            get
            {
                System.Collections.Generic.List<int> values = new System.Collections.Generic.List<int>();
                foreach ( StateEvaluator stateEvaluator in this )
                {
                    values.Add( stateEvaluator.ValueSettingOrder );
                }
                return values;
            }
        }

        /// <summary>
        /// Giving every evaluator the same order leaves them all tied on ValueSettingOrder. The
        /// list itself is not reordered by this call.
        /// </summary>
        public void SetValueSettingOrderAcrossList( int value )
        {
            using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( typedRuleSet ) )
            {
                foreach ( StateEvaluator stateEvaluator in this )
                {
                    stateEvaluator.ValueSettingOrder = value;
                }
                buffer.Send();
            }
        }

        /// <summary>
        /// One bool per evaluator in enumeration order. An empty list gives an empty result.
        /// </summary>
        public System.Collections.Generic.List<bool> SetOnlyOncePerTransactions
        {
            get
            {
                System.Collections.Generic.List<bool> values = new System.Collections.Generic.List<bool>();
                foreach ( StateEvaluator stateEvaluator in this )
                {
                    values.Add( stateEvaluator.SetOnlyOncePerTransaction );
                }
                return values;
            }
        }

        /// <summary>
        /// Sets the flag to one value on every evaluator while the buffer is open, then sends once.
        /// </summary>
        public void SetSetOnlyOncePerTransactionAcrossList( bool value )
        {
            using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( typedRuleSet ) )
            {
                foreach ( StateEvaluator stateEvaluator in this )
                {
                    stateEvaluator.SetOnlyOncePerTransaction = value;
                }
                buffer.Send();
            }
        }

    }
    
    /// <summary>
    /// Collection of SqlProcedureReaderInfo entries. It navigates to their SqlServiceInfo and
    /// SqlFunction entities and exposes the stored procedure name for reading, bulk setting and
    /// sorting.
    /// </summary>
    public class SqlProcedureReaderInfos : __TypedRuleSetObjectList<SqlProcedureReaderInfo>
    {
        internal SqlProcedureReaderInfos( TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<SqlProcedureReaderInfo> enumerator ) : base( typedRuleSet, enumerator )
        {
        }

        internal SqlProcedureReaderInfos( TypedRuleSet typedRuleSet, System.Collections.Generic.List<SqlProcedureReaderInfo> enumerator ) : base( typedRuleSet, enumerator )
        {
        }

        
        /// <summary>
        /// Wraps each entry's SqlServiceInfo entity into a SqlServiceInfos list.
        /// SqlCalls.SqlServiceInfoes, by contrast, returns strings, because SqlCall.SqlServiceInfo
        /// is a string.
        /// </summary>
        public SqlServiceInfos SqlServiceInfos
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<SqlServiceInfo> entities = new Norrizo.Tools.Common.UniqueLinkedList<SqlServiceInfo>();
                foreach ( SqlProcedureReaderInfo sqlProcedureReaderInfo in this )
                {
                    entities.Add( sqlProcedureReaderInfo.SqlServiceInfo );
                }
                return new SqlServiceInfos( typedRuleSet, entities );
            }
        }

        

        /// <summary>
        /// Collects each entry's SqlFunction into a SqlFunctions list, in the order the entries are
        /// enumerated.
        /// </summary>
        public SqlFunctions SqlFunctions
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<SqlFunction> entities = new Norrizo.Tools.Common.UniqueLinkedList<SqlFunction>();
                foreach ( SqlProcedureReaderInfo sqlProcedureReaderInfo in this )
                {
                    entities.Add( sqlProcedureReaderInfo.SqlFunction );
                }
                return new SqlFunctions( typedRuleSet, entities );
            }
        }

        

        /// <summary>
        /// Names come back in list order with nulls kept, one per entry.
        /// </summary>
        public System.Collections.Generic.List<string> StoredProcedureNames
        {
            get
            {
                System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                foreach ( SqlProcedureReaderInfo sqlProcedureReaderInfo in this )
                {
                    values.Add( sqlProcedureReaderInfo.StoredProcedureName );
                }
                return values;
            }
        }

        /// <summary>
        /// Every entry receives the same procedure name inside one buffer, and Send runs once after
        /// all the assignments.
        /// </summary>
        public void SetStoredProcedureNameAcrossList( string value )
        {
            using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( typedRuleSet ) )
            {
                foreach ( SqlProcedureReaderInfo sqlProcedureReaderInfo in this )
                {
                    sqlProcedureReaderInfo.StoredProcedureName = value;
                }
                buffer.Send();
            }
        }

        /// <summary>
        /// Entries with a null procedure name sort first. The comparison is culture-sensitive
        /// rather than ordinal.
        /// </summary>
        public SqlProcedureReaderInfos SortByStoredProcedureName()
        {
            return (SqlProcedureReaderInfos) Sort( ( sqlProcedureReaderInfo1, sqlProcedureReaderInfo2 ) => string.Compare( sqlProcedureReaderInfo1.StoredProcedureName, sqlProcedureReaderInfo2.StoredProcedureName ) );
        }

    }
    
    /// <summary>
    /// Collection of SqlCall entities. It navigates to incoming events, external functions and data
    /// processing locations, and projects, sets and sorts the call's scalar fields.
    /// </summary>
    public class SqlCalls : __TypedRuleSetObjectList<SqlCall>
    {
        internal SqlCalls( TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<SqlCall> enumerator ) : base( typedRuleSet, enumerator )
        {
        }

        internal SqlCalls( TypedRuleSet typedRuleSet, System.Collections.Generic.List<SqlCall> enumerator ) : base( typedRuleSet, enumerator )
        {
        }

        
        /// <summary>
        /// Gathers the IncomingEvent of each call into an IncomingEvents list sharing the
        /// TypedRuleSet.
        /// </summary>
        public IncomingEvents IncomingEvents
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<IncomingEvent> entities = new Norrizo.Tools.Common.UniqueLinkedList<IncomingEvent>();
                foreach ( SqlCall sqlCall in this )
                {
                    entities.Add( sqlCall.IncomingEvent );
                }
                return new IncomingEvents( typedRuleSet, entities );
            }
        }

        

        /// <summary>
        /// EvaluationOrder is a plain int, so each call contributes exactly one non-null value.
        /// </summary>
        public System.Collections.Generic.List<int> EvaluationOrders
        {
            get
            {
                System.Collections.Generic.List<int> values = new System.Collections.Generic.List<int>();
                foreach ( SqlCall sqlCall in this )
                {
                    values.Add( sqlCall.EvaluationOrder );
                }
                return values;
            }
        }

        /// <summary>
        /// int.CompareTo gives ascending numeric order with no null case, so orders 3, 1, 2 become
        /// 1, 2, 3. Calls with equal orders compare as 0, and their relative position is left to
        /// the base Sort.
        /// </summary>
        public SqlCalls SortByEvaluationOrder()
        {
            return (SqlCalls) Sort( ( sqlCall1, sqlCall2 ) => sqlCall1.EvaluationOrder.CompareTo( sqlCall2.EvaluationOrder ) );
        }

        /// <summary>
        /// Returns the string-typed SqlServiceInfo of each call, not SqlServiceInfo entities, so
        /// this list cannot be navigated further.
        /// </summary>
        public System.Collections.Generic.List<string> SqlServiceInfoes
        {
            get
            {
                System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                foreach ( SqlCall sqlCall in this )
                {
                    values.Add( sqlCall.SqlServiceInfo );
                }
                return values;
            }
        }

        /// <summary>
        /// Writes the same service string into every call, then sends once while the buffer is
        /// open.
        /// </summary>
        public void SetSqlServiceInfoAcrossList( string value )
        {
            using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( typedRuleSet ) )
            {
                foreach ( SqlCall sqlCall in this )
                {
                    sqlCall.SqlServiceInfo = value;
                }
                buffer.Send();
            }
        }

        public SqlCalls SortBySqlServiceInfo()
        {
            // Culture-sensitive string order with nulls first.
            return (SqlCalls) Sort( ( sqlCall1, sqlCall2 ) => string.Compare( sqlCall1.SqlServiceInfo, sqlCall2.SqlServiceInfo ) );
        }

        /// <summary>
        /// Condition text of each call in enumeration order, nulls included.
        /// </summary>
        public System.Collections.Generic.List<string> Conditions
        {
            get
            {
                System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                foreach ( SqlCall sqlCall in this )
                {
                    values.Add( sqlCall.Condition );
                }
                return values;
            }
        }

        /// <summary>
        /// One condition string is assigned to all calls in a single buffered update. A failing
        /// setter skips Send but the buffer is still disposed.
        /// </summary>
        public void SetConditionAcrossList( string value )
        {
            using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( typedRuleSet ) )
            {
                foreach ( SqlCall sqlCall in this )
                {
                    sqlCall.Condition = value;
                }
                buffer.Send();
            }
        }

        /// <summary>
        /// Calls with no condition, meaning null, sort ahead of any call that has one.
        /// </summary>
        public SqlCalls SortByCondition()
        {
            return (SqlCalls) Sort( ( sqlCall1, sqlCall2 ) => string.Compare( sqlCall1.Condition, sqlCall2.Condition ) );
        }

        /// <summary>
        /// One bool per call, aligned by index with this list.
        /// </summary>
        public System.Collections.Generic.List<bool> BreaksIfConditionIsTrues
        {
            get
            {
                System.Collections.Generic.List<bool> values = new System.Collections.Generic.List<bool>();
                foreach ( SqlCall sqlCall in this )
                {
                    values.Add( sqlCall.BreaksIfConditionIsTrue );
                }
                return values;
            }
        }

        /// <summary>
        /// Sets BreaksIfConditionIsTrue to the same value on every call before the single Send.
        /// </summary>
        public void SetBreaksIfConditionIsTrueAcrossList( bool value )
        {
            using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( typedRuleSet ) )
            {
                foreach ( SqlCall sqlCall in this )
                {
                    sqlCall.BreaksIfConditionIsTrue = value;
                }
                buffer.Send();
            }
        }

        public System.Collections.Generic.List<string> Descriptions
        {
            get
            {
                System.Collections.Generic.List<string> values = new System.Collections.Generic.List<string>();
                foreach ( SqlCall sqlCall in this )
                {
                    values.Add( sqlCall.Description );
                }
                return values;
            }
        }

        /// <summary>
        /// Writes one description into every call inside the buffer. Passing null writes null into
        /// each.
        /// </summary>
        public void SetDescriptionAcrossList( string value )
        {
            using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( typedRuleSet ) )
            {
                foreach ( SqlCall sqlCall in this )
                {
                    sqlCall.Description = value;
                }
                buffer.Send();
            }
        }

        /// <summary>
        /// Sorts descriptions with culture-sensitive string.Compare, placing nulls first.
        /// </summary>
        public SqlCalls SortByDescription()
        {
            return (SqlCalls) Sort( ( sqlCall1, sqlCall2 ) => string.Compare( sqlCall1.Description, sqlCall2.Description ) );
        }

        /// <summary>
        /// Collects each call's ExternalFunction, read into a local before adding, into an
        /// ExternalFunctions list in call order.
        /// </summary>
        public ExternalFunctions ExternalFunctions
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<ExternalFunction> entities = new Norrizo.Tools.Common.UniqueLinkedList<ExternalFunction>();
                foreach ( SqlCall sqlCall in this )
                {
                    ExternalFunction icon = sqlCall.ExternalFunction;
                    entities.Add( icon );
                }
                return new ExternalFunctions( typedRuleSet, entities );
            }
        }

        /// <summary>
        /// Gathers each call's DataProcessingLocation into a DataProcessingLocations list on the
        /// shared TypedRuleSet.
        /// </summary>
        public DataProcessingLocations DataProcessingLocations
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<DataProcessingLocation> entities = new Norrizo.Tools.Common.UniqueLinkedList<DataProcessingLocation>();
                foreach ( SqlCall sqlCall in this )
                {
                    DataProcessingLocation icon = sqlCall.DataProcessingLocation;
                    entities.Add( icon );
                }
                return new DataProcessingLocations( typedRuleSet, entities );
            }
        }

    }
    
    /// <summary>
    /// The list type is SortColumns while its elements are SortingColumn. It navigates to
    /// NodeSorting and ConfiguredColumn entities and projects Rank and Ascending.
    /// </summary>
    public class SortColumns : __TypedRuleSetObjectList<SortingColumn>
    {
        internal SortColumns( TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<SortingColumn> enumerator ) : base( typedRuleSet, enumerator )
        {
        }

        internal SortColumns( TypedRuleSet typedRuleSet, System.Collections.Generic.List<SortingColumn> enumerator ) : base( typedRuleSet, enumerator )
        {
        }

        
        /// <summary>
        /// Each column's NodeSorting is added in list order and wrapped in a NodeSortings list.
        /// </summary>
        public NodeSortings NodeSortings
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<NodeSorting> entities = new Norrizo.Tools.Common.UniqueLinkedList<NodeSorting>();
                foreach ( SortingColumn sortingColumn in this )
                {
                    entities.Add( sortingColumn.NodeSorting );
                }
                return new NodeSortings( typedRuleSet, entities );
            }
        }

        

        /// <summary>
        /// Rank values per column in list order. This class offers only a read projection for Rank.
        /// </summary>
        public System.Collections.Generic.List<int> Ranks
        {
            get
            {
                System.Collections.Generic.List<int> values = new System.Collections.Generic.List<int>();
                foreach ( SortingColumn sortingColumn in this )
                {
                    values.Add( sortingColumn.Rank );
                }
                return values;
            }
        }

        

        /// <summary>
        /// One Ascending flag per column, index-aligned with this list.
        /// </summary>
        public System.Collections.Generic.List<bool> Ascendings
        {
            get
            {
                System.Collections.Generic.List<bool> values = new System.Collections.Generic.List<bool>();
                foreach ( SortingColumn sortingColumn in this )
                {
                    values.Add( sortingColumn.Ascending );
                }
                return values;
            }
        }

        /// <summary>
        /// Gives every column the same direction within one buffer, followed by one Send.
        /// </summary>
        public void SetAscendingAcrossList( bool value )
        {
            using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( typedRuleSet ) )
            {
                foreach ( SortingColumn sortingColumn in this )
                {
                    sortingColumn.Ascending = value;
                }
                buffer.Send();
            }
        }

        /// <summary>
        /// Collects each column's ConfiguredColumn into a ConfiguredColumns list on the same
        /// TypedRuleSet.
        /// </summary>
        public ConfiguredColumns ConfiguredColumns
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<ConfiguredColumn> entities = new Norrizo.Tools.Common.UniqueLinkedList<ConfiguredColumn>();
                foreach ( SortingColumn sortingColumn in this )
                {
                    ConfiguredColumn icon = sortingColumn.ConfiguredColumn;
                    entities.Add( icon );
                }
                return new ConfiguredColumns( typedRuleSet, entities );
            }
        }

    }
    
    /// <summary>
    /// Collection of PropertyEvaluator entities, shaped like StateEvaluators but without
    /// StateParentNode and its setter and sort.
    /// </summary>
    public class PropertyEvaluators : __TypedRuleSetObjectList<PropertyEvaluator>
    {
        internal PropertyEvaluators( TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<PropertyEvaluator> enumerator ) : base( typedRuleSet, enumerator )
        {
        }

        internal PropertyEvaluators( TypedRuleSet typedRuleSet, System.Collections.Generic.List<PropertyEvaluator> enumerator ) : base( typedRuleSet, enumerator )
        {
        }

        
        /// <summary>
        /// Navigates from each property evaluator to its InsertingUpdatingOutgoingNodeAction,
        /// giving the same list type as the StateEvaluators getter.
        /// </summary>
        public InsertingUpdatingOutgoingNodeActions InsertingUpdatingOutgoingNodeActions
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<InsertingUpdatingOutgoingNodeAction> entities = new Norrizo.Tools.Common.UniqueLinkedList<InsertingUpdatingOutgoingNodeAction>();
                foreach ( PropertyEvaluator propertyEvaluator in this )
                {
                    entities.Add( propertyEvaluator.InsertingUpdatingOutgoingNodeAction );
                }
                return new InsertingUpdatingOutgoingNodeActions( typedRuleSet, entities );
            }
        }

        

        /// <summary>
        /// Adds each evaluator's Property in enumeration order, and wraps them in a Properties
        /// list.
        /// </summary>
        public Properties Properties
        {
            get
            {
                Norrizo.Tools.Common.UniqueLinkedList<Property> entities = new Norrizo.Tools.Common.UniqueLinkedList<Property>();
                foreach ( PropertyEvaluator propertyEvaluator in this )
                {
                    entities.Add( propertyEvaluator.Property );
                }
                return new Properties( typedRuleSet, entities );
            }
        }

        

        /// <summary>
        /// One int per evaluator, with no nulls possible.
        /// </summary>
        public System.Collections.Generic.List<int> ValueSettingOrders
        {
            get
            {
                System.Collections.Generic.List<int> values = new System.Collections.Generic.List<int>();
                foreach ( PropertyEvaluator propertyEvaluator in this )
                {
                    values.Add( propertyEvaluator.ValueSettingOrder );
                }
                return values;
            }
        }

        /// <summary>
        /// Every evaluator ends up with the same ValueSettingOrder after a single buffered update
        /// and one Send.
        /// </summary>
        public void SetValueSettingOrderAcrossList( int value )
        {
            using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( typedRuleSet ) )
            {
                foreach ( PropertyEvaluator propertyEvaluator in this )
                {
                    propertyEvaluator.ValueSettingOrder = value;
                }
                buffer.Send();
            }
        }

        /// <summary>
        /// One flag per evaluator in list order. An empty list returns an empty list.
        /// </summary>
        public System.Collections.Generic.List<bool> SetOnlyOncePerTransactions
        {
            get
            {
                System.Collections.Generic.List<bool> values = new System.Collections.Generic.List<bool>();
                foreach ( PropertyEvaluator propertyEvaluator in this )
                {
                    values.Add( propertyEvaluator.SetOnlyOncePerTransaction );
                }
                return values;
            }
        }

        /// <summary>
        /// Assigns the same flag to all evaluators while the buffer is open, then sends once. Send
        /// is skipped if any assignment throws.
        /// </summary>
        public void SetSetOnlyOncePerTransactionAcrossList( bool value )
        {
            using ( TypedRuleSetBuffer buffer = new TypedRuleSetBuffer( typedRuleSet ) )
            {
                foreach ( PropertyEvaluator propertyEvaluator in this )
                {
                    propertyEvaluator.SetOnlyOncePerTransaction = value;
                }
                buffer.Send();
            }
        }

    }
    
}
