/*
 * Declares part of a rule-set class. It holds public string constants, private fields for rule-set
 * parts such as states, fields and kinds, and a resource manager for icons. A static property
 * returns a default user icon.
 */
using System.Drawing;
using System.Resources;
using Norrizo.Ralvivia.Data;

namespace Norrizo.Ralvivia.RuleSetInitializer
{
	public partial class RuleSetStructure : BaseRuleSetStructure
	{
		#region CONSTANTS

        /// <summary>
        /// The ruleset referencial version.
        /// </summary>
		public const string CurrentRuleSetVersion = "2011-02-07.0";

		/// <summary>
		/// Public constants are compile-time values, so any referencing assembly embeds the literal
		/// and must be rebuilt if one changes.
		/// </summary>
		public const string StartVertexPath = "StartVertex";
		public const string ArchitectWaysVersion = "ArchitectWaysVersion";
		public const string ServiceName = "ServiceName";
		public const string ServiceVersion = "ServiceVersion";
		public const string ReverseModeKindNaming = "ReverseModeKindNaming";
		public const string ClientLazyLoading = "ClientLazyLoading";
		public const string AdministratorLogin = "administrator";

		/// <summary>
		/// The underscore ending matches the start of resource names such as Default_User_1, used
		/// below.
		/// </summary>
		private const string iconDefaultPrefix = "Default_";

		private const string RuleSetVersion = "RuleSetVersion";

		#endregion

		#region VARIABLES

		/// <summary>
		/// These reference fields start out null, as all such fields do, until something assigns
		/// them.
		/// </summary>
		private State LinkEdge_KeyKind;
		private State StateEdge_State;
		private State GuiVertex_ReferencedWayVertex;
		private StringField Edge_Version;
		private RankField Edge_Rank;
		private KeyKind Edge_PreviousVertex;
		private KeyKind Edge_NextVertex;
		private BoolField Edge_IsNextVertexHidden;
		private BoolField Edge_AreAllTheNextVerticesHidden;
		private State Edge_SortByGetterExpression;
		private TreeKind Printing;
		private StringKey Printing_Name;
		private StringField Printing_GeneratedFileSuffix;
		private StringField Printing_FileName;
		private BoolField Printing_FileVersioning;
		private StringField Printing_FilteringCondition;

		/// <summary>
		/// Each instance builds its own manager over the named resource base in the assembly
		/// holding Resource. A wrong base name fails only when a lookup runs, not here.
		/// </summary>
		private ResourceManager colorIconResourceManager = new ResourceManager("Norrizo.Ralvivia.RuleSetInitializer.Data.Resource", typeof(Resource).Assembly);

		#endregion

		#region ATTRIBUTES

		/// <summary>
		/// Static, so callers can read it without a RuleSetStructure instance.
		/// </summary>
		public static Icon UserIcon
		{
			get
			{
				return Resource.Default_User_1;
			}
		}

		#endregion
	}
}
