using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	// <summary>
	// Represents a list of Role.
	// </summary>
	public class Roles : __TypedRuleSetObjectList<Role> {
		
		#region Constructors

		internal Roles(TypedRuleSet typedRuleSet, UniqueLinkedList<Role> enumerator) : base(typedRuleSet, enumerator) { }
		internal Roles(TypedRuleSet typedRuleSet, List<Role> enumerator) : base(typedRuleSet, enumerator) { }

		#endregion

		#region Properties

		/// <summary>Returns the list of 'Role.Contributor' objects for a given list.</summary>
		public IEnumerable<__TypedRuleSetObject> Contributors {
			// This is a deferred iterator. Nothing is read until it is enumerated, and each
			// enumeration walks the list again, so it shows the roles' current contributors.
			// Unlike the filtered properties below, it yields one entry per role, null
			// contributors included.
			get {
				foreach (Role role in this)
					yield return role.Contributor;
			}
 		}

		/// <summary>Returns the list of 'Role' based on a given list filtered and downcasted on the generalized list of 'Role.Contributor'.</summary>
		public Administrators AdministratorsContributors {
			get {
				UniqueLinkedList<Administrator> administratorsContributors = new UniqueLinkedList<Administrator>();
				foreach (Role role in this) {
					// A null contributor fails the is test, so roles without one are skipped, as
					// are roles whose contributor is another type. An empty result still comes
					// back as an empty list, never null.
					if (role.Contributor is Administrator) {
						administratorsContributors.Add(role.Contributor as Administrator);
					}
				}
				return new Administrators(typedRuleSet, administratorsContributors);
			}
 		}

		/// <summary>Returns the list of 'Role' based on a given list filtered and downcasted on the generalized list of 'Role.Contributor'.</summary>
		public AppliArchitects AppliArchitectsContributors {
			get {
				UniqueLinkedList<AppliArchitect> appliArchitectsContributors = new UniqueLinkedList<AppliArchitect>();
				foreach (Role role in this) {
					if (role.Contributor is AppliArchitect) {
						appliArchitectsContributors.Add(role.Contributor as AppliArchitect);
					}
				}
				return new AppliArchitects(typedRuleSet, appliArchitectsContributors);
			}
 		}

		/// <summary>Returns the list of 'Role' based on a given list filtered and downcasted on the generalized list of 'Role.Contributor'.</summary>
		public DataSupervisors DataSupervisorsContributors {
			get {
				UniqueLinkedList<DataSupervisor> dataSupervisorsContributors = new UniqueLinkedList<DataSupervisor>();
				foreach (Role role in this) {
					if (role.Contributor is DataSupervisor) {
						dataSupervisorsContributors.Add(role.Contributor as DataSupervisor);
					}
				}
				return new DataSupervisors(typedRuleSet, dataSupervisorsContributors);
			}
 		}

		/// <summary>Returns the list of 'Role' based on a given list filtered and downcasted on the generalized list of 'Role.Contributor'.</summary>
		public WebServers WebServersContributors {
			get {
				UniqueLinkedList<WebServer> webServersContributors = new UniqueLinkedList<WebServer>();
				foreach (Role role in this) {
					if (role.Contributor is WebServer) {
						webServersContributors.Add(role.Contributor as WebServer);
					}
				}
				return new WebServers(typedRuleSet, webServersContributors);
			}
 		}

		/// <summary>Returns the list of 'DSEString Name' for a given list.</summary>
		public List<string> Names {
			get {
				// The returned list is a fresh copy with one Name per role in iteration order,
				// repeats kept. Editing it does not change the roles.
				List<string> names = new List<string>();
				foreach (Role role in this)
					names.Add(role.Name);
				return names;
			}
		}
		/// <summary>Sets the 'DSEString Name' for a given list.</summary>
		public void SetNameAcrossList(string value)
		{
			// All setters run inside one buffer, and Send is called only after the loop. If a
			// setter throws, Send is never reached. An empty list still calls Send with nothing
			// set.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (Role role in this)
					role.Name = value;
				buffer.Send();
			}
		}
		/// <summary>Returns the sorted list of a given list based on 'DSEString Name'.</summary>
		public Roles SortByName()
		{
			// string.Compare uses the current culture and puts a null Name before any non-null
			// one, so the order can differ between cultures. The cast throws unless the base Sort
			// returns a Roles instance.
			return (Roles)Sort(new System.Comparison<Role>((role1, role2) => {
				return string.Compare(role1.Name, role2.Name);
			}));
		}

		/// <summary>Returns the list of 'DSEBoolean Logged' for a given list.</summary>
		public List<bool> Loggeds {
			get {
				List<bool> loggeds = new List<bool>();
				foreach (Role role in this)
					loggeds.Add(role.Logged);
				return loggeds;
			}
		}
		/// <summary>Sets the 'DSEBoolean Logged' for a given list.</summary>
		public void SetLoggedAcrossList(bool value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (Role role in this)
					role.Logged = value;
				buffer.Send();
			}
		}

		/// <summary>Returns the distinct list of 'Theme RHS' for a given list.</summary>
		public Themes Themes {
			get {
				UniqueLinkedList<Theme> themes = new UniqueLinkedList<Theme>();
				Theme theme;
				foreach (Role role in this) {
					theme = role.Theme;
					themes.Add(theme);
				}
				return new Themes(typedRuleSet, themes);
			}
 		}

		/// <summary>Returns the distinct list of 'ConfigPriority.New' on Children of 'Node' for a given list.</summary>
		public ConfigPriorities ConfigPriorities {
			get {
				UniqueLinkedList<ConfigPriority> configPriorities = new UniqueLinkedList<ConfigPriority>();
				TreeNode item;
				foreach (Role role in this) {
					// Each role can add several ConfigPriority children, so the result gathers the
					// children of all roles, role by role in list order.
					foreach(Node node in role.Node.Children(typedRuleSet.Structure.ConfigPriority)) {
						item = node as TreeNode;
						configPriorities.Add(ConfigPriority.New(typedRuleSet, item));
					}
				}
				return new ConfigPriorities(typedRuleSet, configPriorities);
			}
 		}

		/// <summary>Returns the distinct list of 'LinkBetweenAccessAndRole.New' on Children of 'Node' for a given list.</summary>
		public LinksBetweenAccessAndRole LinksBetweenAccessAndRole {
			get {
				UniqueLinkedList<LinkBetweenAccessAndRole> linksBetweenAccessAndRole = new UniqueLinkedList<LinkBetweenAccessAndRole>();
				LinkNode item;
				foreach (Role role in this) {
					foreach(Node node in role.Node.Children(typedRuleSet.Structure.LinkBetweenAccessAndRole__Role)) {
						item = node as LinkNode;
						linksBetweenAccessAndRole.Add(LinkBetweenAccessAndRole.New(typedRuleSet, item));
					}
				}
				return new LinksBetweenAccessAndRole(typedRuleSet, linksBetweenAccessAndRole);
			}
 		}
		#endregion
	}
}
