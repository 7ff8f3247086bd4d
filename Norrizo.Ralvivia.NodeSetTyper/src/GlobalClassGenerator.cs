/*
 * Writes one C# source file per selected kind, named after the kind's key plus "Global", holding a
 * class that wraps a service object. The constructor fills the generator's shared state, and
 * Generate then walks Kinds, opening each file with BeginWriting and closing it with EndWriting.
 * Between those calls the class body is written in a fixed order: the service field, typed
 * constants if enabled, lazy expression getters, the constructor, delegate types, events, and the
 * converter structs. The events' add and remove accessors construct those converter structs, which
 * in turn call the delegate types, so the three writers must agree on the names _EventConvertor,
 * _EventWithParametersConvertor, EventDelegate and EventWithParametersDelegate.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetConstraints;

namespace Norrizo.Ralvivia.NodeSetTyper
{
	/// <summary>
	/// Produces the "Global" class of each kind, using the node set, the rule set structure and the
	/// list of interface kinds given at construction.
	/// </summary>
	internal class GlobalClassGenerator : TypedNodeGenerator
	{
		// ========================================================================

		internal GlobalClassGenerator(
			Data.NodeSet nodeSet,
			string dsetaClassFilter,
			string outFileFolder,
			string nameSpace,
			WritableNodeSet.WritableNodeSet writableNodeSet,
			WritableRuleSet typedNodeStructure,
			ConstraintsGraph constraintsGraph,
			List<TreeNode> interfaces,
			bool debugMode,
			Multithreading.BaseTransaction transaction)
		{
			// The base setup runs first, and then the writable node set, the rule set structure,
			// the constraints graph and the interface list are stored; the write methods below
			// read ruleSetStructure and interfaces.
			initialize(nodeSet, dsetaClassFilter, outFileFolder, nameSpace, debugMode, transaction);
			this.writableNodeSet = writableNodeSet;
			initRuleSetStructure(typedNodeStructure);
			this.constraintsGraph = constraintsGraph;
			// interfaces decides, in writeGlobalEventConvertors, whether an event wraps the
			// changed node through _InterfaceManager or through the kind's own New method.
			this.interfaces = interfaces;
		}

		// ========================================================================

		internal void Generate(bool onlyReferenceData, Norrizo.Ralvivia.Multithreading.BaseTransaction transaction) {
			// When onlyReferenceData is true, only the kind keyed "Icon" gets a file.
			generateGlobalClasses(onlyReferenceData, transaction);
		}

		// ========================================================================

		private void generateGlobalClasses(bool onlyReferenceData, Multithreading.BaseTransaction transaction) {
			string globalObjectName;

			foreach (TreeNode myKind in Kinds) {
				if (!onlyReferenceData || myKind.StringKey.Equals("Icon")) {
					globalObjectName = myKind.StringKey + "Global";
					// Each file is opened here and must be closed by EndWriting before the next
					// kind, because every write call goes to the file currently open.
					BeginWriting(Path.Combine(globalFileFolder, globalObjectName + ".cs"));
					writeGenerationComments();
					writeUsings();
					using (new NamespaceBlock(this, globalNameSpace)) {
						using (new ClassBlock(this, "public", "class", globalObjectName, baseGlobalObjectName)) {
							// The generated private field holds the service; the generated
							// constructor assigns it, and the typed constants, events and
							// converters all read it through serviceNameAttribute.
							WriteLine("private " + nameSpacePlusDot + serviceName + " " + serviceNameAttribute + ";");

							// Typed constants are written only for tree kinds whose
							// AreTypedConstantsGenerated field is set; the expression getters that
							// follow are written for every kind.
							if (myKind.Is(ruleSetStructure.TreeKind) && myKind[ruleSetStructure.Kind.AreTypedConstantsGenerated_Field])
							{
								writeTypedConstantsRegion(transaction, myKind);
							}

							writeExpressionGettersRegion(transaction, myKind);

							WriteLine("");

							// The constructor parameter is named with the
							// ToLowerCaseCSharpCompliant form of serviceName, so the assignment
							// written inside must use the same conversion for the name to match.
							using (new ConstructorBlock(
								this,
								"public",
								globalObjectName,
								nameSpacePlusDot + serviceName + " " + Tools.Common.StringTools.ToLowerCaseCSharpCompliant(serviceName)))
							{
								WriteLine("this." + serviceNameAttribute + " = " + Tools.Common.StringTools.ToLowerCaseCSharpCompliant(serviceName) + ";");
							}

							writeGlobalDelegate(myKind);

							WriteGlobalEventsRegion(myKind);

							writeGlobalEventConvertors(myKind);
						}
					}

					// The file is closed before the file-generated event is raised, so that event
					// fires once per written file.
					EndWriting();
					raiseFileGeneratedEvent();
				}
			}
		}

		// ========================================================================

		private void writeTypedConstantsRegion(Multithreading.BaseTransaction transaction, TreeNode kind) {
			WriteLine("");

			using (RegionBlock theBlock = new RegionBlock(this, "TypedConstants")) {
				// The kind is looked up again in the data node set by key, and every one of its
				// nodes becomes a cached property of the generated class.
				Data.Kind theKind = myNodeSet.FindKind(kind.StringKey, transaction);
				foreach (Data.Node aNode in theKind.GetAllNodes(transaction)) {
					Data.TreeNode aTreeNode = (Data.TreeNode)aNode;
					// The node's keys, as one string, name the property, and the backing field is
					// that name with a leading underscore; example: keys giving "Red" produce
					// property Red and field _Red.
					String separationField = aTreeNode.GetStringFromKeys(transaction);
					String separationFieldPrivate = "_" + separationField;
					// The property type is the code of the node's own kind, prefixed with the
					// target namespace.
					String separationFieldType = nameSpacePlusDot + aNode.GetKind(transaction).GetCode(transaction);
					WriteLine("private " + separationFieldType + " " + separationFieldPrivate + ";");

					// property
					using (PropertyBlock theProperty = new PropertyBlock(this, "public", separationFieldType, separationField)) {
						using (new GetterBlock(this))
						{
							// constructeur
							String generatedParameters = "";
							// Builds the argument list for the generated factory call from the
							// node's key values, in the order GetKeyValueList returns them.
							foreach (Data.KeyValue tempKV in aTreeNode.GetKeyValueList(transaction))
							{
								generatedParameters = Tools.Common.StringTools.AddComaIfNotEmpty(generatedParameters);
								// String values are wrapped in double quotes so they become C#
								// string literals, while other values are pasted as their text;
								// example: keys "A" and 3 give "A", 3.
								if (tempKV.Value is String)
								{
									generatedParameters += "\"" + tempKV.Value + "\"";
								}
								else
								{
									generatedParameters += tempKV.Value;
								}
							}
							// The generated getter is lazy: on first access it calls the service
							// method named after the kind code with those arguments, stores the
							// result, and returns the stored object from then on.
							using (new IfBlock(this, "this." + separationFieldPrivate + " == null")) {
								WriteLine("this." + separationFieldPrivate + " = this." + serviceNameAttribute + "." + aNode.GetKind(transaction).GetCode(transaction) + "(" + generatedParameters + ");");
							}

							WriteLine("return this." + separationFieldPrivate + ";");
						}
					}
				}
			}
		}

		// ========================================================================

		private void writeExpressionGettersRegion(Multithreading.BaseTransaction transaction, TreeNode kind)
		{
			using (RegionBlock theBlock = new RegionBlock(this, "ExpressionGetters"))
			{
				// The getter expressions are found under the kind's root property groups, which
				// are reached through the key kind of the property group link kind, keyed by Kind.
				Data.TreeKind getterExpressionKind = (Data.TreeKind)myNodeSet.FindKind(ruleSetStructure.GetterExpression.Code, transaction);
				Data.LinkKind rootTrees = ruleSetStructure.PropertyGroup.LinkKind_;
				Data.KeyKind keyKind = rootTrees.KeyKinds[ruleSetStructure.Kind.Kind_, "", transaction];
				// Each root linked to this kind is scanned for children of the getter expression
				// kind; each such child yields one field and one internal property.
				foreach (Data.LinkNode aRoot in kind.Node_.Children(keyKind, transaction)) {
		
					foreach (Data.Node getterExpressionNode in aRoot.ChildrenFiltered(getterExpressionKind, transaction)) {
						Data.TreeNode getterExpression = (Data.TreeNode)getterExpressionNode;
						string valueTypeNamedParameter;

						// The Root kind and every other kind differ only in the constructor call
						// written: Root passes the parser and the expression key, while other
						// kinds also pass a source kind and a prefixed key.
						bool isRootKind = (string)kind.Key == "Root";
						if (isRootKind) {
							WriteLine();
							
							// The final true marks the Root case; valueTypeNamedParameter comes
							// back null when there is no extra argument to append.
							string expressionType = GetGetterExpressionExpressionType(getterExpression, out valueTypeNamedParameter, true, transaction);
							string getterExpressionKey = (string)getterExpression.GetKey(transaction);
							string getterExpressionKeyLower = (string)getterExpression.GetKey(transaction);

							// The backing field uses the ToLowerCaseCSharpCompliant form of the
							// key plus "Expression", while the property keeps the key as is plus
							// "Expression".
							WriteLine("private " + expressionType + " " + Tools.Common.StringTools.ToLowerCaseCSharpCompliant(getterExpressionKeyLower) + "Expression;");
							using (PropertyBlock theProperty = new PropertyBlock(this, "internal", expressionType, getterExpressionKeyLower + "Expression")) {
								using (new GetterBlock(this)) {
									WriteLine("if (this." + Tools.Common.StringTools.ToLowerCaseCSharpCompliant(getterExpressionKeyLower) + "Expression == null)");
									WriteLine("{");
									// Example for key Total: the line assigns a new instance of
									// the expression type built from the service's
									// ExpressionParser and "Total", plus valueTypeNamedParameter
									// when it is not null.
									string writeLine =
										"this." + Tools.Common.StringTools.ToLowerCaseCSharpCompliant(getterExpressionKeyLower) + "Expression = " + "new " + expressionType + "(" +
										"this." + Tools.Common.StringTools.ToLowerCaseCSharpCompliant(serviceName) + ".ExpressionParser" + ", " + "\"" + getterExpressionKeyLower + "\"";
									if (valueTypeNamedParameter != null) {
										writeLine += ", " + valueTypeNamedParameter;
									}
									writeLine += ");";
									WriteLine(1, writeLine);
									WriteLine(-1, "}");
									WriteLine("return this." + Tools.Common.StringTools.ToLowerCaseCSharpCompliant(getterExpressionKeyLower) + "Expression;");
								}
							}
						}
						else {
						
							WriteLine("");

							string expressionType = GetGetterExpressionExpressionType(getterExpression, out valueTypeNamedParameter, false, transaction);
							string getterExpressionKey = (string)getterExpression.GetKey(transaction);
							// For non-Root kinds the generated code finds the kind by key in the
							// service's WritableNodeSet and passes it as the expression's source.
							string sourceNode = "this." +
								Tools.Common.StringTools.ToLowerCaseCSharpCompliant(serviceName) + ".WritableNodeSet.FindKind(\"" + kind.Key + "\")";
							string getterExpressionKeyLower = (string)getterExpression.GetKey(transaction);

							WriteLine("private " + expressionType + " " + Tools.Common.StringTools.ToLowerCaseCSharpCompliant(getterExpressionKeyLower) + "Expression;");
							using (PropertyBlock theProperty = new PropertyBlock(this, "internal", expressionType, getterExpressionKeyLower + "Expression")) {
								using (new GetterBlock(this)) {
									WriteLine("if (this." + Tools.Common.StringTools.ToLowerCaseCSharpCompliant(getterExpressionKeyLower) + "Expression == null)");
									WriteLine("{");
									// Example for kind Order and key Total: the key passed is
									// "sourceOrder.Total" and the source is FindKind("Order"),
									// followed by the optional value type argument.
									string writeLine =
										"this." + Tools.Common.StringTools.ToLowerCaseCSharpCompliant(getterExpressionKeyLower) + "Expression = " + "new " + expressionType + "(" +
										"this." + Tools.Common.StringTools.ToLowerCaseCSharpCompliant(serviceName) + ".ExpressionParser" + ", " + "\"source" + kind.Key + "." + getterExpressionKeyLower + "\", " + sourceNode;
									if (valueTypeNamedParameter != null) {
										writeLine += ", " + valueTypeNamedParameter;
									}
									writeLine += ");";
									WriteLine(1, writeLine);
									WriteLine(-1, "}");
									WriteLine("return this." + Tools.Common.StringTools.ToLowerCaseCSharpCompliant(getterExpressionKeyLower) + "Expression;");
								}
							}

						}
					}

				}
			}
		}

		// ========================================================================

		private void writeGlobalDelegate(TreeNode kind) {
			WriteLine("");
			using (new RegionBlock(this, "delegates")) {
				// Handlers receive the generated object of this kind, named with the
				// ToLowerCaseCSharpCompliant form of the kind key, and an EventContextArgs.
				WriteLine("public delegate void EventDelegate(" + kind.Key + " " + Tools.Common.StringTools.ToLowerCaseCSharpCompliant(kind.Key.ToString()) + ", EventContextArgs advancedDetails);");
				// This variant adds a string array and is used only for trigger events, whose
				// converter passes args.Parameters to it.
				WriteLine("public delegate void EventWithParametersDelegate(" + kind.Key + " " + Tools.Common.StringTools.ToLowerCaseCSharpCompliant(kind.Key.ToString()) + ", string[] parameters, EventContextArgs advancedDetails);");
			}
		}

		// ========================================================================

		private void writeEvent(TreeNode kindNode, string writableKind, string eventName, string delegateName, string writableEventName, string BeforeAfter) {
			// The event gets explicit add and remove accessors, so it keeps no handler list of its
			// own and subscribes on the writable node set event named by writableEventName
			// instead.
			WriteLine("public event " + delegateName + " " + eventName);
			using (new CodeBlock(this)) {
				WriteLine("add");
				using (new CodeBlock(this)) {
					// The delegate type is built from BeforeAfter; example: "After" gives
					// AfterNodeActionDelegate, and the handler is wrapped in a new _EventConvertor
					// whose Perform matches that delegate.
					WriteLine(writableKind + "." + writableEventName + " += new global::Norrizo.Ralvivia.WritableNodeSet." + BeforeAfter + "NodeActionDelegate");
					WriteLine(1, "( new _EventConvertor(this." + serviceNameAttribute + ", value).Perform );");
				}
				WriteLine("remove");
				using (new CodeBlock(this)) {
					// Remove builds a new converter from the same service and handler value to
					// detach it from the same writable event.
					WriteLine(writableKind + "." + writableEventName + " -= new global::Norrizo.Ralvivia.WritableNodeSet." + BeforeAfter + "NodeActionDelegate");
					WriteLine(1, "( new _EventConvertor(this." + serviceNameAttribute + ", value).Perform );");
				}
			}
		}

		// ========================================================================

		private void writeEventWithParameters(TreeNode kindNode, string writableKind, string eventName, string delegateName, string writableEventName, string BeforeAfter) {
			WriteLine("public event " + delegateName + " " + eventName);
			using (new CodeBlock(this)) {
				WriteLine("add");
				using (new CodeBlock(this)) {
					// Same as writeEvent, except the handler is wrapped in
					// _EventWithParametersConvertor so trigger parameters reach it.
					WriteLine(writableKind + "." + writableEventName + " += new global::Norrizo.Ralvivia.WritableNodeSet." + BeforeAfter + "NodeActionDelegate");
					WriteLine(1, "( new _EventWithParametersConvertor(this." + serviceNameAttribute + ", value).Perform );");
				}
				WriteLine("remove");
				using (new CodeBlock(this)) {
					WriteLine(writableKind + "." + writableEventName + " -= new global::Norrizo.Ralvivia.WritableNodeSet." + BeforeAfter + "NodeActionDelegate");
					WriteLine(1, "( new _EventWithParametersConvertor(this." + serviceNameAttribute + ", value).Perform );");
				}
			}
		}

		// ========================================================================

		private void WriteGlobalEventsRegion(TreeNode kind) {
			using (new RegionBlock(this, "Events")) {
				// Every event targets the service's Structure; the whole kind uses
				// Structure.<Kind>, and a single property uses Structure.<Kind>__<Property>.
				string writableBaseKind = "this." + serviceNameAttribute + ".Structure.";
				// BeforeAction/BeforeChange events
				using (new RegionBlock(this, kind.Key + " Before events")) {
					writeEvent(kind, writableBaseKind + kind.Key, "BeforeChange", "EventDelegate", "BeforeChange", "Before");
					WriteLine("");
					writeEvent(kind, writableBaseKind + kind.Key, "BeforeDelete", "EventDelegate", "BeforeDelete", "Before");
					WriteLine("");
					// A key update event is written only for kinds that are both a tree kind and a
					// base kind; the modifier from GetTreeKindKeyAsString is appended to its name
					// and the event maps to BeforeKeyChange.
					if (kind.Is(ruleSetStructure.TreeKind) && kind.Is(ruleSetStructure.BaseKind)) {
						string modifier;
						string variableName;
						GetTreeKindKeyAsString(kind, out modifier, out variableName, false);
						writeEvent(kind, writableBaseKind + kind.Key, "BeforeUpdate" + modifier, "EventDelegate", "BeforeKeyChange", "Before");
						WriteLine("");
					}
					// The property group is scanned three times, once each for fields, states and
					// triggers, so the events of each category stay together in the output.
					foreach (TreeNode aField in GetRootPropertyGroup(kind).Children(ruleSetStructure.Property)) {
						if (aField.Is(ruleSetStructure.Field)) {
							// Field events use the field key for both the writable kind suffix and
							// the name; example: field Price on Order gives BeforeUpdatePrice on
							// Structure.Order__Price.BeforeChange.
							writeEvent(kind, writableBaseKind + kind.Key + "__" + aField.Key, "BeforeUpdate" + aField.Key, "EventDelegate", "BeforeChange", "Before");
							WriteLine("");
						}
					}
					foreach (TreeNode aState in GetRootPropertyGroup(kind).Children(ruleSetStructure.Property)) {
						if (aState.Is(ruleSetStructure.State)) {
							// A state's events are written only when the kind named by its
							// StateParentKind_State value is in Kinds.
							if (Kinds.Contains(aState[ruleSetStructure.State.StateParentKind_State])) {
								writeEvent(kind, writableBaseKind + kind.Key + "__" + aState.StringKey, "BeforeUpdate" + aState.StringKey, "EventDelegate", "BeforeChange", "Before");
								WriteLine("");
							}
						}
					}
					foreach (TreeNode aTrigger in GetRootPropertyGroup(kind).Children(ruleSetStructure.Property)) {
						if (aTrigger.Is(ruleSetStructure.Trigger)) {
							// Triggers carry parameters, so they use the parameter delegate and
							// the parameter converter.
							writeEventWithParameters(kind, writableBaseKind + kind.Key + "__" + aTrigger.Key, "BeforeUpdate" + aTrigger.Key, "EventWithParametersDelegate", "BeforeChange", "Before");
							WriteLine("");
						}
					}
				}
				// AfterAction/OnChange
				using (new RegionBlock(this, kind.Key + " After events")) {
					// The After region maps insert, change and delete by matching names, but key
					// changes map to OnKeyChange and each property to OnChange.
					writeEvent(kind, writableBaseKind + kind.Key, "AfterChange", "EventDelegate", "AfterChange", "After");
					WriteLine("");
					writeEvent(kind, writableBaseKind + kind.Key, "AfterInsert", "EventDelegate", "AfterInsert", "After");
					WriteLine("");
					writeEvent(kind, writableBaseKind + kind.Key, "AfterDelete", "EventDelegate", "AfterDelete", "After");
					WriteLine("");
					if (kind.Is(ruleSetStructure.TreeKind) && kind.Is(ruleSetStructure.BaseKind)) {
						string modifier;
						string variableName;
						GetTreeKindKeyAsString(kind, out modifier, out variableName, false);
						// Example: a modifier of "Code" gives the public event AfterUpdateCode
						// bound to OnKeyChange.
						writeEvent(kind, writableBaseKind + kind.Key, "AfterUpdate" + modifier, "EventDelegate", "OnKeyChange", "After");
						WriteLine("");
					}
					foreach (TreeNode aField in GetRootPropertyGroup(kind).Children(ruleSetStructure.Property)) {
						if (aField.Is(ruleSetStructure.Field)) {
							writeEvent(kind, writableBaseKind + kind.Key + "__" + aField.Key, "AfterUpdate" + aField.Key, "EventDelegate", "OnChange", "After");
							WriteLine("");
						}
					}
					foreach (TreeNode aState in GetRootPropertyGroup(kind).Children(ruleSetStructure.Property)) {
						if (aState.Is(ruleSetStructure.State)) {
							if (Kinds.Contains(aState[ruleSetStructure.State.StateParentKind_State])) {
								writeEvent(kind, writableBaseKind + kind.Key + "__" + aState.StringKey, "AfterUpdate" + aState.StringKey, "EventDelegate", "OnChange", "After");
								WriteLine("");
							}
						}
					}
					foreach (TreeNode aTrigger in GetRootPropertyGroup(kind).Children(ruleSetStructure.Property)) {
						if (aTrigger.Is(ruleSetStructure.Trigger)) {
							writeEventWithParameters(kind, writableBaseKind + kind.Key + "__" + aTrigger.Key, "AfterUpdate" + aTrigger.Key, "EventWithParametersDelegate", "OnChange", "After");
							WriteLine("");
						}
					}
				}
				// JustAfterAction/JustAfterChange
				using (new RegionBlock(this, kind.Key + " JustAfter events")) {
					// The JustAfter region maps every property event to JustAfterChange and the
					// key change to JustAfterKeyChange.
					writeEvent(kind, writableBaseKind + kind.Key, "JustAfterChange", "EventDelegate", "JustAfterChange", "JustAfter");
					WriteLine("");
					writeEvent(kind, writableBaseKind + kind.Key, "JustAfterInsert", "EventDelegate", "JustAfterInsert", "JustAfter");
					WriteLine("");
					writeEvent(kind, writableBaseKind + kind.Key, "JustAfterDelete", "EventDelegate", "JustAfterDelete", "JustAfter");
					WriteLine("");
					if (kind.Is(ruleSetStructure.TreeKind) && kind.Is(ruleSetStructure.BaseKind)) {
						string modifier;
						string variableName;
						GetTreeKindKeyAsString(kind, out modifier, out variableName, false);
						writeEvent(kind, writableBaseKind + kind.Key, "JustAfterUpdate" + modifier, "EventDelegate", "JustAfterKeyChange", "JustAfter");
						WriteLine("");
					}
					foreach (TreeNode aField in GetRootPropertyGroup(kind).Children(ruleSetStructure.Property)) {
						if (aField.Is(ruleSetStructure.Field)) {
							writeEvent(kind, writableBaseKind + kind.Key + "__" + aField.Key, "JustAfterUpdate" + aField.Key, "EventDelegate", "JustAfterChange", "JustAfter");
							WriteLine("");
						}
					}
					foreach (TreeNode aState in GetRootPropertyGroup(kind).Children(ruleSetStructure.Property)) {
						if (aState.Is(ruleSetStructure.State)) {
							if (Kinds.Contains(aState[ruleSetStructure.State.StateParentKind_State])) {
								writeEvent(kind, writableBaseKind + kind.Key + "__" + aState.StringKey, "JustAfterUpdate" + aState.StringKey, "EventDelegate", "JustAfterChange", "JustAfter");
								WriteLine("");
							}
						}
					}
					foreach (TreeNode aTrigger in GetRootPropertyGroup(kind).Children(ruleSetStructure.Property)) {
						if (aTrigger.Is(ruleSetStructure.Trigger)) {
							writeEventWithParameters(kind, writableBaseKind + kind.Key + "__" + aTrigger.Key, "JustAfterUpdate" + aTrigger.Key, "EventWithParametersDelegate", "JustAfterChange", "JustAfter");
							WriteLine("");
						}
					}
				}
			}
		}

		// ========================================================================

		private void writeGlobalEventConvertors(TreeNode kind) {
			using (new RegionBlock(this, "Events Convertors")) {
				// Each converter is a private nested struct that stores the service and the user
				// handler, and adapts the writable node set callback to the typed delegate.
				using (new ClassBlock(this, "private", "struct", "_EventConvertor")) {
					WriteLine("private " + serviceName + " " + serviceNameAttribute + ";");
					WriteLine("private EventDelegate function;");
					WriteLine();
					using (new ConstructorBlock(this, "public", "_EventConvertor", serviceName + " " + Tools.Common.StringTools.ToLowerCaseCSharpCompliant(serviceName) + ", EventDelegate function")) {
						WriteLine("this." + serviceNameAttribute + " = " + Tools.Common.StringTools.ToLowerCaseCSharpCompliant(serviceName) + ";");
						WriteLine("this.function = function;");
					}
					WriteLine();
					// Perform has the signature the writable node set delegate expects: the
					// changed node and the event arguments.
					using (new MethodBlock(this, "public", "void", "Perform", "global::Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, global::Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args")) {
						// For interface kinds the node is wrapped through the _InterfaceManager
						// method from GetInterfaceManagerNewMethod; otherwise through the kind's
						// static New; both first cast updatedNode to the type from
						// GetWritableNodeSetNodeType.
						if (interfaces.Contains(kind)) {
							WriteLine("this.function((" + kind.Key + ")_InterfaceManager." + GetInterfaceManagerNewMethod(kind) + "(this." + serviceNameAttribute + ", (global::Norrizo.Ralvivia.WritableNodeSet." + GetWritableNodeSetNodeType(kind) + ")updatedNode), new " + nameSpacePlusDot + "EventContextArgs(args, this." + serviceNameAttribute + "));");
						}
						else {
							WriteLine("this.function(" + nameSpacePlusDot + kind.Key + ".New(this." + serviceNameAttribute + ", (global::Norrizo.Ralvivia.WritableNodeSet." + GetWritableNodeSetNodeType(kind) + ")updatedNode), new " + NameSpace + ".EventContextArgs(args, this." + serviceNameAttribute + "));");
						}
					}
				}
				// The parameter converter matches _EventConvertor, but it also passes
				// args.Parameters as the handler's string array.
				using (new ClassBlock(this, "private", "struct", "_EventWithParametersConvertor")) {
					WriteLine("private " + serviceName + " " + serviceNameAttribute + ";");
					WriteLine("private EventWithParametersDelegate function;");
					WriteLine();
					using (new ConstructorBlock(this, "public", "_EventWithParametersConvertor", serviceName + " " + Tools.Common.StringTools.ToLowerCaseCSharpCompliant(serviceName) + ", EventWithParametersDelegate function")) {
						WriteLine("this." + serviceNameAttribute + " = " + Tools.Common.StringTools.ToLowerCaseCSharpCompliant(serviceName) + ";");
						WriteLine("this.function = function;");
					}
					WriteLine();
					using (new MethodBlock(this, "public", "void", "Perform", "global::Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, global::Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args")) {
						if (interfaces.Contains(kind)) {
							WriteLine("this.function((" + kind.Key + ")_InterfaceManager." + GetInterfaceManagerNewMethod(kind) + "(this." + serviceNameAttribute + ", (global::Norrizo.Ralvivia.WritableNodeSet." + GetWritableNodeSetNodeType(kind) + ")updatedNode), args.Parameters, new " + nameSpacePlusDot + "EventContextArgs(args, this." + serviceNameAttribute + "));");
						}
						else {
							WriteLine("this.function(" + nameSpacePlusDot + kind.Key + ".New(this." + serviceNameAttribute + ", (global::Norrizo.Ralvivia.WritableNodeSet." + GetWritableNodeSetNodeType(kind) + ")updatedNode), args.Parameters, new " + NameSpace + ".EventContextArgs(args, this." + serviceNameAttribute + "));");
						}
					}
				}
			}
		}

	} // class GlobalClassGenerator

} // namespace Norrizo.Ralvivia.NodeSetTyper
