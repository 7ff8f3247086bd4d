/*
 * Manages the property-related evaluators of an inserting or updating outgoing node action, all
 * kept as children of the action's Node under one link key,
 * PropertyEvaluator__InsertingUpdatingOutgoingNodeAction. Lookups find the child keyed by the node
 * of the given property, field, state or trigger and wrap it with the matching factory. Collection
 * getters walk the same children: PropertyEvaluators takes all of them, while the field, state and
 * trigger getters keep only children of their own type. Inserts add a typed child keyed by a
 * property node, and the field and state inserts also write one string value into a named field of
 * the new child.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using head = Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public abstract partial class InsertingUpdatingOutgoingNodeAction : OutgoingNodeAction
    {
        
		/// <summary>
		/// Uses property.Node as the key, and the PropertyEvaluator factory wraps the child
		/// whatever kind of evaluator it is.
		/// </summary>
		public PropertyEvaluator PropertyEvaluator(Property property)
		{
            LinkNode propertyEvaluatorLinkNode = Node.Child(typedRuleSet.Structure.PropertyEvaluator__InsertingUpdatingOutgoingNodeAction, property.Node);
      		PropertyEvaluator propertyEvaluator = head::PropertyEvaluator.New(typedRuleSet, propertyEvaluatorLinkNode);
      		return propertyEvaluator;
		}
		
		public PropertyEvaluators PropertyEvaluators
		{
			get
			{
      			List<PropertyEvaluator> _PropertyEvaluators = new List<PropertyEvaluator>();
	  			// Wraps every child under the link without filtering by type, so field, state and
	  			// trigger evaluators are included as well.
	  			foreach (LinkNode linkNode in Node.Children(typedRuleSet.Structure.PropertyEvaluator__InsertingUpdatingOutgoingNodeAction))
					_PropertyEvaluators.Add(head::PropertyEvaluator.New(typedRuleSet, linkNode));
      			return new PropertyEvaluators(typedRuleSet, _PropertyEvaluators);
			}
		}
		
		public PropertyEvaluator InsertPropertyEvaluator(Property property)
		{
            // Inserts a PropertyEvaluator-typed child whose key comes from the node array, so a
            // later PropertyEvaluator(property) call with the same property finds it.
            LinkNode propertyEvaluatorLinkNode = Node.InsertChild(typedRuleSet.Structure.PropertyEvaluator, typedRuleSet.Structure.PropertyEvaluator__InsertingUpdatingOutgoingNodeAction, new Node[] { property.Node });
      		return head::PropertyEvaluator.New(typedRuleSet, propertyEvaluatorLinkNode);
		}
				
		public FieldEvaluator FieldEvaluator(Field field)
		{
            // Searches the shared link with field.Node as the key, so a field evaluator is found
            // only when its key node is that field's node.
            LinkNode fieldEvaluatorLinkNode = Node.Child(typedRuleSet.Structure.PropertyEvaluator__InsertingUpdatingOutgoingNodeAction, field.Node);
      		FieldEvaluator fieldEvaluator = head::FieldEvaluator.New(typedRuleSet, fieldEvaluatorLinkNode);
      		return fieldEvaluator;
		}
		
		public FieldEvaluators FieldEvaluators
		{
			get
			{
      			List<FieldEvaluator> _FieldEvaluators = new List<FieldEvaluator>();

                foreach (LinkNode linkNode in Node.Children(typedRuleSet.Structure.PropertyEvaluator__InsertingUpdatingOutgoingNodeAction))
                {
                    if (linkNode.Is(typedRuleSet.Structure.FieldEvaluator))
                        _FieldEvaluators.Add(head::FieldEvaluator.New(typedRuleSet, linkNode));
                }
      			return new FieldEvaluators(typedRuleSet, _FieldEvaluators);
			}
		}
		
		public FieldEvaluator InsertFieldEvaluator(Property property, String fieldValue)
		{
            // The new child is typed FieldEvaluator and keyed by property.Node, and fieldValue is
            // stored in its FieldEvaluator__FieldValue field during the insert.
            LinkNode fieldEvaluatorLinkNode = Node.InsertChild(typedRuleSet.Structure.FieldEvaluator, typedRuleSet.Structure.PropertyEvaluator__InsertingUpdatingOutgoingNodeAction, new Node[] { property.Node }, new FieldValue(typedRuleSet.Structure.FieldEvaluator__FieldValue, fieldValue));
      		return head::FieldEvaluator.New(typedRuleSet, fieldEvaluatorLinkNode);
		}
				
		public StateEvaluator StateEvaluator(State state)
		{
                LinkNode stateEvaluatorLinkNode = Node.Child(typedRuleSet.Structure.PropertyEvaluator__InsertingUpdatingOutgoingNodeAction, state.Node);
      		StateEvaluator stateEvaluator = head::StateEvaluator.New(typedRuleSet, stateEvaluatorLinkNode);
      		return stateEvaluator;
		}

		public StateEvaluators StateEvaluators
		{
			get
			{
      			List<StateEvaluator> _StateEvaluators = new List<StateEvaluator>();
            	
                foreach (LinkNode linkNode in Node.Children(typedRuleSet.Structure.PropertyEvaluator__InsertingUpdatingOutgoingNodeAction))
                {
                    if (linkNode.Is(typedRuleSet.Structure.StateEvaluator))
                        _StateEvaluators.Add(head::StateEvaluator.New(typedRuleSet, linkNode));
                }
      			return new StateEvaluators(typedRuleSet, _StateEvaluators);
			}
		}
		
		public StateEvaluator InsertStateEvaluator(Property property, String stateParentNode)
		{
            // Keyed by property.Node like the other inserts, and stateParentNode is a plain string
            // written to the StateEvaluator__StateParentNode field of the new child.
            LinkNode stateEvaluatorLinkNode = Node.InsertChild(typedRuleSet.Structure.StateEvaluator, typedRuleSet.Structure.PropertyEvaluator__InsertingUpdatingOutgoingNodeAction, new Node[] { property.Node }, new FieldValue(typedRuleSet.Structure.StateEvaluator__StateParentNode, stateParentNode));
      		return head::StateEvaluator.New(typedRuleSet, stateEvaluatorLinkNode);
		}
				
		public TriggerEvaluator TriggerEvaluator(Trigger trigger)
		{
            LinkNode triggerEvaluatorLinkNode = Node.Child(typedRuleSet.Structure.PropertyEvaluator__InsertingUpdatingOutgoingNodeAction, trigger.Node);
      		TriggerEvaluator triggerEvaluator = head::TriggerEvaluator.New(typedRuleSet, triggerEvaluatorLinkNode);
      		return triggerEvaluator;
		}	

		public TriggerEvaluators TriggerEvaluators
		{
			get
			{
      			List<TriggerEvaluator> _TriggerEvaluators = new List<TriggerEvaluator>();
            	
                foreach (LinkNode linkNode in Node.Children(typedRuleSet.Structure.PropertyEvaluator__InsertingUpdatingOutgoingNodeAction))
                {
                    // Keeps only trigger-typed children, so an action with none yields a
                    // collection over an empty list.
                    if (linkNode.Is(typedRuleSet.Structure.TriggerEvaluator))
                        _TriggerEvaluators.Add(head::TriggerEvaluator.New(typedRuleSet, linkNode));
                }
      			return new TriggerEvaluators(typedRuleSet, _TriggerEvaluators);
			}
		}		
	}
}
