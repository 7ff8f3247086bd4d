/*
 * Wraps view column link nodes whose key nodes are a view and a property. PropertyColumn reads
 * those keys, keeps the update and formula values on the link node, and reaches a child heap node
 * for its column; its factory hands back the most specific column wrapper.
 * SingleNodeGetterExpressionColumn reads the same property key but presents it as a single-node
 * getter, a node getter or a getter expression, and it adds an icon flag.
 */
using System;
using Norrizo.Ralvivia.Multithreading;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  public class PropertyColumn:__TypedRuleSetObject
  {
    public LinkNode LinkNode {get {return (LinkNode)Node;}}
    protected PropertyColumn(TypedRuleSet typedRuleSet, LinkNode propertyColumnLinkNode):base(typedRuleSet, propertyColumnLinkNode){}

    internal static new PropertyColumn New(TypedRuleSet typedRuleSet, LinkNode propertyColumnLinkNode)
    {
      if (propertyColumnLinkNode==null) return null;
      // The six specific column kinds are tested first, so a plain PropertyColumn is built only
      // for a node that matches none of them but matches PropertyColumn. A null input gives null,
      // and anything else throws.
      if (propertyColumnLinkNode.Is(typedRuleSet.Structure.FieldColumn)) return FieldColumn.New(typedRuleSet, propertyColumnLinkNode);
      if (propertyColumnLinkNode.Is(typedRuleSet.Structure.StateColumn)) return StateColumn.New(typedRuleSet, propertyColumnLinkNode);
      if (propertyColumnLinkNode.Is(typedRuleSet.Structure.TriggerColumn)) return TriggerColumn.New(typedRuleSet, propertyColumnLinkNode);
      if (propertyColumnLinkNode.Is(typedRuleSet.Structure.DataTypeGetterExpressionColumn)) return DataTypeGetterExpressionColumn.New(typedRuleSet, propertyColumnLinkNode);
      if (propertyColumnLinkNode.Is(typedRuleSet.Structure.SingleNodeGetterExpressionColumn)) return SingleNodeGetterExpressionColumn.New(typedRuleSet, propertyColumnLinkNode);
      if (propertyColumnLinkNode.Is(typedRuleSet.Structure.NodeListGetterExpressionColumn)) return NodeListGetterExpressionColumn.New(typedRuleSet, propertyColumnLinkNode);
      if (propertyColumnLinkNode.Is(typedRuleSet.Structure.PropertyColumn)) return new PropertyColumn(typedRuleSet, propertyColumnLinkNode);
      throw new ArgumentException("Unexpected type of LinkNode.");
    }
            

    public View View{get {LinkNode res=LinkNode.KeyNode(typedRuleSet.Structure.PropertyColumn__View); View view=View.New(typedRuleSet, res); return view;}}
    public Property Property{get {TreeNode res=LinkNode.KeyNode(typedRuleSet.Structure.PropertyColumn__Property); Property property=Property.New(typedRuleSet, res); return property;}}
    /// <summary>
    /// Boolean values are unboxed directly, so a missing value throws on read.
    /// </summary>
    public bool AllowUpdate{get{return (bool)LinkNode[typedRuleSet.Structure.PropertyColumn__AllowUpdate];}set{LinkNode[typedRuleSet.Structure.PropertyColumn__AllowUpdate, typedRuleSet.RoleNode]=value;}}
    public string Formula{get{return (string)LinkNode[typedRuleSet.Structure.PropertyColumn__Formula];}set{LinkNode[typedRuleSet.Structure.PropertyColumn__Formula, typedRuleSet.RoleNode]=value;}}
    /// <summary>
    /// Takes this link's child heap node of the Column type and wraps it through the column
    /// factory.
    /// </summary>
    public Column Column{get {HeapNode res=Node.Child(typedRuleSet.Structure.Column);  Column column=Column.New(typedRuleSet, res); return column;}}
  }



  public class SingleNodeGetterExpressionColumn:PropertyColumn
  {    
    protected SingleNodeGetterExpressionColumn(TypedRuleSet typedRuleSet, LinkNode singleNodeGetterExpressionColumnLinkNode):base(typedRuleSet, singleNodeGetterExpressionColumnLinkNode){}

    internal static new SingleNodeGetterExpressionColumn New(TypedRuleSet typedRuleSet, LinkNode singleNodeGetterExpressionColumnLinkNode)
    {
      if (singleNodeGetterExpressionColumnLinkNode==null) return null;
      // Only a node matching SingleNodeGetterExpressionColumn is wrapped; any other node throws
      // ArgumentException.
      if (singleNodeGetterExpressionColumnLinkNode.Is(typedRuleSet.Structure.SingleNodeGetterExpressionColumn)) return new SingleNodeGetterExpressionColumn(typedRuleSet, singleNodeGetterExpressionColumnLinkNode);
      throw new ArgumentException("Unexpected type of LinkNode.");
    }
            

    /// <summary>
    /// All three getter properties read the same PropertyColumn__Property key node and differ only
    /// in the wrapper factory applied to it.
    /// </summary>
    public SingleNodeGetter SingleNodeGetter{get {TreeNode res=LinkNode.KeyNode(typedRuleSet.Structure.PropertyColumn__Property); SingleNodeGetter singleNodeGetter=SingleNodeGetter.New(typedRuleSet, res); return singleNodeGetter;}}
    public NodeGetter NodeGetter{get {TreeNode res=LinkNode.KeyNode(typedRuleSet.Structure.PropertyColumn__Property); NodeGetter nodeGetter=NodeGetter.New(typedRuleSet, res); return nodeGetter;}}
    public GetterExpression GetterExpression{get {TreeNode res=LinkNode.KeyNode(typedRuleSet.Structure.PropertyColumn__Property); GetterExpression getterExpression=GetterExpression.New(typedRuleSet, res); return getterExpression;}}
    /// <summary>
    /// The icon flag is stored on this link node under its own structure entry, separate from the
    /// base column values.
    /// </summary>
    public bool ShowIcon{get{return (bool)LinkNode[typedRuleSet.Structure.SingleNodeGetterExpressionColumn__ShowIcon];}set{LinkNode[typedRuleSet.Structure.SingleNodeGetterExpressionColumn__ShowIcon, typedRuleSet.RoleNode]=value;}}
  }

}
