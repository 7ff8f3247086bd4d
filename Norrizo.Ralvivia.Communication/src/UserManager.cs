/*
 * Answers authentication questions against a typed rule set. It looks up Accesses by login and
 * returns their stored password bytes, filters client IPs, lists bound roles and reports service
 * information. Connect and Disconnect keep a per-link counter, so a LinkBetweenAccessAndRole stays
 * Logged while any session uses it. Construction requires an RSA public key in the rule set and
 * prepares the anonymous password once.
 */
#region Using Directives
using System;
using System.Collections.Generic;

using Norrizo.Tools.Common;
using static Norrizo.Tools.Common.NetTools;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Internationalization.Properties;

#endregion

namespace Norrizo.Ralvivia.Communication
{
	/// <summary>
	/// Base class for any application which communicates using the User/Role/Session DSETA mechanism.
	/// It manages its own set of <see cref="Norrizo.Dseta.TypedRuleSet.Access"> Access</see>,
	/// with <see cref="Norrizo.Dseta.TypedRuleSet.Role"> Roles</see>,
	/// and a session for each connection..
	/// </summary>
	public class UserManager
	{
		/// <summary>
		/// Accessor: Dset contenant toutes les
		/// <see cref="Role"/>.
		/// </summary>
		public TypedRuleSet.TypedRuleSet RuleSet;
		private IconProcessor iconProcessor;
		private NodeLabelBaptizer baptizer;

		/// <summary>
		/// Password associé à tout utilisateur n'ayant pas de login (anonymous).
		/// </summary>
		private String anonymousPassword;

		private ThreadSafeDictionary<String, byte[]> storedPasswordByAccessLogin = new ThreadSafeDictionary<string, byte[]>();

		/// <summary>
		/// Number of open sessions per access-role link; a link is present only while its count is
		/// at least one.
		/// </summary>
		private ThreadSafeDictionary<LinkBetweenAccessAndRole, int> linkCounter = new ThreadSafeDictionary<LinkBetweenAccessAndRole, int>();

		#region Constructor and initializer

		/// <summary>
		/// Creates an instance of UserManager
		/// </summary>
		public UserManager(TypedRuleSet.TypedRuleSet ruleSet, IconProcessor iconProcessor, NodeLabelBaptizer nodeLabelBaptizer)
		{
			this.RuleSet = ruleSet;
			this.iconProcessor = iconProcessor;
			this.baptizer = nodeLabelBaptizer;

			// A missing or empty RSA key aborts construction with NoRsaKey.
			if (RetrieveRsaKey() == null)
			{
				throw new ApplicationErrorException("NoRsaKey");
			}

			// Initialization of Anonymous password
			anonymousPassword = SecurityProvider.CreateStoredHashedPassword(SecurityProvider.AnonymousPassword);
		}

		#endregion constructor and initializer

		public List<RoleInfo> GetBoundRoles(TypedRuleSet.Access access)
		{
			List<RoleInfo> bindRoleList = new List<RoleInfo>();
			if (access == null)
			{
				return bindRoleList;
			}
			// This local baptizer shadows the field; both are passed, the field as the node label
			// baptizer and this one as the server kind baptizer.
			ServerKindBaptizer baptizer = new ServerKindBaptizer(RuleSet);

			// Role info is built inside one read transaction over the node set behind the rule
			// set.
			using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(RuleSet.WritableNodeSet.NodeSet))
			{
				foreach (TypedRuleSet.Role item in access.LinksBetweenAccessAndRole.Roles)
				{
					RoleInfo info = RuleSetTools.CreateRoleInfo(item, iconProcessor, this.baptizer, baptizer, usableTransaction);
					bindRoleList.Add(info);
				}
			}
			return bindRoleList;
		}

		public void Connect(Access access, Role role)
		{
            LinkBetweenAccessAndRole link = role.LinkBetweenAccessAndRole(access);
            if (link == null)
			{
				throw new ApplicationErrorException(@"AccessTryUsingForbiddenRole", access, role);
			}

			// The first session on a link sets Logged and starts the count at 1; later ones only
			// increment it, so two Connect calls give a count of 2.
			if(!linkCounter.ContainsKey(link))
			{
				link.Logged = true;
				linkCounter[link] = 1;
			}
			else
			{
				Log.CodeDebug("Another session already set the bool : " + link + " to true");
				linkCounter[link]++;
			}
		}
		public void Disconnect(Access access, Role role)
		{
			try
			{
				// If either node is deleted, nothing is changed.
				if(!access.Node.IsDeleted && !role.Node.IsDeleted)
				{
					LinkBetweenAccessAndRole link = role.LinkBetweenAccessAndRole(access);
					if(link == null)
					{
						Log.CodeError(@"Trying to disconnect an inexistant link between : " + access + " and " + role);
						return;
					}
					// With a count of 2, Disconnect lowers it to 1 and Logged stays true; a second
					// Disconnect removes the entry and clears Logged. A link that was never
					// counted is left untouched.
					if(linkCounter.ContainsKey(link) && linkCounter[link] > 1)
					{
						linkCounter[link] --;
						Log.CodeDebug("The link : " + link + " has a linkCount of " + linkCounter[link].ToString()
							+ " and thus won't be set to false");
					}
						// Last reference
					else if(linkCounter.ContainsKey(link) && linkCounter[link] == 1)
					{
						this.linkCounter.Remove(link);
						link.Logged = false;
					}
				}
			}
			catch (Exception exc)
			{
				// Any failure is logged and swallowed, so Disconnect never throws to its caller.
				Log.CodeError(exc);
			}
		}

		public byte[] GetAnonymousPassword()
		{
			return SecurityProvider.Base64Decode(this.anonymousPassword);
		}

		/// <summary>
		/// Login lookup ignores case because the login is upper-cased with the invariant culture
		/// before searching; the stored password comes back as the bytes decoded from its Base64
		/// form.
		/// </summary>
		public byte[] CheckUserAndGetStoredPassword(String login)
		{
			// On regarde si l'utilisateur est déclaré.
			Access access = RuleSet.FindAccessByUpperCaseLogin(login.ToUpperInvariant());

			if (access == null)
			{
				Log.Warning(String.Format(Resources.WrongLoginTitle, login), String.Format(Resources.WrongLogin, login));

				// Unknown login : the user is not declared.
				var exception = new ApplicationErrorException(@"WrongLogin", login);
				// The contact suggestion is attached only when the rule set has service
				// information.
				if (RuleSet.Root.ServiceInformation != null)
					exception.AddSuggestion(@"WrongLoginPasswordSuggestion", RuleSetTools.GetServiceProviderInformations(RuleSet));
				throw exception;
			}

			return SecurityProvider.Base64Decode(access.Password);
		}
		public bool CheckIP(Access rsAccess, String clientIP)
		{
			try
			{
				// A client IP that fails to parse falls to the outer catch, which allows access
				// only when the Access has no filtering.
				IPV4Specification ip = IPV4Specification.Parse(clientIP);
				if (rsAccess.IpFiltering != null)
				{
					foreach (Ip rsIp in rsAccess.IpFiltering.Ips)
					{
						try
						{
							if (rsIp is IpAddress)
							{
								IPV4Specification filterIp = IPV4Specification.Parse(((IpAddress)rsIp).Value);
								if (filterIp.Equals(ip))
									return rsIp.Authorized;
							}
							else if (rsIp is IpRange)
							{
								IpRange range = (IpRange)rsIp;
								IPV4Specification fromIpRange = IPV4Specification.Parse(range.First);
								IPV4Specification toIpRange = IPV4Specification.Parse(range.Last);
								if ((ip >= fromIpRange) && (ip <= toIpRange))
									return rsIp.Authorized;
							}
							else if (rsIp is IpSubnet)
							{
								IPV4Specification network = IPV4Specification.Parse(((IpSubnet)rsIp).Network, ((IpSubnet)rsIp).Mask);
								if (network.Contains(ip))
									return rsIp.Authorized;
							}
						}
						catch (Exception exception)
						{
							// An unusable rule is logged and skipped, and evaluation continues
							// with the next one.
							Log.Warning("Unable to parse/use ip filtering '" + rsIp.ToString() + "' (" + exception.ToString() + ")");
						}
					}
				}
				// With no filtering, or no matching rule, the IP is accepted.
				return true;
			}
			catch (Exception exception)
			{
				Log.Warning("Error while checking IP '" + clientIP + "' for access '" + rsAccess + "'", exception);
				return rsAccess == null || rsAccess.IpFiltering == null;
			}
		}

		public void SetPassword(Access access, byte [] newPassword)
		{
			// Stored as Base64 so CheckUserAndGetStoredPassword decodes it back to the same bytes;
			// InvalidPassword is cleared at the same time.
			access.Password = SecurityProvider.Base64Encode(newPassword);
			access.InvalidPassword = false;
		}

		public string RetrieveRsaKey()
		{
			if (RuleSet.Root.RsaPublicKey != null && RuleSet.Root.RsaPublicKey.RsaPublicKeyXml != "")
			{
				return RuleSet.Root.RsaPublicKey.RsaPublicKeyXml;
			}
			else
			{
				Log.DsetaError("No RSA key has been set by the supervisor");
				return null;
			}
		}

		public ServiceInfos GetServiceInfos()
		{
			using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(RuleSet.WritableNodeSet.NodeSet))
			{
				// Anonymous counts as authorized if any Access is anonymous, whether or not it is
				// logged, unlike the AccessSession constructor, which needs one that is not
				// logged.
				bool isAnonymousAuthorized = false;

				// Anonymous lookup.
				foreach (TypedRuleSet.Access acs in RuleSet.Root.Accesses)
					if (acs.Anonymous)
					{
						isAnonymousAuthorized = true;
						break;
					}

				string description = null;
				// A missing or empty description falls back to a fixed text.
				if (RuleSet.Root.ServiceInformation != null && !String.IsNullOrEmpty(RuleSet.Root.ServiceInformation.Description))
				{
					description =  RuleSet.Root.ServiceInformation.Description;
				}
				else
				{
					description = "No description available.";
				}

				return new ServiceInfos(RuleSet.WritableNodeSet.NodeSet.GetName(usableTransaction),
				                        RuleSet.WritableNodeSet.NodeSet.GetRuleSetVersion(usableTransaction),
				                        isAnonymousAuthorized, description);
			}
		}

		internal string GetRuleSetVersion()
		{
			// Returns a fixed constant, not the version read from the node set as GetServiceInfos
			// does.
			return @"2011-02-07.0";
		}
	}
}
