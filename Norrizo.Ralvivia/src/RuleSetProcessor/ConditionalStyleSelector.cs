/*
 * Chooses display styles for nodes and headers from ordered lists of conditional styles, falling
 * back to defaults when no condition holds. Each list is checked front to back and the first true
 * condition wins. Because inserting puts a style at the front, the most recently inserted style
 * takes precedence. Style lookup by kind is not supported.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	public class ConditionalStyleSelector : IStyleSelector
	{
		private Style defaultStyle=null;
		private Style defaultHeaderStyle=null;
		private List<ParsedColumnStyle> labelConditionalStyleList=new List<ParsedColumnStyle>();
		private List<ParsedColumnStyle> contentConditionalStyleList=new List<ParsedColumnStyle>();

		public void SetDefaultStyle(Style defaultStyle)
		{
			this.defaultStyle=defaultStyle;
		}

		public void SetDefaultHeaderStyle(Style defaultHeaderStyle)
		{
			this.defaultHeaderStyle=defaultHeaderStyle;
		}

		public void InsertLabelConditionalStyle(ParsedColumnStyle conditionalStyle)
		{
			labelConditionalStyleList.Insert(0,conditionalStyle);
		}

		public void InsertContentConditionalStyle(ParsedColumnStyle conditionalStyle)
		{
			contentConditionalStyleList.Insert(0,conditionalStyle);
		}

		public void InsertRange(ConditionalStyleSelector conditionalStyleSelector)
		{
			// Walking backwards keeps the other selector's order while putting it ahead: own [X]
			// plus other [A,B] inserts B, then A, giving [A,B,X].
			for(int i=conditionalStyleSelector.labelConditionalStyleList.Count-1;i>=0;i--) InsertLabelConditionalStyle(conditionalStyleSelector.labelConditionalStyleList[i]);
			for(int i=conditionalStyleSelector.contentConditionalStyleList.Count-1;i>=0;i--) InsertContentConditionalStyle(conditionalStyleSelector.contentConditionalStyleList[i]);
		}

		public Style GetStyle(Node node,HeapNode roleNode,BaseTransaction transaction)
		{
			foreach(ParsedColumnStyle parsedColumnStyle in contentConditionalStyleList) if(parsedColumnStyle.IsTrue(node,roleNode,transaction)) return parsedColumnStyle.ColumnStyle;
			// Null unless SetDefaultStyle was called.
			return defaultStyle;
		}

		public Style GetStyle(Kind kind,BaseTransaction transaction)
		{
			throw new NotImplementedException("No conditional style for kinds.");
		}

		public Style GetHeaderStyle(Node node,HeapNode roleNode,BaseTransaction transaction)
		{
			foreach(ParsedColumnStyle parsedColumnStyle in labelConditionalStyleList) if(parsedColumnStyle.IsTrue(node,roleNode,transaction)) return parsedColumnStyle.ColumnStyle;
			// Null unless SetDefaultHeaderStyle was called.
			return defaultHeaderStyle;
		}
	}
}
