/*
 * Builds the skeleton of a rule set: kinds, keys, fields, states, triggers and a few nodes, all
 * created inside the shared transaction and tied to NodeSet. Each factory calls the type's
 * constructor and then applies the code, description, limits and reference-data flag, and returns
 * the object so callers can wire it further. Several factories also record extra data that other
 * parts of the class read: editorNodes maps string fields to editor nodes, inheritanceLayerNodes
 * maps mode kinds to an inheritance-layer node, and breaksOnSuccessfulCombinationCheckings maps
 * link kinds to a flag. Editor nodes such as PasswordEditorNode and ExpressionEditorNode must be
 * assigned before the fields that need them are created.
 */
namespace Norrizo.Ralvivia.RuleSetInitializer
{
	using Norrizo.Ralvivia.Data;
	using Norrizo.Ralvivia.NodeSetChecker;

	using System;
	using System.Collections.Generic;

	/// <summary>
	/// This class must be Inherited by the RuleSetStructure of every RuleSetInitializer
	/// It is made to centralize the creation of the most primitive skeleton of a RuleSet
	/// </summary>
	public partial class BaseRuleSetStructure
	{
		/// <summary>
		/// Fills in a role on an existing node. It finds the node's heap child through the
		/// contributor kinds registered on Role, sets Role_Name to the given name and resets
		/// Role_Logged to false. Child can return null, as addMissingHeapNodes shows, and a null
		/// result here makes the first SetValue throw NullReferenceException, so the heap child
		/// must already exist.
		/// </summary>
		protected HeapNode setRoleFields(Node roleContributorNode, string roleName)
		{
			// The child is looked up by the collection of contributor kinds, not by one kind, so
			// it matches only if this node's kind was registered on Role through
			// addContributorKinds or an equivalent Add.
			HeapNode result = roleContributorNode.Child(
				Role.GetContributorKinds(transaction),
				transaction
				);
			result.SetValue(Role_Name, roleName, transaction);
			result.SetValue(Role_Logged, false, transaction);

			return result;
		}
		
		/// <summary>
		/// Walks every node of every kind in NodeSet. For each heap kind that the node's kind
		/// declares as a child, it creates a HeapNode wherever none exists yet. Running it a second
		/// time creates nothing new for nodes that are already complete, because the lookup finds
		/// the heap nodes made on the first pass.
		/// </summary>
		protected void addMissingHeapNodes()
		{
			foreach (Kind kind in NodeSet.GetKinds(transaction))
				foreach (Node node in kind.GetAllNodes(transaction))
					foreach (HeapKind heapKind in node.GetKind(transaction).ChildHeapKinds[transaction])
					{
						// In order to completely remove the use of BeforeCommit method
						Node heapNode = node.Child(heapKind.GetContributorKinds(transaction), transaction);
						// The new HeapNode is not stored here; the code relies only on the
						// constructor call with node and transaction.
						if (heapNode == null)
							new HeapNode(heapKind, node, transaction);
					}
		}

		/// <summary>
		/// Creates a tree node of kind StringFieldEditor directly under RootNode, identified by the
		/// given code.
		/// </summary>
		private TreeNode addStringFieldEditor(string code)
		{
			return new TreeNode(
				StringFieldEditor,
				RootNode,
				code,
				transaction
				);
		}
	

		#region Methods to add Keys and Kinds

		/// <summary>
		/// Creates an integer key on owner and sets only its code and description; no range is
		/// applied.
		/// </summary>
		protected IntKey newIntKey(TreeKind owner,
			string code,
			string description)
		{
			IntKey newIntKey = new IntKey(
				owner,
				transaction
				);
			newIntKey.SetCode(code, transaction);
			newIntKey.SetDescription(description, transaction);

			return newIntKey;
		}

		/// <summary>
		/// Shorthand for a string key with a minimum length of 1 and a maximum of kindKeyMaxLength.
		/// For example, newStringKey(k, "Code", "desc") behaves like newStringKey(k, "Code",
		/// "desc", 1, kindKeyMaxLength, true).
		/// </summary>
		protected StringKey newStringKey(TreeKind owner,
			string code,
			string description)
		{
			return newStringKey(
				owner,
				code,
				description,
				1,
				kindKeyMaxLength,
				true
				);
		}

		/// <summary>
		/// Creates a string key on owner and applies code, description and the length bounds
		/// minLength and maxLength.
		/// </summary>
		protected StringKey newStringKey(TreeKind owner,
			string code,
			string description,
			int minLength,
			int maxLength,
			bool isAlphaNum)
		{
			StringKey newStringKey = new StringKey(
				owner,
				transaction
				);
			newStringKey.SetCode(code, transaction);
			newStringKey.SetDescription(description, transaction);
			newStringKey.SetMinLength(minLength, transaction);
			newStringKey.SetMaxLength(maxLength, transaction);
			return newStringKey;
		}

		/// <summary>
		/// Creates a rank key on owner and sets its code and description.
		/// </summary>
		protected RankKey newRankKey(TreeKind owner,
			string code,
			string description)
		{
			RankKey newRankKey = new RankKey(
				owner,
				transaction
				);

			newRankKey.SetCode(code, transaction);
			newRankKey.SetDescription(description, transaction);
			return newRankKey;
		}

		/// <summary>
		/// Creates an auto-increment key on owner and sets its code and description; numbering is
		/// left to AutoIncrementKey.
		/// </summary>
		protected AutoIncrementKey newAutoIncrementKey(TreeKind owner,
			string code,
			string description)
		{
			AutoIncrementKey newAutoIncrementKey = new AutoIncrementKey(
				owner,
				transaction
				);

			newAutoIncrementKey.SetCode(code, transaction);
			newAutoIncrementKey.SetDescription(description, transaction);
			return newAutoIncrementKey;
		}


		/// <summary>
		/// Creates a decimal key on owner and sets its code and description.
		/// </summary>
		protected DecimalKey newDecimalKey(TreeKind owner,
			string code,
			string description)
		{
			DecimalKey key = new DecimalKey(
				owner,
				transaction
				);

			key.SetCode(code, transaction);
			key.SetDescription(description, transaction);
			return key;
		}

		/// <summary>
		/// Creates a date-time key on owner and sets its code and description.
		/// </summary>
		protected DateTimeKey newDateTimeKey(TreeKind owner,
			string code,
			string description
			)
		{
			DateTimeKey result = new DateTimeKey(
				owner,
				transaction
				);

			result.SetCode(code, transaction);
			result.SetDescription(description, transaction);			
			return result;
		}

		/// <summary>
		/// Creates a base tree kind marked as reference data, with groupingNodeCode used as its
		/// plural.
		/// </summary>
		protected TreeKind newTreeKind(string code,
			Kind parent,
			string groupingNodeCode,
			string description)
		{
			// Only a kind coded exactly "Root" may have no parent, and the comparison is
			// case-sensitive. newTreeKind("Item", null, ...) throws "Null parent for treeKind
			// 'Item'", while "root" with a null parent also throws. A non-null parent is accepted
			// for "Root" too.
			if ((code != "Root") && (parent == null))
				throw new ArgumentException("Null parent for treeKind '" + code + "'");

			TreeKind result = new TreeKind(
				NodeSet,
				transaction,
				code,
				KindType.Base
				);
			result.SetParentKind(parent, transaction);
			result.SetPlural(groupingNodeCode, transaction);
			result.SetDescription(description, transaction);
			result.SetIsReferenceData(true, transaction);
			return result;
		}

		/// <summary>
		/// Creates a base tree kind that serves as an inheritance layer. It applies the same parent
		/// rule as newTreeKind but sets no plural and turns on typed-constant generation. It then
		/// gives the kind its own string key and registers it with ModePrefix, so the mode
		/// factories below can attach their kinds to nodes of this layer.
		/// </summary>
		protected TreeKind newInheritanceLayer(string code,
			Kind parent,
			string description)
		{
			if ((code != "Root") && (parent == null))
				throw new ArgumentException("Null parent for treeKind '" + code + "'");

			TreeKind result = new TreeKind(
				NodeSet,
				transaction,
				code,
				KindType.Base
				);

			result.SetParentKind(parent, transaction);
			result.SetAreTypedConstantsGenerated(true, transaction);
			result.SetIsReferenceData(true, transaction);
			// This key uses InheritanceLayerKeyName for its code. Its minimum length is 0, so an
			// empty value is accepted, and its maximum comes from InheritanceLayerKeyMaxLength.
			StringKey inheritanceKey = new StringKey(
				result,
				transaction
				);

			inheritanceKey.SetCode(InheritanceLayerKeyName, transaction);
			inheritanceKey.SetMinLength(0, transaction);
			inheritanceKey.SetMaxLength(InheritanceLayerKeyMaxLength, transaction);
			inheritanceKey.SetDescription(InheritanceLayerKeyDescription, transaction);

			// Adds the layer as a contributor kind of ModePrefix, the same kind of registration
			// that addContributorKinds makes for heap kinds.
			ModePrefix.GetContributorKinds(transaction).Add(result, transaction);

			return result;
		}

		/// <summary>
		/// Creates a base link kind with no parent kind and stores
		/// breaksOnSuccessfulCombinationChecking for it in breaksOnSuccessfulCombinationCheckings,
		/// keyed by the new link kind.
		/// </summary>
		protected LinkKind newLinkKind(string code,
			string groupingNodeCode,
			string description, bool breaksOnSuccessfulCombinationChecking)
		{
			LinkKind linkKind = new LinkKind(
				nodeSet,
				transaction,
				code,
				KindType.Base
				);
			linkKind.SetPlural(groupingNodeCode, transaction);
			linkKind.SetDescription(description, transaction);
			linkKind.SetIsReferenceData(true, transaction);
			
			breaksOnSuccessfulCombinationCheckings.Add (linkKind, breaksOnSuccessfulCombinationChecking);

			return linkKind;
		}


		/// <summary>
		/// Creates a key kind that joins link to parent under the given version and sets its
		/// description.
		/// </summary>
		protected KeyKind newKeyKind(LinkKind link,
			Kind parent,
			string version,
			string description)
		{
			KeyKind keyKind = new KeyKind (link,
				parent,
				version,
				transaction
				);
			keyKind.SetDescription (description, transaction);

			return keyKind;
		}

		/// <summary>
		/// Creates a base only-kind under parent, marked as reference data. isMandatory is passed
		/// straight to SetIsMandatory.
		/// </summary>
		protected OnlyKind newOnlyKind(string code,
			Kind parent,
			bool isMandatory,
			string groupingNodeCode,
			string description)
		{
			OnlyKind onlyKind = new OnlyKind(
				nodeSet,
				transaction,
				code,
				KindType.Base
				);
			onlyKind.SetParentKind(parent, transaction);
			onlyKind.SetPlural(groupingNodeCode, transaction);
			onlyKind.SetDescription(description, transaction);
			onlyKind.SetIsReferenceData(true, transaction);
			onlyKind.SetIsMandatory(isMandatory, transaction);
			return onlyKind;
		}

		/// <summary>
		/// Creates a base heap kind with no parent. Kinds that own it are added afterwards through
		/// addContributorKinds.
		/// </summary>
		protected HeapKind newHeapKind(string code,
			string groupingNodeCode,
			string description)
		{
			HeapKind heapKind = new HeapKind(
				NodeSet,
				transaction,
				code,
				KindType.Base
				);
			heapKind.SetPlural(groupingNodeCode, transaction);
			heapKind.SetDescription(description, transaction);
			heapKind.SetIsReferenceData(true, transaction);
			return heapKind;
		}

		/// <summary>
		/// The newModeTreeKind overloads for two, three, four and five cores differ only in how
		/// many cores they take. Each builds a Mode tree kind, adds the cores in the order they are
		/// passed, and marks the kind as reference data.
		/// </summary>
		protected TreeKind newModeTreeKind(TreeKind core1,
			TreeKind core2,
			string code,
			string groupingNodeCode,
			string description)
		{
			TreeKind treeKind = new TreeKind(
				NodeSet,
				transaction,
				code,
				KindType.Mode
				);
			treeKind.AddCoreKind(core1, transaction);
			treeKind.AddCoreKind(core2, transaction);
			treeKind.SetDescription(description, transaction);
			treeKind.SetIsReferenceData(true, transaction);
			treeKind.SetPlural(groupingNodeCode, transaction);
			return treeKind;
		}

		/// <summary>
		/// Same as the two-core overload, with a third core added after the first two.
		/// </summary>
		protected TreeKind newModeTreeKind(TreeKind core1,
			TreeKind core2,
			TreeKind core3,
			string code,
			string groupingNodeCode,
			string description)
		{
			TreeKind treeKind = new TreeKind(
				NodeSet,
				transaction,
				code,
				KindType.Mode
				);
			treeKind.AddCoreKind(core1, transaction);
			treeKind.AddCoreKind(core2, transaction);
			treeKind.AddCoreKind(core3, transaction);
			treeKind.SetDescription(description, transaction);
			treeKind.SetIsReferenceData(true, transaction);
			treeKind.SetPlural(groupingNodeCode, transaction);
			return treeKind;
		}

		/// <summary>
		/// Same as the three-core overload, with a fourth core added last.
		/// </summary>
		protected TreeKind newModeTreeKind(TreeKind core1,
			TreeKind core2,
			TreeKind core3,
			TreeKind core4,
			string code,
			string groupingNodeCode,
			string description)
		{
			TreeKind treeKind = new TreeKind(
				NodeSet,
				transaction,
				code,
				KindType.Mode
				);
			treeKind.AddCoreKind(core1, transaction);
			treeKind.AddCoreKind(core2, transaction);
			treeKind.AddCoreKind(core3, transaction);
			treeKind.AddCoreKind(core4, transaction);
			treeKind.SetDescription(description, transaction);
			treeKind.SetIsReferenceData(true, transaction);
			treeKind.SetPlural(groupingNodeCode, transaction);
			return treeKind;
		}

		/// <summary>
		/// Same as the four-core overload, with a fifth core added last.
		/// </summary>
		protected TreeKind newModeTreeKind(TreeKind core1,
			TreeKind core2,
			TreeKind core3,
			TreeKind core4,
			TreeKind core5,
			string code,
			string groupingNodeCode,
			string description)
		{
			TreeKind treeKind = new TreeKind(
				NodeSet,
				transaction,
				code,
				KindType.Mode
				);
			treeKind.AddCoreKind(core1, transaction);
			treeKind.AddCoreKind(core2, transaction);
			treeKind.AddCoreKind(core3, transaction);
			treeKind.AddCoreKind(core4, transaction);
			treeKind.AddCoreKind(core5, transaction);
			treeKind.SetDescription(description, transaction);
			treeKind.SetIsReferenceData(true, transaction);
			treeKind.SetPlural(groupingNodeCode, transaction);
			return treeKind;
		}

		/// <summary>
		/// Function to create a modeTreeKind, 
		/// taking in account the fact that it could be owned by an inheritanceLayer.
		/// </summary>
		/// <param name="core"></param>
		/// <param name="code"></param>
		/// <param name="groupingNodeCode"></param>
		/// <param name="description"></param>
		/// <param name="inheritanceLayerNode"></param>
		/// <returns></returns>
		protected TreeKind newModeTreeKind(TreeKind core,
			string code,
			string groupingNodeCode,
			string description,
			Node inheritanceLayerNode)
		{
			// The overload taking a single core is the only newModeTreeKind that records an
			// inheritance-layer node.
			TreeKind treeKind = new TreeKind(
				NodeSet,
				transaction,
				code,
				KindType.Mode
				);
			treeKind.AddCoreKind(core, transaction);
			// Uses the indexer rather than Add, and stores the node passed by the caller, which
			// may be null, under the new kind.
			inheritanceLayerNodes[treeKind] = inheritanceLayerNode;
			treeKind.SetPlural(groupingNodeCode, transaction);
			treeKind.SetDescription(description, transaction);
			treeKind.SetIsReferenceData(true, transaction);
			return treeKind;
		}

		/// <summary>
		/// Function to create a modeOnlyKind, 
		/// taking in account the fact that it could be owned by an inheritanceLayer.
		/// </summary>
		/// <param name="core"></param>
		/// <param name="code"></param>
		/// <param name="groupingNodeCode"></param>
		/// <param name="description"></param>
		/// <param name="inheritanceLayerNode"></param>
		/// <returns></returns>
		protected OnlyKind newModeOnlyKind(OnlyKind core,
			string code,
			string groupingNodeCode,
			string description,
			Node inheritanceLayerNode)
		{
			// Builds a Mode only-kind over one core and records the given inheritance-layer node
			// for it in inheritanceLayerNodes.
			OnlyKind result = new OnlyKind(
				NodeSet,
				transaction,
				code,
				KindType.Mode
				);
			result.AddCoreKind(core, transaction);
			result.SetDescription(description, transaction);
			result.SetIsReferenceData(true, transaction);
			inheritanceLayerNodes[result] = inheritanceLayerNode;
			result.SetPlural(groupingNodeCode, transaction);
			return result;
		}

		/// <summary>
		/// Two-core variant: the cores are added in the order passed, and no inheritance-layer node
		/// is recorded.
		/// </summary>
		protected OnlyKind newModeOnlyKind(OnlyKind core1,
			OnlyKind core2,
			string code,
			string groupingNodeCode,
			string description)
		{
			OnlyKind result = new OnlyKind(
				NodeSet,
				transaction,
				code,
				KindType.Mode
				);
			result.AddCoreKind(core1, transaction);
			result.AddCoreKind(core2, transaction);
			result.SetDescription(description, transaction);
			result.SetIsReferenceData(true, transaction);
			result.SetPlural(groupingNodeCode, transaction);
			return result;
		}

		/// <summary>
		/// Creates a Mode link kind over core, constrains its two key kinds to the two parent
		/// kinds, and records the combination-checking flag in the same way as newLinkKind.
		/// </summary>
		protected LinkKind newModeLinkKind(LinkKind core,
			Kind parentKind1,
			Kind parentKind2,
			bool breaksOnSuccessfulCombinationChecking,
			string code,
			string groupingNodeCode,
			string description)
		{
			LinkKind linkKind = new LinkKind(
				NodeSet,
				transaction,
				code,
				KindType.Mode
				);
			linkKind.AddCoreKind(core, transaction);
			linkKind.SetDescription(description, transaction);
			linkKind.SetIsReferenceData(true, transaction);
			linkKind.SetPlural(groupingNodeCode, transaction);
			List<Kind> parents = new List<Kind>();
			parents.Add(parentKind1);
			parents.Add(parentKind2);
			// Key kinds 0 and 1 of the new link kind are read right after AddCoreKind, so they
			// must exist by then. The first is tied to parentKind1 and the second to parentKind2,
			// so the order of the parent arguments matters.
			linkKind.LinkParentConstraints.KeyKindConstraints.
				SetKeyKindConstraint(linkKind.KeyKinds[0, transaction], parentKind1, transaction);
			linkKind.LinkParentConstraints.KeyKindConstraints.
				SetKeyKindConstraint(linkKind.KeyKinds[1, transaction], parentKind2, transaction);
			breaksOnSuccessfulCombinationCheckings.Add (linkKind, breaksOnSuccessfulCombinationChecking);
			return linkKind;
		}

		/// <summary>
		/// Creates a string field that always allows null and applies the caller's default,
		/// description and maximum length. It then records an editor node for the field according
		/// to editor.
		/// </summary>
		protected StringField newStringField(Kind owner,
			string code,
			string defaultValue,
			string description,
			int maxLength,
			StringFieldEditorNodes editor)
		{

			StringField stringField = new StringField(
				owner,
				transaction,
				code
				);
			stringField.SetAllowNull(true, transaction);
			stringField.SetDefaultValue(defaultValue, transaction);
			stringField.SetDescription(description, transaction);
			stringField.SetMaxLength(maxLength, transaction);

			// FileChooser, DirectoryChooser and EncryptedPassword map to their editor nodes.
			// Expression and Password throw ApplicationException because their fields need the
			// settings applied by newExpressionField and newPasswordField. The field object has
			// already been constructed when the exception is thrown.
			switch(editor)
			{
				case StringFieldEditorNodes.FileChooser:
					editorNodes.Add(stringField, FileChooserEditorNode);
					break;
				case StringFieldEditorNodes.DirectoryChooser:
					editorNodes.Add(stringField, DirectoryChooserEditorNode);
					break;
				case StringFieldEditorNodes.EncryptedPassword:
					editorNodes.Add(stringField, EncryptedPasswordEditorNode);
					break;
				case StringFieldEditorNodes.Expression:
					throw new System.ApplicationException("Use the dedicated method newExpressionField()");
				case StringFieldEditorNodes.Password:
					throw new System.ApplicationException("Use the dedicated method newPasswordField()");
				// None records nothing in editorNodes. Enum values not listed also fall through
				// the switch without recording an editor.
				case StringFieldEditorNodes.None:
					// The default editionValidator will be used
					break;
			}
			return stringField;
		}

		/// <summary>
		/// Creates a boolean field. The default value is passed as a string to SetDefaultValue.
		/// </summary>
		protected BoolField newBoolField(Kind owner,
			string code,
			bool allowNull,
			string defaultValue,
			string description)
		{

			BoolField boolField = new BoolField(
				owner,
				transaction,
				code
				);
			boolField.SetAllowNull(allowNull, transaction);
			boolField.SetDefaultValue(defaultValue, transaction);
			boolField.SetDescription(description, transaction);
			return boolField;
		}

		/// <summary>
		/// Creates an integer field with nullability, a string default and a description, but no
		/// value range.
		/// </summary>
		protected IntField newIntField(Kind owner,
			string code,
			string defaultValue,
			bool allowNull,
			string description
			)
		{
			IntField intField = new IntField(
				owner,
				transaction,
				code
				);
			intField.SetAllowNull(allowNull, transaction);
			intField.SetDefaultValue(defaultValue, transaction);
			intField.SetDescription(description, transaction);
			return intField;
		}

		/// <summary>
		/// Create a new IntField, with specified minimum and maximum values.
		/// </summary>
		/// <param name="owner">The owner of the new field.</param>
		/// <param name="code">The code of the new field.</param>
		/// <param name="defaultValue">The defalut value of the new field.</param>
		/// <param name="allowNull">If this field can be set to null.</param>
		/// <param name="min">The minimum value of the new field.</param>
		/// <param name="max">The maximum value of the new field.</param>
		/// <param name="description">The description of the new field.</param>
		/// <returns></returns>
		protected IntField newIntField(Kind owner,
			string code,
			string defaultValue,
			bool allowNull,
			int min,
			int max,
			string description
			)
		{
			// Same as the overload above, with min and max applied after the description.
			IntField intField = new IntField(
				owner,
				transaction,
				code
				);
			intField.SetAllowNull(allowNull, transaction);
			intField.SetDefaultValue(defaultValue, transaction);
			intField.SetDescription(description, transaction);
			intField.SetMinValue(min, transaction);
			intField.SetMaxValue(max, transaction);
			return intField;
		}

		/// <summary>
		/// Creates a double field with nullability, a string default and a description.
		/// </summary>
		protected DoubleField newDoubleField(Kind owner,
			string code,
			string defaultValue,
			bool allowNull,
			string description
			)
		{
			DoubleField result = new DoubleField(
				owner,
				transaction,
				code
				);
			result.SetAllowNull(allowNull, transaction);
			result.SetDefaultValue(defaultValue, transaction);
			result.SetDescription(description, transaction);
			return result;
		}

		/// <summary>
		/// Creates a decimal field with nullability, a string default and a description.
		/// </summary>
		protected DecimalField newDecimalField(Kind owner,
			string code,
			string defaultValue,
			bool allowNull,
			string description
			)
		{
			DecimalField result = new DecimalField(
				owner,
				transaction,
				code
				);
			result.SetAllowNull(allowNull, transaction);
			result.SetDefaultValue(defaultValue, transaction);
			result.SetDescription(description, transaction);
			return result;
		}

		/// <summary>
		/// Creates a rank field and sets only its description.
		/// </summary>
		protected RankField newRankField(Kind owner,
			string code,
			string description
			)
		{
			RankField result = new RankField(
				owner,
				transaction,
				code
				);
			result.SetDescription(description, transaction);
			return result;
		}

		/// <summary>
		/// Delegates to the full overload with DateTimeField.MinValue and DateTimeField.MaxValue as
		/// bounds, so only the limits of that type restrict the value.
		/// </summary>
		protected DateTimeField newDateTimeField(Kind owner,
			string code,
			string defaultValue,
			bool allowNull,
			string description
			)
		{
			return newDateTimeField(
				owner,
				code,
				defaultValue,
				allowNull,
				Norrizo.Ralvivia.Data.DateTimeField.MinValue,
				Norrizo.Ralvivia.Data.DateTimeField.MaxValue,
				description
				);
		}

		protected DateTimeField newDateTimeField(Kind owner,
			string code,
			string defaultValue,
			bool allowNull,
			DateTime minValue,
			DateTime maxValue,
			string description
			)
		{
			// The default value is set before allowNull and the bounds, each through its own
			// setter, in this order.
			DateTimeField result = new DateTimeField(
				owner,
				transaction,
				code
				);
			result.SetDefaultValue(defaultValue, transaction);
			result.SetAllowNull(allowNull, transaction);
			result.SetMinValue(minValue, transaction);
			result.SetMaxValue(maxValue, transaction);
			result.SetDescription(description, transaction);
			return result;
		}

		/// <summary>
		/// Creates a state joining child to parent under the given version, with nullability,
		/// cascade delete, a description and a default.
		/// </summary>
		protected State newState(Kind child,
			Kind parent,
			string version,
			bool allowNull,
			bool deleteCascade,
			string description,
			string defaultValue
			)
		{
			// This rejects the literal text "null" as the default of a state that does not allow
			// null. For example, allowNull false with defaultValue "null" throws
			// ArgumentException, while a null reference for defaultValue passes this check.
			if ((allowNull == false) && (defaultValue == "null"))
				throw new ArgumentException();
			State newState = new State(
				child,
				parent,
				version,
				transaction
				);
			newState.SetAllowNull(allowNull, transaction);
			newState.SetDescription(description, transaction);
			newState.SetDefaultValue(defaultValue, transaction);
			newState.SetDeleteCascade(deleteCascade, transaction);

			return newState;
		}

		/// <summary>
		/// Creates a trigger on owner with the given code and sets its description.
		/// </summary>
		protected Trigger newTrigger(Kind owner,
			string code,
			string description)
		{
			Trigger trigger = new Trigger(
				owner,
				transaction,
				code
				);
			trigger.SetDescription(description, transaction);
			return trigger;
		}

		/// <summary>
		/// Creates an icon file field through newFileField with a fixed maximum size of 65536 and
		/// FileFormat.Icon.
		/// </summary>
		protected FileField newIconField(Kind owner,
			string code,
			string defaultValue,
			bool allowsNull,
			string description)
		{
			return newFileField(
				owner,
				code,
				defaultValue,
				allowsNull,
				65536,
				description,
				FileFormat.Icon
				);
		}

		/// <summary>
		/// Creates an image file field through newFileField, with the caller's maxLenth as the
		/// maximum size and FileFormat.Image.
		/// </summary>
		protected FileField newImageField(Kind owner,
			string code,
			string defaultValue,
			bool allowsNull,
			int maxLenth,
			string description)
		{
			return newFileField(
				owner,
				code,
				defaultValue,
				allowsNull,
				maxLenth,
				description,
				FileFormat.Image
				);
		}

		/// <summary>
		/// Shared builder for file fields: maxLenth is passed to SetMaxSize and format to
		/// SetFormat, after the default, nullability and description.
		/// </summary>
		protected FileField newFileField(Kind owner,
			string code,
			string defaultValue,
			bool allowsNull,
			int maxLenth,
			string description,
			FileFormat format)
		{
			FileField file = new FileField(
				owner,
				transaction,
				code
				);
			file.SetDefaultValue(defaultValue, transaction);
			file.SetAllowNull(allowsNull, transaction);
			file.SetDescription(description, transaction);
			file.SetMaxSize(maxLenth, transaction);
			file.SetFormat(format, transaction);
			return file;
		}

		/// <summary>
		/// Registers parent as a contributor kind of heapKind. This is the collection that
		/// addMissingHeapNodes and setRoleFields pass to Child to find a node's heap child.
		/// </summary>
		protected void addContributorKinds(HeapKind heapKind, Kind parent)
		{
			heapKind.GetContributorKinds(transaction).Add(parent, transaction);
		}

		protected HeapKind newModeHeapKind(HeapKind core,
			string code,
			string groupingNodeCode,
			string description,
			Node iNode)
		{
			// Builds a Mode heap kind over core and records iNode for it in inheritanceLayerNodes,
			// in the same way as the mode tree and only-kind factories.
			HeapKind result = new HeapKind(
				NodeSet,
				transaction,
				code,
				KindType.Mode
				);
			result.AddCoreKind(core, transaction);
			result.SetPlural(groupingNodeCode, transaction);
			result.SetDescription(description, transaction);
			inheritanceLayerNodes[result] = iNode;
			return result;
		}

		/// <summary>
		/// Creates a string field that never allows null, with minimum and maximum lengths, and
		/// records it against PasswordEditorNode.
		/// </summary>
		protected StringField newPasswordField(
			Kind kind,
			string code,
			string defaultValue,
			int minLength,
			int maxLength,
			string description
			)
		{
			StringField newStringField = new StringField(
				kind,
				transaction,
				code
				);
			newStringField.SetAllowNull(false, transaction);
			newStringField.SetDefaultValue(defaultValue, transaction);
			newStringField.SetDescription(description, transaction);
			newStringField.SetMinLength(minLength, transaction);
			newStringField.SetMaxLength(maxLength, transaction);
			// PasswordEditorNode must be assigned before this is called; otherwise
			// ArgumentException is thrown after the field has been built.
			if(PasswordEditorNode == null)
				throw new ArgumentException("The password Editor node is not defined yet.");

			editorNodes.Add(newStringField, PasswordEditorNode);
			return newStringField;
		}

		/// <summary>
		/// Creates a nullable-or-not string field with no length limits and records it against
		/// ExpressionEditorNode.
		/// </summary>
		protected StringField newExpressionField(
			Kind kind,
			string code,
			string defaultValue,
			bool allowsNull,
			string description
			)
		{
			StringField newStringField = new StringField(
				kind,
				transaction,
				code
				);
			newStringField.SetAllowNull(allowsNull, transaction);
			newStringField.SetDefaultValue(defaultValue, transaction);
			newStringField.SetDescription(description, transaction);
			// ExpressionEditorNode must be assigned first; otherwise ArgumentException is thrown
			// before the field is recorded in editorNodes.
			if(ExpressionEditorNode == null)
				throw new ArgumentException("The expression Editor node is not defined yet.");

			editorNodes.Add(newStringField, ExpressionEditorNode);
			return newStringField;
		}

		#endregion

	}
}
