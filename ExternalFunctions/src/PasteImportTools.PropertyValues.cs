using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;
using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;

namespace ExternalFunctions
{
	public partial class PasteImportTools
	{
		#region property values

		/// <summary>
		/// Reads from a line of the table the values of the attributes of the kind (all its mode kinds), in
		/// the graphic order of the vertex columns. Only properties that have a column in the table and that
		/// the role may update (or set on insert) are read. A "&lt;DefaultValue&gt;" cell takes the default
		/// value of the property; a column with a formula is computed after the insert (fields through
		/// parsedFormulas, states with the other node references); a state naming a node not inserted yet
		/// is set once the whole tree is inserted.
		/// </summary>
		private void getPropertyValues(Kind kind, Kind contributorKind, StorageTable storageTable, int lineNumber, Node parentNode, GuiVertex guiVertex, bool isAnInsert, ref List<Property> propertiesWithDefaultValues, ref OrderedDictionary<Property, object> parsedFormulas, out List<PropertyObject> properties, out List<StateNodeReference> propertyValuesToComebackAfterInsert, InputBuffer inputBuffer)
		{
			properties = new List<PropertyObject>();
			propertyValuesToComebackAfterInsert = new List<StateNodeReference>();

			List<Property> kindProperties = this.getAllProperties(kind);
			this.sortProperties(kindProperties);
			foreach (Property property in kindProperties)
			{
				string header = ExternalFunctionTools.GetBoxedPropertyHeader(property, contributorKind);
				if (!storageTable.ContainsColumn(header))
					continue;
				string valueAsString = storageTable.GetValue(lineNumber, header);

				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.writableNodeSet.NodeSet))
				{
					bool allowUpdate;
					try
					{
						allowUpdate = this.guiRightsManager.AllowUpdate(kind, guiVertex, property, isAnInsert, transaction);
					}
					catch (MissingFieldException)
					{
						// the property is not shown for this vertex: the role cannot set it
						allowUpdate = false;
					}
					if (!allowUpdate)
					{
						if (valueAsString != null)
							this.sendProgressReportWarning(Norrizo.Ralvivia.Internationalization.Properties.Resources.ExternalFunctionsIgnorePropertyMessage + " " + header + " " + storageTable.ToString(this.writableNodeSet, lineNumber));
						continue;
					}

					object parsedFormula = this.getParsedFormula(kind, guiVertex, property, transaction);
					if (parsedFormula != null)
					{
						if (property is State)
							propertyValuesToComebackAfterInsert.Add(new StateNodeReference((State)property, null, parsedFormula));
						else
							parsedFormulas[property] = parsedFormula;
						continue;
					}

					if (valueAsString == defaultValueString)
					{
						PropertyObject defaultValue = this.getDefaultPropertyValue(property, transaction);
						if (defaultValue != null)
						{
							properties.Add(defaultValue);
							propertiesWithDefaultValues.Add(property);
						}
						continue;
					}

					if (property is Field)
					{
						Field field = (Field)property;
						object value = this.parseFieldValue(field, valueAsString, storageTable.GetCultureInfo());
						value = this.getPropertyValueConsideringUnicity(isAnInsert, parentNode, kind as TreeKind, field, value, transaction, storageTable, lineNumber);
						properties.Add(new FieldValue(field, value));
					}
					else if (property is State)
					{
						State state = (State)property;
						if (valueAsString == null)
						{
							properties.Add(new StateNode(state, null));
							continue;
						}
						Node stateNode = this.getNodeFromString(valueAsString, inputBuffer);
						if (stateNode != null)
							properties.Add(new StateNode(state, stateNode));
						else
							propertyValuesToComebackAfterInsert.Add(new StateNodeReference(state, valueAsString, null));
					}
				}
			}
		}

		/// <summary>
		/// Parses a cell written by CopyExportTools: dates in round-trip format, numbers in the culture of
		/// the table, strings with their escaped double quotes, booleans, files as serialized bytes.
		/// </summary>
		private object parseFieldValue(Field field, string valueAsString, CultureInfo cultureInfo)
		{
			if (valueAsString == null)
				return null;
			if (field is DateTimeField)
			{
				DateTime dateTimeValue;
				if (!DateTime.TryParse(valueAsString, cultureInfo, DateTimeStyles.RoundtripKind, out dateTimeValue))
					throw new InsertUpdateFailedException("ExternalFunctionsCannotParseDateTime");
				return dateTimeValue;
			}
			if (field is IntField || field is RankField)
			{
				int intValue;
				if (!int.TryParse(valueAsString, NumberStyles.Number, cultureInfo, out intValue))
					throw new InsertUpdateFailedException("ExternalFunctionsCannotParseInt");
				return intValue;
			}
			if (field is DoubleField)
			{
				double doubleValue;
				if (!double.TryParse(valueAsString, NumberStyles.Float | NumberStyles.AllowThousands, cultureInfo, out doubleValue))
					throw new InsertUpdateFailedException("ExternalFunctionsCannotParseDouble");
				return doubleValue;
			}
			if (field is DecimalField)
			{
				decimal decimalValue;
				if (!decimal.TryParse(valueAsString, NumberStyles.Number, cultureInfo, out decimalValue))
					throw new InsertUpdateFailedException("ExternalFunctionsCannotParseDecimal");
				return decimalValue;
			}
			if (field is StringField)
				return valueAsString.Replace("\\\"", "\"");
			if (field is BoolField)
			{
				bool boolValue;
				if (!bool.TryParse(valueAsString, out boolValue))
					throw new InsertUpdateFailedException("ExternalFunctionsCannotParseBool");
				return boolValue;
			}
			if (field is FileField)
				return (byte[])this.serializer.Deserialize(new StringReader(valueAsString));
			throw new NotImplementedException("Field type '" + field.GetType().Name + "' unknown");
		}

		/// <summary>
		/// Finds a value of the field that no other node uses: the brothers of the node under its parent for
		/// a field unique in parent, all the nodes of the field's kind otherwise. Null when none is found or
		/// the field type has no way to find one.
		/// </summary>
		private static object findANewValue(WritableNodeSet.WritableNodeSet writableNodeSet, WritableNodeSet.Node node, Field field, BaseTransaction transaction)
		{
			IEnumerable<WritableNodeSet.Node> siblingNodes;
			if (node is TreeNode && !node.Node_.IsRoot && field.Field_.GetUniqueInParent(transaction))
				siblingNodes = ((TreeNode)node).Parent.Children(((TreeNode)node).TreeKind);
			else
				siblingNodes = field.Kind.GetAllNodes(transaction);

			if (field is StringField)
				return findANewStringValue(writableNodeSet, node, (StringField)field, siblingNodes, transaction);
			if (field is IntField)
				return findANewIntValue(writableNodeSet, node, (IntField)field, siblingNodes, transaction);
			if (field is DoubleField)
				return findANewDoubleValue(writableNodeSet, node, (DoubleField)field, siblingNodes, transaction);
			if (field is DecimalField)
				return findANewDecimalValue(writableNodeSet, node, (DecimalField)field, siblingNodes, transaction);
			if (field is DateTimeField)
				return findANewDateTimeValue(writableNodeSet, node, (DateTimeField)field);
			return null;
		}

		#endregion
	}
}
