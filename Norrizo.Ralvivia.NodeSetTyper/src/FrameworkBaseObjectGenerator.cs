/*
 * Generates a set of C# source files that wrap a writable node set in typed classes, one file per
 * generator method, run in a fixed order by Generate. Each generator opens a target file with
 * BeginWriting, writes generation comments and usings, nests block objects in using scopes so that
 * the emitted braces follow the C# nesting here, then calls EndWriting and raises the
 * file-generated event. The generators share state: the Kinds list, the interfaces list and
 * ruleSetStructure. generateMainEntryPoint sorts Kinds in place, so every file written after it
 * lists kinds in that sorted order. In the emitted code, each thread registers a buffer with the
 * service class, and typed objects pick their node from the current thread's buffer.
 */
#region using...
using System;
using System.Collections.Generic;
using System.IO;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.WritableNodeSet;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using TreeNode = Norrizo.Ralvivia.WritableNodeSet.TreeNode;
using LinkNode = Norrizo.Ralvivia.WritableNodeSet.LinkNode;
using Norrizo.Tools.Common;
#endregion

namespace Norrizo.Ralvivia.NodeSetTyper
{
	/// <summary>
	/// Writes the framework-level files of a typed node set: the service class, its per-thread
	/// buffer class, the Structure class, the interface manager, and the base classes for objects,
	/// lists and globals.
	/// </summary>
	internal class FrameworkBaseObjectGenerator
		:TypedNodeGenerator
	{
		#region .ctor...
		/// <summary>
		/// Stores the node-set model that every generator reads; the interfaces list decides
		/// whether an emitted factory call goes through _InterfaceManager or straight to the kind's
		/// own New method.
		/// </summary>
		internal FrameworkBaseObjectGenerator (NodeSet nodeSet, string dsetaClassFilter, string outFileFolder, string nameSpace, WritableNodeSet.WritableNodeSet writableNodeSet, WritableRuleSet typedNodeStructure, ConstraintsGraph constraintsGraph, List<TreeNode> interfaces, bool debugMode, BaseTransaction  transaction)
		{
			initialize(nodeSet, dsetaClassFilter, outFileFolder, nameSpace, debugMode, transaction);
			this.writableNodeSet = writableNodeSet;
			this.initRuleSetStructure(typedNodeStructure);
			this.constraintsGraph = constraintsGraph;
			this.interfaces = interfaces;
		}
		#endregion

		#region function Generate
		/// <summary>
		/// function Generate.
		/// </summary>
		internal void Generate (BaseTransaction transaction)
		{
			// This has to run first because it sorts the shared Kinds list in place; every later
			// generator then iterates kinds in that same ordinal key order.
			this.generateMainEntryPoint(transaction);
			this.generateTypedBuffer();
			this.generateNodeSetStructure();
			this.generateInterfaceManager();
			this.generateObjectBaseClass();
			this.generateObjectListBaseClass();
			this.generateGlobalMainClass();
			this.generateGlobalBaseClass();
			this.generateGlobalEventContextArgs();
		}
		#endregion

		#region method generateMainEntryPoint
		/// <summary>
		/// function generateMainEntryPoint.
		/// </summary>
		private void generateMainEntryPoint (BaseTransaction transaction)
		{
			//Sort Kinds by name
			Kinds.Sort(delegate (TreeNode t1, TreeNode t2)
				{
					// Ordinal comparison orders by character code rather than culture, so for
					// example "Zeta" sorts before "alpha" because uppercase letters have lower
					// codes.
					return String.CompareOrdinal(t1.StringKey, t2.StringKey);
				});
			// The main file takes the service name; a service named Shop is written to Shop.cs in
			// outFileFolder.
			this.BeginWriting(Path.Combine(this.outFileFolder, this.serviceName + ".cs"));
			this.writeGenerationComments();
			this.writeUsings();
			
			using (new NamespaceBlock(this, this.NameSpace))
			{
				using (new ClassBlock(this, "public", "class", this.serviceName, "IDisposable"))
				{
					this.WriteLine("public readonly global::Norrizo.Ralvivia.WritableNodeSet.WritableNodeSet WritableNodeSet;");
					this.WriteLine("public readonly " + this.globalNameSpacePlusDot + "Global Global;");
					this.WriteLine("public readonly Root Root;");
					this.WriteLine("public readonly global::Norrizo.Ralvivia.WritableNodeSet.HeapNode RoleNode;");
					this.WriteLine("public readonly global::Norrizo.Ralvivia.Expression.ExpressionParser ExpressionParser;");
					this.WriteLine();
					// The emitted dictionary maps each thread to at most one buffer; every emitted
					// member that reads or changes it locks on the dictionary itself.
					this.WriteLine("private readonly Dictionary<{0}, {1}> buffers = new Dictionary<{0}, {1}>();", "System.Threading.Thread", this.serviceName+"Buffer");
					this.WriteLine();
					this.WriteLine("public readonly Structure Structure;");
					this.WriteLine();
					//Constructor A
					using (new RegionBlock (this, "Constructor"))
					{
						using (new ConstructorBlock(this, "public", this.serviceName, "global::Norrizo.Ralvivia.WritableNodeSet.WritableNodeSet writableNodeSet, global::Norrizo.Ralvivia.WritableNodeSet.HeapNode roleNode"))
						{
							this.WriteLine("this.WritableNodeSet = writableNodeSet;");
							this.WriteLine("this.RoleNode = roleNode;");
							// Structure is assigned before Root and Global are constructed with
							// this, so it is already set when they receive the service.
							this.WriteLine("this.Structure = new Structure(writableNodeSet.Structure);");
							this.WriteLine("this.Root = new Root(this);");
							this.WriteLine("this.Global = new "+ globalNameSpacePlusDot + "Global(this);");
							
							this.WriteLine();
							// The emitted cast throws InvalidCastException if the parser is of
							// another type; only a null parser reaches the ArgumentException
							// below.
							this.WriteLine("this.ExpressionParser = (global::Norrizo.Ralvivia.Expression.ExpressionParser) writableNodeSet.ExpressionParser;");
							this.WriteLine("if(this.ExpressionParser == null)");
							using (new CodeBlock(this))
							{
								this.WriteLine("throw new ArgumentException();");
							}
						}
					}
					
					this.WriteLine();
					// Sections are emitted in this order inside the service class: buffer
					// management, messages, node conversion, Guid lookups, key and
					// unique-attribute lookups, then heap-kind lists.
					this.writeBufferManagement();
					this.writeSendMessage();
					this.writeKindConvertor();
					this.writeTypedFromGuidsMethods();
					this.writeKindAccessor (transaction);
					this.writeHeapKindListAccessor();
					
					using (new RegionBlock (this, "Dispose"))
					{
						// Only the disposing branch does work, so the emitted finalizer's
						// Dispose(false) call leaves buffers untouched; isDisposed is set only
						// after an explicit Dispose.
						this.WriteLine("private bool isDisposed = false;");
						this.WriteLine();
						this.WriteLine("~{0}()", this.serviceName);
						using (new CodeBlock(this))
						{
							this.WriteLine("this.Dispose(false);");
						}
						this.WriteLine();
						using (new MethodBlock(this, "public", "void", "Dispose", ""))
						{
							this.WriteLine("this.Dispose(true);");
							this.WriteLine("GC.SuppressFinalize(this);");
						}
						this.WriteLine();
						//Method private void Dispose( bool disposing )
						this.WriteComment("Clean up any resources being used.");
						using (new MethodBlock(this, "private", "void", "Dispose", "bool disposing"))
						{
							using (new IfBlock(this, "!this.isDisposed"))
							{
								using (new IfBlock(this, "disposing"))
								{
									
									using (new LockBlock(this, "this.buffers"))
									{
										// The emitted loop iterates over a copy of the values
										// because each buffer's Dispose calls UnregisterBuffer,
										// which removes it from this dictionary; changing a
										// Dictionary during enumeration throws. The nested lock is
										// taken on the same thread, and C# locks are reentrant.
										this.WriteLine("foreach ({0}Buffer buffer in new List<{0}Buffer>(this.buffers.Values))", this.serviceName);
										using (new CodeBlock(this))
										{
											this.WriteLine("buffer.Dispose();");
										}
										this.WriteLine("this.buffers.Clear();");
										this.WriteLine("this.isDisposed = true;");
									}
								}
							}
						}
					}
				}
			}
			this.EndWriting();
			raiseFileGeneratedEvent();
		}
		#endregion

		#region method writeBufferManagement
		/// <summary>
		/// function writeBufferManagement.
		/// </summary>
		private void writeBufferManagement ()
		{
			using (new RegionBlock(this, "Buffer management"))
			{
				this.writeRegisterBufferMethod();
				this.writeUnregisterBufferMethod();
				this.writeIsBufferedGetter();
				this.writeInputBufferGetter();
			}
		}
		#endregion

		#region method writeRegisterBufferMethod
		/// <summary>
		/// function writeRegisterBufferMethod.
		/// </summary>
		private void writeRegisterBufferMethod ()
		{
			this.WriteComment("Register a new {0}Buffer for this thread.", this.serviceName);
			using (new MethodBlock(this, "internal", "void", "RegisterBuffer", this.serviceName+"Buffer buffer"))
			{
				using (new LockBlock(this, "this.buffers"))
				{
					// Dictionary.Add throws if the thread already has an entry; the emitted buffer
					// constructor registers only when IsBuffered is false, so that path never adds
					// a second entry for the same thread.
					this.WriteLine("this.buffers.Add(System.Threading.Thread.CurrentThread, buffer);");
				}
			}
		}
		#endregion

		#region method writeUnregisterBufferMethod
		/// <summary>
		/// function writeUnregisterBufferMethod.
		/// </summary>
		private void writeUnregisterBufferMethod ()
		{
			this.WriteComment("Unregister the provided {0}Buffer. 'IsBuffered' becomes false.", this.serviceName);
			using (new MethodBlock(this, "internal", "void", "UnregisterBuffer", this.serviceName+"Buffer buffer"))
			{
				using (new LockBlock(this, "this.buffers"))
				{
					// Removal is keyed by the buffer's CreationThread rather than the current
					// thread, so disposing a buffer from another thread still removes the right
					// entry.
					this.WriteLine("this.buffers.Remove(buffer.CreationThread);");
				}
			}
		}
		#endregion

		#region method writeIsBufferedGetter
		/// <summary>
		/// function writeIsBufferedGetter.
		/// </summary>
		private void writeIsBufferedGetter ()
		{
			this.WriteComment("Return a value indicating whether there is an InputBuffer bound to the typed objects of the "+this.serviceName+" in the current thread.");
			using (new PropertyBlock(this, "internal", "bool", "IsBuffered"))
			{
				using (new GetterBlock(this))
				{
					using (new LockBlock(this, "this.buffers"))
					{
						// IsBuffered is per thread: a buffer registered on one thread leaves
						// IsBuffered false on every other thread.
						this.WriteLine("return this.buffers.ContainsKey(System.Threading.Thread.CurrentThread);");
					}
				}
			}
		}
		#endregion

		#region method writeInputBufferGetter
		/// <summary>
		/// function writeInputBufferGetter.
		/// </summary>
		private void writeInputBufferGetter ()
		{
			this.WriteComment("Get the current InputBuffer. If the "+this.serviceName+" is currently in synchronized mode, return null.");
			using (new PropertyBlock(this, "internal", "global::Norrizo.Ralvivia.WritableNodeSet.InputBuffer", "InputBuffer"))
			{
				using (new GetterBlock(this))
				{
					this.WriteLine("{0}Buffer buffer;", this.serviceName);
					using (new LockBlock(this, "this.buffers"))
					{
						// With no buffer for the calling thread, the emitted getter falls through
						// to return null, and typed objects then use their plain node.
						using (new IfBlock(this, "this.buffers.TryGetValue(System.Threading.Thread.CurrentThread, out buffer)"))
						{
							this.WriteLine("return buffer.InputBuffer;");
						}
					}
					this.WriteLine("return null;");
				}
			}
		}
		#endregion

		#region method writeSendMessage
		/// <summary>
		/// function writeSendMessage.
		/// </summary>
		private void writeSendMessage()
		{
			this.WriteLine();
			using (new RegionBlock(this, "Send Messages"))
			{
				this.writeSendWarningMethods();
				this.writeSendInfoMethods();
			}
		}
		#endregion

		#region method writeSendInfoMethods
		/// <summary>
		/// function writeSendInfoMethods.
		/// </summary>
		private void writeSendInfoMethods()
		{
			// Emits an overload for a single role. When role is null, the HeapNode cast in the
			// else branch makes the call resolve to the single-node overload of SendInfo; a bare
			// null could match more than one overload.
			using (new MethodBlock(this, "public", "void", "SendInfo", "string message, string title, Role role"))
			{
				this.WriteLine("if (role != null)");
				
				using (new CodeBlock(this))
				{
					this.WriteLine("this.WritableNodeSet.SendInfo(message, title, role.HeapNode);");
				}
				
				this.WriteLine("else");
				
				using (new CodeBlock(this))
				{
					this.WriteLine("this.WritableNodeSet.SendInfo(message, title, (global::Norrizo.Ralvivia.WritableNodeSet.HeapNode)null);");
				}
			}
			
			this.WriteLine();
			
			// Emits an overload that converts each Role to its HeapNode before forwarding; every
			// element must be non-null because role.HeapNode is read directly.
			using (new MethodBlock(this, "public", "void", "SendInfo", "string message, string title, IEnumerable<Role> roles"))
			{
				this.WriteLine("List<global::Norrizo.Ralvivia.WritableNodeSet.HeapNode> writableRoles = new List<global::Norrizo.Ralvivia.WritableNodeSet.HeapNode>();");
				
				this.WriteLine("foreach (Role role in roles)");
				
				using (new CodeBlock(this))
				{
					this.WriteLine("writableRoles.Add(role.HeapNode);");
				}
				
				this.WriteLine("this.WritableNodeSet.SendInfo(message, title, writableRoles);");
			}
		}
		#endregion

		#region method writeSendWarningMethods
		/// <summary>
		/// function writeSendWarningMethods.
		/// </summary>
		private void writeSendWarningMethods()
		{
			// Emits the same two overloads as writeSendInfoMethods, routed to SendWarning instead
			// of SendInfo.
			using (new MethodBlock(this, "public", "void", "SendWarning", "string message, string title, Role role"))
			{
				this.WriteLine("if (role != null)");
				
				using (new CodeBlock(this))
				{
					this.WriteLine("this.WritableNodeSet.SendWarning(message, title, role.HeapNode);");
				}
				
				this.WriteLine("else");
				
				using (new CodeBlock(this))
				{
					this.WriteLine("this.WritableNodeSet.SendWarning(message, title, (global::Norrizo.Ralvivia.WritableNodeSet.HeapNode)null);");
				}
			}
			
			this.WriteLine();
			
			using (new MethodBlock(this, "public", "void", "SendWarning", "string message, string title, IEnumerable<Role> roles"))
			{
				this.WriteLine("List<global::Norrizo.Ralvivia.WritableNodeSet.HeapNode> writableRoles = new List<global::Norrizo.Ralvivia.WritableNodeSet.HeapNode>();");
				
				this.WriteLine("foreach (Role role in roles)");
				
				using (new CodeBlock(this))
				{
					this.WriteLine("writableRoles.Add(role.HeapNode);");
				}
				
				this.WriteLine("this.WritableNodeSet.SendWarning(message, title, writableRoles);");
			}
			
			this.WriteLine();
		}
		#endregion

		#region method writeNewTypedObjectFromWritableNode
		/// <summary>
		/// function writeNewTypedObjectFromWritableNode.
		/// </summary>
		private void writeNewTypedObjectFromWritableNode (TreeNode kind, string returnedType)
		{
			// Emits the return statement that wraps a writable node in its typed class. For a kind
			// Order outside the interfaces list, it emits nameSpacePlusDot + "Order.New(this,
			// (<node type>)writableNode)". For a kind in the list, it calls the interface manager
			// method and casts the result to returnedType.
			string newMethod;
			if (this.interfaces.Contains(kind))
			{
				newMethod="("+returnedType+")_InterfaceManager."+this.GetInterfaceManagerNewMethod(kind);
			}
			else
			{
				newMethod=this.nameSpacePlusDot+kind.Key+".New";
			}
			string nodeType = "global::Norrizo.Ralvivia.WritableNodeSet."+this.GetWritableNodeSetNodeType(kind);
			this.WriteLine("return " + newMethod + "(this, (" + nodeType + ")writableNode);");
		}
		#endregion

		#region method writeKindConvertor
		/// <summary>
		/// function writeKindConvertor.
		/// </summary>
		private void writeKindConvertor ()
		{
			// Emits Convert, then one Node-taking accessor per non-root kind; the root kind gets
			// neither.
			this.WriteLine();
			using (new RegionBlock(this, "Find a Node from a writable node"))
			{
				this.writeConvertFromNodeMethod();
				this.WriteLine();
				foreach (TreeNode kind in this.Kinds)
				{
					if (!this.IsRoot(kind))
					{
						this.writeKindAccessorByNode(kind);
					}
				}
			}
		}
		#endregion

		#region method writeConvertFromNodeMethod
		/// <summary>
		/// function writeConvertFromNodeMethod.
		/// </summary>
		private void writeConvertFromNodeMethod ()
		{
			// The emitted Convert tests kinds in the sorted Kinds order, and the first passing Is
			// test decides the wrapper type. Only non-root kinds that are BaseKind get a test, and
			// a node matching none of them yields null.
			using (new MethodBlock(this, "public", this.baseObjectName, "Convert", "global::Norrizo.Ralvivia.WritableNodeSet.Node writableNode"))
			{
				foreach (TreeNode kind in this.Kinds)
				{
					if ((!this.IsRoot(kind)) && (kind.Is(this.ruleSetStructure.BaseKind )) )
					{
						this.WriteLine("if (writableNode.Is(this.Structure." + kind.Key + "))");
						using (new CodeBlock(this))
						{
							this.writeNewTypedObjectFromWritableNode (kind, this.baseObjectName);
						}
					}
				}
				this.WriteLine("return null;");
			}
		}
		#endregion

		#region method writeKindAccessor
		/// <summary>
		/// function writeKindAccessor.
		/// </summary>
		private void writeKindAccessor (BaseTransaction transaction)
		{
			// The root kind gets only its unique-attribute finders. Every other kind gets a region
			// holding its key accessor and then its unique-attribute finders.
			using (new RegionBlock(this, "Find a Node from its Key or an Attribute 'UniqueInKind'"))
			{
				foreach (TreeNode kind in this.Kinds)
				{
					if (this.IsRoot(kind))
					{
						this.writeRootKindUniqueInKindAttributeAccessor(kind);
					}
					else
					{
						using (new RegionBlock(this, kind.Key.ToString()))
						{
							this.writeKindAccessorByKey(kind, transaction);
							this.writeUniqueInKindAttributeAccessor(kind);
						}
					}
				}
			}
		}
		#endregion

		#region method writeKindAccessorByNode
		/// <summary>
		/// function writeKindAccessorByNode.
		/// </summary>
		private void writeKindAccessorByNode (TreeNode kind)
		{
			// Emits a method named after the kind, such as Order(Node writableNode). A null node
			// returns null and a node of another kind throws ArgumentException. The key and Guid
			// accessors share this method name, so their parameter lists must differ from this one
			// for the emitted class to compile.
			using (new MethodBlock(this, "public", kind.StringKey, kind.StringKey, "global::Norrizo.Ralvivia.WritableNodeSet.Node writableNode"))
			{
				using (new IfBlock(this, "writableNode == null"))
				{
					this.WriteLine("return null;");
				}
				using (new IfBlock(this, "!writableNode.Is(this.Structure."+kind.StringKey+")"))
				{
					this.WriteLine("throw new ArgumentException(\"The provided WritableNodeSet Node is not a '"+kind.StringKey+"' Node as expected.\");");
				}
				this.writeNewTypedObjectFromWritableNode(kind, kind.StringKey);
			}
		}
		#endregion

		#region method writeKindAccessorByKey
		/// <summary>
		/// function writeKindAccessorByKey.
		/// </summary>
		private void writeKindAccessorByKey (TreeNode kind, BaseTransaction transaction)
		{
			// Builds the parameter list of the key accessor and the matching argument list. A
			// HeapKind takes one string whose name is built from Key plus "ContributorToString".
			// Any other kind takes one parameter per absolute parent kind.
			string functionParameter = "";
			string inputParameter = "";
			if (kind.Is(this.ruleSetStructure.HeapKind))
			{
				inputParameter = (kind.Key+"ContributorToString").ToLowerCaseCSharpCompliant();
				functionParameter="string " + inputParameter;

			}
			else	//TreeKind
			{					
				List<string> inputParameterPrefix = new List<string>();
				int indice=0;
				// GetAbsoluteParentKindKeyList also fills inputParameterPrefix, which is read at
				// the same index indice as each parent kind, so it needs at least one entry per
				// returned parent.
				foreach (TreeNode absoluteParentKind in this.GetAbsoluteParentKindKeyList(kind, inputParameterPrefix,transaction))
				{
					functionParameter=StringTools.AddComaIfNotEmpty(functionParameter);
					inputParameter=StringTools.AddComaIfNotEmpty(inputParameter);
					string type="";
					string prefix="";
					// A TreeKind parent gets its key type and suffix from GetTreeKindKeyAsString;
					// a HeapKind parent is passed as a string with the suffix ContributorToString.
					if (absoluteParentKind.Is(this.ruleSetStructure.TreeKind))
					{
						this.GetTreeKindKeyAsString(	absoluteParentKind, 
														out prefix, 
														out type,
														false);
					}
					else if (absoluteParentKind.Is(this.ruleSetStructure.HeapKind))
					{
						type = "string";
						prefix = "ContributorToString";
					}
					// Although named prefix, this value is appended after the parent key. The
					// trailing index keeps names apart when two parents share a kind: the first
					// gets 0 appended and the second 1.
					functionParameter+=type+" "+((inputParameterPrefix[indice]+absoluteParentKind.Key+prefix)).ToLowerCaseCSharpCompliant()+indice;
					inputParameter+=((inputParameterPrefix[indice]+absoluteParentKind.Key+prefix)).ToLowerCaseCSharpCompliant()+indice;
					indice++;
				}
			}			
			this.writeKindAccessorByKey(kind, functionParameter, inputParameter);
		}

		/// <summary>
		/// Emits the key accessor body. A HeapKind node comes from ConvertToNode applied to its
		/// contributor string. Other kinds call a find-by-primary-key method on their Structure
		/// member, passing the arguments as an object array.
		/// </summary>
		private void writeKindAccessorByKey (TreeNode kind, string functionParameter, string inputParameter)
		{
			using (new MethodBlock(this, "public", kind.Key.ToString(), kind.Key.ToString(), functionParameter))
			{
				if (kind.Is(this.ruleSetStructure.HeapKind))
				{
					//1 - writeLine: access to current wNode
					this.WriteLine("global::Norrizo.Ralvivia.WritableNodeSet."+this.GetWritableNodeSetNodeType(kind)+" "+(kind.Key+this.GetWritableNodeSetNodeType(kind)).ToLowerCaseCSharpCompliant()+" = (global::Norrizo.Ralvivia.WritableNodeSet."+this.GetWritableNodeSetNodeType(kind)+")this.WritableNodeSet.ConvertToNode( " + inputParameter + ");" );
				}
				else
				{
					// TreeKind is tested before OnlyKind and LinkKind, so a kind matching more
					// than one of them uses FindTreeNodeByPK.
					string findMethod = kind.Is(this.ruleSetStructure.TreeKind) 
						?"FindTreeNodeByPK"
						: kind.Is(this.ruleSetStructure.OnlyKind)
							?"FindOnlyNodeByPK"
							: kind.Is(this.ruleSetStructure.LinkKind)
								?"FindLinkNodeByPK"
								:"";
					//1 - writeLine: access to current wNode
					this.WriteLine("global::Norrizo.Ralvivia.WritableNodeSet."+this.GetWritableNodeSetNodeType(kind)+" "+(kind.Key+this.GetWritableNodeSetNodeType(kind)).ToLowerCaseCSharpCompliant()+" = this.Structure."+kind.Key+"."+findMethod+"(new object[] { " + inputParameter + " } );" );
				}
				
				//2 - new typed
				if (this.interfaces.Contains(kind))
				{
					// The local variable holding the writable node is named from Key plus the node
					// type, and it is the same name declared by the line emitted just above.
					this.WriteLine(kind.Key+" "+kind.Key.ToString().ToLowerCaseCSharpCompliant()+" = ("+this.nameSpacePlusDot+kind.Key+")_InterfaceManager."+this.GetInterfaceManagerNewMethod(kind)+"(this, "+(kind.Key+this.GetWritableNodeSetNodeType(kind)).ToLowerCaseCSharpCompliant()+");");
				}
				else
				{
					this.WriteLine(kind.Key+" "+kind.Key.ToString().ToLowerCaseCSharpCompliant()+" = "+this.nameSpacePlusDot+kind.Key+".New(this, "+(kind.Key+this.GetWritableNodeSetNodeType(kind)).ToLowerCaseCSharpCompliant()+");");
				}
				
				//3 - return
				this.WriteLine( "return " + kind.Key.ToString().ToLowerCaseCSharpCompliant() + ";" );
			}
		}
		#endregion

		#region method writeRootKindUniqueInKindAttributeAccessor
		/// <summary>
		/// function writeRootKindUniqueInKindAttributeAccessor.
		/// </summary>
		private void writeRootKindUniqueInKindAttributeAccessor (TreeNode kind)
		{
			// Root attributes are selected with naming.IsUniqueInKind. Only the first matching
			// attribute's finder sits inside the region named after the root kind; the rest are
			// written after that region closes. A root kind with no match gets no region at all.
			bool isFirst=true;
			foreach (TreeNode attribute in this.GetRootPropertyGroup(kind).Children(this.ruleSetStructure.Attribute))
			{
				if (this.naming.IsUniqueInKind(attribute))
				{
					if (isFirst)
					{
						using (new RegionBlock(this, kind.Key.ToString()))
						{
							this.writeUniqueInKindAttributeAccessor (kind, attribute);
						}
						isFirst=false;
					}
					else
					{
						this.writeUniqueInKindAttributeAccessor (kind, attribute);
					}
				}
			}
		}
		#endregion

		#region method writeUniqueInKindAttributeAccessor
		/// <summary>
		/// function writeUniqueInKindAttributeAccessor.
		/// </summary>
		private void writeUniqueInKindAttributeAccessor (TreeNode kind)
		{
			foreach (TreeNode attribute in this.GetRootPropertyGroup(kind).Children(this.ruleSetStructure.Attribute))
			{
				// Since && binds tighter than ||, this reads as a Field flagged UniqueInKind, or a
				// State flagged OneToOne.
				if (attribute.Is(this.ruleSetStructure.Field) && ((Node)attribute)[this.ruleSetStructure.Field.UniqueInKind_Field] 
					|| attribute.Is(this.ruleSetStructure.State) && ((Node)attribute)[this.ruleSetStructure.State.OneToOne_Field])
				{
					this.writeUniqueInKindAttributeAccessor(kind, attribute);
				}
			}
		}
		
		/// <summary>
		/// Emits a finder named "Find" + kind key + "By" + attribute key. A field Number on kind
		/// Order gives FindOrderByNumber, which takes the field's type. A State instead takes the
		/// type of its parent kind, named by that kind's key.
		/// </summary>
		private void writeUniqueInKindAttributeAccessor (TreeNode kind, TreeNode attribute)
		{
			string returnedType=kind.Key.ToString();

			string methodName = "Find"+kind.Key+"By"+attribute.Key;
			string parameters="";
			if (attribute.Is(this.ruleSetStructure.Field))
			{
				parameters = this.getFieldTypeAsString(attribute, false) + " " + ((attribute.Key).ToString()).ToLowerCaseCSharpCompliant();
			}
			else if (attribute.Is(this.ruleSetStructure.State))
			{
				parameters = ((Node)attribute)[this.ruleSetStructure.State.StateParentKind_State].Key + " " + attribute.StringKey.ToLowerCaseCSharpCompliant();
			}
			using (new MethodBlock(this, "public", returnedType, methodName, parameters))
			{
				//access to current wNode
				string nodeType = this.GetWritableNodeSetNodeType(kind);
				string typedNodeType = "global::Norrizo.Ralvivia.WritableNodeSet."+nodeType;
				string typedWritableObject = (kind.Key+nodeType).ToLowerCaseCSharpCompliant();
				string uniqueInKindAttribute="";
				string attributeInputParameter="";
				if (attribute.Is(this.ruleSetStructure.Field))
				{
					uniqueInKindAttribute= "Structure."+kind.Key+"__"+attribute.Key;
					attributeInputParameter=((attribute.Key).ToString()).ToLowerCaseCSharpCompliant();
				}
				else if (attribute.Is(this.ruleSetStructure.State))
				{
					// The Structure member for a State is named from its string key. This
					// name has to match the member that writeNodeSetStructureAttributs declares.
					uniqueInKindAttribute= "Structure."+kind.Key+"__"+attribute.StringKey;
					attributeInputParameter=attribute.StringKey.ToLowerCaseCSharpCompliant();
				}
				
				// The emitted lookup passes the Structure member for the attribute together with
				// the caller's value, and casts the found node to the kind's node type.
				this.WriteLine(typedNodeType + " " + typedWritableObject + " = (" + typedNodeType + ")this.WritableNodeSet.FindNodeByUniqueInKindAttribute(this."+uniqueInKindAttribute+", "+attributeInputParameter+");");
				
				//new typed
				if (this.interfaces.Contains(kind))
				{
					this.WriteLine(kind.Key+" "+kind.Key.ToString().ToLowerCaseCSharpCompliant()+" = ("+this.nameSpacePlusDot+kind.Key+")_InterfaceManager."+this.GetInterfaceManagerNewMethod(kind)+"(this, "+(kind.Key+this.GetWritableNodeSetNodeType(kind)).ToLowerCaseCSharpCompliant()+");");
				}
				else
				{
					this.WriteLine(kind.Key+" "+kind.Key.ToString().ToLowerCaseCSharpCompliant()+" = "+this.nameSpacePlusDot+kind.Key+".New(this, "+(kind.Key+this.GetWritableNodeSetNodeType(kind)).ToLowerCaseCSharpCompliant()+");");
				}
				
				//return
				this.WriteLine( "return " + kind.Key.ToString().ToLowerCaseCSharpCompliant() + ";" );
			}
			// Leaves a blank line after each finder so consecutive finders stay apart in the
			// output.
			this.WriteLine();
		}
		#endregion

		#region method writeHeapKindListAccessor
		/// <summary>
		/// function writeHeapKindListAccessor.
		/// </summary>
		private void writeHeapKindListAccessor()
		{
			// Every HeapKind gets a GetAll method returning its plural list type, and a private
			// helper that wraps each heap node with the kind's New method.
			using (new RegionBlock(this, "Direct HeapKind list access"))
			{
				foreach (TreeNode kind in this.Kinds)
				{
					if (kind.Is(this.ruleSetStructure.HeapKind))
					{
						using (new RegionBlock(this, this.GetPlural( kind)))
						{
							this.WriteComment("Get all the instances of "+kind.StringKey+" in "+this.serviceName);
							using (new MethodBlock(this, "public", this.GetPlural( kind), "GetAll"+this.GetPlural( kind), ""))
							{
								using (new UsingBlock(this, "global::Norrizo.Ralvivia.Data.ReadableUsableTransaction readingTransaction = new global::Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.WritableNodeSet.NodeSet)"))
								{
									// The helper fills a List while the read transaction is still
									// open, so every node is read before the using block disposes
									// the transaction.
									this.WriteLine("return new "+this.GetPlural( kind)+"(this, this."+this.GetPlural( kind)+"_Convert(this.Structure."+kind.Key+".GetAllHeapNodes(readingTransaction)));");
								}
							}
							this.WriteLine();
							using (new MethodBlock(this, "private", "List<"+kind.Key+"> ", this.GetPlural( kind)+"_Convert", "IEnumerable<global::Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes"))
							{
								this.WriteLine("List<"+kind.Key+"> returned = new List<"+kind.Key+">();");
								this.WriteLine("foreach (global::Norrizo.Ralvivia.WritableNodeSet.Node node in kindNodes)");
								using (new CodeBlock(this))
								{
									this.WriteLine("returned.Add("+this.nameSpacePlusDot+kind.Key+".New(this, (global::Norrizo.Ralvivia.WritableNodeSet.HeapNode)node));");
								}
								this.WriteLine("return returned;");
							}
						}
						this.WriteLine();
					}
				}
			}
		}
		#endregion

		#region method writeTypedFromGuidsMethods
		/// <summary>
		/// function writeTypedFromGuidsMethods.
		/// </summary>
		private void writeTypedFromGuidsMethods()
		{
			// Non-root kinds get two lookups: a plural one taking a list of Guids and a single one
			// taking one Guid.
			using (new RegionBlock(this, "Get typed objects from Guids"))
			{
				foreach(TreeNode kind in this.Kinds)
				{
					if (!this.IsRoot(kind))
					{
						this.writeTypedFromGuidsMethods(kind);
						this.writeTypedFromSingleGuidMethods(kind);
					}
				}
			}
		}
		#endregion

		#region writeTypedFromGuidsMethods(TreeNode kind)
		/// <summary>
		/// function writeTypedFromGuidsMethods(TreeNode kind).
		/// </summary>
		private void writeTypedFromGuidsMethods (TreeNode kind)
		{
			string methodReturnedType = this.GetPlural(kind);
			string internalReturnedType = "List<" + kind.StringKey + ">";
			string methodname = this.GetPlural(kind);
			using (new MethodBlock(this, "public", methodReturnedType, methodname, "List<Guid> guids"))
			{
				this.WriteLine("{0} returned = new {0}();", internalReturnedType);
				// Nodes are looked up by the kind's string key, and each one is passed through the
				// kind's Node accessor, which checks the node's kind before wrapping it.
				this.WriteLine("List<{0}.Node> wNodes = this.WritableNodeSet.FindNodes(\"{1}\", guids);", "global::Norrizo.Ralvivia.WritableNodeSet", kind.StringKey);
				this.WriteLine("foreach ({0}.Node wNode in wNodes)", "global::Norrizo.Ralvivia.WritableNodeSet");
				
				using (new CodeBlock(this))
				{
					this.WriteLine(String.Format("returned.Add(this.{0}(wNode));", kind.StringKey));
				}
				this.WriteLine("return new {0}(this, returned);", methodReturnedType);
			}
		}
		#endregion

		#region method writeTypedFromSingleGuidMethods
		/// <summary>
		/// function writeTypedFromSingleGuidMethods.
		/// </summary>
		private void writeTypedFromSingleGuidMethods (TreeNode kind)
		{
			string methodReturnedType = kind.StringKey;
			string internalReturnedType = "List<" + kind.StringKey + ">";
			string methodname = kind.StringKey;
			using (new MethodBlock(this, "public", methodReturnedType, methodname, "Guid guid"))
			{
				// Arguments {2} and {3} supply literal braces, because braces written inside the
				// format string would be read as placeholders; the emitted text is new
				// List<Guid>(new Guid[] { guid }).
				this.WriteLine("List<{0}.Node> wNodes = this.WritableNodeSet.FindNodes(\"{1}\", new List<Guid>(new Guid[] {2} guid {3}));", "global::Norrizo.Ralvivia.WritableNodeSet", kind.StringKey, "{", "}");
				using (new IfBlock(this, "wNodes.Count > 0"))
				{
					// Only the first found node is returned, and an empty result returns null.
					this.WriteLine("return this.{0}(wNodes[0]);", methodname);
				}
				using (new ElseBlock(this))
				{
					this.WriteLine("return null;");
				}
			}
		}
		#endregion
		#region method generateTypedBuffer
		/// <summary>
		/// function generateTypedBuffer.
		/// </summary>
		private void generateTypedBuffer()
		{
			// The emitted buffer class nests per thread. Only the outermost buffer on a thread,
			// which finds IsBuffered false, creates an InputBuffer and registers itself. Inner
			// buffers keep handlesBuffer false and their Send and Dispose do nothing.
			string bufferTypeName=this.serviceName+"Buffer";
			this.BeginWriting(Path.Combine(this.outFileFolder, bufferTypeName + ".cs"));
			this.writeGenerationComments();
			this.writeUsings();
			using (new NamespaceBlock(this, this.NameSpace))
			{
				this.WriteComment("If the typedRuleSet doesn't already use a buffer, this will create a new one, and clear its content on dispose. "+Environment.NewLine+"Do not forget to call the "+this.serviceName+".Send() method before disposing the buffer.");
				using (new ClassBlock(this, "public", "class", bufferTypeName, "IDisposable"))
				{
					this.WriteComment("The typedRuleSet on which the buffer will apply.");
					this.WriteLine("private readonly {0} {1};", this.serviceName, this.serviceNameAttribute);
					this.WriteComment("The thread this buffer was created in.");
					this.WriteLine("internal readonly System.Threading.Thread CreationThread;");
					this.WriteComment("The wrapped writable buffer. Null if this does not handle buffer.");
					this.WriteLine("internal readonly {0}.InputBuffer InputBuffer;", "global::Norrizo.Ralvivia.WritableNodeSet");
					this.WriteComment("False if the {0} already had a buffer.", this.serviceNameAttribute);
					this.WriteLine("private readonly bool handlesBuffer;");
					this.WriteLine();
					
					using (new RegionBlock(this, "Constructor"))
					{
						this.WriteComment("Do not forget to call {0}.Send() in the using section.", this.serviceName);
						using (new ConstructorBlock(this, "public", bufferTypeName, this.serviceName + " " + this.serviceNameAttribute))
						{
							this.WriteLine("this.{0} = {0};", this.serviceNameAttribute);
							// handlesBuffer must be read before RegisterBuffer runs, since
							// registering makes IsBuffered true for this thread.
							this.WriteLine("this.handlesBuffer = !{0}.IsBuffered;", this.serviceNameAttribute);
							this.WriteLine("this.CreationThread = System.Threading.Thread.CurrentThread;");
							using (new IfBlock(this, "this.handlesBuffer"))
							{
								this.WriteLine("this.InputBuffer = new {0}.InputBuffer({1}.WritableNodeSet);", "global::Norrizo.Ralvivia.WritableNodeSet", this.serviceNameAttribute);
								this.WriteLine("{0}.RegisterBuffer(this);", this.serviceNameAttribute);
							}
							using (new ElseBlock(this))
							{
								this.WriteLine("this.InputBuffer = null;");
							}
						}
					}
					
					using (new RegionBlock(this, "Send"))
					{
						this.WriteComment("Send the InputBuffer's content and restore the synchronized mode.");
						using (new MethodBlock(this, "public", "void", "Send", "global::Norrizo.Ralvivia.WritableNodeSet.HeapNode roleNode"))
						{
							// Only a buffer that created the InputBuffer sends it, so content is
							// sent once, by the outermost buffer.
							using (new IfBlock(this, "this.handlesBuffer"))
							{
								this.WriteLine("this.InputBuffer.Send(roleNode);");
							}
						}
						this.WriteLine();
						this.WriteComment("Send the InputBuffer's content and restore the synchronized mode."+Environment.NewLine+"Use the roleNode of the {0}.", this.serviceName);
						using (new MethodBlock(this, "public", "void", "Send", ""))
						{
							// The parameterless Send uses the RoleNode given to the service
							// constructor.
							this.WriteLine("this.Send(this.{0}.RoleNode);", this.serviceNameAttribute);
						}
					}
					using (new RegionBlock(this, "Dispose"))
					{
						using (new MethodBlock(this, "public", "void", "Dispose", ""))
						{
							using (new IfBlock(this, "this.handlesBuffer"))
							{
								// After unregistering, the thread's InputBuffer getter returns
								// null again, so typed objects go back to their plain nodes.
								this.WriteLine("this.InputBuffer.RemoveFromNodes();");
								this.WriteLine("this.{0}.UnregisterBuffer(this);", this.serviceNameAttribute);
							}
						}
					}
				}
			}
			this.EndWriting();
			this.raiseFileGeneratedEvent();
		}
		#endregion

		#region method generateNodeSetStructure
		/// <summary>
		/// function generateNodeSetStructure.
		/// </summary>
		private void generateNodeSetStructure()
		{
			// Structure.cs holds one readonly member per kind and per kind attribute, each filled
			// from the writable node-set structure when the class is constructed.
			this.BeginWriting(Path.Combine(this.outFileFolder, "Structure.cs"));
			this.writeGenerationComments();
			this.writeUsings();
			using (new NamespaceBlock(this, this.NameSpace))
			{
				using (new ClassBlock(this, "Structure"))
				{
					this.writeNodeSetStructureAttributs();
					this.writeNodeSetStructureConstructor();
				}
			}
			this.EndWriting();
			this.raiseFileGeneratedEvent();
		}
		#endregion

		#region method writeNodeSetStructureAttributs
		/// <summary>
		/// function writeNodeSetStructureAttributs.
		/// </summary>
		private void writeNodeSetStructureAttributs ()
		{
			// Declares the members that writeNodeSetStructureConstructor assigns, so both must
			// select the same kinds and attributes. Names join kind and member with a double
			// underscore: field Number on kind Order becomes Order__Number.
			using (new RegionBlock(this, "Attributes"))
			{
				foreach (TreeNode kind in this.Kinds)
				{
					string type = "global::Norrizo.Ralvivia.WritableNodeSet."+this.GetWritableNodeSetKind(kind);
					this. WriteLine("public readonly " + type + " " + kind.Key + ";");
					if (kind.Is(this.ruleSetStructure.BaseLinkKind))
					{
						foreach (TreeNode keyKind in kind.Children(this.ruleSetStructure.KeyKind))
						{
							// A key-kind member is declared under naming.GetKeyKindName, but the
							// constructor assigns it under keyKind.Key, so both names must be
							// equal for the emitted class to compile.
							string type2="global::Norrizo.Ralvivia.WritableNodeSet."+this.GetTOLH(((Node)keyKind)[this.ruleSetStructure.KeyKind.KeyParentKind_State])+"KeyKind";
							string returnedObjectName = kind.Key + "__" + this.naming.GetKeyKindName(keyKind);
							this.WriteLine("public readonly "+type2+" "+returnedObjectName+";");
						}
					}
					
					// Fields, states and triggers are written in three separate passes, which
					// groups members by type whatever the order of the children.
					foreach (TreeNode attribute in this.GetRootPropertyGroup(kind).Children(this.ruleSetStructure.Property))
					{
						if (attribute.Is(this.ruleSetStructure.Field))
						{
							string type2 = "global::Norrizo.Ralvivia.WritableNodeSet."+this.GetWritableNodeSetField(attribute);
							string returnedObjectName = kind.Key + "__" + attribute.Key;
							this.WriteLine("public readonly "+type2+" "+returnedObjectName+";");
						}
					}
					foreach (TreeNode attribute in this.GetRootPropertyGroup(kind).Children(this.ruleSetStructure.Property))
					{
						if (attribute.Is(this.ruleSetStructure.State))
						{
							// States whose parent kind is missing from Kinds are skipped, and the
							// constructor applies the same filter.
							if (this.Kinds.Contains(((Node)attribute)[this.ruleSetStructure.State.StateParentKind_State]))
							{
								string type2="global::Norrizo.Ralvivia.WritableNodeSet."+this.GetWritableNodeSetState(attribute);
								string returnedObjectName = kind.Key + "__" + attribute.StringKey;
								this.WriteLine("public readonly "+type2+" "+returnedObjectName+";");
							}
						}
					}
					foreach (TreeNode attribute in this.GetRootPropertyGroup(kind).Children(this.ruleSetStructure.Property))
					{
						if (attribute.Is(this.ruleSetStructure.Trigger))
						{
							string type2 = "global::Norrizo.Ralvivia.WritableNodeSet."+this.GetWritableNodeSetTrigger(attribute);
							string returnedObjectName = kind.Key + "__" + attribute.Key;
							this.WriteLine("public readonly "+type2+" "+returnedObjectName+";");
						}
					}
				}
			}
		}
		#endregion

		#region method writeNodeSetStructureConstructor
		/// <summary>
		/// function writeNodeSetStructureConstructor.
		/// </summary>
		private void writeNodeSetStructureConstructor ()
		{
			using (new RegionBlock(this, "Constructor"))
			{
				// All kind members are assigned in the first region, before the fields region,
				// because key-kind and state assignments read other kind members such as
				// this.Customer.
				using (new ConstructorBlock(this, "internal", "Structure", "global::Norrizo.Ralvivia.WritableNodeSet.NodeSetStructure nodeSetStructure"))
				{
					using (new RegionBlock (this, "Kind"))
					{
						foreach (TreeNode kind in this.Kinds)
						{
							if (this.IsRoot(kind))
							{
								this.WriteLine("this."+kind.Key+" = nodeSetStructure."+this.GetWritableNodeSetKind(kind)+";");
							}
							else
							{
								// For a kind Order this emits this.Order = (<kind
								// type>)nodeSetStructure.<kind type>("Order"); the root kind
								// instead reads a member of nodeSetStructure, with no key
								// argument.
								this.WriteLine("this."+kind.Key+" = ("+"global::Norrizo.Ralvivia.WritableNodeSet."+this.GetWritableNodeSetKind(kind)+")nodeSetStructure."+this.GetWritableNodeSetKind(kind)+"(\""+kind.Key+"\");");
							}
						}
					}
					this.WriteLine("");
					using (new RegionBlock (this, "Fields, states..."))
					{
						foreach (TreeNode kind in this.Kinds)
						{
							if (kind.Is(this.ruleSetStructure.BaseLinkKind))
							{
								foreach (TreeNode keyKind in kind.Children(this.ruleSetStructure.KeyKind))
								{
									// The key kind is fetched from its owning kind's member, given
									// the member of its parent kind and its Version value written
									// as a string literal.
									this.WriteLine(
										"this." + kind.Key + "__" + keyKind.Key + 
										" = this." + kind.Key + ".KeyKind(this." +
										((Node)keyKind)[this.ruleSetStructure.KeyKind.KeyParentKind_State].Key + ", \"" +
										((Node)keyKind)[this.ruleSetStructure.KeyKind.Version_Field] + "\");"
										);
								}
							}
							
							foreach (TreeNode attribute in this.GetRootPropertyGroup(kind).Children(this.ruleSetStructure.Property))
							{
								if (attribute.Is(this.ruleSetStructure.Field))
								{
									this.WriteLine(
										"this." + kind.Key + "__" + attribute.Key +
										" = this." + kind.Key + "." + this.GetWritableNodeSetField(attribute) + "(\"" +
										attribute.Key + "\");");
								}
							}
							foreach (TreeNode attribute in this.GetRootPropertyGroup(kind).Children(this.ruleSetStructure.Property))
							{
								if (attribute.Is(this.ruleSetStructure.State))
								{
									if (this.Kinds.Contains(((Node)attribute)[this.ruleSetStructure.State.StateParentKind_State]))
									{
										// A state is fetched the same way, from its parent kind's
										// member and its version literal.
										this.WriteLine(
											"this." + kind.Key + "__" + attribute.StringKey +
											" = this." + kind.Key + ".State(this."+((Node)attribute)[this.ruleSetStructure.State.StateParentKind_State].Key+", \"" +
											((Node)attribute)[this.ruleSetStructure.State.Version_Field] + "\");");
									}
								}
							}
							
							foreach (TreeNode attribute in this.GetRootPropertyGroup(kind).Children(this.ruleSetStructure.Property))
							{
								if (attribute.Is(this.ruleSetStructure.Trigger))
								{
									this.WriteLine(
										"this." + kind.Key + "__" + attribute.Key +
										" = this." + kind.Key + "." + this.GetWritableNodeSetTrigger(attribute) + "(\"" +
										attribute.Key + "\");");
								}
							}
						}
					}
				}
			}
		}
		#endregion

		#region method generateGlobalMainClass
		/// <summary>
		/// function generateGlobalMainClass.
		/// </summary>
		private void generateGlobalMainClass()
		{
			// Global.cs goes in globalFileFolder under globalNameSpace and holds one readonly
			// <Key>Global member per kind, the root included, each built from the service.
			this.BeginWriting(Path.Combine(this.globalFileFolder, "Global.cs"));
			this.writeGenerationComments();
			this.writeUsings();
			using (new NamespaceBlock (this, this.globalNameSpace))
			{
				using (new ClassBlock (this, "Global"))
				{
					foreach (TreeNode kind in this.Kinds)
					{
						this.WriteLine("public readonly " + kind.Key + "Global " + kind.Key + ";");
					}
					this.WriteLine();
					using (new ConstructorBlock(this, "public", "Global", this.serviceName + " " + this.serviceName.ToLowerCaseCSharpCompliant()))
					{
						foreach (TreeNode kind in this.Kinds)
						{
							this.WriteLine("this."+kind.Key+" = new "+ kind.Key+ "Global("+this.serviceName.ToLowerCaseCSharpCompliant()+");");
						}
					}
				}
			}
			this.EndWriting();
			this.raiseFileGeneratedEvent();
		}
		#endregion

		#region method generateInterfaceManager
		/// <summary>
		/// function generateInterfaceManager.
		/// </summary>
		private void generateInterfaceManager ()
		{
			// For each BaseKind in the interfaces list, emits a static factory. A null node
			// returns null; otherwise the factory tests every recursively implemented mode that is
			// not itself an interface, in the order returned, and the first Is match builds that
			// mode. A node matching none throws ArgumentException.
			this.BeginWriting(Path.Combine(this.objectInterfaceFileFolder, "_InterfaceManager.cs"));
			this.writeGenerationComments();
			this.writeUsings();
			using (new NamespaceBlock(this, this.NameSpace))
			{//on fait un new de la BaseKind, sauf à mettre en place un truc complexe pour retrouver l'information (issue de WNS)
				using (new ClassBlock(this, "", "class", "_InterfaceManager"))
				{
					foreach (TreeNode kind in this.Kinds)
					{
						if (kind.Is(this.ruleSetStructure.BaseKind) && this.interfaces.Contains(kind))
						{
							string parameter1=this.serviceName+" "+this.serviceName.ToLowerCaseCSharpCompliant()+", global::Norrizo.Ralvivia.WritableNodeSet."+this.GetWritableNodeSetNodeType(kind)+" "+(kind.Key+this.GetWritableNodeSetNodeType(kind)).ToLowerCaseCSharpCompliant();
							using (new MethodBlock(this, "public static", kind.Key.ToString(), this.GetInterfaceManagerNewMethod(kind), parameter1))
							{
								this.WriteLine("if ("+(kind.Key+this.GetWritableNodeSetNodeType(kind)).ToLowerCaseCSharpCompliant()+" == null)");
								using (new CodeBlock(this))
								{
									this.WriteLine("return null;");
								}
								this.WriteLine("");
								foreach (TreeNode implementedMode in this.GetRecursivelyAllImplementedModes(kind))
								{
									if (!this.interfaces.Contains(implementedMode))
									{
										this.WriteLine("if ("+(kind.Key+this.GetWritableNodeSetNodeType(kind)).ToLowerCaseCSharpCompliant()+".Is("+this.serviceName.ToLowerCaseCSharpCompliant()+".Structure."+implementedMode.Key+"))");
										using (new CodeBlock(this))
										{
											this.WriteLine("return "+implementedMode.Key+".New("+this.serviceName.ToLowerCaseCSharpCompliant()+", "+(kind.Key+this.GetWritableNodeSetNodeType(kind)).ToLowerCaseCSharpCompliant()+");");
										}
										this.WriteLine("");
									}
								}
								this.WriteLine("throw new ArgumentException(\"The provided node is not of an expected Kind.\");");
							}
							this.WriteLine();
						}
					}
				}
			}
			this.EndWriting();
			this.raiseFileGeneratedEvent();
		}
		#endregion

		#region method generateObjectBaseClass
		/// <summary>
		/// function generateObjectBaseClass.
		/// </summary>
		private void generateObjectBaseClass()
		{
			// The object base class file goes in objectFileFolder and is named after
			// baseObjectName.
			this.BeginWriting(Path.Combine(this.objectFileFolder, this.baseObjectName + ".cs"));
			this.writeGenerationComments();
			this.writeUsings();
			using (new NamespaceBlock(this, this.NameSpace))
			{
				this.WriteComment( "The superClass that each class of the "+this.serviceName+" has to implement.");
				using (new ClassBlock(this, this.baseObjectName))
				{
					this.writeObjectBaseClassBody();
				}
			}
			this.EndWriting();
			this.raiseFileGeneratedEvent();
		}
		#endregion

		#region method writeObjectBaseClassBody
		/// <summary>
		/// function writeObjectBaseClassBody.
		/// </summary>
		private void writeObjectBaseClassBody()
		{
			using (new RegionBlock(this, this.serviceName))
			{
				this.WriteLine("protected readonly "+this.serviceName+" "+this.serviceName.ToLowerCaseCSharpCompliant()+";");
				this.WriteLine();
				using(new PropertyBlock(this, "public", this.nameSpacePlusDot+this.serviceName, this.serviceName))
				{
					using (new GetterBlock(this))
					{
						this.WriteLine("return this."+this.serviceName.ToLowerCaseCSharpCompliant()+";");
					}
				}
			}
			using (new RegionBlock(this, "Writable Node"))
			{
				// node is the plain node given at construction, and bufferedNode caches the node
				// taken from an input buffer.
				this.WriteLine("private {0}.Node node;", "global::Norrizo.Ralvivia.WritableNodeSet");
				this.WriteLine("private {0}.Node bufferedNode;", "global::Norrizo.Ralvivia.WritableNodeSet");
				this.WriteLine();
				this.WriteTagNotBrowsable();
				using (new PropertyBlock(this, "public", "global::Norrizo.Ralvivia.WritableNodeSet.Node", "Node"))
				{
					this.WriteTagNotDebuggable();
					using (new GetterBlock(this))
					{
						this.WriteLine("global::Norrizo.Ralvivia.WritableNodeSet.InputBuffer inputBuffer = this."+serviceName.ToLowerCaseCSharpCompliant()+".InputBuffer;");
						this.WriteLine("if (inputBuffer == null)");
						using (new CodeBlock(this))
						{
							this.WriteLine("return this.node;");
						}
						this.WriteLine("else");
						using (new CodeBlock(this))
						{
							// The cached node is reused only while it still matches the calling
							// thread's buffer. Otherwise it is rebuilt: a detached node is used as
							// is, and any other node is fetched from the buffer.
							this.WriteLine("if (this.bufferedNode == null || !this.bufferedNode.MatchesInputBuffer(inputBuffer))");
							using (new CodeBlock(this))
							{
								this.WriteLine("if (this.node.IsDetached)");
								using (new CodeBlock(this))
								{
									this.WriteLine("this.bufferedNode = this.node;");
								}
								this.WriteLine("else");
								using (new CodeBlock(this))
								{
									this.WriteLine("this.bufferedNode = this.node.GetBufferedNode(inputBuffer);");
								}
							}
							this.WriteLine();
							this.WriteLine("return this.bufferedNode;");
						}
					}
				}
				this.WriteLine();
				this.WriteComment("If "+serviceName.ToLowerCaseCSharpCompliant()+" uses buffer, return this.Node."+Environment.NewLine+"Else create a new InputBuffer and return a node of it.");
				// With no buffer on the calling thread, the emitted method asks the plain node for
				// a buffered node of its own. With a buffer, it returns the Node property.
				using (new MethodBlock (this, "public", "global::Norrizo.Ralvivia.WritableNodeSet.Node", "GetBufferedNode", ""))
				{
					this.WriteLine("if(this."+serviceName.ToLowerCaseCSharpCompliant()+".InputBuffer == null)");
					using (new CodeBlock (this))
					{
						this.WriteLine("return this.node.GetBufferedNode();");
					}
					this.WriteLine("else");
					using (new CodeBlock (this))
					{
						this.WriteLine("return this.Node;");
					}
				}
				this.WriteLine();
				this.WriteComment("The guid of the writable node.");
				using (new PropertyBlock (this, "public", "Guid", "Guid"))
				{
					using (new GetterBlock (this))
					{
						// Guid reads the plain node directly, so it never triggers the buffer
						// lookup done by Node.
						this.WriteLine("return this.node.Guid;");
					}
				}
			}
			this.WriteLine();
			using (new RegionBlock(this, "Constructor"))
			{
				using (new ConstructorBlock(this, "internal", this.baseObjectName, this.serviceName + " " + this.serviceName.ToLowerCaseCSharpCompliant()+", global::Norrizo.Ralvivia.WritableNodeSet.Node node"))
				{
					this.WriteLine("this."+this.serviceName.ToLowerCaseCSharpCompliant()+" = "+this.serviceName.ToLowerCaseCSharpCompliant()+";");
					this.WriteLine("this.node = node;");
				}
			}
			this.WriteLine();
			using (new MethodBlock(this, "public", "void", "Delete", ""))
			{
				// Delete goes through Node, so while a buffer is active on the calling thread the
				// deletion goes to that buffer's node.
				this.WriteLine("this.Node.Delete();");
			}
			this.WriteLine();
			using (new RegionBlock(this, "Object overrides"))
			{
				using (new MethodBlock(this, "public static", "bool", "operator ==", this.baseObjectName+" object1, "+this.baseObjectName+" object2"))
				{
					// object.Equals handles nulls before calling the override: two nulls compare
					// equal and a single null compares unequal.
					this.WriteLine("return object.Equals(object1, object2);");
				}
				using (new MethodBlock(this, "public static", "bool", "operator !=", this.baseObjectName+" object1, "+this.baseObjectName+" object2"))
				{
					this.WriteLine("return !object.Equals(object1, object2);");
				}
				this.WriteLine();
				using (new MethodBlock(this, "public override", "bool", "Equals", "object obj"))
				{
					this.WriteLine("if (obj is "+  this.baseObjectName+")");
					using (new CodeBlock (this))
					{
						// Two wrappers are equal when their plain nodes have the same Guid, even
						// if they are separate instances.
						this.WriteLine("return object.Equals(this.node.Guid, (("+this.baseObjectName+")obj).node.Guid);");
					}
					this.WriteLine("return false;");
				}
				this.WriteLine();
				using (new MethodBlock(this, "public override", "string", "ToString", ""))
				{
					this.WriteLine("return this.Node.ToString();");
				}
				this.WriteLine();
				using (new MethodBlock(this, "public override", "int", "GetHashCode", ""))
				{
					this.WriteLine("return this.Node.GetHashCode();");
				}
			}
		}
		#endregion

		#region method generateObjectListBaseClass
		/// <summary>
		/// function generateObjectListBaseClass.
		/// </summary>
		private void generateObjectListBaseClass()
		{
			// Emits an abstract generic list that wraps a List<T>. Its constructors take the
			// service alone, the service with a List<T>, or the service with a
			// UniqueLinkedList<T>, which is copied into a new List<T>.
			this.BeginWriting(Path.Combine(this.objectListFileFolder, this.baseObjectListName + ".cs"));
			this.writeGenerationComments();
			this.writeUsings();
			using (new NamespaceBlock (this, this.NameSpace))
			{
				this.WriteComment("An IEnumerable of "+this.baseObjectName+" objects.");
				using (new ClassBlock (this, "public", "abstract class", this.baseObjectListName+"<T>", "IEnumerable<T>"))
				{
					this.WriteLine("private readonly List<T> enumerator;");
					this.WriteLine("protected "+this.serviceName+" "+serviceNameAttribute +";");
					this.WriteLine();
					using (new RegionBlock (this, "constructor"))
					{
						using(new ConstructorBlock(this, "protected", this.baseObjectListName, this.serviceName+" "+this.serviceName.ToLowerCaseCSharpCompliant())){this.WriteLine("this."+this.serviceNameAttribute+" = "+this.serviceName.ToLowerCaseCSharpCompliant()+";");}
						using(new ConstructorBlock(this, "protected", this.baseObjectListName, this.serviceName+" "+this.serviceName.ToLowerCaseCSharpCompliant()+", List<T> enumerator", this.serviceName.ToLowerCaseCSharpCompliant(), null)){this.WriteLine("this.enumerator = enumerator;");}
						using(new ConstructorBlock(this, "protected", this.baseObjectListName, this.serviceName+" "+this.serviceName.ToLowerCaseCSharpCompliant()+", global::Norrizo.Tools.Common.UniqueLinkedList<T> enumerator", this.serviceName.ToLowerCaseCSharpCompliant(), null)){this.WriteLine("this.enumerator = new List<T>(enumerator);");}
					}
					this.WriteLine();
					using (new RegionBlock (this, "IEnumerable<T> implementation"))
					{
						using (new MethodBlock(this, "public", "IEnumerator<T>", "GetEnumerator", ""))
						{
							this.WriteLine("return this.enumerator.GetEnumerator();");
						}
						using (new MethodBlock(this, "", "System.Collections.IEnumerator", "System.Collections.IEnumerable.GetEnumerator", ""))
						{
							this.WriteLine("return this.enumerator.GetEnumerator();");
						}
						using (new MethodBlock(this, "public", "IEnumerator<T>", "GetReverseEnumerator", ""))
						{
							// The list is copied before reversing so the stored order stays
							// unchanged.
							this.WriteLine("List<T> returned = new List<T>(this.enumerator);");
							this.WriteLine("returned.Reverse();");
							this.WriteLine("return returned.GetEnumerator();");
						}
					}
					this.WriteLine();
					using (new RegionBlock (this, "Count"))
					{
						using (new PropertyBlock(this, "public", "int", "Count"))
						{
							using (new GetterBlock(this))
							{
								this.WriteLine("return this.enumerator.Count;");
							}
						}
					}
					using (new RegionBlock (this, "Contains"))
					{
						using(new MethodBlock(this, "public", "bool", "Contains", "T item"))
						{
							this.WriteLine("return this.enumerator.Contains(item);");
						}
					}
					using (new RegionBlock (this, "Indexer"))
					{
						using (new PropertyBlock(this, "public", "T", "this[int index]"))
						{
							using (new GetterBlock(this))
							{
								this.WriteLine("return this.enumerator[index];");
							}
						}
					}
					using (new RegionBlock(this, "Delete"))
					{
						using (new MethodBlock(this, "public", "void", "Delete", ""))
						{
							// T has no constraint, so each item is enumerated as object and cast
							// to the base object type before Delete; the deletes run inside the
							// BufferBlock scope.
							using (new BufferBlock(this, this.serviceName, this.serviceNameAttribute))
							{
								this.WriteLine("foreach (object item in this)");
								using (new CodeBlock(this))
								{
									this.WriteLine("((" + this.baseObjectName + ")item).Delete();");
								}
							}
						}
					}
					using (new RegionBlock(this, "Sort"))
					{
						this.WriteComment("Sorts the elements using the specified Comparison<T>."+Environment.NewLine+"Returns this "+ this.baseObjectListName+"<T> once it has been entirely sorted.");
						using (new MethodBlock(this, "public", this.baseObjectListName+"<T>", "Sort", "Comparison<T> comparison"))
						{
							// Sorting reorders the stored list in place and returns the same
							// instance so calls can be chained.
							this.WriteLine("enumerator.Sort(comparison);");
							this.WriteLine("return this;");
						}
						this.WriteLine();
						this.WriteComment("Sorts the elements using the specified comparer."+Environment.NewLine+"Returns this "+ this.baseObjectListName+"<T> once it has been entirely sorted.");
						using (new MethodBlock(this, "public", this.baseObjectListName+"<T>", "Sort", "IComparer<T> comparer"))
						{
							this.WriteLine("enumerator.Sort(comparer);");
							this.WriteLine("return this;");
						}
					}
				}
			}
			this.EndWriting();
			this.raiseFileGeneratedEvent();
		}
		#endregion

		#region method generateGlobalBaseClass
		/// <summary>
		/// function generateGlobalBaseClass.
		/// </summary>
		private void generateGlobalBaseClass()
		{
			// The global base class is emitted with an empty body.
			this.BeginWriting(Path.Combine(this.globalFileFolder, this.baseGlobalObjectName + ".cs"));
			this.writeGenerationComments();
			this.writeUsings();
			using (new NamespaceBlock (this, this.globalNameSpace))
			{
				using (new ClassBlock (this, this.baseGlobalObjectName))
				{
				}
			}
			this.EndWriting();
			this.raiseFileGeneratedEvent();
		}
		#endregion

		#region method generateGlobalEventContextArgs
		/// <summary>
		/// function generateGlobalEventContextArgs.
		/// </summary>
		private void generateGlobalEventContextArgs()
		{
			this.BeginWriting(Path.Combine(this.globalFileFolder, "EventContextArgs.cs"));
			this.writeGenerationComments();
			// Passing the WritableNodeSet namespace to writeUsings lets NodeSetEventArgs appear
			// unqualified in this file.
			this.writeUsings("global::Norrizo.Ralvivia.WritableNodeSet");
			
			// This file sits in globalFileFolder but its class is declared in NameSpace, not
			// globalNameSpace.
			using (new NamespaceBlock (this, this.NameSpace))
			{
				using (new ClassBlock (this, "EventContextArgs"))
				{
					this.WriteLine(	"public readonly NodeSetEventArgs NodeSetEventArgs;");
					this.WriteLine( "protected readonly "+this.serviceName+" "+this.serviceNameAttribute+";");
					using(new PropertyBlock(this,"public",this.serviceName,this.serviceName))
					{
						using(new GetterBlock(this))
						{
							this.WriteLine("return this."+this.serviceNameAttribute+";");
						}
					}
					this.WriteLine(	"public readonly Role Role;");
					this.WriteLine();
					string arguments = "global::Norrizo.Ralvivia.WritableNodeSet.HeapNode RoleHeapNode, "+this.serviceName+" "+this.serviceName.ToLowerCaseCSharpCompliant();
					// Role stays null when the event carries no role node; otherwise it wraps that
					// node with Role.New.
					using (new MethodBlock(this, "private", this.nameSpacePlusDot+"Role", "SetNullableRole", arguments))
					{
						this.WriteLine(	"if (RoleHeapNode == null)");
						using (new CodeBlock(this))
						{
							this.WriteLine("return null;");
						}
						this.WriteLine("else");
						using (new CodeBlock (this))
						{
							this.WriteLine("return "+this.nameSpacePlusDot+"Role.New("+this.serviceName.ToLowerCaseCSharpCompliant()+", RoleHeapNode);");
						}
					}
					this.WriteLine("");
					string parameters = "NodeSetEventArgs nodeSetEventArgs, "+this.serviceName+" "+this.serviceName.ToLowerCaseCSharpCompliant();
					using (new ConstructorBlock(this, "public", "EventContextArgs", parameters))
					{
						this.WriteLine("this.NodeSetEventArgs = nodeSetEventArgs;");
						this.WriteLine("this."+this.serviceNameAttribute+" = "+this.serviceName.ToLowerCaseCSharpCompliant()+";");
						// The service field is assigned on the line before, so the role is built
						// with the service already stored.
						this.WriteLine("this.Role = SetNullableRole(nodeSetEventArgs.RoleNode, this."+this.serviceNameAttribute+");");
					}
				}
			}
			this.EndWriting();
			this.raiseFileGeneratedEvent();
		}
		#endregion
	}
}
