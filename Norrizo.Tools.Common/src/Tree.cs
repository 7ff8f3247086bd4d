using System.Collections.Generic;

namespace Norrizo.Tools.Common
{
    /// <summary>
    /// A content with an ordered list of child trees.
    /// </summary>
    public class Tree<T>
    {
        public T Content;
        public readonly List<Tree<T>> Children = new List<Tree<T>>();

        public int ChildrenCount
        {
            get { return Children.Count; }
        }

        public bool IsLeaf
        {
            get { return Children.Count == 0; }
        }

        public void AddChild(Tree<T> child)
        {
            Children.Add(child);
        }

        public Tree<T> GetChild(int index)
        {
            return Children[index];
        }

        public void RemoveChild(Tree<T> child)
        {
            Children.Remove(child);
        }

        /// <summary>
        /// Orders the children of every level by their content.
        /// </summary>
        public void Sort(IComparer<T> comparer)
        {
            Children.Sort(delegate(Tree<T> x, Tree<T> y) { return comparer.Compare(x.Content, y.Content); });
            foreach (Tree<T> child in Children)
                child.Sort(comparer);
        }

        /// <summary>
        /// True when a direct child holds content.
        /// </summary>
        public bool ChildrenContains(T content)
        {
            foreach (Tree<T> child in Children)
                if (EqualityComparer<T>.Default.Equals(child.Content, content))
                    return true;
            return false;
        }
    }
}
