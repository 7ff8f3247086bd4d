/*
 * Wraps a tree node of the date-time-field kind and reads and writes its settings directly on the
 * node, with each write carrying the rule set's role node.
 */
using System;

using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    public class DateTimeField : Field
    {
        protected DateTimeField(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, TreeNode dateTimeFieldTreeNode)
            : base(typedRuleSet, dateTimeFieldTreeNode)
        { }

        /// <summary>
        /// A null node gives null, a node of the date-time-field kind gives a new wrapper, and any
        /// other kind throws ArgumentException.
        /// </summary>
        internal new static DateTimeField New(TypedRuleSet typedRuleSet, TreeNode dateTimeFieldTreeNode)
        {
            if (dateTimeFieldTreeNode == null) { return null; }
            else if (dateTimeFieldTreeNode.Is(typedRuleSet.Structure.DateTimeField)) { return new DateTimeField(typedRuleSet, dateTimeFieldTreeNode); }
            else throw new ArgumentException("Unexpected type of TreeNode.");
        }



        public DateTimeFieldEditor NodeDateTimeFieldEditor
        {
            get
            {
                // The editor is reached through the general property node-editor link that other
                // field kinds also use. DateTimeFieldEditor.New throws ArgumentException if the
                // linked editor is of another kind.
                TreeNode target = TreeNode[typedRuleSet.Structure.Property__NodeEditor]; 
                return DateTimeFieldEditor.New(typedRuleSet, target);
            }
            set
            {
                // A null value clears the editor link; otherwise the value's node is stored.
                if (value == null) { TreeNode[typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = null; }
                else { TreeNode[typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = value.Node; }
            }
        }





        /// <summary>
        /// The bound is nullable, so a field can leave either bound unset. This wrapper stores the
        /// two bounds independently and does not check that MinValue lies below MaxValue.
        /// </summary>
        public DateTime? MinValue
        {
            get { return TreeNode[typedRuleSet.Structure.DateTimeField__MinValue]; }
            set { TreeNode[typedRuleSet.Structure.DateTimeField__MinValue, typedRuleSet.RoleNode] = value; }
        }
        
        public DateTime? MaxValue
        {
            get { return TreeNode[typedRuleSet.Structure.DateTimeField__MaxValue]; }
            set { TreeNode[typedRuleSet.Structure.DateTimeField__MaxValue, typedRuleSet.RoleNode] = value; }
        }
        
        /// <summary>
        /// DateOnly and HourOnly are stored as separate flags, and nothing here prevents both from
        /// being set at once.
        /// </summary>
        public bool DateOnly
        {
            get { return TreeNode[typedRuleSet.Structure.DateTimeField__DateOnly]; }
            set { TreeNode[typedRuleSet.Structure.DateTimeField__DateOnly, typedRuleSet.RoleNode] = value; }
        }
        
        public bool HourOnly
        {
            get { return TreeNode[typedRuleSet.Structure.DateTimeField__HourOnly]; }
            set { TreeNode[typedRuleSet.Structure.DateTimeField__HourOnly, typedRuleSet.RoleNode] = value; }
        }
        
        public bool TimeZoneInvariant
        {
            get { return TreeNode[typedRuleSet.Structure.DateTimeField__TimeZoneInvariant]; }
            set { TreeNode[typedRuleSet.Structure.DateTimeField__TimeZoneInvariant, typedRuleSet.RoleNode] = value; }
        }

        public string Format
        {
            get { return TreeNode[typedRuleSet.Structure.DateTimeField__Format]; }
            set { TreeNode[typedRuleSet.Structure.DateTimeField__Format, typedRuleSet.RoleNode] = value; }
        }
    }
}
