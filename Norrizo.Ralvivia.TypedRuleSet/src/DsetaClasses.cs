/*
 * Holds the DsetaClass elements of a TypedRuleSet and builds related collections from them. Each
 * property walks the list in order. Some read each element's Contributor, and the typed ones keep
 * only contributors of one type. Others follow each element's node children along a link defined
 * in typedRuleSet.Structure. The results go into a new list bound to the same typedRuleSet, and
 * every read builds it again.
 */
using System.Collections;
using System.Collections.Generic;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	#region DsetaClasses
	/// <summary>
	/// The list of DsetaClass elements
	/// </summary>
	public class DsetaClasses : __TypedRuleSetObjectList<DsetaClass>
    {
        #region Constructors
        #region Unfiltered constructors
        /// <summary>
        /// Both constructors pass straight to the base list, so callers can supply either list
        /// type.
        /// </summary>
        internal DsetaClasses(TypedRuleSet typedRuleSet, UniqueLinkedList<DsetaClass> enumerator) : base(typedRuleSet, enumerator) { }
		internal DsetaClasses(TypedRuleSet typedRuleSet, List<DsetaClass> enumerator) : base(typedRuleSet, enumerator) { }
        #endregion // Unfiltered constructors
        #endregion // Constructors
        
		#region Contributors
		/// <summary>
		/// Enumerator for contributors to DsetaClasses
		/// </summary>
        public IEnumerable<__TypedRuleSetObject> Contributors
        {
			get
			{
				// This is an iterator, so contributors are read again on every enumeration, and
				// every type of contributor is yielded.
				foreach (DsetaClass DsetaClass in this)
					yield return DsetaClass.Contributor;
			}
		}
		#endregion // Contributors

		#region KindsContributors
		/// <summary>
		/// Kinds of contributors to DsetaClasses
		/// </summary>
		public Kinds KindsContributors
		{
			get
			{
				UniqueLinkedList<Kind> enumerator = new UniqueLinkedList<Kind>();
				// Contributors that are not a Kind are skipped, and an empty list gives an empty
				// Kinds.
				foreach (DsetaClass DsetaClass in this)
					if (DsetaClass.Contributor is Kind) enumerator.Add((Kind)DsetaClass.Contributor);
				return new Kinds(typedRuleSet, enumerator);
			}
		}
		#endregion // KindsContributors

		#region InheritanceLayersContributors
		/// <summary>
		/// InheritanceLayers of contributors to DsetaClasses
		/// </summary>
		public InheritanceLayers InheritanceLayersContributors
		{
			get
			{
				UniqueLinkedList<InheritanceLayer> enumerator = new UniqueLinkedList<InheritanceLayer>();
				// This uses the same filtering as KindsContributors, but keeps InheritanceLayer
				// contributors.
				foreach (DsetaClass DsetaClass in this)
					if (DsetaClass.Contributor is InheritanceLayer) enumerator.Add((InheritanceLayer)DsetaClass.Contributor);
				return new InheritanceLayers(typedRuleSet, enumerator);
			}
		}
		#endregion // InheritanceLayersContributors

		#region DsetaClassFilterings
		/// <summary>
		/// DsetaClassFilterings on DsetaClasses
		/// </summary>
		public DsetaClassFilterings DsetaClassFilterings
		{
			get
			{
				UniqueLinkedList<DsetaClassFiltering> enumerator = new UniqueLinkedList<DsetaClassFiltering>();
				// Each child link node of every member is wrapped with DsetaClassFiltering.New
				// before it is added.
				foreach (DsetaClass DsetaClass in this)
					foreach (LinkNode link in DsetaClass.Node.Children(typedRuleSet.Structure.DsetaClassFiltering__DsetaClass))
						enumerator.Add(DsetaClassFiltering.New(typedRuleSet, link));
				return new DsetaClassFilterings(typedRuleSet, enumerator);
			}
		}
		#endregion // DsetaClassFilterings

		#region ContributionLinks
		/// <summary>
		/// ContributionLinks on DsetaClasses
		/// </summary>
		public ContributionLinks ContributionLinks
		{
			get
			{
				UniqueLinkedList<ContributionLink> enumerator = new UniqueLinkedList<ContributionLink>();
				// This follows the ContributionLink__ContributorDsetaClass link, so it finds links
				// whose contributor side is this class.
				foreach (DsetaClass DsetaClass in this)
					foreach (LinkNode link in DsetaClass.Node.Children(typedRuleSet.Structure.ContributionLink__ContributorDsetaClass))
						enumerator.Add(ContributionLink.New(typedRuleSet, link));
				return new ContributionLinks(typedRuleSet, enumerator);
			}
		}
		#endregion // ContributionLinks
	}
	#endregion // DsetaClasses
}
