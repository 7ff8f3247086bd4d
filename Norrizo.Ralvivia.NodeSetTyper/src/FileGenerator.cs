using System;

using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetTyper
{
	/// <summary>
	/// Used to notify outside observers that a file was generated.
	/// </summary>
	/// <param name="fileName">The file that was generated.</param>
	public delegate void FileGeneratedEventHandler(string fileName);

	enum GetterCategory
	{
		DataType, SingleNode, NodeList
	}

	/// <summary>
	/// Namespace values start with "global::" so that references in generated code resolve from the
	/// root namespace, and a namespace or type with the same name in the generated file cannot
	/// shadow them.
	/// </summary>
	public static class TyperConstants
	{
		/// <summary>
		/// The name of the Event Context Arguments class. 
		/// </summary>
		public const string EventContextArgs="EventContextArgs";

		/// <summary>
		/// This is the name used for the Tokenized Heap.
		/// </summary>
		public const string ItokHeapName="ItokHeap";
		
		public const string InterfaceManager = "_InterfaceManager";
		/// <summary>
		/// Used for the structure field of the currentNode structure.
		/// </summary>
		public const string NodeSetStructureName="Structure";
		/// <summary>
		/// Name space of WritableNodeSet. File Global::Norrizo.Ralvivia.WritableNodeSet.
		/// </summary>
		public const string WritableNodeSetNameSpacePlusDot = "global::Norrizo.Ralvivia.WritableNodeSet.";
		/// <summary>
		/// Name space of WritableNodeSet without trailing "dot". File Global::Norrizo.Ralvivia.WritableNodeSet.
		/// </summary>
		public const string WritableNodeSetNameSpace = "global::Norrizo.Ralvivia.WritableNodeSet";
		/// <summary>
		/// Name space of expression with trailing "dot". File Global::Norrizo.Ralvivia.Expression.
		/// </summary>
		public const string ExpressionNameSpacePlusDot = "global::Norrizo.Ralvivia.Expression.";
		/// <summary>
		/// The generated parser used to parse expressions with tokenizer.
		/// </summary>
		public const string ExpressionParserName = "ExpressionParser";
		public const string GlobalName="Global";
		/// <summary>
		/// Used as part of name of structure variables.
		/// </summary>
		public const string ObjectName="Object";
		/// <summary>
		/// Used as part of name of structure variables.
		/// </summary>
		public const string ObjectListName="ObjectList";

		/// <summary>
		/// Name used for the interfaces list for the _GetInterfaces() method in solution classes.
		/// </summary>
		public const string InterfacesName="Interfaces";

		/// <summary>
		/// This ends with a dot so that names can be appended directly. For example, DsetaNameSpace
		/// + "Expression." gives the same text as ExpressionNameSpacePlusDot.
		/// </summary>
		public const string DsetaNameSpace="global::Norrizo.Ralvivia.";

		/// <summary>
		/// These are name fragments rather than whole names, so changing one renames every
		/// generated member built from it.
		/// </summary>
		public const string SortByPrefix = "SortBy";
		public const string SortMethodName = "Sort";
		public const string IsPrefix = "Is";
	}
}
