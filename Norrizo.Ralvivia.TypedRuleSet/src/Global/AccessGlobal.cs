using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	/// <summary>
	/// Exposes every notification of the data tree's Access node and its property nodes as a typed
	/// event. Each subscription wraps the handler so that it receives an Access record and an
	/// EventContextArgs instead of a raw Node and NodeSetEventArgs. The events come in three
	/// families, Before, After and JustAfter. Each family is backed by its own delegate type on the
	/// structure side: BeforeNodeActionDelegate, AfterNodeActionDelegate and
	/// JustAfterNodeActionDelegate.
	/// </summary>
	public class AccessGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Kept so that each add and remove accessor can reach the structure's nodes, and so that
		/// each wrapper can pass it on to Access.New and EventContextArgs. Every accessor
		/// dereferences it, so a null value here makes any subscription throw a
		/// NullReferenceException.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		/// <summary>
		/// The rule set is stored as given and is not checked. It must already expose Structure,
		/// with Access and every Access__ property node, before the first handler is added.
		/// </summary>
		public AccessGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>Revert Login (the Key) to the value it had before any change  (event invoked in the “BeforeInsert” primitive handler)</summary>
		public event EventDelegate BeforeChange
		{
			// Binds to the record-level BeforeChange of the Access node, not to any single
			// property. A handler here therefore sees a change to the record as a whole.
			add { typedRuleSet.Structure.Access.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>Revert Login (the Key) to the value it had before any change  (event invoked in the “BeforeDelete” primitive handler)</summary>
		public event EventDelegate BeforeDelete
		{
			// This is the only delete hook in the Before family. There is no BeforeInsert event on
			// this class.
			add { typedRuleSet.Structure.Access.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>Revert Login (the Key) to the value it had before any change  (event invoked in the “OnUpdate” primitive Key handler)</summary>
		public event EventDelegate BeforeUpdateLogin
		{
			// The key, Login, has no Access__Login node. Its notifications come from
			// BeforeKeyChange on the Access node itself, while every other field uses the
			// BeforeChange of its own Access__ node.
			add { typedRuleSet.Structure.Access.BeforeKeyChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access.BeforeKeyChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>Revert Password to the value it had before any change  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate BeforeUpdatePassword
		{
			// From here to IpFiltering, each Before event hooks BeforeChange on the matching
			// Access__ property node. The handler still receives the whole Access record, built
			// from the node passed in, not the property node. Adding a field means adding a node
			// with the same Access__ prefix and one event in each of the three families.
			add { typedRuleSet.Structure.Access__Password.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__Password.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>Revert UpperCaseLogin to the value it had before any change  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate BeforeUpdateUpperCaseLogin
		{
			add { typedRuleSet.Structure.Access__UpperCaseLogin.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__UpperCaseLogin.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>Revert InvalidPassword to the value it had before any change  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate BeforeUpdateInvalidPassword
		{
			add { typedRuleSet.Structure.Access__InvalidPassword.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__InvalidPassword.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>Revert Logged to the value it had before any change  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate BeforeUpdateLogged
		{
			add { typedRuleSet.Structure.Access__Logged.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__Logged.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>Revert Authorized to the value it had before any change  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate BeforeUpdateAuthorized
		{
			add { typedRuleSet.Structure.Access__Authorized.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__Authorized.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>Revert DenyingReason to the value it had before any change  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate BeforeUpdateDenyingReason
		{
			add { typedRuleSet.Structure.Access__DenyingReason.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__DenyingReason.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>Revert GrantedOn to the value it had before any change  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate BeforeUpdateGrantedOn
		{
			add { typedRuleSet.Structure.Access__GrantedOn.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__GrantedOn.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>Revert GuiVersion to the value it had before any change  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate BeforeUpdateGuiVersion
		{
			add { typedRuleSet.Structure.Access__GuiVersion.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__GuiVersion.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>Revert LastUsedIP to the value it had before any change  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate BeforeUpdateLastUsedIP
		{
			add { typedRuleSet.Structure.Access__LastUsedIP.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__LastUsedIP.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>Revert LastUsedPort to the value it had before any change  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate BeforeUpdateLastUsedPort
		{
			add { typedRuleSet.Structure.Access__LastUsedPort.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__LastUsedPort.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>Revert LastSessionIn to the value it had before any change  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate BeforeUpdateLastSessionIn
		{
			add { typedRuleSet.Structure.Access__LastSessionIn.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__LastSessionIn.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>Revert LastSessionOut to the value it had before any change  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate BeforeUpdateLastSessionOut
		{
			add { typedRuleSet.Structure.Access__LastSessionOut.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__LastSessionOut.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>Revert CreationDate to the value it had before any change  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate BeforeUpdateCreationDate
		{
			add { typedRuleSet.Structure.Access__CreationDate.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__CreationDate.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>Revert AccessAllAppliRoles to the value it had before any change  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate BeforeUpdateAccessAllAppliRoles
		{
			add { typedRuleSet.Structure.Access__AccessAllAppliRoles.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__AccessAllAppliRoles.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>Revert Anonymous to the value it had before any change  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate BeforeUpdateAnonymous
		{
			add { typedRuleSet.Structure.Access__Anonymous.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__Anonymous.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>Revert IpFiltering to the value it had before any change  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate BeforeUpdateIpFiltering
		{
			add { typedRuleSet.Structure.Access__IpFiltering.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__IpFiltering.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for Login (the Key)  (event invoked in the “OnUpdate” primitive Key handler)</summary>
		public event EventDelegate AfterChange
		{
			// The record-level AfterChange of the Access node, wrapped as an
			// AfterNodeActionDelegate. The same Perform method serves all three delegate types, so
			// its parameter list must keep matching each of them.
			add { typedRuleSet.Structure.Access.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>When new node is created in the node tree (event invoked in the “AfterInsert” primitive handler)</summary>
		public event EventDelegate AfterInsert
		{
			// Fires once the node has been added to the tree, so the Access record passed to the
			// handler wraps the inserted node.
			add { typedRuleSet.Structure.Access.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>When new node is removed from the node tree (event invoked in the “AfterDelete” primitive handler)</summary>
		public event EventDelegate AfterDelete
		{
			// Fires after removal from the tree. The handler still gets an Access record built
			// from the removed node.
			add { typedRuleSet.Structure.Access.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for Login (the Key)  (event invoked in the “OnUpdate” primitive Key handler)</summary>
		public event EventDelegate AfterUpdateLogin
		{
			// In the After family, the key is hooked through OnKeyChange, not an AfterKeyChange.
			// Its counterparts are BeforeKeyChange in the Before family and JustAfterKeyChange in
			// the JustAfter family.
			add { typedRuleSet.Structure.Access.OnKeyChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access.OnKeyChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for Password  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate AfterUpdatePassword
		{
			// From here to IpFiltering, each After event hooks OnChange of the property node. The
			// Before and JustAfter events use BeforeChange and JustAfterChange of that same node.
			// Keep the three in step when renaming a member on the structure side.
			add { typedRuleSet.Structure.Access__Password.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__Password.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for UpperCaseLogin  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate AfterUpdateUpperCaseLogin
		{
			add { typedRuleSet.Structure.Access__UpperCaseLogin.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__UpperCaseLogin.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for InvalidPassword  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate AfterUpdateInvalidPassword
		{
			add { typedRuleSet.Structure.Access__InvalidPassword.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__InvalidPassword.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for Logged  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate AfterUpdateLogged
		{
			add { typedRuleSet.Structure.Access__Logged.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__Logged.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for Authorized  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate AfterUpdateAuthorized
		{
			add { typedRuleSet.Structure.Access__Authorized.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__Authorized.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for DenyingReason  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate AfterUpdateDenyingReason
		{
			add { typedRuleSet.Structure.Access__DenyingReason.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__DenyingReason.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for GrantedOn  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate AfterUpdateGrantedOn
		{
			add { typedRuleSet.Structure.Access__GrantedOn.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__GrantedOn.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for GuiVersion  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate AfterUpdateGuiVersion
		{
			add { typedRuleSet.Structure.Access__GuiVersion.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__GuiVersion.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for LastUsedIP  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate AfterUpdateLastUsedIP
		{
			add { typedRuleSet.Structure.Access__LastUsedIP.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__LastUsedIP.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for LastUsedPort  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate AfterUpdateLastUsedPort
		{
			add { typedRuleSet.Structure.Access__LastUsedPort.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__LastUsedPort.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for LastSessionIn  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate AfterUpdateLastSessionIn
		{
			add { typedRuleSet.Structure.Access__LastSessionIn.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__LastSessionIn.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for LastSessionOut  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate AfterUpdateLastSessionOut
		{
			add { typedRuleSet.Structure.Access__LastSessionOut.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__LastSessionOut.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for CreationDate  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate AfterUpdateCreationDate
		{
			add { typedRuleSet.Structure.Access__CreationDate.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__CreationDate.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for AccessAllAppliRoles  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate AfterUpdateAccessAllAppliRoles
		{
			add { typedRuleSet.Structure.Access__AccessAllAppliRoles.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__AccessAllAppliRoles.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for Anonymous  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate AfterUpdateAnonymous
		{
			add { typedRuleSet.Structure.Access__Anonymous.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__Anonymous.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for IpFiltering  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate AfterUpdateIpFiltering
		{
			add { typedRuleSet.Structure.Access__IpFiltering.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__IpFiltering.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for Login (the Key)  (event invoked in the “OnUpdate” primitive Key handler)</summary>
		public event EventDelegate JustAfterChange
		{
			// The JustAfter family mirrors the After family, one to one, through
			// JustAfterNodeActionDelegate. The only naming difference is the key, which goes
			// through JustAfterKeyChange where the After family uses OnKeyChange.
			add { typedRuleSet.Structure.Access.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>When new node is created in the node tree (event invoked in the “AfterInsert” primitive handler)</summary>
		public event EventDelegate JustAfterInsert
		{
			// The JustAfter counterpart of AfterInsert, on the same Access node.
			add { typedRuleSet.Structure.Access.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>When new node is removed from the node tree (event invoked in the “AfterDelete” primitive handler)</summary>
		public event EventDelegate JustAfterDelete
		{
			// The JustAfter counterpart of AfterDelete, on the same Access node.
			add { typedRuleSet.Structure.Access.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for Login (the Key)  (event invoked in the “OnUpdate” primitive Key handler)</summary>
		public event EventDelegate JustAfterUpdateLogin
		{
			// The key again, through JustAfterKeyChange on the Access node rather than a property
			// node.
			add { typedRuleSet.Structure.Access.JustAfterKeyChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access.JustAfterKeyChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for Password  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate JustAfterUpdatePassword
		{
			// From here to IpFiltering, each JustAfter event hooks JustAfterChange of the matching
			// Access__ property node.
			add { typedRuleSet.Structure.Access__Password.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__Password.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for UpperCaseLogin  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate JustAfterUpdateUpperCaseLogin
		{
			add { typedRuleSet.Structure.Access__UpperCaseLogin.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__UpperCaseLogin.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for InvalidPassword  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate JustAfterUpdateInvalidPassword
		{
			add { typedRuleSet.Structure.Access__InvalidPassword.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__InvalidPassword.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for Logged  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate JustAfterUpdateLogged
		{
			add { typedRuleSet.Structure.Access__Logged.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__Logged.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for Authorized  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate JustAfterUpdateAuthorized
		{
			add { typedRuleSet.Structure.Access__Authorized.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__Authorized.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for DenyingReason  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate JustAfterUpdateDenyingReason
		{
			add { typedRuleSet.Structure.Access__DenyingReason.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__DenyingReason.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for GrantedOn  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate JustAfterUpdateGrantedOn
		{
			add { typedRuleSet.Structure.Access__GrantedOn.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__GrantedOn.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for GuiVersion  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate JustAfterUpdateGuiVersion
		{
			add { typedRuleSet.Structure.Access__GuiVersion.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__GuiVersion.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for LastUsedIP  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate JustAfterUpdateLastUsedIP
		{
			add { typedRuleSet.Structure.Access__LastUsedIP.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__LastUsedIP.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for LastUsedPort  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate JustAfterUpdateLastUsedPort
		{
			add { typedRuleSet.Structure.Access__LastUsedPort.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__LastUsedPort.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for LastSessionIn  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate JustAfterUpdateLastSessionIn
		{
			add { typedRuleSet.Structure.Access__LastSessionIn.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__LastSessionIn.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for LastSessionOut  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate JustAfterUpdateLastSessionOut
		{
			add { typedRuleSet.Structure.Access__LastSessionOut.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__LastSessionOut.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for CreationDate  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate JustAfterUpdateCreationDate
		{
			add { typedRuleSet.Structure.Access__CreationDate.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__CreationDate.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for AccessAllAppliRoles  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate JustAfterUpdateAccessAllAppliRoles
		{
			add { typedRuleSet.Structure.Access__AccessAllAppliRoles.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__AccessAllAppliRoles.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for Anonymous  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate JustAfterUpdateAnonymous
		{
			add { typedRuleSet.Structure.Access__Anonymous.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__Anonymous.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>editing a new value for IpFiltering  (event invoked in the “OnUpdate” primitive property handler)</summary>
		public event EventDelegate JustAfterUpdateIpFiltering
		{
			add { typedRuleSet.Structure.Access__IpFiltering.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Access__IpFiltering.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Adapts a typed EventDelegate to the node-level signature shared by the Before, After and
		/// JustAfter delegate types. It carries the rule set along so the handler can be given
		/// context. Each add or remove accessor builds a fresh instance and binds to its Perform
		/// method.
		/// </summary>
		private struct _EventConvertor
		{
			/// <summary>
			/// Captured when the handler is added. Later notifications use this rule set, whatever
			/// the outer field refers to by then.
			/// </summary>
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) { this.typedRuleSet = typedRuleSet; this.function = function; }
			/// <summary>
			/// The cast requires the notifying node to be a TreeNode, and any other Node subtype
			/// throws an InvalidCastException before the handler runs. The record comes from
			/// Access.New on each notification. The raw args are wrapped together with the rule
			/// set, so the handler sees both the event data and its context.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) { function(Access.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet)); }
		}

		/// <summary>
		/// Same adaptation for handlers that also take parameters. It passes args.Parameters
		/// through unchanged as the string array.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) { this.typedRuleSet = typedRuleSet; this.function = function; }
			/// <summary>
			/// As in _EventConvertor, the node must be a TreeNode. The parameters are taken from
			/// the event args as they are, so a null or empty array reaches the handler unchanged.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args) { function(Access.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet)); }
		}

		/// <summary>Access event handler</summary>
		public delegate void EventDelegate(Access access, EventContextArgs advancedDetails);
		/// <summary>Access event handler with parameters</summary>
		public delegate void EventWithParametersDelegate(Access access, string[] parameters, EventContextArgs advancedDetails);
	}
}
