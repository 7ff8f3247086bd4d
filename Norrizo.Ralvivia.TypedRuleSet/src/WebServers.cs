/*
 * Holds a list of WebServer objects and gathers their single Role children into a Roles
 * collection; it also exposes the rule set's Root.
 */
using System.Collections.Generic;

using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{	
	public class WebServers : __TypedRuleSetObjectList<WebServer>
	{
		internal WebServers( TypedRuleSet typedRuleSet, UniqueLinkedList<WebServer> enumerator ) : base( typedRuleSet, enumerator ) { }

	    internal WebServers( TypedRuleSet typedRuleSet, List<WebServer> enumerator ) : base( typedRuleSet, enumerator ) { }

		/// <summary>
		/// Comes from the rule set, not from the items, so it is returned even when the list is
		/// empty.
		/// </summary>
		public Root Root
		{
			get
			{
				return typedRuleSet.Root;
			}
		}

		public Roles Roles
		{
			get
			{
				UniqueLinkedList<Role> roleUniqueLinkedList = new UniqueLinkedList<Role>();
				HeapNode roleHeapNode;
				foreach( WebServer webServer in this )
				{
					// Servers without a Role child are skipped, so the result can be shorter than
					// the list.
					roleHeapNode = webServer.Node.Child( typedRuleSet.Structure.Role );
					if( roleHeapNode != null )
					{
						roleUniqueLinkedList.Add( Role.New( typedRuleSet, roleHeapNode ) );
					}
				}
				return new Roles(  typedRuleSet, roleUniqueLinkedList );
			}
		}
	}
}
