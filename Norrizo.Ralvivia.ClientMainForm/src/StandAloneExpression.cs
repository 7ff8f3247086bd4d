/*
 * Keeps named expressions in a local XML file and turns them back into parsed expressions.
 * LoadExpressions opens the file, expects a CustomExpression root element and passes each
 * Expression child to load. load reads the Name, Kind and Type attributes and the element text,
 * then parses that text into a column (string) or filter (node-list) expression. Save writes the
 * same layout back, taking the Type attribute from each subclass's getTypeName. Each object keeps
 * the raw text next to its parsed form, so it can be saved unchanged.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;


namespace Norrizo.Ralvivia.ClientMainForm
{
	/// <summary>
	/// Expression définie séparément du serveur
	/// </summary>
	public abstract class StandAloneExpression
	{
		public readonly string Name;
		public readonly string ExpressionContent;
		public readonly string KindCode;
		/// <summary>
		/// The returned value is written as the Type attribute; it must match a case in load, or
		/// the entry is silently dropped on the next load.
		/// </summary>
		protected abstract string getTypeName();
		protected StandAloneExpression(string name,string expressionContent,string kindCode)
		{
			this.Name = name;
			this.ExpressionContent = expressionContent;
			this.KindCode = kindCode;
		}

		static public IEnumerable<StandAloneExpression> LoadExpressions(string filePath, ExpressionParser parser, Kind roleKind)
		{
			// ReadWrite sharing allows the file to be read even while another handle has it open
			// for writing.
			using (System.IO.Stream stream = new FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
			{
				List<StandAloneExpression> result = new List<StandAloneExpression>();
				XmlTextReader reader = new XmlTextReader(stream);
				// With no resolver, external references in the document are not fetched.
				reader.XmlResolver = null;
				if ((reader.MoveToContent() == XmlNodeType.Element) && (reader.LocalName == "CustomExpression"))
				{
					// Steps past the root start tag so the loop starts on its children.
					reader.Read();
					while (!reader.EOF)
					{
						// load always consumes a whole Expression element, and every other node is
						// skipped with one Read, so each pass advances the reader and the loop
						// reaches EOF.
						if ((reader.MoveToContent() == XmlNodeType.Element) && (reader.LocalName == "Expression"))
						{
							StandAloneExpression exp = load(reader, parser,roleKind);
							// A missing or unrecognised Type makes load return null, and that
							// element is skipped.
							if (exp != null)
								result.Add(exp);
						}
						else
							reader.Read();
					}
				}

				return result;
			}
		}

		static StandAloneExpression load(XmlReader reader, ExpressionParser parser, Kind roleKind)
		{
			if ((reader.MoveToContent() == XmlNodeType.Element) && (reader.LocalName == "Expression")) // stand-alone expression
			{
				string expName = reader["Name"];
				string expKindCode = reader["Kind"];
				string expType = reader["Type"];
				// This reads the text and moves the reader past the end tag, so the attributes
				// must be read before this call.
				string expContent = reader.ReadElementContentAsString();
				switch (expType)
				{
					case "ColumnExpression":
						{
							StringRoleExpression colExp = new StringRoleExpression(parser, expContent, roleKind);
							return new StandAloneStringExpression(expName, colExp, expContent, expKindCode);
						}
					case "FilterExpression":
						{
							// Only filter expressions turn the Kind code into a kind object,
							// looked up through the parser's node set.
							NodeListRoleSourceExpression filterExp=new NodeListRoleSourceExpression(parser,expContent,roleKind,null,parser.WritableNodeSet.FindKind(expKindCode));
							return new StandAloneNodeListExpression(expName, filterExp, expContent, expKindCode);
						}
				}
			}
			return null;
		}

		static public void Save(IEnumerable<StandAloneExpression> expressions, string filePath)
		{
			// File.Create truncates an existing file, so the previous contents are lost before
			// writing begins.
			System.IO.Stream stream = File.Create(filePath);
			try
			{
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.Indent = true;
				settings.IndentChars = "\t";
				settings.NewLineChars = Environment.NewLine;
				using (XmlWriter writer = XmlWriter.Create(stream, settings))
				{
					writer.WriteStartElement("CustomExpression");
					foreach (StandAloneExpression exp in expressions)
						exp.writeXml(writer);
					writer.WriteEndElement();
				}
			}
			finally
			{
				// Runs even if writing throws; the using block has already disposed the writer by
				// this point.
				stream.Flush();
				stream.Close();
			}
		}

		void writeXml(XmlWriter writer)
		{
			writer.WriteStartElement("Expression");
			writer.WriteAttributeString("Name", Name);
			writer.WriteAttributeString("Kind", KindCode);
			writer.WriteAttributeString("Type", this.getTypeName());
			// WriteString escapes markup characters, so the content loads back as the same text.
			writer.WriteString(this.ExpressionContent);
			writer.WriteEndElement();
		}

		public override string ToString()
		{
			return Name;
		}
	}
	public class StandAloneStringExpression : StandAloneExpression
	{
		public readonly StringRoleExpression Expression;
		public StandAloneStringExpression(string name, StringRoleExpression expression, string expressionContent, string kindCode)
			: base(name, expressionContent, kindCode)
		{
			this.Expression = expression;
		}
		protected override string getTypeName()
		{
			return "ColumnExpression";
		}

		public string Evaluate(HeapNode roleNode, BaseTransaction transaction)
		{
			return Expression.Evaluate(roleNode, transaction);
		}
	}
	public class StandAloneNodeListExpression : StandAloneExpression
	{
		public readonly NodeListRoleSourceExpression Expression;
		public StandAloneNodeListExpression(string name, NodeListRoleSourceExpression expression, string expressionContent, string kindCode)
			: base(name, expressionContent, kindCode)
		{
			this.Expression = expression;
		}
		protected override string getTypeName()
		{
			return "FilterExpression";
		}

		public UniqueLinkedList<Node> Evaluate(HeapNode roleNode, BaseTransaction transaction)
		{
			return Expression.Evaluate(roleNode, null, transaction);
		}

	}
}
