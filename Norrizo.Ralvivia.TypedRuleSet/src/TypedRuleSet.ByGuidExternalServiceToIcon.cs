/*
 * Looks up stored nodes by Guid and returns them as typed wrapper objects, with one pair of
 * methods per node kind from ExternalService through HugeEdge, plus a collection lookup for Icon.
 * Each plural method passes its kind name and the whole Guid list to WritableNodeSet.FindNodes in
 * a single call. It then turns every returned Node into a wrapper through the matching single-Node
 * overload, and gives the list, together with this rule set, to the collection type's constructor.
 * Each singular method wraps its one Guid in a one-element list, makes the same FindNodes call,
 * and returns the wrapper for the first node found, or null when nothing comes back. The kind
 * string is written out separately in both methods of a pair, so the pair searches the same kind
 * only while both strings are kept identical.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
    
    
    public partial class TypedRuleSet : System.IDisposable {
        
        /// <summary>
        /// Builds the ExternalServices collection for the given Guids. For guids {a, b, c} where
        /// FindNodes returns nodes only for a and c, the loop adds two wrappers, so the collection
        /// can be smaller than the input list.
        /// </summary>
        public ExternalServices ExternalServices(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<ExternalService> nodes = new System.Collections.Generic.List<ExternalService>();
            // One FindNodes call covers the whole list rather than one call per Guid. The wrappers
            // keep whatever order FindNodes returns the nodes in, and nothing here reorders them
            // to match guids.
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("ExternalService", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                // The Node overload of ExternalService turns each raw node into its typed wrapper.
                // It is the same conversion the singular lookup below uses.
                nodes.Add(ExternalService(n));
            }
            // With no matches the loop adds nothing, and an empty collection is still returned
            // rather than null, so callers can iterate it without a null check.
            return new ExternalServices(this, nodes);
        }
        
        /// <summary>
        /// Fetches one ExternalService by Guid. It returns null when FindNodes finds no node for
        /// it, so every caller must handle a null result.
        /// </summary>
        public ExternalService ExternalService(System.Guid guid) {
            // The single Guid is wrapped in a one-element list so that the same list-based
            // FindNodes lookup serves both the singular and the plural methods.
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("ExternalService", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                // If FindNodes returns more than one node, only the first is wrapped and the rest
                // are ignored.
                return ExternalService(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Same batch path as ExternalServices, but under the kind name "ExternalServiceBase".
        /// Guids that FindNodes does not match leave no entry and raise no error here.
        /// </summary>
        public ExternalServiceBases ExternalServiceBases(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<ExternalServiceBase> nodes = new System.Collections.Generic.List<ExternalServiceBase>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("ExternalServiceBase", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(ExternalServiceBase(n));
            }
            return new ExternalServiceBases(this, nodes);
        }
        
        /// <summary>
        /// Returns the wrapper for the first ExternalServiceBase node found for this Guid. An
        /// unmatched Guid gives null instead of an exception.
        /// </summary>
        public ExternalServiceBase ExternalServiceBase(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("ExternalServiceBase", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return ExternalServiceBase(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Collects Field wrappers for the given Guids. The list handed to the Fields constructor
        /// is newly built on each call, and this rule set is passed alongside it.
        /// </summary>
        public Fields Fields(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<Field> nodes = new System.Collections.Generic.List<Field>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("Field", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(Field(n));
            }
            return new Fields(this, nodes);
        }
        
        /// <summary>
        /// Single Field lookup. A Guid with no node gives null; with a match, Field(Node) builds
        /// the wrapper from nodes[0].
        /// </summary>
        public Field Field(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("Field", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            // The Count check guards the nodes[0] index, which would throw
            // ArgumentOutOfRangeException on an empty list.
            if ((nodes.Count > 0)) {
                return Field(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Duplicate Guids in the input are not removed here. Whether they produce duplicate
        /// FieldColumn wrappers depends only on what FindNodes returns.
        /// </summary>
        public FieldColumns FieldColumns(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<FieldColumn> nodes = new System.Collections.Generic.List<FieldColumn>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("FieldColumn", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(FieldColumn(n));
            }
            return new FieldColumns(this, nodes);
        }
        
        /// <summary>
        /// Looks up one FieldColumn. Its kind string must stay equal to the one in FieldColumns, or
        /// the two methods would query FindNodes under different kinds.
        /// </summary>
        public FieldColumn FieldColumn(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("FieldColumn", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return FieldColumn(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Returns a FieldEditors collection with one wrapper per node found. The Guid list itself
        /// is not kept in the result, only the wrapped nodes.
        /// </summary>
        public FieldEditors FieldEditors(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<FieldEditor> nodes = new System.Collections.Generic.List<FieldEditor>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("FieldEditor", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(FieldEditor(n));
            }
            return new FieldEditors(this, nodes);
        }
        
        /// <summary>
        /// For a Guid that FindNodes matches twice, only nodes[0] becomes a FieldEditor; for a Guid
        /// it does not match, the result is null.
        /// </summary>
        public FieldEditor FieldEditor(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("FieldEditor", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return FieldEditor(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Converts the FieldEvaluator nodes in a single pass. Each wrapper comes from the same
        /// FieldEvaluator(Node) overload that the singular lookup uses, so both paths produce the
        /// same wrapper type.
        /// </summary>
        public FieldEvaluators FieldEvaluators(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<FieldEvaluator> nodes = new System.Collections.Generic.List<FieldEvaluator>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("FieldEvaluator", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(FieldEvaluator(n));
            }
            return new FieldEvaluators(this, nodes);
        }
        
        /// <summary>
        /// A null result here means FindNodes returned no node for this Guid under the
        /// "FieldEvaluator" kind.
        /// </summary>
        public FieldEvaluator FieldEvaluator(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("FieldEvaluator", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return FieldEvaluator(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// The method and collection names use the plural FontFamilies, while FindNodes is given
        /// the singular kind name "FontFamily", as every call in this class passes the singular
        /// form.
        /// </summary>
        public FontFamilies FontFamilies(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<FontFamily> nodes = new System.Collections.Generic.List<FontFamily>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("FontFamily", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(FontFamily(n));
            }
            return new FontFamilies(this, nodes);
        }
        
        /// <summary>
        /// Returns null rather than throwing when the Guid has no FontFamily node.
        /// </summary>
        public FontFamily FontFamily(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("FontFamily", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return FontFamily(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Example: if FindNodes returns nodes for both x and y in guids {x, y}, the FontStyles
        /// collection holds two wrappers, each made by FontStyle(Node).
        /// </summary>
        public FontStyles FontStyles(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<FontStyle> nodes = new System.Collections.Generic.List<FontStyle>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("FontStyle", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(FontStyle(n));
            }
            return new FontStyles(this, nodes);
        }
        
        /// <summary>
        /// Single FontStyle lookup through a one-element Guid list; check the result for null
        /// before using it.
        /// </summary>
        public FontStyle FontStyle(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("FontStyle", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return FontStyle(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Batch lookup for ForwardEdge. This pair and each Forward*Edge pair below pass their own
        /// kind string to FindNodes.
        /// </summary>
        public ForwardEdges ForwardEdges(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<ForwardEdge> nodes = new System.Collections.Generic.List<ForwardEdge>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("ForwardEdge", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(ForwardEdge(n));
            }
            return new ForwardEdges(this, nodes);
        }
        
        /// <summary>
        /// Looking up n Guids one at a time through this method makes n FindNodes calls and
        /// allocates n one-element lists, whereas ForwardEdges needs one call.
        /// </summary>
        public ForwardEdge ForwardEdge(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("ForwardEdge", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return ForwardEdge(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// No try or catch surrounds the loop, so if ForwardHeapEdge(Node) throws for one node, the
        /// whole call fails and no partial collection is returned.
        /// </summary>
        public ForwardHeapEdges ForwardHeapEdges(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<ForwardHeapEdge> nodes = new System.Collections.Generic.List<ForwardHeapEdge>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("ForwardHeapEdge", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(ForwardHeapEdge(n));
            }
            return new ForwardHeapEdges(this, nodes);
        }
        
        /// <summary>
        /// Yields the ForwardHeapEdge wrapper for the first matching node, or null when the Guid
        /// matches nothing.
        /// </summary>
        public ForwardHeapEdge ForwardHeapEdge(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("ForwardHeapEdge", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return ForwardHeapEdge(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Gathers ForwardLinkEdge wrappers in the order FindNodes supplies the nodes, then binds
        /// them to this rule set through the ForwardLinkEdges constructor.
        /// </summary>
        public ForwardLinkEdges ForwardLinkEdges(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<ForwardLinkEdge> nodes = new System.Collections.Generic.List<ForwardLinkEdge>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("ForwardLinkEdge", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(ForwardLinkEdge(n));
            }
            return new ForwardLinkEdges(this, nodes);
        }
        
        /// <summary>
        /// A fresh single-element Guid list is created on every call before querying FindNodes
        /// under "ForwardLinkEdge".
        /// </summary>
        public ForwardLinkEdge ForwardLinkEdge(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("ForwardLinkEdge", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            // Only an empty result takes the null branch; any non-empty result, whatever its
            // length, returns a wrapper for index 0.
            if ((nodes.Count > 0)) {
                return ForwardLinkEdge(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// The size of the returned ForwardOnlyEdges equals the number of nodes FindNodes returns,
        /// which need not be the number of Guids passed in.
        /// </summary>
        public ForwardOnlyEdges ForwardOnlyEdges(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<ForwardOnlyEdge> nodes = new System.Collections.Generic.List<ForwardOnlyEdge>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("ForwardOnlyEdge", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(ForwardOnlyEdge(n));
            }
            return new ForwardOnlyEdges(this, nodes);
        }
        
        /// <summary>
        /// Single ForwardOnlyEdge lookup; a Guid unknown under this kind returns null.
        /// </summary>
        public ForwardOnlyEdge ForwardOnlyEdge(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("ForwardOnlyEdge", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return ForwardOnlyEdge(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Wraps every ForwardStateEdge node that FindNodes returns for the list. For an input of
        /// three Guids where none match, the result is an empty ForwardStateEdges, not null.
        /// </summary>
        public ForwardStateEdges ForwardStateEdges(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<ForwardStateEdge> nodes = new System.Collections.Generic.List<ForwardStateEdge>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("ForwardStateEdge", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(ForwardStateEdge(n));
            }
            return new ForwardStateEdges(this, nodes);
        }
        
        /// <summary>
        /// Returns null for an unmatched Guid, so callers that chain member access on the result
        /// need a null check first.
        /// </summary>
        public ForwardStateEdge ForwardStateEdge(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("ForwardStateEdge", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return ForwardStateEdge(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Batch lookup for ForwardTreeEdge. No check on guids is made here before it goes to
        /// FindNodes.
        /// </summary>
        public ForwardTreeEdges ForwardTreeEdges(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<ForwardTreeEdge> nodes = new System.Collections.Generic.List<ForwardTreeEdge>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("ForwardTreeEdge", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(ForwardTreeEdge(n));
            }
            return new ForwardTreeEdges(this, nodes);
        }
        
        /// <summary>
        /// First-match lookup for one ForwardTreeEdge; extra matches beyond nodes[0] are dropped.
        /// </summary>
        public ForwardTreeEdge ForwardTreeEdge(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("ForwardTreeEdge", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return ForwardTreeEdge(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Builds Functions from the nodes FindNodes finds under "Function". Each entry is produced
        /// by Function(Node), the overload that this method and Function(Guid) both rely on.
        /// </summary>
        public Functions Functions(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<Function> nodes = new System.Collections.Generic.List<Function>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("Function", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(Function(n));
            }
            return new Functions(this, nodes);
        }
        
        /// <summary>
        /// Returns the single Function for the Guid or null. The Guid overload only finds the node
        /// and delegates the wrapping to the Node overload.
        /// </summary>
        public Function Function(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("Function", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                // nodes[0] is read only after the Count test, so this index always exists.
                return Function(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Collects GetterExpression wrappers. The typed list starts empty and grows by one per
        /// returned node, so its final length matches what FindNodes returned.
        /// </summary>
        public GetterExpressions GetterExpressions(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<GetterExpression> nodes = new System.Collections.Generic.List<GetterExpression>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("GetterExpression", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(GetterExpression(n));
            }
            return new GetterExpressions(this, nodes);
        }
        
        /// <summary>
        /// Null signals that no GetterExpression node was found for this Guid.
        /// </summary>
        public GetterExpression GetterExpression(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("GetterExpression", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return GetterExpression(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// The collection type is GuiVertices while the kind string passed to FindNodes is
        /// "GuiVertex". When renaming, the string must be edited, not just the type names.
        /// </summary>
        public GuiVertices GuiVertices(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<GuiVertex> nodes = new System.Collections.Generic.List<GuiVertex>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("GuiVertex", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(GuiVertex(n));
            }
            return new GuiVertices(this, nodes);
        }
        
        /// <summary>
        /// Looks up one GuiVertex by wrapping the Guid in a list and taking the first node found.
        /// </summary>
        public GuiVertex GuiVertex(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("GuiVertex", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return GuiVertex(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Batch lookup for GuiWayBuilder. A single FindNodes call handles the whole list, and each
        /// node is then wrapped separately.
        /// </summary>
        public GuiWayBuilders GuiWayBuilders(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<GuiWayBuilder> nodes = new System.Collections.Generic.List<GuiWayBuilder>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("GuiWayBuilder", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(GuiWayBuilder(n));
            }
            return new GuiWayBuilders(this, nodes);
        }
        
        /// <summary>
        /// Returns the first GuiWayBuilder wrapper for the Guid, or null when the lookup comes back
        /// empty.
        /// </summary>
        public GuiWayBuilder GuiWayBuilder(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("GuiWayBuilder", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return GuiWayBuilder(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Returns a HeapEdges collection built from every node FindNodes returns for the Guids
        /// under "HeapEdge". This rule set is passed into the collection's constructor.
        /// </summary>
        public HeapEdges HeapEdges(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<HeapEdge> nodes = new System.Collections.Generic.List<HeapEdge>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("HeapEdge", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(HeapEdge(n));
            }
            return new HeapEdges(this, nodes);
        }
        
        /// <summary>
        /// Single HeapEdge lookup; an empty result from FindNodes becomes null here instead of an
        /// empty collection.
        /// </summary>
        public HeapEdge HeapEdge(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("HeapEdge", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return HeapEdge(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Example: for guids {p, q} where FindNodes returns a node only for q, HeapEvaluators
        /// holds one wrapper, built from q's node.
        /// </summary>
        public HeapEvaluators HeapEvaluators(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<HeapEvaluator> nodes = new System.Collections.Generic.List<HeapEvaluator>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("HeapEvaluator", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(HeapEvaluator(n));
            }
            return new HeapEvaluators(this, nodes);
        }
        
        /// <summary>
        /// First-match lookup under "HeapEvaluator"; null when unmatched.
        /// </summary>
        public HeapEvaluator HeapEvaluator(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("HeapEvaluator", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return HeapEvaluator(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Wraps each node found under "HeapFieldEvaluator". If the Node overload throws partway
        /// through, the nodes already wrapped are discarded with the local list.
        /// </summary>
        public HeapFieldEvaluators HeapFieldEvaluators(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<HeapFieldEvaluator> nodes = new System.Collections.Generic.List<HeapFieldEvaluator>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("HeapFieldEvaluator", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(HeapFieldEvaluator(n));
            }
            return new HeapFieldEvaluators(this, nodes);
        }
        
        /// <summary>
        /// Returns the HeapFieldEvaluator for the Guid or null. Index 0 is reached only when Count
        /// is at least one.
        /// </summary>
        public HeapFieldEvaluator HeapFieldEvaluator(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("HeapFieldEvaluator", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return HeapFieldEvaluator(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Like GuiVertices, the plural type name is HeapGuiVertices while FindNodes receives the
        /// singular "HeapGuiVertex".
        /// </summary>
        public HeapGuiVertices HeapGuiVertices(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<HeapGuiVertex> nodes = new System.Collections.Generic.List<HeapGuiVertex>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("HeapGuiVertex", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(HeapGuiVertex(n));
            }
            return new HeapGuiVertices(this, nodes);
        }
        
        /// <summary>
        /// One HeapGuiVertex by Guid, or null when FindNodes finds none.
        /// </summary>
        public HeapGuiVertex HeapGuiVertex(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("HeapGuiVertex", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return HeapGuiVertex(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Builds the HeapKinds collection. An input list whose Guids all miss still yields a
        /// non-null, empty collection.
        /// </summary>
        public HeapKinds HeapKinds(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<HeapKind> nodes = new System.Collections.Generic.List<HeapKind>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("HeapKind", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(HeapKind(n));
            }
            return new HeapKinds(this, nodes);
        }
        
        /// <summary>
        /// Returns the first HeapKind node's wrapper for the Guid; duplicates beyond the first are
        /// not reported.
        /// </summary>
        public HeapKind HeapKind(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("HeapKind", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return HeapKind(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Batch lookup for HeapNodeAction, with one FindNodes call and one wrapper per node
        /// returned.
        /// </summary>
        public HeapNodeActions HeapNodeActions(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<HeapNodeAction> nodes = new System.Collections.Generic.List<HeapNodeAction>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("HeapNodeAction", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(HeapNodeAction(n));
            }
            return new HeapNodeActions(this, nodes);
        }
        
        /// <summary>
        /// Null means no node for this Guid under "HeapNodeAction"; otherwise the wrapper comes
        /// from HeapNodeAction(Node).
        /// </summary>
        public HeapNodeAction HeapNodeAction(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("HeapNodeAction", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return HeapNodeAction(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Collects HeapStateEvaluator wrappers in FindNodes order and hands them to
        /// HeapStateEvaluators together with this rule set.
        /// </summary>
        public HeapStateEvaluators HeapStateEvaluators(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<HeapStateEvaluator> nodes = new System.Collections.Generic.List<HeapStateEvaluator>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("HeapStateEvaluator", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(HeapStateEvaluator(n));
            }
            return new HeapStateEvaluators(this, nodes);
        }
        
        /// <summary>
        /// Single HeapStateEvaluator lookup; callers must test for null.
        /// </summary>
        public HeapStateEvaluator HeapStateEvaluator(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("HeapStateEvaluator", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return HeapStateEvaluator(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// HeapVertices follows the same irregular plural as GuiVertices, while FindNodes receives
        /// "HeapVertex".
        /// </summary>
        public HeapVertices HeapVertices(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<HeapVertex> nodes = new System.Collections.Generic.List<HeapVertex>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("HeapVertex", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(HeapVertex(n));
            }
            return new HeapVertices(this, nodes);
        }
        
        /// <summary>
        /// Returns a HeapVertex wrapper for the first node found, or null when the one-element
        /// query comes back empty.
        /// </summary>
        public HeapVertex HeapVertex(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("HeapVertex", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return HeapVertex(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Builds HeapViews from all nodes found for the Guids. Its count equals the matches
        /// FindNodes returns, not the input size.
        /// </summary>
        public HeapViews HeapViews(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<HeapView> nodes = new System.Collections.Generic.List<HeapView>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("HeapView", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(HeapView(n));
            }
            return new HeapViews(this, nodes);
        }
        
        /// <summary>
        /// One HeapView by Guid; an unmatched Guid returns null rather than an empty object.
        /// </summary>
        public HeapView HeapView(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("HeapView", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return HeapView(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Batch lookup under "HeapWayVertex"; the result is wrapped in the HeapWayVertices
        /// collection, even when it is empty.
        /// </summary>
        public HeapWayVertices HeapWayVertices(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<HeapWayVertex> nodes = new System.Collections.Generic.List<HeapWayVertex>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("HeapWayVertex", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(HeapWayVertex(n));
            }
            return new HeapWayVertices(this, nodes);
        }
        
        /// <summary>
        /// First-match HeapWayVertex lookup. With two matching nodes only nodes[0] is returned;
        /// with none, null.
        /// </summary>
        public HeapWayVertex HeapWayVertex(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("HeapWayVertex", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return HeapWayVertex(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Collects HidingColumn wrappers. The loop has no filter, so every node FindNodes returns
        /// is included.
        /// </summary>
        public HidingColumns HidingColumns(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<HidingColumn> nodes = new System.Collections.Generic.List<HidingColumn>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("HidingColumn", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(HidingColumn(n));
            }
            return new HidingColumns(this, nodes);
        }
        
        /// <summary>
        /// Returns the HidingColumn for the Guid or null, using the same kind string as
        /// HidingColumns.
        /// </summary>
        public HidingColumn HidingColumn(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("HidingColumn", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return HidingColumn(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Builds the HugeEdges collection from the nodes FindNodes returns under "HugeEdge", with
        /// one wrapper each.
        /// </summary>
        public HugeEdges HugeEdges(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<HugeEdge> nodes = new System.Collections.Generic.List<HugeEdge>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("HugeEdge", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                nodes.Add(HugeEdge(n));
            }
            return new HugeEdges(this, nodes);
        }
        
        /// <summary>
        /// Single HugeEdge lookup through a one-element list; a null result means FindNodes matched
        /// nothing.
        /// </summary>
        public HugeEdge HugeEdge(System.Guid guid) {
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> nodes = WritableNodeSet.FindNodes("HugeEdge", new System.Collections.Generic.List<System.Guid>(new System.Guid[] {
                            guid}));
            if ((nodes.Count > 0)) {
                return HugeEdge(nodes[0]);
            }
            else {
                return null;
            }
        }
        
        /// <summary>
        /// Collection lookup for Icon, following the same path as the other plural methods: one
        /// FindNodes call, one wrapper per node, then the Icons constructor.
        /// </summary>
        public Icons Icons(System.Collections.Generic.List<System.Guid> guids) {
            System.Collections.Generic.List<Icon> nodes = new System.Collections.Generic.List<Icon>();
            System.Collections.Generic.List<Norrizo.Ralvivia.WritableNodeSet.Node> baseNodes = WritableNodeSet.FindNodes("Icon", guids);
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node n in baseNodes) {
                // Each Icon wrapper is created by the Icon(Node) overload; an exception there ends
                // the call without returning a collection.
                nodes.Add(Icon(n));
            }
            // An input with no matching Icon nodes still produces an empty Icons collection bound
            // to this rule set.
            return new Icons(this, nodes);
        }
    }
}
