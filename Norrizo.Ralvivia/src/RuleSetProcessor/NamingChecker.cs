/*
 * Checks that the member names a rule-set kind would generate (typed getters, plural getters,
 * methods and attributes) do not clash. The static Check walks the rule set's kinds whose class
 * survives the application filter, reusing one checker: it clears the registries, sets the kind,
 * then runs the instance Check. Each generated name is a key in one of the registries, with the
 * place it came from as value. A second use of a key either throws or logs a warning, depending on
 * the ErrorBehavior.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Internationalization;
using HeapKind = Norrizo.Ralvivia.TypedRuleSet.HeapKind;
using KeyKind = Norrizo.Ralvivia.TypedRuleSet.KeyKind;
using Kind = Norrizo.Ralvivia.TypedRuleSet.Kind;
using OnlyKind = Norrizo.Ralvivia.TypedRuleSet.OnlyKind;
using Property = Norrizo.Ralvivia.TypedRuleSet.Property;
using TreeKind = Norrizo.Ralvivia.TypedRuleSet.TreeKind;
using Trigger = Norrizo.Ralvivia.TypedRuleSet.Trigger;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
	public class NamingChecker
	{
		private Kind kind;
		private ErrorBehavior errorBehavior;
		/// <summary>
		/// Name registries per category: the key is the generated member name and the value is
		/// where it was first defined (a log link or fixed text), so a clash can report both
		/// places.
		/// </summary>
		private Dictionary<string, string> kindGetters = new Dictionary<string, string>();
		private Dictionary<string, string> kindsGetters = new Dictionary<string, string>();
		private Dictionary<string, string> kindMethods = new Dictionary<string, string>();
		private Dictionary<string, string> kindsMethods = new Dictionary<string, string>();
		private Dictionary<string, string> kindAttributes = new Dictionary<string, string>();
		public NamingChecker(Kind kind, ErrorBehavior errorBehavior)
		{
			this.kind = kind;
			this.errorBehavior = errorBehavior;
		}
		public static void Check(TypedRuleSet.TypedRuleSet ruleSet, ErrorBehavior errorBehavior)
		{
			// Starts with a null kind, so the instance Check must not run before a kind is
			// assigned, since it dereferences kind.
			NamingChecker nameChecker = new NamingChecker(null, errorBehavior);
			foreach (Kind kind in ruleSet.Root.Config.Kinds)
				if (kind.DsetaClass.DsetaClassFiltering(ruleSet.Global.DsetaClassFilter.Application) != null)
				{
					// Clearing before each kind scopes names to one kind; without it, equal names
					// in different kinds would be reported as clashes.
					nameChecker.reset();
					nameChecker.kind = kind;
					nameChecker.Check();
				}
		}

		public void Check()
		{
			//Vérification unicités du Node
			checkAndAdd(kindGetters, "Node", "Default Node typed getter");
			checkAndAdd(kindGetters, "Guid", "Default Guid typed getter");

			// A ModeKind is resolved to its base kind for the structural checks below, while
			// children, heap kinds, properties and attributes are still read from kind itself; a
			// kind that is neither throws InvalidCastException.
			BaseKind bk = kind is BaseKind ? (BaseKind)kind : ((ModeKind)kind).GetBaseKind;

			//Vérification unicités de ParentKind
			if (bk is BaseMonoParentKind)
			{
				Kind parentKind = ((MonoParentKind)(BaseMonoParentKind)bk).ParentKind;
				if (parentKind != null)
				{
					checkAndAdd(kindGetters, parentKind.Code, parentKind.Node.Node_.LogLink);
					checkAndAdd(kindsGetters, parentKind.GroupingNodeCode, parentKind.Node.Node_.LogLink);
				}
			}

			//Vérification unicité de ContributorXXXX
			if (bk is BaseHeapKind)
			{
				foreach (Kind k in ((BaseHeapKind)bk).ContributionLinks.ContributorDsetaClasses.KindsContributors)
				{
					// For example, a contributor kind with code Order reserves the getter
					// OrderContributor, plus its grouping code followed by Contributors.
					checkAndAdd(kindGetters, k.Code + "Contributor", k.Node.Node_.LogLink);
					checkAndAdd(kindsGetters, k.GroupingNodeCode + "Contributors", k.Node.Node_.LogLink);
				}
			}

			//Vérification unicité de VersionXXXXX
			if (bk is BaseLinkKind)
			{
				foreach (KeyKind k in ((BaseLinkKind)bk).KeyKinds)
				{
					checkAndAdd(kindGetters, k.Code, k.Node.Node_.LogLink);
					checkAndAdd(kindsGetters, k.Version + k.KeyParentKind.GroupingNodeCode, k.Node.Node_.LogLink);
				}
			}

			foreach (MonoParentKind childMonoParent in kind.ChildMonoParentKinds)
			{
				// Only kinds give one getter and one plural getter, while tree kinds give a method
				// under their code and reserve their grouping code as both getter and plural
				// getter; other mono-parent kinds reserve nothing here.
				if (childMonoParent is OnlyKind)
				{
					checkAndAdd(kindGetters, childMonoParent.Code, childMonoParent.Node.Node_.LogLink);
					checkAndAdd(kindsGetters, childMonoParent.GroupingNodeCode, childMonoParent.Node.Node_.LogLink);
				}
				else if (childMonoParent is TreeKind)
				{
					checkAndAdd(kindMethods, childMonoParent.Code, childMonoParent.Node.Node_.LogLink);
					checkAndAdd(kindGetters, childMonoParent.GroupingNodeCode, childMonoParent.Node.Node_.LogLink);
					checkAndAdd(kindsGetters, childMonoParent.GroupingNodeCode, childMonoParent.Node.Node_.LogLink);
				}
			}

			//Vérification unicité des BaseHeapKinds
			if (kind.DsetaClass != null)
			{
				foreach (HeapKind bhk in kind.DsetaClass.ContributionLinks.BaseHeapKinds)
				{
					checkAndAdd(kindGetters, bhk.Code, bhk.Node.Node_.LogLink);
					checkAndAdd(kindsGetters, bhk.GroupingNodeCode, bhk.Node.Node_.LogLink);
				}
			}

			//Vérification unicité de ReverseKeyXXXXX
			foreach (KeyKind child in kind.ChildKeyKinds)
			{
				// Reverse names join the key kind's ReverseVersion with the link kind's code for
				// the method and with its grouping code for the getter.
				checkAndAdd(kindMethods, child.ReverseVersion + child.BaseLinkKind.Code, child.Node.Node_.LogLink);
				checkAndAdd(kindGetters, child.ReverseVersion + child.BaseLinkKind.GroupingNodeCode, child.Node.Node_.LogLink);
			}

			//Vérification unicité de propriétés
			foreach (Property property in kind.GetAllProperties)
			{
				// A trigger becomes a Click method, so code Save gives SaveClick; any other
				// property reserves its code as a getter and its default plural as a plural
				// getter.
				if (property is Trigger)
					checkAndAdd(kindMethods, property.Code + "Click", property.Node.Node_.LogLink);
				else
				{
					checkAndAdd(kindGetters, property.Code, property.Node.Node_.LogLink);
					checkAndAdd(kindsGetters, StringTools.DefaultPlural(property.Code), property.Node.Node_.LogLink);
				}
			}
			// The kind's own code and grouping code go into a separate registry, so they can only
			// clash with each other, for example when both are equal.
			checkAndAdd(kindAttributes, kind.Code, "Code");
			checkAndAdd(kindAttributes, kind.GroupingNodeCode, "GroupingNodeCode");

		}

		private void reset()
		{
			kindGetters.Clear();
			kindsGetters.Clear();
			kindMethods.Clear();
			kindsMethods.Clear();
			kindAttributes.Clear();
		}

		//Ajoute la valeur si pas déjà existante
		private void checkAndAdd(Dictionary<string, string> dictionary, string key, string value)
		{
			// Null keys are skipped, so an absent code or grouping code reserves no name.
			if (key != null)
			{
				// With ThrowError the first clash ends the check; otherwise each clash is logged
				// and the first definition is kept, so later duplicates are still compared against
				// it.
				if (dictionary.ContainsKey(key))
				{
					//La clef existe déjà
					string message;
					//Nom: XXXX, déjà défini à: YYYY, où aussi: ZZZZ
					if (errorBehavior == ErrorBehavior.ThrowError)
						throw new ApplicationErrorException("ServerRuleSetValidatorNamingUnicityException", kind.Node.Node_.LogLink, key, dictionary[key], value);
					else
					{
						message = string.Format(Resources.ServerRuleSetValidatorNamingUnicityErrorTitle, kind.Code, key);
						Log.Warning(message, string.Format(Resources.ServerRuleSetValidatorNamingUnicityException, kind.Node.Node_.LogLink, key, dictionary[key], value));
					}
				}
				else
					dictionary.Add(key, value);
			}
		}
	}
}
