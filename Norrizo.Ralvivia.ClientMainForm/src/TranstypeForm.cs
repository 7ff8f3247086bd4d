/*
 * Changes the data type of one model element in place. It handles three kinds of element: numeric
 * fields (int, decimal and double), tree-kind keys (string, int, rank, auto-increment, decimal and
 * date-time), and only-kinds that switch between mandatory and optional. The user first picks a
 * source type. The destination list is then filled from a fixed table of allowed pairs, and the
 * node list from the rule set's kinds that match the source. The click handler packs the three
 * choices into a TranstypeArgs and gives it to a background busy form. That form's worker calls
 * one conversion method for the pair inside a single transaction, runs the constraint checks and
 * commits. A successful commit sets a flag, and when the dialog closes that flag makes it ask the
 * tree and grid plugin to rebuild.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using com=Norrizo.Ralvivia.Communication;
using tr=Norrizo.Ralvivia.TypedRuleSet;
using nd=Norrizo.Ralvivia.Data;
using wns=Norrizo.Ralvivia.WritableNodeSet;
using bext=Norrizo.Tools.Gui;
using mt=Norrizo.Ralvivia.Multithreading;
using rsp=Norrizo.Ralvivia.RuleSetProcessor;
using ce=Norrizo.Tools.Common;
using i18nps=Norrizo.Ralvivia.Internationalization;
using TreeViewAndGrid = Norrizo.Ralvivia.ClientMainForm.TreeViewAndGrid;
namespace Norrizo.Ralvivia.ClientMainForm
{
	/// <summary>
	/// The dialog keeps little state of its own: the connection, the plugin host, the busy form of
	/// the current run and the rebuild flag. The rule set, writable node set and node set are all
	/// read through the connection each time they are used. A conversion therefore always works on
	/// whatever the connection holds at that moment, with no cached view.
	/// </summary>
	public class TranstypeForm : Form
	{
		/// <summary>
		/// Source and target are kind-name strings. These pairs drive both combo boxes and must
		/// match the branches in transtype_DoWork, or a listed pair throws NotImplementedException.
		/// </summary>
		private class Transtyping
		{
            /// <summary>
            /// Source and Target hold one of the form's private string constants. That same string
            /// is what the combo boxes display, and the worker compares it with == against the
            /// constants. A new pair must therefore reuse an existing constant spelled exactly the
            /// same, or the worker's dispatch will not recognise it.
            /// </summary>
            public readonly string Source;
            public readonly string Target;

            /// <summary>
            /// The pair table below uses the form's private constants, which a nested class is
            /// allowed to read. It holds 38 pairs: each of the three field types to the other two
            /// (6), each of the six key kinds to the other five (30), and the two only-kinds to
            /// each other (2). As a result, every source in the table has at least one target.
            /// </summary>
            public Transtyping(string source, string target)
            {
                Source = source;
                Target = target;
            }

            /// <summary>
            /// Liste des transtypages accessibles depuis l'interface
            /// </summary>
            public static readonly Transtyping[] AllowedTranstypings = new Transtyping[] 
                {
                    new Transtyping(doubleField,decimalField),
                    new Transtyping(doubleField,intField),

                    new Transtyping(decimalField,doubleField),
                    new Transtyping(decimalField,intField),

                    new Transtyping(intField,doubleField),
                    new Transtyping(intField,decimalField),

                    new Transtyping(stringKey,intKey),
                    new Transtyping(stringKey,rankKey),
                    new Transtyping(stringKey,autoIncrementKey),
                    new Transtyping(stringKey,decimalKey),
                    new Transtyping(stringKey,dateTimeKey),

                    new Transtyping(intKey,rankKey),
                    new Transtyping(intKey,stringKey),
                    new Transtyping(intKey,autoIncrementKey),
                    new Transtyping(intKey,decimalKey),
                    new Transtyping(intKey,dateTimeKey),

                    new Transtyping(rankKey,stringKey),
                    new Transtyping(rankKey,intKey),
                    new Transtyping(rankKey,autoIncrementKey),
                    new Transtyping(rankKey,decimalKey),
                    new Transtyping(rankKey,dateTimeKey),

                    new Transtyping(autoIncrementKey,intKey),
                    new Transtyping(autoIncrementKey,rankKey),
                    new Transtyping(autoIncrementKey,stringKey),
                    new Transtyping(autoIncrementKey,decimalKey),
                    new Transtyping(autoIncrementKey,dateTimeKey),

                    new Transtyping(decimalKey,intKey),
                    new Transtyping(decimalKey,rankKey),
                    new Transtyping(decimalKey,stringKey),
                    new Transtyping(decimalKey,autoIncrementKey),
                    new Transtyping(decimalKey,dateTimeKey),

                    new Transtyping(dateTimeKey,intKey),
                    new Transtyping(dateTimeKey,rankKey),
                    new Transtyping(dateTimeKey,stringKey),
                    new Transtyping(dateTimeKey,autoIncrementKey),
                    new Transtyping(dateTimeKey,decimalKey),

                    new Transtyping(mandatoryOnly,optionalOnly),
                    new Transtyping(optionalOnly,mandatoryOnly)
           
                };
        }
		/// <summary>
		/// This wraps a model object with its display text. For fields the text is the kind code
		/// plus the field code, so fields with the same name in different kinds stay distinct.
		/// </summary>
		private class ComboBoxItem
        {
            /// <summary>
            /// TranstypeArgs carries this object to the worker on click. Each conversion method
            /// casts it back to the concrete type it expects, such as IntField, BaseTreeKind or
            /// BaseOptionalOnlyKind. The select method that built the item must therefore match the
            /// source string, or that cast fails in the worker.
            /// </summary>
            public readonly tr.__TypedRuleSetObject TypedRuleSetObject;
            readonly string display;

            public ComboBoxItem(object typedRuleSetObject,string display)
            {
                // The cast to the typed rule-set base class happens here. A wrong object therefore
                // fails while the combo is being filled on the UI thread, not later inside the
                // conversion.
                TypedRuleSetObject = (tr.__TypedRuleSetObject) typedRuleSetObject;
                this.display = display;
            }

            /// <summary>
            /// The sorted node combo uses this text both to show each item and to order the list.
            /// The click handler also formats it into the busy form's title.
            /// </summary>
            public override string ToString()
            {
                return display;
            }
        }
        /// <summary>
        /// This holds the three selections, captured once in buttonTranstype_Click. Source and
        /// Destination are the raw combo strings, and Node is the typed object taken out of the
        /// selected ComboBoxItem.
        /// </summary>
        private class TranstypeArgs
        {
            public string Source;
            public string Destination;
            /// <summary>
            /// Typed only as the common base class. The conversion method chosen by Source and
            /// Destination decides which concrete type to cast it to.
            /// </summary>
            public tr.__TypedRuleSetObject Node;

            public TranstypeArgs(string source, string destination,tr.__TypedRuleSetObject node)
            {
                Source = source;
                Destination = destination;
                Node = node;
            }
        }


        /// <summary>
        /// The three numeric field sources. Each string is compared by value in the pair table, in
        /// the source switch of refreshComboNodesContents and in the dispatch chain of
        /// transtype_DoWork. Each is also the text the user sees in the source and destination
        /// combos.
        /// </summary>
        private const string doubleField = "DoubleField";
        private const string decimalField = "DecimalField";
        private const string intField = "IntField";

        /// <summary>
        /// The six key sources are spelled like the typed tree-kind classes that the select methods
        /// test with is. In this form the strings are only compared and displayed; no type is
        /// looked up from them.
        /// </summary>
        private const string stringKey = "BaseStringTreeKind";
        private const string intKey = "BaseIntTreeKind";
        private const string rankKey = "BaseRankTreeKind";
        private const string autoIncrementKey = "BaseAutoIncrementTreeKind";
        private const string decimalKey = "BaseDecimalTreeKind";
        private const string dateTimeKey = "BaseDateTimeTreeKind";

        /// <summary>
        /// The two only-kind sources. Their node lists are filled by an is-test against the base
        /// only-kind classes. The conversion methods then walk all the mode kinds of the chosen
        /// kind, not just the kind itself.
        /// </summary>
        private const string mandatoryOnly = "MandatoryOnlyKind";
        private const string optionalOnly = "OptionalOnlyKind";
   

		#region Champs de la classe
		private System.Windows.Forms.Button buttonTranstype;
		private System.Windows.Forms.ComboBox comboBoxSourceType;
		private System.Windows.Forms.ComboBox comboBoxDestinationType;
		private System.Windows.Forms.Label labelSourceType;
		private System.Windows.Forms.Label labelDestinationType;
		private System.Windows.Forms.Label labelNode;
        private System.Windows.Forms.ComboBox comboBoxNode;
		/// <summary>
		/// A new busy form is created on each click. Every conversion method reports progress
		/// through its ProgressReporter, so those methods rely on this field having been set by the
		/// click that started the worker.
		/// </summary>
		private bext.BackgroundBusyForm busyForm;
		/// <summary>
		/// Set once in the constructor. The three properties below read through it on each access,
		/// so they reflect whatever rule set the connection holds when they are called.
		/// </summary>
		private com.ActiveConnection connection;
        /// <summary>
        /// The plain node set under the writable node set. The worker opens its transaction on it,
        /// and the field conversions build their kind updater on it.
        /// </summary>
        nd.NodeSet nodeSet 
        {
            get
            {
                return connection.RuleSet.WritableNodeSet.NodeSet;
            }
        }

        /// <summary>
        /// Used to find writable kinds by code. Every conversion pairs a typed object with its
        /// writable counterpart through FindKind on the typed object's Code, so the two views are
        /// matched by code and not by reference.
        /// </summary>
        wns.WritableNodeSet writableNodeSet
        {
            get 
            { 
                return connection.RuleSet.WritableNodeSet; 
            }
        }

		/// <summary>
		/// Used only when the dialog closes, to fetch the tree and grid plugin for a rebuild.
		/// </summary>
		private com.IPluginHost pluginHost;

        /// <summary>
        /// The typed view. Conversions use it for the global kind and property codes
        /// (ruleSet.Global), for the config node of a tree kind (ruleSet.Root.Config) and for typed
        /// wrappers such as DoubleField or BaseAutoIncrementTreeKind.
        /// </summary>
        tr.TypedRuleSet ruleSet
        {
            get
            {
                return connection.RuleSet;
            }
        }
	
	
		/// <summary>
		/// Nécessaire pour le concepteur Windows Forms.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Initialisation
		/// <summary>
		/// Designer disposal: components are released only on an explicit Dispose call, and then
		/// the base form releases its own controls and handles.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne pas utiliser un éditeur de code pour modifier
		/// le contenu de cette méthode.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TranstypeForm));
			this.buttonTranstype = new System.Windows.Forms.Button();
			this.comboBoxSourceType = new System.Windows.Forms.ComboBox();
			this.comboBoxDestinationType = new System.Windows.Forms.ComboBox();
			this.labelSourceType = new System.Windows.Forms.Label();
			this.labelDestinationType = new System.Windows.Forms.Label();
            this.labelNode = new System.Windows.Forms.Label();
            this.comboBoxNode = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // buttonTranstype
            // 
            resources.ApplyResources(this.buttonTranstype, "buttonTranstype");
            this.buttonTranstype.Image = global::Norrizo.Ralvivia.ClientMainForm.Properties.Resources.converter_16;
            this.buttonTranstype.Name = "buttonTranstype";
            this.buttonTranstype.UseVisualStyleBackColor = true;
			this.buttonTranstype.Click += new System.EventHandler(this.buttonTranstype_Click);
			// 
			// comboBoxSourceType
			// 
			this.comboBoxSourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSourceType.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxSourceType, "comboBoxSourceType");
			this.comboBoxSourceType.Name = "comboBoxSourceType";
			this.comboBoxSourceType.Sorted = true;
			this.comboBoxSourceType.SelectedIndexChanged += new System.EventHandler(this.comboBoxSourceType_SelectedIndexChanged);
			// 
			// comboBoxDestinationType
			// 
			this.comboBoxDestinationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDestinationType.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxDestinationType, "comboBoxDestinationType");
			this.comboBoxDestinationType.Name = "comboBoxDestinationType";
			this.comboBoxDestinationType.Sorted = true;
			// 
			// labelSourceType
			// 
			resources.ApplyResources(this.labelSourceType, "labelSourceType");
			this.labelSourceType.Name = "labelSourceType";
			// 
			// labelDestinationType
			// 
			resources.ApplyResources(this.labelDestinationType, "labelDestinationType");
			this.labelDestinationType.Name = "labelDestinationType";
			// 
			// labelNode
			// 
			resources.ApplyResources(this.labelNode, "labelNode");
			this.labelNode.Name = "labelNode";
            // 
            // comboBoxNode
            // 
            this.comboBoxNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNode.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxNode, "comboBoxNode");
            this.comboBoxNode.Name = "comboBoxNode";
            this.comboBoxNode.Sorted = true;
            // 
            // TranstypeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxNode);
            this.Controls.Add(this.labelNode);
			this.Controls.Add(this.labelDestinationType);
			this.Controls.Add(this.labelSourceType);
			this.Controls.Add(this.comboBoxDestinationType);
			this.Controls.Add(this.comboBoxSourceType);
			this.Controls.Add(this.buttonTranstype);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TranstypeForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TranstypeForm_FormClosed);
            this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion

		/// <summary>
		/// Starts false and is set only by transtype_DoWork. TranstypeForm_FormClosed reads it, so
		/// closing the dialog without any successful conversion skips the rebuild entirely.
		/// </summary>
		bool doesGuiNeedRebuild = false;

		#region Constructeur
		/// <summary>
		/// The source combo lists each distinct source once. Selecting index 0 assumes the table is
		/// not empty, and because the combo is sorted, index 0 is the first source alphabetically,
		/// not the first in the table.
		/// </summary>
		public TranstypeForm(com.ActiveConnection connection,com.IPluginHost pluginHost)
		{
			// The controls, and the SelectedIndexChanged handler on the source combo, exist only
			// after this call. The SelectedIndex assignment further down therefore already fires
			// that handler.
			InitializeComponent();
			// The connection is stored before any combo is filled, because the selection change
			// below already runs the node queries through it.
			this.connection = connection;
			this.pluginHost = pluginHost;

            // Contains compares the strings by value. A source that appears in several pairs, such
            // as BaseStringTreeKind with five targets, is added only once, which gives 11 entries.
            foreach (var transtyping in Transtyping.AllowedTranstypings)
			{
				if(!comboBoxSourceType.Items.Contains(transtyping.Source))
				{                    
					comboBoxSourceType.Items.Add(transtyping.Source);
				}
			}
			// Setting the index fires comboBoxSourceType_SelectedIndexChanged, which refreshes
			// both dependent lists inside a try that only logs. The two calls below repeat that
			// work outside any try, so a failing query here propagates out of the constructor and
			// the dialog is not created.
			comboBoxSourceType.SelectedIndex = 0;
			refreshComboBoxTargetContent();
			refreshComboNodesContents();
		}
		#endregion

		#region Initialisation des champs de l'interface graphique
		/// <summary>
		/// The destination list is built from the allowed pairs for the current source text, so
		/// only conversions that have a handler are offered.
		/// </summary>
		private void refreshComboBoxTargetContent()
		{
			// Cleared first, so a change of source replaces the targets instead of appending to
			// the previous ones.
			comboBoxDestinationType.Items.Clear();
            foreach(var transtyping in Transtyping.AllowedTranstypings)
			{
				// For a DropDownList combo, Text is the selected item's string, so this matches
				// the pairs for the current source. Because the destination combo is sorted, index
				// 0 below is the alphabetically first target. For DoubleField the targets are
				// DecimalField and IntField, so DecimalField is preselected.
				if(transtyping.Source==comboBoxSourceType.Text)
				{
					comboBoxDestinationType.Items.Add(transtyping.Target);
				}
			}
			// This guard matters only for a source with no pairs, which cannot happen with the
			// current table. Without a selection, the click handler's SelectedItem.ToString()
			// would throw.
			if(comboBoxDestinationType.Items.Count>0)
			{
				comboBoxDestinationType.SelectedIndex= 0;
			}
		}


        /// <summary>
        /// Lists every double field in the property groups of the global kind contributors,
        /// whatever kind owns it. No root filter applies to fields. For example, a field Price on a
        /// kind Order is shown as Order.Price.
        /// </summary>
        private void selectDoubleFields()
        {
            comboBoxNode.Items.Clear();
            // This chain of navigation properties is the same in every select method. Only the
            // last step differs: it is a typed field collection here, while the key and only-kind
            // methods enumerate the kinds themselves.
            foreach (var item in connection.RuleSet.Global.DsetaClassFilter.Application.DsetaClassFilterings.DsetaClasses.KindsContributors.PropertyGroups.DoubleFields)
            {
                comboBoxNode.Items.Add(new ComboBoxItem(item,item.PropertyGroup.Kind.Code+"."+item.Code));
            }
        }

        /// <summary>
        /// Same as selectDoubleFields but over the decimal field collection. Each item keeps the
        /// typed DecimalField, which decimalFieldToIntField and decimalFieldToDoubleField cast
        /// back.
        /// </summary>
        private void selectDecimalFields()
        {
            comboBoxNode.Items.Clear();
            foreach (var item in connection.RuleSet.Global.DsetaClassFilter.Application.DsetaClassFilterings.DsetaClasses.KindsContributors.PropertyGroups.DecimalFields)
            {
                comboBoxNode.Items.Add(new ComboBoxItem(item, item.PropertyGroup.Kind.Code + "." + item.Code));
            }
        }

        /// <summary>
        /// Same pattern over the int field collection. The stored IntField is what
        /// intFieldToDoubleField and intFieldToDecimalField expect in args.Node.
        /// </summary>
        private void selectIntFields()
        {
            comboBoxNode.Items.Clear();
            foreach (var item in connection.RuleSet.Global.DsetaClassFilter.Application.DsetaClassFilterings.DsetaClasses.KindsContributors.PropertyGroups.IntFields)
            {
                comboBoxNode.Items.Add(new ComboBoxItem(item, item.PropertyGroup.Kind.Code + "." + item.Code));
            }
        }

        private void selectStringKeys()
        {
            // Root kinds are left out because their key cannot be converted. Only-kinds are listed
            // without this filter.
            comboBoxNode.Items.Clear();
            // The whole contributor collection is walked and filtered with an is-test. A kind is
            // listed if its typed object is a BaseStringTreeKind or derives from it.
            foreach(var kind in connection.RuleSet.Global.DsetaClassFilter.Application.DsetaClassFilterings.DsetaClasses.KindsContributors)
            {
                if (kind.IsRoot) continue;
                if (kind is tr.BaseStringTreeKind)
                {
                    // Key items show only the kind code. That code is also what the conversion
                    // methods pass to FindKind and to Root.Config.Kind.
                    comboBoxNode.Items.Add(new ComboBoxItem(kind, kind.Code));
                }
            }
        }

        /// <summary>
        /// Same filter as selectStringKeys, with the is-test against BaseRankTreeKind. Root kinds
        /// are skipped first, so a root rank kind never reaches the list.
        /// </summary>
        private void selectRankKeys()
        {
            comboBoxNode.Items.Clear();
            foreach (var kind in connection.RuleSet.Global.DsetaClassFilter.Application.DsetaClassFilterings.DsetaClasses.KindsContributors)
            {
                if (kind.IsRoot) continue;
                if (kind is tr.BaseRankTreeKind)
                {
                    comboBoxNode.Items.Add(new ComboBoxItem(kind,kind.Code));
                }
            }
        }

        /// <summary>
        /// Lists the non-root int-key kinds. Each item carries the typed kind, which the int-key
        /// conversions cast to BaseTreeKind.
        /// </summary>
        private void selectIntKeys()
        {
            comboBoxNode.Items.Clear();
            foreach (var kind in connection.RuleSet.Global.DsetaClassFilter.Application.DsetaClassFilterings.DsetaClasses.KindsContributors)
            {
                if (kind.IsRoot) continue;
                if (kind is tr.BaseIntTreeKind)
                {
                    comboBoxNode.Items.Add(new ComboBoxItem(kind, kind.Code));
                }
            }         
        }

        /// <summary>
        /// Lists the non-root auto-increment kinds. Conversions away from this type delete the
        /// kind's key-properties child before changing its kind.
        /// </summary>
        private void selectAutoIncrementKeys()
        {
            comboBoxNode.Items.Clear();
            foreach (var kind in connection.RuleSet.Global.DsetaClassFilter.Application.DsetaClassFilterings.DsetaClasses.KindsContributors)
            {
                if (kind.IsRoot) continue;
                if (kind is tr.BaseAutoIncrementTreeKind)
                {
                    comboBoxNode.Items.Add(new ComboBoxItem(kind, kind.Code));
                }
            }
        }

        /// <summary>
        /// Lists the non-root decimal-key kinds, shown by kind code.
        /// </summary>
        private void selectDecimalKeys()
        {
            comboBoxNode.Items.Clear();
            foreach (var kind in connection.RuleSet.Global.DsetaClassFilter.Application.DsetaClassFilterings.DsetaClasses.KindsContributors)
            {
                if (kind.IsRoot) continue;
                if (kind is tr.BaseDecimalTreeKind)
                {
                    comboBoxNode.Items.Add(new ComboBoxItem(kind, kind.Code));
                }
            }
        }

        /// <summary>
        /// Lists the non-root date-time-key kinds, shown by kind code.
        /// </summary>
        private void selectDateTimeKeys()        
        {
            comboBoxNode.Items.Clear();
            foreach (var kind in connection.RuleSet.Global.DsetaClassFilter.Application.DsetaClassFilterings.DsetaClasses.KindsContributors)
            {
                if (kind.IsRoot) continue;
                if (kind is tr.BaseDateTimeTreeKind)
                {
                    comboBoxNode.Items.Add(new ComboBoxItem(kind, kind.Code));
                }
            }
        }

        /// <summary>
        /// Unlike the key lists, this one has no IsRoot check. Every kind whose typed object is a
        /// BaseOptionalOnlyKind is offered, and optionalToMandatoryOnly casts it back to that type.
        /// </summary>
        private void selectOptionalOnlies()
        {
            comboBoxNode.Items.Clear();
            foreach(var kind in connection.RuleSet.Global.DsetaClassFilter.Application.DsetaClassFilterings.DsetaClasses.KindsContributors)
            {
                if(kind is tr.BaseOptionalOnlyKind)
                {
                    comboBoxNode.Items.Add(new ComboBoxItem(kind, kind.Code));
                }   
            }
        }

        /// <summary>
        /// Counterpart for mandatory only-kinds, again with no root filter. The selected item must
        /// be a BaseMandatoryOnlyKind, because mandatoryToOptionalOnly casts args.Node to that
        /// type.
        /// </summary>
        private void selectMandatoryOnlies()
        {
            comboBoxNode.Items.Clear();
            foreach (var kind in connection.RuleSet.Global.DsetaClassFilter.Application.DsetaClassFilterings.DsetaClasses.KindsContributors)
            {
                if (kind is tr.BaseMandatoryOnlyKind)
                {
                    comboBoxNode.Items.Add(new ComboBoxItem(kind, kind.Code));
                }
            }
        }

		/// <summary>
		/// Rebuilds the node combo for the selected source, preselects its first entry and enables
		/// the button only when something can be chosen. It runs from the constructor, on every
		/// source change, and in the click handler's finally block after each conversion attempt.
		/// </summary>
		private void refreshComboNodesContents()
		{
            // A source with no matching case throws. Every source in the allowed table needs a
            // case here and a branch in the worker.
            switch ((string)comboBoxSourceType.SelectedItem)
			{
				// Each case calls the select method whose type test matches the source constant.
				// Pairing a case with the wrong method would fill the list with objects that the
				// conversion then fails to cast.
				case doubleField:
                    selectDoubleFields();
					break;
				case decimalField:
                    selectDecimalFields();
					break;
				case intField:
                    selectIntFields();
					break;
                case stringKey:
                    selectStringKeys();
                    break;
                case rankKey:
                    selectRankKeys();
                    break;
                case intKey:
                    selectIntKeys();
                    break;
                case autoIncrementKey:
                    selectAutoIncrementKeys();
                    break;
                case decimalKey:
                    selectDecimalKeys();
                    break;
                case dateTimeKey:
                    selectDateTimeKeys();
                    break;
                case optionalOnly:
                    selectOptionalOnlies();
                    break;
                case mandatoryOnly:
                    selectMandatoryOnlies();
                    break;

				default:
					throw new NotImplementedException((string)comboBoxSourceType.SelectedItem);
			}
            // Because the node combo is sorted, the preselected entry is the alphabetically first
            // display text, not the first one in model order.
            if(comboBoxNode.Items.Count!=0)
			{
				comboBoxNode.SelectedIndex = 0;
			}
			// With no node of the source type, the button stays disabled, so the click handler
			// never sees an empty selection.
			buttonTranstype.Enabled = (comboBoxNode.Items.Count != 0);
		}
		#endregion

		#region Interaction utilisateur
		/// <summary>
		/// A failure while refreshing is only logged, so the dialog stays open with whatever the
		/// combos already held. If refreshComboNodesContents throws before its last line, the
		/// button keeps its previous enabled state.
		/// </summary>
		private void comboBoxSourceType_SelectedIndexChanged(object sender, System.EventArgs e) 
		{
            try
			{
				// The targets are refreshed before the nodes. Both depend only on the current
				// source, so swapping the two calls would give the same result.
				refreshComboBoxTargetContent();
				refreshComboNodesContents();
			}
			catch(Exception ex)
			{
				Norrizo.Tools.Common.Log.CodeError(ex);
			}
		}
		#endregion
		/// <summary>
		/// Turns one int field into a double field in place. It snapshots the values, keeps the old
		/// bounds, changes the kind of the field definition node, refreshes the owning class's
		/// structure, and then writes the bounds and values back through one buffer. The other five
		/// field conversions follow the same order, and only the value and bound casts differ.
		/// </summary>
		private void intFieldToDoubleField(TranstypeArgs args,mt.BaseTransaction transaction)
        {
            // The updater is created on the plain node set and used once, after the kind change,
            // to refresh the class that owns the field.
            rsp.NodeSetKindUpdater updater = new rsp.NodeSetKindUpdater(nodeSet);
            // args.Node must be an IntField. For this source only selectIntFields supplies the
            // node list, so the cast holds when the pair came from the combos.
            var intField = (tr.IntField)args.Node;
            // The writable kind is found by the code of the field's owning kind. The kind itself
            // does not change, so the same wkind is used to read values before the change and to
            // write them afterwards.
            var wkind = writableNodeSet.FindKind(intField.PropertyGroup.Kind.Code);
            var wfield = wkind.Field(intField.Code);
            // Progress messages go through the busy form's reporter, which is how this worker-side
            // code reaches the dialog while it runs.
            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingSavingValues));
            
            //Passage temporaire par une copie de la collection complete des valeurs pour cause de modification structurelle
            var nodeDictionnary = new Dictionary<Guid, int?>();
            // The stored values are captured by node Guid before SetKind. Once the field's kind
            // changes the values are wiped, and the old field handle cannot read them anymore.
            // Each Guid appears once per kind, so Add does not hit a duplicate key.
            foreach(var node in wkind.GetAllNodes(transaction))
            {
                // The stored value is cast to int?. A node with no value gives null in the
                // snapshot, and that null is later written back unchanged.
                nodeDictionnary.Add(node.Guid, (int?)node[wfield]);
            }

            // Both bounds are captured next to the values, before the kind change, so that they
            // can be carried over to the new field afterwards.
            var minValue = intField.MinValue;
            var maxValue = intField.MaxValue;

            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingProcess));
            // From here the node carries the new kind. The refresh below must run before
            // wkind.Field is looked up again, or the old field definition would still be returned.
            intField.Node.SetKind(writableNodeSet.FindKind(connection.RuleSet.Global.Kind.DoubleField.Code),transaction);

            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingRefreshingStructure));
            // The refresh targets the DsetaClass of the field's owning kind. This rebuilds the
            // writable structure that wkind.Field reads just below.
            updater.RefreshKind(intField.PropertyGroup.Kind.DsetaClass, transaction);
            
            
            // The field is fetched again by code because the handle taken before the refresh
            // belongs to the previous kind. Writing through the old handle would target a field
            // that no longer exists.
            var newwfield = wkind.Field(intField.Code);

            // A single InputBuffer gathers everything written from here on. The new typed
            // DoubleField is built over the field node's buffered view tied to the same buffer.
            var bufferToSend = new wns.InputBuffer(writableNodeSet);
            var newDoubleField = connection.RuleSet.DoubleField(intField.Node.GetBufferedNode(bufferToSend));

            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingRestoringValues));
            // If the old bound cannot be assigned to the new field, the bound falls back to the
            // widest value the new type allows rather than aborting the whole conversion.
            try
            {
                // Assigning an int? bound to a double? property widens it implicitly. For example,
                // a maximum of 1000 becomes 1000.0, and a null bound stays null.
                newDoubleField.MinValue = minValue;
            }
            catch (Exception) { newDoubleField.MinValue = double.MinValue; }
            try
            {
                newDoubleField.MaxValue = maxValue;
            }
            catch (Exception) { newDoubleField.MaxValue = double.MaxValue; }
            //the values have been wiped out with the kind transcription
            //we need to set back the values
            foreach (var node in wkind.GetAllNodes(transaction))
            {
                double? nodeValue;
                // A node that was not in the snapshot restores as 0. That can only happen if the
                // second enumeration returns a Guid the first did not. A null stored value stays
                // null.
                try
                {
                    nodeValue = nodeDictionnary[node.Guid];
                }
                catch (Exception)
                {
                    nodeValue = 0;
                }

                // Values are written through newwfield, the handle fetched after the refresh. An
                // int snapshot value such as 42 is stored as 42.0.
                node.GetBufferedNode(bufferToSend)[newwfield] = nodeValue;
            }
            // All restored values go through one buffer and are sent together after the loop, so
            // each node is not written one at a time.
            bufferToSend.Send((wns.HeapNode)connection.RsRole.Node);
        }

        /// <summary>
        /// Same order of steps as intFieldToDoubleField, but the target kind is DecimalField. Every
        /// int converts to decimal exactly, so no value can fail here except a Guid missing from
        /// the snapshot.
        /// </summary>
        private void intFieldToDecimalField(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            rsp.NodeSetKindUpdater updater = new rsp.NodeSetKindUpdater(nodeSet);
            var intField = (tr.IntField)args.Node;
            var wkind = writableNodeSet.FindKind(intField.PropertyGroup.Kind.Code);
            var wfield = wkind.Field(intField.Code);
            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingSavingValues));

            //Passage temporaire par une copie de la collection complete des valeurs pour cause de modification structurelle
            var nodeDictionnary = new Dictionary<Guid, int?>();
            // The snapshot is taken before the change. Each node of the owning kind is keyed by
            // its Guid so it can be matched again after the structure refresh.
            foreach (var node in wkind.GetAllNodes(transaction))
            {
                nodeDictionnary.Add(node.Guid, (int?)node[wfield]);
            }

            var minValue = intField.MinValue;
            var maxValue = intField.MaxValue;

            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingProcess));
            // SetKind changes the field definition node itself to the DecimalField kind. The
            // owning kind keeps its identity, which is why wkind stays valid below.
            intField.Node.SetKind(writableNodeSet.FindKind(connection.RuleSet.Global.Kind.DecimalField.Code), transaction);

            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingRefreshingStructure));
            // Without this refresh, wkind.Field below would still return the int definition of the
            // field.
            updater.RefreshKind(intField.PropertyGroup.Kind.DsetaClass, transaction);


            // Looked up by the unchanged field code after the refresh, as in
            // intFieldToDoubleField.
            var newwfield = wkind.Field(intField.Code);

            var bufferToSend = new wns.InputBuffer(writableNodeSet);
            var newDecimalField = connection.RuleSet.DecimalField(intField.Node.GetBufferedNode(bufferToSend));

            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingRestoringValues));
            // The old integer bounds widen to decimal. If the assignment throws, the bound falls
            // back to the decimal field's own limits.
            try
            {
                // int? to decimal? is an implicit, exact widening; for example, -5 becomes -5m.
                // The catch would only be reached if the property setter itself throws.
                newDecimalField.MinValue = minValue;
            }
            catch (Exception) { newDecimalField.MinValue = nd.DecimalField.MinValue; }
            try
            {
                newDecimalField.MaxValue = maxValue;
            }
            catch (Exception) { newDecimalField.MaxValue = nd.DecimalField.MaxValue; }
            //the values have been wiped out with the kind transcription
            //we need to set back the values
            foreach (var node in wkind.GetAllNodes(transaction))
            {
                decimal? nodeValue;
                try
                {
                    // The int snapshot value converts implicitly to decimal? on assignment. Only a
                    // Guid missing from the snapshot takes the fallback.
                    nodeValue = nodeDictionnary[node.Guid];
                }
                catch (Exception)
                {
                    nodeValue = 0;
                }

                node.GetBufferedNode(bufferToSend)[newwfield] = nodeValue;
            }
            // The buffer is sent to the role node of the connection. Only at this point do the
            // buffered bounds and values take effect within the transaction.
            bufferToSend.Send((wns.HeapNode)connection.RsRole.Node);
        }

        /// <summary>
        /// Narrows decimal to int. Bounds and values can lose their fraction or fall outside the
        /// int range. The method then substitutes the int limits or 0 and carries on, instead of
        /// aborting the conversion.
        /// </summary>
        private void decimalFieldToIntField(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            rsp.NodeSetKindUpdater updater = new rsp.NodeSetKindUpdater(nodeSet);
            var decimalField = (tr.DecimalField)args.Node;
            var wkind = writableNodeSet.FindKind(decimalField.PropertyGroup.Kind.Code);
            var wfield = wkind.Field(decimalField.Code);
            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingSavingValues));

            //Passage temporaire par une copie de la collection complete des valeurs pour cause de modification structurelle
            var nodeDictionnary = new Dictionary<Guid, decimal?>();
            foreach (var node in wkind.GetAllNodes(transaction))
            {
                // Decimal values are kept as decimal? in the snapshot and converted only when they
                // are written back, after the kind change.
                nodeDictionnary.Add(node.Guid, (decimal?)node[wfield]);
            }

            var minValue = decimalField.MinValue;
            var maxValue = decimalField.MaxValue;

            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingProcess));
            // The field definition node takes the IntField kind. From here on, reading the field
            // through the old handle is no longer meaningful.
            decimalField.Node.SetKind(writableNodeSet.FindKind(connection.RuleSet.Global.Kind.IntField.Code), transaction);

            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingRefreshingStructure));
            updater.RefreshKind(decimalField.PropertyGroup.Kind.DsetaClass, transaction);


            // The new int definition is fetched by code after the refresh, and every restored
            // value is written through it.
            var newwfield = wkind.Field(decimalField.Code);

            var bufferToSend = new wns.InputBuffer(writableNodeSet);
            // The typed IntField wrapper sits on the same buffer as the values, so the bounds and
            // values are sent together.
            var newIntField = connection.RuleSet.IntField(decimalField.Node.GetBufferedNode(bufferToSend));

            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingRestoringValues));
            // Converting decimal bounds to int? throws OverflowException when a bound lies outside
            // the int range. For example, a maximum of 3e10 makes the cast fail, and the bound
            // becomes int.MaxValue.
            try
            {
                newIntField.MinValue = (int?)minValue;
            }
            catch (Exception) { newIntField.MinValue = int.MinValue; }
            try
            {
                newIntField.MaxValue = (int?)maxValue;
            }
            catch (Exception) { newIntField.MaxValue = int.MaxValue; }
            //the values have been wiped out with the kind transcription
            //we need to set back the values
            foreach (var node in wkind.GetAllNodes(transaction))
            {
                int? nodeValue;
                try
                {
                    // The explicit decimal-to-int conversion truncates toward zero, so 2.9 is
                    // stored as 2 and -2.9 as -2. A value outside the int range throws and is
                    // stored as 0.
                    nodeValue = (int?)nodeDictionnary[node.Guid];
                }
                catch (Exception)
                {
                    nodeValue = 0;
                }

                // A node whose decimal value overflowed int is stored as 0 here. After the
                // conversion it looks exactly like a node that really held 0.
                node.GetBufferedNode(bufferToSend)[newwfield] = nodeValue;
            }
            bufferToSend.Send((wns.HeapNode)connection.RsRole.Node);
        }

        /// <summary>
        /// Same as decimalFieldToIntField but with checked casts. An unchecked double-to-int
        /// conversion does not throw on overflow, so a value such as 3e10 would give an unspecified
        /// int instead of reaching the fallback.
        /// </summary>
        private void doubleFieldToIntField(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            rsp.NodeSetKindUpdater updater = new rsp.NodeSetKindUpdater(nodeSet);
            var doubleField = (tr.DoubleField)args.Node;
            var wkind = writableNodeSet.FindKind(doubleField.PropertyGroup.Kind.Code);
            var wfield = wkind.Field(doubleField.Code);
            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingSavingValues));

            //Passage temporaire par une copie de la collection complete des valeurs pour cause de modification structurelle
            var nodeDictionnary = new Dictionary<Guid, double?>();
            foreach (var node in wkind.GetAllNodes(transaction))
            {
                // Double values are kept as double? in the snapshot, so fractions, NaN and
                // infinities survive until the checked cast below.
                nodeDictionnary.Add(node.Guid, (double?)node[wfield]);
            }
            var minValue = doubleField.MinValue;
            var maxValue = doubleField.MaxValue;
            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingProcess));
            // The field definition node changes to the IntField kind, and the restored values are
            // then written as int?.
            doubleField.Node.SetKind(writableNodeSet.FindKind(connection.RuleSet.Global.Kind.IntField.Code), transaction);

            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingRefreshingStructure));

            // The owning class is refreshed so that the field code resolves to the new int
            // definition.
            updater.RefreshKind(doubleField.PropertyGroup.Kind.DsetaClass, transaction);


            var newwfield = wkind.Field(doubleField.Code);

            var bufferToSend = new wns.InputBuffer(writableNodeSet);
            var newIntField = connection.RuleSet.IntField(doubleField.Node.GetBufferedNode(bufferToSend));
            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingRestoringValues));
            try
            {
                // Converting double bounds to int? truncates the fraction and throws when a bound
                // is out of range. A thrown conversion falls back to int.MinValue or int.MaxValue.
                newIntField.MinValue = checked((int?)minValue);
            }
            catch (Exception) { newIntField.MinValue = int.MinValue; }
            try
            {
                newIntField.MaxValue = checked((int?)maxValue);
            }
            catch (Exception) { newIntField.MaxValue = int.MaxValue; }
            //the values have been wiped out with the kind transcription
            //we need to set back the values
            foreach (var node in wkind.GetAllNodes(transaction))
            {
                int? nodeValue;
                try
                {
                    // The double-to-int cast truncates, so 7.8 becomes 7. A value outside the int
                    // range throws and is stored as 0, as is a missing Guid.
                    nodeValue = checked((int?)nodeDictionnary[node.Guid]);
                }
                catch (Exception)
                {
                    nodeValue = 0;
                }

                // NaN and both infinities also throw under checked, so they end up as 0 along with
                // out-of-range values. A null snapshot value converts to null without throwing.
                node.GetBufferedNode(bufferToSend)[newwfield] = nodeValue;
            }
            bufferToSend.Send((wns.HeapNode)connection.RsRole.Node);
        }

        /// <summary>
        /// Widens decimal to double. No decimal value is out of double range, so these casts never
        /// throw. The catch blocks only guard the property setters and the dictionary lookup.
        /// </summary>
        private void decimalFieldToDoubleField(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            rsp.NodeSetKindUpdater updater = new rsp.NodeSetKindUpdater(nodeSet);
            var decimalField = (tr.DecimalField)args.Node;
            var wkind = writableNodeSet.FindKind(decimalField.PropertyGroup.Kind.Code);
            var wfield = wkind.Field(decimalField.Code);
            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingSavingValues));

            //Passage temporaire par une copie de la collection complete des valeurs pour cause de modification structurelle
            var nodeDictionnary = new Dictionary<Guid, decimal?>();
            foreach (var node in wkind.GetAllNodes(transaction))
            {
                nodeDictionnary.Add(node.Guid, (decimal?)node[wfield]);
            }

            var minValue = decimalField.MinValue;
            var maxValue = decimalField.MaxValue;

            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingProcess));
            // The field definition node takes the DoubleField kind. The decimal snapshot taken
            // above is the only copy of the old values from this point.
            decimalField.Node.SetKind(writableNodeSet.FindKind(connection.RuleSet.Global.Kind.DoubleField.Code), transaction);

            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingRefreshingStructure));
            // The refresh must come before the field is fetched again, exactly as in the other
            // field conversions.
            updater.RefreshKind(decimalField.PropertyGroup.Kind.DsetaClass, transaction);


            var newwfield = wkind.Field(decimalField.Code);

            var bufferToSend = new wns.InputBuffer(writableNodeSet);
            // The new typed DoubleField is built over the buffered view, so its bound setters
            // share the buffer with the values.
            var newDoubleField = connection.RuleSet.DoubleField(decimalField.Node.GetBufferedNode(bufferToSend));

            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingRestoringValues));
            try
            {
                // Every decimal converts to double, but with at most about 15 to 17 significant
                // digits kept. A bound such as 0.1234567890123456789 loses its trailing digits.
                newDoubleField.MinValue = (double?)minValue;
            }
            catch (Exception) { newDoubleField.MinValue = double.MinValue; }
            try
            {
                newDoubleField.MaxValue = (double?)maxValue;
            }
            catch (Exception) { newDoubleField.MaxValue = double.MaxValue; }
            //the values have been wiped out with the kind transcription
            //we need to set back the values
            foreach (var node in wkind.GetAllNodes(transaction))
            {
                double? nodeValue;
                try
                {
                    // Decimal values narrow to double the same way as the bounds. Precision beyond
                    // what double holds is rounded.
                    nodeValue = (double?)nodeDictionnary[node.Guid];
                }
                catch (Exception)
                {
                    nodeValue = 0;
                }

                node.GetBufferedNode(bufferToSend)[newwfield] = nodeValue;
            }
            bufferToSend.Send((wns.HeapNode)connection.RsRole.Node);
        }



        /// <summary>
        /// Double to decimal can fail for a whole class of inputs: NaN, infinities and magnitudes
        /// beyond decimal range all throw. Very small values round instead; for example, 1e-30
        /// becomes 0m.
        /// </summary>
        private void doubleFieldToDecimalField(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            rsp.NodeSetKindUpdater updater = new rsp.NodeSetKindUpdater(nodeSet);
            var doubleField = (tr.DoubleField)args.Node;
            var wkind = writableNodeSet.FindKind(doubleField.PropertyGroup.Kind.Code);
            var wfield = wkind.Field(doubleField.Code);
            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingSavingValues));

            //Passage temporaire par une copie de la collection complete des valeurs pour cause de modification structurelle
            var nodeDictionnary = new Dictionary<Guid, double?>();
            foreach (var node in wkind.GetAllNodes(transaction))
            {
                nodeDictionnary.Add(node.Guid, (double?)node[wfield]);
            }

            // A bound left at the double type's own limit, such as double.MaxValue, cannot convert
            // to decimal and will take the decimal fallback below.
            var minValue = doubleField.MinValue;
            var maxValue = doubleField.MaxValue;

            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingProcess));
            // The field definition node takes the DecimalField kind. The double snapshot above
            // holds the old values until they are restored.
            doubleField.Node.SetKind(writableNodeSet.FindKind(connection.RuleSet.Global.Kind.DecimalField.Code), transaction);

            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingRefreshingStructure));
            updater.RefreshKind(doubleField.PropertyGroup.Kind.DsetaClass, transaction);


            var newwfield = wkind.Field(doubleField.Code);

            var bufferToSend = new wns.InputBuffer(writableNodeSet);
            // The typed DecimalField is built on the buffered node, so its bounds go out in the
            // same Send as the values.
            var newDecimalField = connection.RuleSet.DecimalField(doubleField.Node.GetBufferedNode(bufferToSend));

            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingRestoringValues));
            try
            {
                // Converting a double to decimal throws OverflowException beyond roughly ±7.9e28.
                // Such a bound falls back to the decimal field's own limit.
                newDecimalField.MinValue = (decimal?)minValue;
            }
            catch (Exception) { newDecimalField.MinValue = nd.DecimalField.MinValue; }
            try
            {
                newDecimalField.MaxValue = (decimal?)maxValue;
            }
            catch (Exception) { newDecimalField.MaxValue = nd.DecimalField.MaxValue; }
            //the values have been wiped out with the kind transcription
            //we need to set back the values
            foreach (var node in wkind.GetAllNodes(transaction))
            {
                decimal? nodeValue;
                try
                {
                    // A double value too large for decimal, or NaN, throws during the cast. That
                    // node is then stored as 0 instead of failing the conversion.
                    nodeValue = (decimal?)nodeDictionnary[node.Guid];
                }
                catch (Exception)
                {
                    nodeValue = 0;
                }

                node.GetBufferedNode(bufferToSend)[newwfield] = nodeValue;
            }
            // One Send applies every restored value. If a node's value fell back to 0, it has
            // already been buffered as 0 like any other.
            bufferToSend.Send((wns.HeapNode)connection.RsRole.Node);
        }

        /// <summary>
        /// Relaxes a mandatory only-kind to optional. It changes only schema nodes (kinds, links,
        /// inheritance applications and mode geneses), so there is no counterpart to
        /// createMissingOnlyNodes here.
        /// </summary>
        private void mandatoryToOptionalOnly(TranstypeArgs args,mt.BaseTransaction transaction)
        {
            // args.Node must be the base mandatory kind, since it provides both GetAllModeKinds
            // and ApplyingOfInheritances.
            var mandatoryOnlyKind_ = (tr.BaseMandatoryOnlyKind)args.Node;
            // Every mode kind derived from the mandatory only-kind is switched, not just the
            // selected one. The mandatory flag is cleared on the writable kind first, and then the
            // typed node's kind is changed.
            foreach (tr.MandatoryOnlyKind mandatoryKindAscendant in mandatoryOnlyKind_.GetAllModeKinds)
            {
                ((wns.OnlyKind)writableNodeSet.FindKind(mandatoryKindAscendant.Code)).OnlyKind_.SetIsMandatory(false,transaction);
                // The base kind becomes a base optional kind and its modal flag is set to false.
                // Derived mode kinds become mode optional kinds, which have no modal flag to set.
                if (mandatoryKindAscendant is tr.BaseMandatoryOnlyKind)
                {
                    // The kind change comes before the modal field is read, because that field is
                    // looked up by property code on the node's new kind, where the optional-kind
                    // property exists.
                    mandatoryKindAscendant.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseOptionalOnlyKind.Code), transaction);

                    // Fields is indexed by the property code from ruleSet.Global and resolved
                    // against the node's current kind within this transaction.
                    var modalField = mandatoryKindAscendant.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseOptionalOnlyKind_Modal.Code, transaction];
                    mandatoryKindAscendant.Node.Node_.SetValue(modalField, false, transaction);
                }
                else
                {
                    // The foreach casts every mode kind to MandatoryOnlyKind, so a mode kind of
                    // any other type would throw InvalidCastException at that point and roll back
                    // the run.
                    mandatoryKindAscendant.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.ModeOptionalOnlyKind.Code), transaction);
                }

                // The links where this mode kind is the core side must follow the new optionality.
                // Otherwise they would stay of a mandatory link kind pointing at an optional kind.
                foreach (var mandatoryLinkBetweenModeAndCoreBeingCoreKind in  mandatoryKindAscendant.LinksBetweenModeAndCoreBeingCoreKind)
                {
                    // Each link node keeps its identity and only changes kind, to the link kind
                    // whose two ends are both optional only-kinds.
                    mandatoryLinkBetweenModeAndCoreBeingCoreKind.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.LinkBetweenModeAndCore_OptionalOnly_OptionalOnly.Code),transaction);
                }
            }
            // Inheritance applications and their mode geneses are retyped the same way, so that
            // inheritance declarations match the new optional kind.
            foreach (var mandatoryApplyingOfInheritance in mandatoryOnlyKind_.ApplyingOfInheritances)
            {
                // Inheritance applications are read from the selected base kind only, not per mode
                // kind. Each one, and each of its mode geneses, is moved to the optional variant.
                mandatoryApplyingOfInheritance.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.ApplyingOfInheritance_OptionalOnly.Code), transaction);
                foreach (var genesis in mandatoryApplyingOfInheritance.ModeGeneses)
                {
                    genesis.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.ModeGenesis_OptionalOnly_OptionalOnly.Code), transaction);

                }
            }
        }

        /// <summary>
        /// Before a kind can become mandatory, every existing parent node must already hold one
        /// child of it. This method checks that, creates the missing children where it can, and
        /// throws otherwise.
        /// </summary>
        private void createMissingOnlyNodes(mt.BaseTransaction transaction,wns.OnlyKind wOnlyKind)
        {
            // Runs inside the caller's transaction. The children it inserts are part of the same
            // conversion and are committed or dropped with it.
            busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingCreateMissingOnly));

            // Each concrete mode of the parent must allow exactly one concrete child kind for this
            // relation. With none or several there is no way to pick which child to create, so the
            // change is rejected up front. Abstract modes have no nodes and are skipped.
            foreach(var wModeKind in wOnlyKind.ParentKind.GetAllModeKinds())
            {
                if(wModeKind.IsAbstract)
                {
                    continue;
                }
                // GetParentRelation gives the relation between the only-kind and its parent.
                // ChildConstraints then lists the kinds allowed under that relation for this mode.
                var children = wModeKind.Kind_.ChildConstraints.GetChildren(wOnlyKind.OnlyKind_.GetParentRelation(transaction), transaction);
                // children[0] is read only when Count is exactly 1, thanks to the short-circuit
                // ||. For example, a mode that allows two concrete child kinds gives Count 2, and
                // the change is rejected even if every parent already has a child.
                if (children.Count!=1 || children[0].GetIsAbstract(transaction))
                {
                    // The error carries the only-kind code for its message. It reaches
                    // transtype_DoWork's ApplicationErrorException handler and is shown at
                    // information level.
                    throw new nd.ApplicationErrorException("MandatoryOnlyKindInheritanceContraint",wOnlyKind.Code);
                }
            }

            foreach (var node in wOnlyKind.ParentKind.GetAllNodes(transaction))
            {
                // Only parents without a child get one. The child kind is the single one permitted
                // for that parent's own kind, which may differ between modes.
                if ((wns.Node)node.Child(wOnlyKind) == (wns.Node)null)
                {
                    // Abstract children are not filtered out here. The first loop has already
                    // rejected every concrete mode whose single child is abstract.
                    var children = node.Kind.Kind_.ChildConstraints.GetChildren(wOnlyKind.OnlyKind_.GetParentRelation(transaction), transaction);
                    if(children.Count==1)
                    {
                        // The single allowed child kind is found by code in the writable set and
                        // cast to OnlyKind, which InsertChild takes.
                        var childWkindString = children[0].GetCode(transaction);
                        var childWkind = (wns.OnlyKind)writableNodeSet.FindKind(childWkindString);
                        try
                        {
                            node.InsertChild(childWkind);
                        }
                        catch (nd.ApplicationErrorException exc)
                        {
                            // The inner error is logged as admin info and then wrapped, so the
                            // message names the parent node that could not get its child while the
                            // cause stays attached.
                            Norrizo.Tools.Common.Log.AdminInfo(exc);
                            throw new nd.ApplicationErrorException("MissingMandatoryChild",exc,wOnlyKind.Code,node.Node_);                            
                        }
                    }
                    else
                    {
                        // Reached when the parent's own kind allows zero or several children, so
                        // there is no single kind to insert.
                        throw new nd.ApplicationErrorException("MissingMandatoryChild",wOnlyKind.Code,node.Node_);
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of mandatoryToOptionalOnly, with two extra steps run first on the selected kind:
        /// filling in missing children and clearing the modal flag. After those come the
        /// per-mode-kind changes, the links and the inheritance applications.
        /// </summary>
        private void optionalToMandatoryOnly(TranstypeArgs args, mt.BaseTransaction transaction)
        {

            var optionalOnlyKind_ = (tr.BaseOptionalOnlyKind)args.Node;
            // The writable counterpart is found by the typed kind's code. Both
            // createMissingOnlyNodes and the modal flag change work on it.
            var woptionalKind = (wns.OnlyKind)writableNodeSet.FindKind(optionalOnlyKind_.Code);
            // Missing children must exist before the mandatory flag is set. Otherwise the model
            // would hold parents that break the new mandatory rule.
            createMissingOnlyNodes(transaction, woptionalKind);

            // A mandatory only-kind cannot stay modal, so the modal flag is cleared before the
            // retyping.
            woptionalKind.OnlyKind_.SetIsModal(false, transaction);           

            // For each mode kind, the mandatory flag is set on the writable side before that
            // kind's node changes kind. This is the same order as in the reverse conversion.
            foreach(tr.OptionalOnlyKind optionalKindAscendant in optionalOnlyKind_.GetAllModeKinds)
            {
               ((wns.OnlyKind) writableNodeSet.FindKind(optionalKindAscendant.Code)).OnlyKind_.SetIsMandatory(true, transaction);

               // Only the base kind becomes a base mandatory kind. The modal flag is not touched
               // per mode kind, since it was cleared once on the selected kind above.
               if (optionalKindAscendant is tr.BaseOptionalOnlyKind)
               {
                   optionalKindAscendant.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseMandatoryOnlyKind.Code), transaction);
               }
               else
               {
                   optionalKindAscendant.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.ModeMandatoryOnlyKind.Code), transaction);
               }
               // Links where this mode kind is the core side move to the link kind whose two ends
               // are both mandatory only-kinds.
               foreach(var optionalLinkBetweenModeAndCoreBeingCoreKind in optionalKindAscendant.LinksBetweenModeAndCoreBeingCoreKind)
               {
                   optionalLinkBetweenModeAndCoreBeingCoreKind.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.LinkBetweenModeAndCore_MandatoryOnly_MandatoryOnly.Code), transaction);
               }
           }
           // Inheritance applications and their mode geneses are retyped to their mandatory
           // variants, in the same nesting as the reverse conversion.
           foreach(var optionnalApplyingOfInheritance in optionalOnlyKind_.ApplyingOfInheritances)
           {
               optionnalApplyingOfInheritance.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.ApplyingOfInheritance_MandatoryOnly.Code), transaction);
               foreach(var genesis in optionnalApplyingOfInheritance.ModeGeneses)
               {
                   genesis.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.ModeGenesis_MandatoryOnly_MandatoryOnly.Code), transaction);
               }
           }
        }

        /// <summary>
        /// Rank keys get no bounds and no config values. Once the code is restored nothing else is
        /// set; compare stringKeyToIntKey, which also writes min and max.
        /// </summary>
        private void stringKeyToRankKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var stringKey = (tr.BaseTreeKind)args.Node;
            // The writable tree kind is found by code. Its TreeKind_ holds the key object that
            // TranstypeKey replaces.
            var wstringKey = (wns.TreeKind)writableNodeSet.FindKind(stringKey.Code);
            // The key contents are converted first, while the node is still of the string kind.
            // The kind swap follows, and then the key code is set again because the new key does
            // not carry it over.
            wstringKey.TreeKind_.TranstypeKey(new nd.RankKey(wstringKey.TreeKind_,transaction),transaction);
            stringKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseRankTreeKind.Code), transaction);
            // GetKey is read after the change, so it returns the new rank key. KeyCode comes from
            // the typed kind object obtained before the change.
            wstringKey.TreeKind_.GetKey(transaction).SetCode(stringKey.KeyCode, transaction);
        }

		private void stringKeyToAutoIncrementKey(TranstypeArgs args,mt.BaseTransaction transaction)
        
		{
            var stringKey = (tr.BaseTreeKind)args.Node;
            var wstringKey = (wns.TreeKind)writableNodeSet.FindKind(stringKey.Code);
            // For auto-increment targets the kind swap comes before TranstypeKey, unlike the other
            // targets. TranstypeKey returns the last value reached, which is stored in a new
            // key-properties child so that numbering carries on after the existing keys.
            stringKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseAutoIncrementTreeKind.Code), transaction);
            // TranstypeKey runs on the already-changed kind, and its return value is kept in a
            // local until the properties child exists to hold it.
            var lastValue = wstringKey.TreeKind_.TranstypeKey(new nd.AutoIncrementKey(wstringKey.TreeKind_,transaction), transaction);
            wstringKey.TreeKind_.GetKey(transaction).SetCode(stringKey.KeyCode, transaction);

            // A fresh typed BaseAutoIncrementTreeKind wrapper is built over the same node, which
            // gives access to the auto-increment-specific insert.
            var baseautoIncreminKindaTreeKind = ruleSet.BaseAutoIncrementTreeKind(ruleSet.WritableNodeSet.Convert(stringKey.Node.Node_));
            // This is the same AutoIncrementTreeKeyProperties child that the conversions away from
            // auto-increment delete before changing the kind.
            var autoIncrementTreeKeyProperties = baseautoIncreminKindaTreeKind.InsertAutoIncrementTreeKeyProperties();
            autoIncrementTreeKeyProperties.KeyLastValue = lastValue;
        }

        /// <summary>
        /// The int key bounds are reset to the full int range rather than derived from the
        /// converted data. For example, existing keys 7 and 12 still get int.MinValue as minimum
        /// and int.MaxValue as maximum.
        /// </summary>
        private void stringKeyToIntKey(TranstypeArgs args,mt.BaseTransaction transaction)
        {
            var stringKey = (tr.BaseTreeKind)args.Node;
            var wstringKey = (wns.TreeKind)writableNodeSet.FindKind(stringKey.Code);
            wstringKey.TreeKind_.TranstypeKey(new nd.IntKey(wstringKey.TreeKind_,transaction),transaction);
            stringKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseIntTreeKind.Code), transaction);
            // Restores the key code on the new int key. The casts to nd.IntKey below depend on
            // GetKey now returning that type.
            wstringKey.TreeKind_.GetKey(transaction).SetCode(stringKey.KeyCode, transaction);
            ((nd.IntKey)wstringKey.TreeKind_.GetKey(transaction)).SetMinValue(int.MinValue, transaction);
            ((nd.IntKey)wstringKey.TreeKind_.GetKey(transaction)).SetMaxValue(int.MaxValue, transaction);
            // The same bounds are written on the config node as well. The config node is separate
            // from the writable key, and both must match or the constraint checks could fail.
            var configKind = (tr.BaseIntTreeKind)ruleSet.Root.Config.Kind(stringKey.Code);
            // Both bound fields are resolved by property code on the config node's current kind
            // before either one is written.
            var maxValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseIntTreeKind_KeyMaxValue.Code, transaction];
            var minValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseIntTreeKind_KeyMinValue.Code, transaction];
            // Max is written before min. Each SetValue goes straight into the transaction, with no
            // buffer.
            configKind.Node.Node_.SetValue(maxValue, int.MaxValue, transaction);
            configKind.Node.Node_.SetValue(minValue, int.MinValue,transaction);
        }

        /// <summary>
        /// Decimal keys take the nd.DecimalField limits as bounds, written on the writable key and
        /// on the config node alike.
        /// </summary>
        private void stringKeyToDecimalKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var stringKey = (tr.BaseTreeKind)args.Node;
            var wstringKey = (wns.TreeKind)writableNodeSet.FindKind(stringKey.Code);
            wstringKey.TreeKind_.TranstypeKey(new nd.DecimalKey(wstringKey.TreeKind_, transaction), transaction);
            stringKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseDecimalTreeKind.Code), transaction);
            wstringKey.TreeKind_.GetKey(transaction).SetCode(stringKey.KeyCode, transaction);
            ((nd.DecimalKey)wstringKey.TreeKind_.GetKey(transaction)).SetMinValue(nd.DecimalField.MinValue, transaction);
            ((nd.DecimalKey)wstringKey.TreeKind_.GetKey(transaction)).SetMaxValue(nd.DecimalField.MaxValue, transaction);
            
            var configKind = (tr.BaseDecimalTreeKind)ruleSet.Root.Config.Kind(stringKey.Code);
            var maxValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDecimalTreeKind_KeyMaxValue.Code, transaction];
            var minValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDecimalTreeKind_KeyMinValue.Code, transaction];
            // Min is written before max here, unlike the int-key methods. Both writes happen in
            // the same transaction.
            configKind.Node.Node_.SetValue(minValue, nd.DecimalField.MinValue,transaction);
            configKind.Node.Node_.SetValue(maxValue, nd.DecimalField.MaxValue, transaction);
        }

        /// <summary>
        /// Besides the bounds, a date-time key needs an accuracy and a time-zone flag, so four
        /// config fields are resolved and written.
        /// </summary>
        private void stringKeyToDateTimeKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var stringKey = (tr.BaseTreeKind)args.Node;
            var wstringKey = (wns.TreeKind)writableNodeSet.FindKind(stringKey.Code);
            wstringKey.TreeKind_.TranstypeKey(new nd.DateTimeKey(wstringKey.TreeKind_, transaction), transaction);
            stringKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseDateTimeTreeKind.Code), transaction);
            wstringKey.TreeKind_.GetKey(transaction).SetCode(stringKey.KeyCode, transaction);
            ((nd.DateTimeKey)wstringKey.TreeKind_.GetKey(transaction)).SetMinValue(nd.DateTimeField.MinValue,transaction);
            ((nd.DateTimeKey)wstringKey.TreeKind_.GetKey(transaction)).SetMaxValue(nd.DateTimeField.MaxValue, transaction);
            
            var configKind = (tr.BaseDateTimeTreeKind)ruleSet.Root.Config.Kind(stringKey.Code);
            var maxValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDateTimeTreeKind_KeyMaxValue.Code, transaction];
            var minValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDateTimeTreeKind_KeyMinValue.Code, transaction];
            // The accuracy is resolved as a field here and set with an enumeration value below.
            // autoIncrementKeyToDateTimeKey handles it differently.
            var accuracyField = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDateTimeTreeKind_DateTimeTreeKindAccuracy.Code, transaction];
            var isInvariantField = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDateTimeTreeKind_TimeZoneInvariant.Code, transaction];
            configKind.Node.Node_.SetValue(minValue, nd.DateTimeField.MinValue, transaction);
            configKind.Node.Node_.SetValue(maxValue, nd.DateTimeField.MaxValue,transaction);
            // Date-time keys get second accuracy and a time-zone-invariant setting by default.
            configKind.Node.Node_.SetValue(accuracyField,nd.DateTimeKeyAccuracy.Second,transaction);
            configKind.Node.Node_.SetValue(isInvariantField, true, transaction);
        }

        /// <summary>
        /// Same three steps as stringKeyToRankKey, from an int source: convert the key contents,
        /// change the kind, restore the code.
        /// </summary>
        private void intKeyToRankKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var intKey = (tr.BaseTreeKind)args.Node;
            var wintKey = (wns.TreeKind)writableNodeSet.FindKind(intKey.Code);
            wintKey.TreeKind_.TranstypeKey(new nd.RankKey(wintKey.TreeKind_, transaction), transaction);
            intKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseRankTreeKind.Code), transaction);
            wintKey.TreeKind_.GetKey(transaction).SetCode(intKey.KeyCode, transaction);
        }

        /// <summary>
        /// As for every auto-increment target, SetKind runs before TranstypeKey. The returned value
        /// then goes into a newly inserted key-properties child.
        /// </summary>
        private void intKeyToAutoIncrementKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var intKey = (tr.BaseTreeKind)args.Node;
            var wintKey = (wns.TreeKind)writableNodeSet.FindKind(intKey.Code);
            intKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseAutoIncrementTreeKind.Code), transaction);
            var lastValue = wintKey.TreeKind_.TranstypeKey(new nd.AutoIncrementKey(wintKey.TreeKind_, transaction), transaction);

            wintKey.TreeKind_.GetKey(transaction).SetCode(intKey.KeyCode, transaction);
            // The typed wrapper is built from the converted node so that the properties child can
            // be inserted under it.
            var baseautoIncreminKindaTreeKind = ruleSet.BaseAutoIncrementTreeKind(ruleSet.WritableNodeSet.Convert(intKey.Node.Node_));
            var autoIncrementTreeKeyProperties = baseautoIncreminKindaTreeKind.InsertAutoIncrementTreeKeyProperties();
            autoIncrementTreeKeyProperties.KeyLastValue = lastValue;
        }
        
		/// <summary>
		/// String keys get a length range instead of value bounds: 0 to 256, written on the
		/// writable key and on the config node.
		/// </summary>
		private void intKeyToStringKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var intKey = (tr.BaseTreeKind)args.Node;
            var wintKey = (wns.TreeKind)writableNodeSet.FindKind(intKey.Code);

            wintKey.TreeKind_.TranstypeKey(new nd.StringKey(wintKey.TreeKind_, transaction), transaction);
            intKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseStringTreeKind.Code), transaction);
            wintKey.TreeKind_.GetKey(transaction).SetCode(intKey.KeyCode, transaction);
            ((nd.StringKey)wintKey.TreeKind_.GetKey(transaction)).SetMinLength(0, transaction);
            ((nd.StringKey)wintKey.TreeKind_.GetKey(transaction)).SetMaxLength(256, transaction);
            
            var configKind = (tr.BaseStringTreeKind)ruleSet.Root.Config.Kind(intKey.Code);
            var minLengthField = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseStringTreeKind_KeyMinLength.Code, transaction];
            var maxLengthField = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseStringTreeKind_KeyMaxLength.Code, transaction];
            configKind.Node.Node_.SetValue(minLengthField, 0, transaction);
            configKind.Node.Node_.SetValue(maxLengthField, 256, transaction);
        }

        /// <summary>
        /// From int to decimal: decimal limits are set on the new key and on the config node.
        /// </summary>
        private void intKeyToDecimalKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var intKey = (tr.BaseTreeKind)args.Node;
            var wintKey = (wns.TreeKind)writableNodeSet.FindKind(intKey.Code);

            wintKey.TreeKind_.TranstypeKey(new nd.DecimalKey(wintKey.TreeKind_, transaction), transaction);
            intKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseDecimalTreeKind.Code), transaction);
            wintKey.TreeKind_.GetKey(transaction).SetCode(intKey.KeyCode, transaction);
            ((nd.DecimalKey)wintKey.TreeKind_.GetKey(transaction)).SetMinValue(nd.DecimalField.MinValue, transaction);
            ((nd.DecimalKey)wintKey.TreeKind_.GetKey(transaction)).SetMaxValue(nd.DecimalField.MaxValue, transaction);
            
            var configKind = (tr.BaseDecimalTreeKind)ruleSet.Root.Config.Kind(intKey.Code);
            var maxValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDecimalTreeKind_KeyMaxValue.Code, transaction];
            var minValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDecimalTreeKind_KeyMinValue.Code, transaction];
            configKind.Node.Node_.SetValue(minValue, nd.DecimalField.MinValue, transaction);
            configKind.Node.Node_.SetValue(maxValue, nd.DecimalField.MaxValue, transaction);
        }

        /// <summary>
        /// From int to date-time: bounds, second accuracy and the time-zone flag are set on the
        /// config node through Fields and SetValue.
        /// </summary>
        private void intKeyToDateTimeKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var intKey = (tr.BaseTreeKind)args.Node;
            var wintKey = (wns.TreeKind)writableNodeSet.FindKind(intKey.Code);

            wintKey.TreeKind_.TranstypeKey(new nd.DateTimeKey(wintKey.TreeKind_, transaction), transaction);
            intKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseDateTimeTreeKind.Code), transaction);
            wintKey.TreeKind_.GetKey(transaction).SetCode(intKey.KeyCode, transaction);
            ((nd.DateTimeKey)wintKey.TreeKind_.GetKey(transaction)).SetMinValue(nd.DateTimeField.MinValue, transaction);
            ((nd.DateTimeKey)wintKey.TreeKind_.GetKey(transaction)).SetMaxValue(nd.DateTimeField.MaxValue, transaction);
            
            var configKind = (tr.BaseDateTimeTreeKind)ruleSet.Root.Config.Kind(intKey.Code);
            var maxValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDateTimeTreeKind_KeyMaxValue.Code, transaction];
            var minValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDateTimeTreeKind_KeyMinValue.Code, transaction];
            var accuracyField = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDateTimeTreeKind_DateTimeTreeKindAccuracy.Code, transaction];
            var isInvariantField = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDateTimeTreeKind_TimeZoneInvariant.Code, transaction];
            configKind.Node.Node_.SetValue(minValue, nd.DateTimeField.MinValue, transaction);
            configKind.Node.Node_.SetValue(maxValue, nd.DateTimeField.MaxValue, transaction);
            configKind.Node.Node_.SetValue(accuracyField, nd.DateTimeKeyAccuracy.Second, transaction);
            configKind.Node.Node_.SetValue(isInvariantField, true, transaction);
        }

        /// <summary>
        /// From rank to string, with the same 0-to-256 length range as the other string targets.
        /// </summary>
        private void rankKeyToStringKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var rankKey = (tr.BaseTreeKind)args.Node;
            var wrankKey = (wns.TreeKind)writableNodeSet.FindKind(rankKey.Code);

            wrankKey.TreeKind_.TranstypeKey(new nd.StringKey(wrankKey.TreeKind_, transaction), transaction);
            rankKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseStringTreeKind.Code), transaction);
            wrankKey.TreeKind_.GetKey(transaction).SetCode(rankKey.KeyCode, transaction);
            ((nd.StringKey)wrankKey.TreeKind_.GetKey(transaction)).SetMinLength(0, transaction);
            ((nd.StringKey)wrankKey.TreeKind_.GetKey(transaction)).SetMaxLength(256, transaction);
            
            var configKind = (tr.BaseStringTreeKind)ruleSet.Root.Config.Kind(rankKey.Code);
            var minLengthField = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseStringTreeKind_KeyMinLength.Code, transaction];
            var maxLengthField = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseStringTreeKind_KeyMaxLength.Code, transaction];
            configKind.Node.Node_.SetValue(minLengthField, 0, transaction);
            configKind.Node.Node_.SetValue(maxLengthField, 256, transaction);
        }

        /// <summary>
        /// From rank to int, with the full int range as bounds on the key and on the config node.
        /// </summary>
        private void rankKeyToIntKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var rankKey = (tr.BaseTreeKind)args.Node;
            var wrankKey = (wns.TreeKind)writableNodeSet.FindKind(rankKey.Code);
            wrankKey.TreeKind_.TranstypeKey(new nd.IntKey(wrankKey.TreeKind_, transaction), transaction);
            rankKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseIntTreeKind.Code), transaction);
            wrankKey.TreeKind_.GetKey(transaction).SetCode(rankKey.KeyCode, transaction);
            ((nd.IntKey)wrankKey.TreeKind_.GetKey(transaction)).SetMinValue(int.MinValue, transaction);
            ((nd.IntKey)wrankKey.TreeKind_.GetKey(transaction)).SetMaxValue(int.MaxValue, transaction);
            
            var configKind = (tr.BaseIntTreeKind)ruleSet.Root.Config.Kind(rankKey.Code);
            var maxValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseIntTreeKind_KeyMaxValue.Code, transaction];
            var minValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseIntTreeKind_KeyMinValue.Code, transaction];
            configKind.Node.Node_.SetValue(maxValue, int.MaxValue, transaction);
            configKind.Node.Node_.SetValue(minValue, int.MinValue, transaction);
        }
        
		/// <summary>
		/// From rank to auto-increment. The kind changes first, then TranstypeKey, then the last
		/// value goes into a new properties child.
		/// </summary>
		private void rankKeyToAutoIncrementKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var rankKey = (tr.BaseTreeKind)args.Node;
            var wrankKey = (wns.TreeKind)writableNodeSet.FindKind(rankKey.Code);
            rankKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseAutoIncrementTreeKind.Code), transaction);
            var lastValue = wrankKey.TreeKind_.TranstypeKey(new nd.AutoIncrementKey(wrankKey.TreeKind_, transaction), transaction);
            wrankKey.TreeKind_.GetKey(transaction).SetCode(rankKey.KeyCode, transaction);
            
            var baseautoIncreminKindaTreeKind = ruleSet.BaseAutoIncrementTreeKind(ruleSet.WritableNodeSet.Convert(rankKey.Node.Node_));
            var autoIncrementTreeKeyProperties = baseautoIncreminKindaTreeKind.InsertAutoIncrementTreeKeyProperties();
            autoIncrementTreeKeyProperties.KeyLastValue = lastValue;
        }

        /// <summary>
        /// From rank to decimal, with the decimal limits as bounds.
        /// </summary>
        private void rankKeyToDecimalKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var rankKey = (tr.BaseTreeKind)args.Node;
            var wrankKey = (wns.TreeKind)writableNodeSet.FindKind(rankKey.Code);
            wrankKey.TreeKind_.TranstypeKey(new nd.DecimalKey(wrankKey.TreeKind_, transaction), transaction);
            rankKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseDecimalTreeKind.Code), transaction);
            wrankKey.TreeKind_.GetKey(transaction).SetCode(rankKey.KeyCode, transaction);
            ((nd.DecimalKey)wrankKey.TreeKind_.GetKey(transaction)).SetMinValue(nd.DecimalField.MinValue, transaction);
            ((nd.DecimalKey)wrankKey.TreeKind_.GetKey(transaction)).SetMaxValue(nd.DecimalField.MaxValue, transaction);
            
            var configKind = (tr.BaseDecimalTreeKind)ruleSet.Root.Config.Kind(rankKey.Code);
            var maxValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDecimalTreeKind_KeyMaxValue.Code, transaction];
            var minValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDecimalTreeKind_KeyMinValue.Code, transaction];
            configKind.Node.Node_.SetValue(minValue, nd.DecimalField.MinValue, transaction);
            configKind.Node.Node_.SetValue(maxValue, nd.DecimalField.MaxValue, transaction);
        }

        /// <summary>
        /// From rank to date-time, using Fields for the accuracy as in the other non-auto-increment
        /// date-time targets.
        /// </summary>
        private void rankKeyToDateTimeKey(TranstypeArgs args,mt.BaseTransaction transaction)
        {
            var rankKey = (tr.BaseTreeKind)args.Node;
            var wrankKey = (wns.TreeKind)writableNodeSet.FindKind(rankKey.Code);
            wrankKey.TreeKind_.TranstypeKey(new nd.DateTimeKey(wrankKey.TreeKind_, transaction), transaction);
            rankKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseDateTimeTreeKind.Code), transaction);
            wrankKey.TreeKind_.GetKey(transaction).SetCode(rankKey.KeyCode, transaction);
            ((nd.DateTimeKey)wrankKey.TreeKind_.GetKey(transaction)).SetMinValue(nd.DateTimeField.MinValue, transaction);
            ((nd.DateTimeKey)wrankKey.TreeKind_.GetKey(transaction)).SetMaxValue(nd.DateTimeField.MaxValue, transaction);

            var configKind = (tr.BaseDateTimeTreeKind)ruleSet.Root.Config.Kind(rankKey.Code);
            var maxValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDateTimeTreeKind_KeyMaxValue.Code, transaction];
            var minValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDateTimeTreeKind_KeyMinValue.Code, transaction];
            var accuracyField = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDateTimeTreeKind_DateTimeTreeKindAccuracy.Code, transaction];
            var isInvariantField = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDateTimeTreeKind_TimeZoneInvariant.Code, transaction];
            configKind.Node.Node_.SetValue(minValue, nd.DateTimeField.MinValue, transaction);
            configKind.Node.Node_.SetValue(maxValue, nd.DateTimeField.MaxValue, transaction);
            configKind.Node.Node_.SetValue(accuracyField, nd.DateTimeKeyAccuracy.Second, transaction);
            configKind.Node.Node_.SetValue(isInvariantField, true, transaction);
        }
    
        /// <summary>
        /// From auto-increment to int. The auto-increment properties child is removed and the int
        /// bounds are reset to the full range.
        /// </summary>
        private void autoIncrementKeyToIntKey(TranstypeArgs args,mt.BaseTransaction transaction)
        {
            var aiKey = (tr.BaseTreeKind)args.Node;
            var waiKey = (wns.TreeKind)writableNodeSet.FindKind(aiKey.Code);

            // TranstypeKey runs first, while the kind is still auto-increment, and only then is
            // the properties child removed.
            waiKey.TreeKind_.TranstypeKey(new nd.IntKey(waiKey.TreeKind_, transaction), transaction);
            // An auto-increment key owns a key-properties child holding its last value. That child
            // is deleted before the kind swap, since the target kind has no such child.
            var lastValueNode = aiKey.Node.Child((wns.OnlyKind)writableNodeSet.FindKind(ruleSet.Global.Kind.AutoIncrementTreeKeyProperties.Code));
            // lastValueNode is used without a null check. An auto-increment kind without its
            // properties child throws here, and the worker's general handler logs it as a code
            // error.
            lastValueNode.Delete();            

            aiKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseIntTreeKind.Code), transaction);
            waiKey.TreeKind_.GetKey(transaction).SetCode(aiKey.KeyCode, transaction);
            ((nd.IntKey)waiKey.TreeKind_.GetKey(transaction)).SetMinValue(int.MinValue, transaction);
            ((nd.IntKey)waiKey.TreeKind_.GetKey(transaction)).SetMaxValue(int.MaxValue, transaction);
            
            var configKind = (tr.BaseIntTreeKind)ruleSet.Root.Config.Kind(aiKey.Code);
            var maxValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseIntTreeKind_KeyMaxValue.Code, transaction];
            var minValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseIntTreeKind_KeyMinValue.Code, transaction];
            configKind.Node.Node_.SetValue(maxValue, int.MaxValue, transaction);
            configKind.Node.Node_.SetValue(minValue, int.MinValue, transaction);
        }

        /// <summary>
        /// From auto-increment to string. The properties child is deleted and then the 0-to-256
        /// length range is set.
        /// </summary>
        private void autoIncrementKeyToStringKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var aiKey = (tr.BaseTreeKind)args.Node;
            var waiKey = (wns.TreeKind)writableNodeSet.FindKind(aiKey.Code);

            waiKey.TreeKind_.TranstypeKey(new nd.StringKey(waiKey.TreeKind_, transaction), transaction);
            var lastValueNode = aiKey.Node.Child((wns.OnlyKind)writableNodeSet.FindKind(ruleSet.Global.Kind.AutoIncrementTreeKeyProperties.Code));
            lastValueNode.Delete();            

            aiKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseStringTreeKind.Code), transaction);
            waiKey.TreeKind_.GetKey(transaction).SetCode(aiKey.KeyCode, transaction);
            ((nd.StringKey)waiKey.TreeKind_.GetKey(transaction)).SetMinLength(0, transaction);
            ((nd.StringKey)waiKey.TreeKind_.GetKey(transaction)).SetMaxLength(256, transaction);

            var configKind = (tr.BaseStringTreeKind)ruleSet.Root.Config.Kind(aiKey.Code);
            var minLengthField = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseStringTreeKind_KeyMinLength.Code, transaction];
            var maxLengthField = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseStringTreeKind_KeyMaxLength.Code, transaction];
            configKind.Node.Node_.SetValue(minLengthField, 0, transaction);
            configKind.Node.Node_.SetValue(maxLengthField, 256, transaction);
        }

        /// <summary>
        /// From auto-increment to rank. No bounds or config values are written, so the method ends
        /// once the code is restored.
        /// </summary>
        private void autoIncrementKeyToRankKey(TranstypeArgs args,mt.BaseTransaction transaction)
		{
            var aiKey = (tr.BaseTreeKind)args.Node;
            var waiKey = (wns.TreeKind)writableNodeSet.FindKind(aiKey.Code);

            waiKey.TreeKind_.TranstypeKey(new nd.RankKey(waiKey.TreeKind_, transaction), transaction);
            var lastValueNode = aiKey.Node.Child((wns.OnlyKind)writableNodeSet.FindKind(ruleSet.Global.Kind.AutoIncrementTreeKeyProperties.Code));
            lastValueNode.Delete();            
            aiKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseRankTreeKind.Code), transaction);
            waiKey.TreeKind_.GetKey(transaction).SetCode(aiKey.KeyCode, transaction);
        }

        /// <summary>
        /// From auto-increment to decimal. The properties child is deleted and the decimal limits
        /// are written on the key and on the config node.
        /// </summary>
        private void autoIncrementKeyToDecimalKey(TranstypeArgs args,mt.BaseTransaction transaction)
        {
            var aiKey = (tr.BaseTreeKind)args.Node;
            var waiKey = (wns.TreeKind)writableNodeSet.FindKind(aiKey.Code);

            waiKey.TreeKind_.TranstypeKey(new nd.DecimalKey(waiKey.TreeKind_, transaction), transaction);
            var lastValueNode = aiKey.Node.Child((wns.OnlyKind)writableNodeSet.FindKind(ruleSet.Global.Kind.AutoIncrementTreeKeyProperties.Code));
            lastValueNode.Delete();

            aiKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseDecimalTreeKind.Code), transaction);
            waiKey.TreeKind_.GetKey(transaction).SetCode(aiKey.KeyCode, transaction);
            ((nd.DecimalKey)waiKey.TreeKind_.GetKey(transaction)).SetMinValue(nd.DecimalField.MinValue, transaction);
            ((nd.DecimalKey)waiKey.TreeKind_.GetKey(transaction)).SetMaxValue(nd.DecimalField.MaxValue, transaction);

            var configKind = (tr.BaseDecimalTreeKind)ruleSet.Root.Config.Kind(aiKey.Code);
            var maxValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDecimalTreeKind_KeyMaxValue.Code, transaction];
            var minValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDecimalTreeKind_KeyMinValue.Code, transaction];
            configKind.Node.Node_.SetValue(minValue, nd.DecimalField.MinValue, transaction);
            configKind.Node.Node_.SetValue(maxValue, nd.DecimalField.MaxValue, transaction);
        }

        /// <summary>
        /// From auto-increment to date-time. The properties child is deleted, the date-time bounds
        /// and flags are written, and accuracy is set as a node reference.
        /// </summary>
        private void autoIncrementKeyToDateTimeKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var aiKey = (tr.BaseTreeKind)args.Node;
            var waiKey = (wns.TreeKind)writableNodeSet.FindKind(aiKey.Code);

            waiKey.TreeKind_.TranstypeKey(new nd.DateTimeKey(waiKey.TreeKind_, transaction), transaction);
            var lastValueNode = aiKey.Node.Child((wns.OnlyKind)writableNodeSet.FindKind(ruleSet.Global.Kind.AutoIncrementTreeKeyProperties.Code));
            lastValueNode.Delete();

            aiKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseDateTimeTreeKind.Code), transaction);
            waiKey.TreeKind_.GetKey(transaction).SetCode(aiKey.KeyCode, transaction);
            ((nd.DateTimeKey)waiKey.TreeKind_.GetKey(transaction)).SetMinValue(nd.DateTimeField.MinValue, transaction);
            ((nd.DateTimeKey)waiKey.TreeKind_.GetKey(transaction)).SetMaxValue(nd.DateTimeField.MaxValue, transaction);

            var configKind = (tr.BaseDateTimeTreeKind)ruleSet.Root.Config.Kind(aiKey.Code);
            var maxValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDateTimeTreeKind_KeyMaxValue.Code, transaction];
            var minValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDateTimeTreeKind_KeyMinValue.Code, transaction];
            // Here accuracy is read as a state and set to the Second node, where the other
            // date-time conversions set an enumeration value. This branch relies on that form
            // matching the kind after an auto-increment source.
            var accuracyField = configKind.Node.Node_.GetKind(transaction).States[writableNodeSet.NodeSet.FindKind(ruleSet.Global.Kind.DateTimeTreeKindAccuracy.Code, transaction), "", transaction];
            var isInvariantField = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDateTimeTreeKind_TimeZoneInvariant.Code, transaction];
            configKind.Node.Node_.SetValue(minValue, nd.DateTimeField.MinValue, transaction);
            configKind.Node.Node_.SetValue(maxValue, nd.DateTimeField.MaxValue, transaction);
            // SetNode links the accuracy state to the Second accuracy node itself, instead of
            // storing an enumeration value.
            configKind.Node.Node_.SetNode(accuracyField, ruleSet.Global.DateTimeTreeKindAccuracy.Second.Node.Node_,transaction);
            configKind.Node.Node_.SetValue(isInvariantField, true, transaction);
        }

        /// <summary>
        /// From decimal to rank. The key contents are converted, the kind is changed and the code
        /// is restored, with no bounds.
        /// </summary>
        private void decimalKeyToRankKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var decimalKey = (tr.BaseTreeKind)args.Node;
            var wdecimalKey = (wns.TreeKind)writableNodeSet.FindKind(decimalKey.Code);

            wdecimalKey.TreeKind_.TranstypeKey(new nd.RankKey(wdecimalKey.TreeKind_, transaction), transaction);
            decimalKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseRankTreeKind.Code), transaction);
            wdecimalKey.TreeKind_.GetKey(transaction).SetCode(decimalKey.KeyCode, transaction);
        }

        /// <summary>
        /// From decimal to auto-increment, following the same SetKind-then-TranstypeKey order as
        /// the other auto-increment targets.
        /// </summary>
        private void decimalKeyToAutoIncrementKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var decimalKey = (tr.BaseTreeKind)args.Node;
            var wdecimalKey = (wns.TreeKind)writableNodeSet.FindKind(decimalKey.Code);

            decimalKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseAutoIncrementTreeKind.Code), transaction);
            var lastValue = wdecimalKey.TreeKind_.TranstypeKey(new nd.AutoIncrementKey(wdecimalKey.TreeKind_, transaction), transaction);
            wdecimalKey.TreeKind_.GetKey(transaction).SetCode(decimalKey.KeyCode, transaction);
            var baseautoIncreminKindaTreeKind = ruleSet.BaseAutoIncrementTreeKind(ruleSet.WritableNodeSet.Convert(decimalKey.Node.Node_));
            var autoIncrementTreeKeyProperties = baseautoIncreminKindaTreeKind.InsertAutoIncrementTreeKeyProperties();
            autoIncrementTreeKeyProperties.KeyLastValue = lastValue;
        }

		/// <summary>
		/// From decimal to string, with the 0-to-256 length range on the key and the config node.
		/// </summary>
		private void decimalKeyToStringKey(TranstypeArgs args,mt.BaseTransaction transaction)
        {
            var decimalKey = (tr.BaseTreeKind)args.Node;
            var wdecimalKey = (wns.TreeKind)writableNodeSet.FindKind(decimalKey.Code);

            wdecimalKey.TreeKind_.TranstypeKey(new nd.StringKey(wdecimalKey.TreeKind_, transaction), transaction);
            decimalKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseStringTreeKind.Code), transaction);
            wdecimalKey.TreeKind_.GetKey(transaction).SetCode(decimalKey.KeyCode, transaction);
            ((nd.StringKey)wdecimalKey.TreeKind_.GetKey(transaction)).SetMinLength(0, transaction);
            ((nd.StringKey)wdecimalKey.TreeKind_.GetKey(transaction)).SetMaxLength(256, transaction);
            
            var configKind = (tr.BaseStringTreeKind)ruleSet.Root.Config.Kind(decimalKey.Code);
            var minLengthField = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseStringTreeKind_KeyMinLength.Code, transaction];
            var maxLengthField = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseStringTreeKind_KeyMaxLength.Code, transaction];
            configKind.Node.Node_.SetValue(minLengthField, 0, transaction);
            configKind.Node.Node_.SetValue(maxLengthField, 256, transaction);
        }

        /// <summary>
        /// From decimal to int. Min is written before max on the config node, and the full int
        /// range is used.
        /// </summary>
        private void decimalKeyToIntKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var decimalkey = (tr.BaseTreeKind)args.Node;
            var wdecimalkey = (wns.TreeKind)writableNodeSet.FindKind(decimalkey.Code);

            wdecimalkey.TreeKind_.TranstypeKey(new nd.IntKey(wdecimalkey.TreeKind_, transaction), transaction);
            decimalkey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseIntTreeKind.Code), transaction);
            wdecimalkey.TreeKind_.GetKey(transaction).SetCode(decimalkey.KeyCode, transaction);
            ((nd.IntKey)wdecimalkey.TreeKind_.GetKey(transaction)).SetMinValue(int.MinValue, transaction);
            ((nd.IntKey)wdecimalkey.TreeKind_.GetKey(transaction)).SetMaxValue(int.MaxValue, transaction);
            
            var configKind = (tr.BaseIntTreeKind)ruleSet.Root.Config.Kind(decimalkey.Code);
            var maxValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseIntTreeKind_KeyMaxValue.Code, transaction];
            var minValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseIntTreeKind_KeyMinValue.Code, transaction];
            configKind.Node.Node_.SetValue(minValue, int.MinValue, transaction);
            configKind.Node.Node_.SetValue(maxValue, int.MaxValue, transaction);
        }

        /// <summary>
        /// From decimal to date-time, with bounds, second accuracy and the time-zone flag.
        /// </summary>
        private void decimalKeyToDateTimeKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var decimalkey = (tr.BaseTreeKind)args.Node;
            var wdecimalkey = (wns.TreeKind)writableNodeSet.FindKind(decimalkey.Code);

            wdecimalkey.TreeKind_.TranstypeKey(new nd.DateTimeKey(wdecimalkey.TreeKind_, transaction), transaction);
            decimalkey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseDateTimeTreeKind.Code), transaction);
            wdecimalkey.TreeKind_.GetKey(transaction).SetCode(decimalkey.KeyCode, transaction);
            ((nd.DateTimeKey)wdecimalkey.TreeKind_.GetKey(transaction)).SetMinValue(nd.DateTimeField.MinValue, transaction);
            ((nd.DateTimeKey)wdecimalkey.TreeKind_.GetKey(transaction)).SetMaxValue(nd.DateTimeField.MaxValue, transaction);

            var configKind = (tr.BaseDateTimeTreeKind)ruleSet.Root.Config.Kind(decimalkey.Code);
            var maxValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDateTimeTreeKind_KeyMaxValue.Code, transaction];
            var minValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDateTimeTreeKind_KeyMinValue.Code, transaction];
            var accuracyField = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDateTimeTreeKind_DateTimeTreeKindAccuracy.Code, transaction];
            var isInvariantField = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDateTimeTreeKind_TimeZoneInvariant.Code, transaction];
            configKind.Node.Node_.SetValue(minValue, nd.DateTimeField.MinValue, transaction);
            configKind.Node.Node_.SetValue(maxValue, nd.DateTimeField.MaxValue, transaction);
            configKind.Node.Node_.SetValue(accuracyField, nd.DateTimeKeyAccuracy.Second, transaction);
            configKind.Node.Node_.SetValue(isInvariantField, true, transaction);
        }

        /// <summary>
        /// From date-time to rank. Only the contents, the kind and the code change.
        /// </summary>
        private void dateTimeKeyToRankKey(TranstypeArgs args,mt.BaseTransaction transaction)
        {
            var dateTimeKey = (tr.BaseTreeKind)args.Node;
            var wdateTimeKey = (wns.TreeKind)writableNodeSet.FindKind(dateTimeKey.Code);

            wdateTimeKey.TreeKind_.TranstypeKey(new nd.RankKey(wdateTimeKey.TreeKind_, transaction), transaction);
            dateTimeKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseRankTreeKind.Code), transaction);
            wdateTimeKey.TreeKind_.GetKey(transaction).SetCode(dateTimeKey.KeyCode, transaction);
        }

        /// <summary>
        /// From date-time to auto-increment, with the last value stored in a newly inserted
        /// properties child.
        /// </summary>
        private void dateTimeKeyToAutoIncrementKey(TranstypeArgs args,mt.BaseTransaction transaction)
        {
            var dateTimeKey = (tr.BaseTreeKind)args.Node;
            var wdateTimeKey = (wns.TreeKind)writableNodeSet.FindKind(dateTimeKey.Code);

            dateTimeKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseAutoIncrementTreeKind.Code), transaction);
            var lastValue = wdateTimeKey.TreeKind_.TranstypeKey(new nd.AutoIncrementKey(wdateTimeKey.TreeKind_, transaction), transaction);
            wdateTimeKey.TreeKind_.GetKey(transaction).SetCode(dateTimeKey.KeyCode, transaction);
            var baseautoIncreminKindaTreeKind = ruleSet.BaseAutoIncrementTreeKind(ruleSet.WritableNodeSet.Convert(dateTimeKey.Node.Node_));
            var autoIncrementTreeKeyProperties = baseautoIncreminKindaTreeKind.InsertAutoIncrementTreeKeyProperties();
            autoIncrementTreeKeyProperties.KeyLastValue = lastValue;
        }

        /// <summary>
        /// From date-time to int, with the full int range on the key and on the config node.
        /// </summary>
        private void dateTimeKeyToIntKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var dateTimeKey = (tr.BaseTreeKind)args.Node;
            var wdateTimeKey = (wns.TreeKind)writableNodeSet.FindKind(dateTimeKey.Code);

            wdateTimeKey.TreeKind_.TranstypeKey(new nd.IntKey(wdateTimeKey.TreeKind_, transaction), transaction);
            dateTimeKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseIntTreeKind.Code), transaction);
            wdateTimeKey.TreeKind_.GetKey(transaction).SetCode(dateTimeKey.KeyCode, transaction);
            ((nd.IntKey)wdateTimeKey.TreeKind_.GetKey(transaction)).SetMinValue(int.MinValue, transaction);
            ((nd.IntKey)wdateTimeKey.TreeKind_.GetKey(transaction)).SetMaxValue(int.MaxValue, transaction);
            
            var configKind = (tr.BaseIntTreeKind)ruleSet.Root.Config.Kind(dateTimeKey.Code);
            var maxValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseIntTreeKind_KeyMaxValue.Code, transaction];
            var minValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseIntTreeKind_KeyMinValue.Code, transaction];
            configKind.Node.Node_.SetValue(maxValue, int.MaxValue, transaction);
            configKind.Node.Node_.SetValue(minValue, int.MinValue, transaction);
        }

        /// <summary>
        /// From date-time to decimal, with the decimal limits on the key and on the config node.
        /// </summary>
        private void dateTimeKeyToDecimalKey(TranstypeArgs args, mt.BaseTransaction transaction)
        {
            var dateTimeKey = (tr.BaseTreeKind)args.Node;
            var wdateTimeKey = (wns.TreeKind)writableNodeSet.FindKind(dateTimeKey.Code);

            wdateTimeKey.TreeKind_.TranstypeKey(new nd.DecimalKey(wdateTimeKey.TreeKind_, transaction), transaction);
            dateTimeKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseDecimalTreeKind.Code), transaction);
            wdateTimeKey.TreeKind_.GetKey(transaction).SetCode(dateTimeKey.KeyCode, transaction);
            ((nd.DecimalKey)wdateTimeKey.TreeKind_.GetKey(transaction)).SetMinValue(nd.DecimalField.MinValue, transaction);
            ((nd.DecimalKey)wdateTimeKey.TreeKind_.GetKey(transaction)).SetMaxValue(nd.DecimalField.MaxValue, transaction);
            
            var configKind = (tr.BaseDecimalTreeKind)ruleSet.Root.Config.Kind(dateTimeKey.Code);
            var maxValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDecimalTreeKind_KeyMaxValue.Code, transaction];
            var minValue = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseDecimalTreeKind_KeyMinValue.Code, transaction];
            configKind.Node.Node_.SetValue(minValue, nd.DecimalField.MinValue, transaction);
            configKind.Node.Node_.SetValue(maxValue, nd.DecimalField.MaxValue, transaction);
        }

		/// <summary>
		/// From date-time to string. The max length field is resolved before the min one, but min
		/// is written first.
		/// </summary>
		private void dateTimeKeyToStringKey(TranstypeArgs args,mt.BaseTransaction transaction)
        {
            var dateTimeKey = (tr.BaseTreeKind)args.Node;
            var wdateTimeKey = (wns.TreeKind)writableNodeSet.FindKind(dateTimeKey.Code);

            wdateTimeKey.TreeKind_.TranstypeKey(new nd.StringKey(wdateTimeKey.TreeKind_,transaction),transaction);
            dateTimeKey.Node.SetKind(writableNodeSet.FindKind(ruleSet.Global.Kind.BaseStringTreeKind.Code),transaction);
            wdateTimeKey.TreeKind_.GetKey(transaction).SetCode(dateTimeKey.KeyCode, transaction);
            ((nd.StringKey)wdateTimeKey.TreeKind_.GetKey(transaction)).SetMinLength(0, transaction);
            ((nd.StringKey)wdateTimeKey.TreeKind_.GetKey(transaction)).SetMaxLength(256, transaction);

			var configKind = (tr.BaseStringTreeKind)ruleSet.Root.Config.Kind(dateTimeKey.Code);
			var maxLengthField = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseStringTreeKind_KeyMaxLength.Code,transaction];
			var minLengthField = configKind.Node.Node_.GetKind(transaction).Fields[ruleSet.Global.Property.BaseStringTreeKind_KeyMinLength.Code,transaction];
			configKind.Node.Node_.SetValue(minLengthField,0,transaction);
			configKind.Node.Node_.SetValue(maxLengthField,256,transaction);
        }




        /// <summary>
        /// Dispatches with nested ifs: the outer branch picks the source string and the inner one
        /// the destination. A pair without a method throws NotImplementedException, which ends in
        /// the general Exception handler as a code error.
        /// </summary>
        private void transtype_DoWork(object sender, DoWorkEventArgs e)
        {
			// Every exception from the conversion and the checks is caught below, so none leaves
			// the worker; each one becomes a message on the busy form.
			try
			{
                // Everything below runs on the busy form's background worker, so the dialog's
                // combo boxes must not be read here. The source, destination and node are taken
                // only from the TranstypeArgs built on the UI thread when the button was clicked.
                var transtypeArgs = (TranstypeArgs) e.Argument;
                // A single transaction spans the whole conversion, including the constraint
                // checks, so a failure at any step leaves the model unchanged. The per-type
                // helpers must therefore never commit on their own.
                using (mt.BaseTransaction transaction = nodeSet.CreateTransaction(connection.Role))
				{
                    // The branches compare strings with ==, which is an ordinal value comparison
                    // for string in C#, so the constants need not be the same instances.
                    if (transtypeArgs.Source == doubleField)
                    {
                        if (transtypeArgs.Destination == decimalField)
                        {
                            doubleFieldToDecimalField(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == intField)
                        {
                            doubleFieldToIntField(transtypeArgs, transaction);
                        }
                        else
                        {
                            throw new NotImplementedException();
                        }
                    }
                    else if (transtypeArgs.Source == decimalField)
                    {
                        if (transtypeArgs.Destination == doubleField)
                        {
                            decimalFieldToDoubleField(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == intField)
                        {
                            decimalFieldToIntField(transtypeArgs, transaction);
                        }
                        else
                        {
                            throw new NotImplementedException();
                        }
                    }
                    else if (transtypeArgs.Source == intField)
                    {
                        if (transtypeArgs.Destination == decimalField)
                        {
                            intFieldToDecimalField(transtypeArgs, transaction);
                        }
                        else if(transtypeArgs.Destination == doubleField)
                        {
                            intFieldToDoubleField(transtypeArgs, transaction);
                        }
                        else
                        {
                            throw new NotImplementedException();
                        }
                    }
                    else if (transtypeArgs.Source == mandatoryOnly)
                    {
                        if (transtypeArgs.Destination == optionalOnly)
                        {
                            mandatoryToOptionalOnly(transtypeArgs, transaction);
                        }
                        else
                        {
                            throw new NotImplementedException();
                        }
                    }
                    else if (transtypeArgs.Source == optionalOnly)
                    {
                        if (transtypeArgs.Destination == mandatoryOnly)
                        {
                            optionalToMandatoryOnly(transtypeArgs, transaction);
                        }
                        else
                        {
                            throw new NotImplementedException();
                        }
                    }
                    else if (transtypeArgs.Source == intKey)
                    {
                        if (transtypeArgs.Destination == stringKey)
                        {
                            intKeyToStringKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == rankKey)
                        {
                            intKeyToRankKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == autoIncrementKey)
                        {
                            intKeyToAutoIncrementKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == decimalKey)
                        {
                            intKeyToDecimalKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == dateTimeKey)
                        {
                            intKeyToDateTimeKey(transtypeArgs, transaction);
                        }
                        else
                        {
                            throw new NotImplementedException();
                        }
                    }
                    else if (transtypeArgs.Source == rankKey)
                    {
                        if (transtypeArgs.Destination == intKey)
                        {
                            rankKeyToIntKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == stringKey)
                        {
                            rankKeyToStringKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == autoIncrementKey)
                        {
                            rankKeyToAutoIncrementKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == decimalKey)
                        {
                            rankKeyToDecimalKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == dateTimeKey)
                        {
                            rankKeyToDateTimeKey(transtypeArgs, transaction);
                        }
                        else
                        {
                            throw new NotImplementedException();
                        }
                    }
                    else if (transtypeArgs.Source == stringKey)
                    {
                        if (transtypeArgs.Destination == intKey)
                        {
                            stringKeyToIntKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == rankKey)
                        {
                            stringKeyToRankKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == autoIncrementKey)
                        {
                            stringKeyToAutoIncrementKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == decimalKey)
                        {
                            stringKeyToDecimalKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == dateTimeKey)
                        {
                            stringKeyToDateTimeKey(transtypeArgs, transaction);
                        }
                        else
                        {
                            throw new NotImplementedException();
                        }
                    }
                    else if (transtypeArgs.Source == autoIncrementKey)
                    {
                        if (transtypeArgs.Destination == intKey)
                        {
                            autoIncrementKeyToIntKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == rankKey)
                        {
                            autoIncrementKeyToRankKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == stringKey)
                        {
                            autoIncrementKeyToStringKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == decimalKey)
                        {
                            autoIncrementKeyToDecimalKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == dateTimeKey)
                        {
                            autoIncrementKeyToDateTimeKey(transtypeArgs, transaction);
                        }
                        else
                        {
                            throw new NotImplementedException();
                        }
                    }
                    else if (transtypeArgs.Source == decimalKey)
                    {
                        if (transtypeArgs.Destination == intKey)
                        {
                            decimalKeyToIntKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == rankKey)
                        {
                            decimalKeyToRankKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == stringKey)
                        {
                            decimalKeyToStringKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == autoIncrementKey)
                        {
                            decimalKeyToAutoIncrementKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == dateTimeKey)
                        {
                            decimalKeyToDateTimeKey(transtypeArgs, transaction);
                        }
                        else
                        {
                            throw new NotImplementedException();
                        }
                    }
                    else if (transtypeArgs.Source == dateTimeKey)
                    {
                        if (transtypeArgs.Destination == intKey)
                        {
                            dateTimeKeyToIntKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == rankKey)
                        {
                            dateTimeKeyToRankKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == stringKey)
                        {
                            dateTimeKeyToStringKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == decimalKey)
                        {
                            dateTimeKeyToDecimalKey(transtypeArgs, transaction);
                        }
                        else if (transtypeArgs.Destination == autoIncrementKey)
                        {
                            dateTimeKeyToAutoIncrementKey(transtypeArgs, transaction);
                        }
                        else
                        {
                            throw new NotImplementedException();
                        }
                    }                    
                    else
                    {
                        // Only reachable with a source outside the constants, which the source
                        // combo never offers.
                        throw new NotImplementedException();
                    }

                    // Two constraint passes run before commit: the forced check gathers every
                    // broken link instance in the node set, and only the first one is thrown so
                    // the user sees a single readable application error. The transaction check
                    // then covers whatever the conversion itself left pending. If either throws,
                    // Commit is never reached and disposing the transaction drops all the kind
                    // changes made above.
                    List<nd.ApplicationErrorException> badLinkInstanceList = writableNodeSet.NodeSet.ForceCheckConstraints(transaction);
                    if (badLinkInstanceList.Count > 0)
                    {
                        // Throwing the first stored exception sends it to the
                        // ApplicationErrorException handler below, so the user sees its message at
                        // information level.
                        throw badLinkInstanceList[0];
                    }
                    transaction.CheckConstraints();
                    transaction.Commit();
				}
                // This is set only after a successful commit, so a failed or rejected conversion
                // does not rebuild the main views when the dialog closes. The flag is never reset,
                // so one success is enough to trigger the rebuild even if later attempts fail.
                doesGuiNeedRebuild = true;
				// Reported only after the commit and after the flag is set, so this message always
				// means the change was saved.
				busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                    ce.ProgressionInformationsEventArgs.Level.Information, i18nps.Properties.Resources.ArchitectTranstypingDone));
			}
			catch(nd.ApplicationErrorException exc)
			{
				// Application errors are expected rule violations. They are logged as admin info
				// and shown at information level, and the rebuild flag stays as it was.
				Norrizo.Tools.Common.Log.AdminInfo(exc);
				busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                    ce.ProgressionInformationsEventArgs.Level.Information, exc.Message));
			}
			catch(Exception exc)
			{
				// Anything else is logged as a code error and shown at CodeError level. This
				// includes NotImplementedException from the dispatch, cast failures and overflows
				// outside the per-value fallbacks.
				Norrizo.Tools.Common.Log.CodeError(exc);
				busyForm.ProgressReporter.ReportInfo(new ce.ProgressionInformationsEventArgs(
                    ce.ProgressionInformationsEventArgs.Level.CodeError, exc.Message));
			}
		}
		/// <summary>
		/// Runs on the UI thread and reads SelectedItem from all three combos. The button is only
		/// enabled when the node combo has an entry, and the destination combo has a selection
		/// whenever the source has pairs.
		/// </summary>
		private void buttonTranstype_Click(object sender, System.EventArgs e)
		{
			try
			{
                try
                {
                    // The dialog stays disabled while the busy form runs, so the selection cannot
                    // change under the running conversion. The finally block re-enables it even if
                    // the busy form throws.
                    Enabled = false;
                    // The title combines the node, source and destination text in the localized
                    // format. The busy form receives transtype_DoWork as its work and the
                    // TranstypeArgs as its argument.
                    busyForm = new bext.BackgroundBusyForm(this,
                           string.Format(Ralvivia.Internationalization.Properties.Resources.ArchitectTranstypingTitle,
                           comboBoxNode.SelectedItem.ToString(),
                           comboBoxSourceType.SelectedItem.ToString(),
                           comboBoxDestinationType.SelectedItem.ToString()),
                           Ralvivia.ClientMainForm.Properties.Resources.converter_16,
                           transtype_DoWork,
                           new TranstypeArgs((string)comboBoxSourceType.SelectedItem, (string)comboBoxDestinationType.SelectedItem, ((ComboBoxItem) comboBoxNode.SelectedItem).TypedRuleSetObject),
                           null,
                           confirmBeforeAbort: false,
                           hideAbortButton: false,
                           hideAsIconOnMinimize: false,
                           showProgressionBar: true,
                           confirmOnExit: bext.ConfirmOnExit.Always);
                    // ShowDialog blocks this handler until the busy form closes, so the finally
                    // block only runs after that.
                    busyForm.ShowDialog();
                }
                finally
                {
                    // The node list is rebuilt whether or not the conversion succeeded. After a
                    // successful conversion the selected node no longer has the source type, so a
                    // stale entry must not stay selectable. The rebuild also disables the button
                    // when no node of the source type is left.
                    refreshComboNodesContents();
                    // The dialog is re-enabled last, after the node list has been rebuilt, so the
                    // user never sees the stale list in an enabled dialog.
                    Enabled = true;
                }
			}
			catch (Exception exc)
			{
				// An exception from the title formatting, from the busy form or from the node
				// refresh in the finally block ends up here and is only logged.
				Norrizo.Tools.Common.Log.CodeError(exc);
			}
        }
        private void rebuildTreeViewAndGridControls()
        {
            // The tree and grid plugin may be absent, and the as-style null check covers that. A
            // direct cast of an unrelated plugin would throw and be logged by the caller.
            var node = pluginHost.GetPlugin(TreeViewAndGrid.TreeViewAndGridPlugin.PluginName);
            // GetPlugin returns the plugin registered under the tree and grid plugin's name, and
            // the result is cast to that plugin type.
            var typedNode = (TreeViewAndGrid.TreeViewAndGridPlugin)node;
            if (typedNode != null)
            {
                // Called at most once per close, and only after at least one successful
                // conversion.
                typedNode.Rebuild();
            }
        }


        /// <summary>
        /// The rebuild happens at close instead of after each conversion, so several conversions
        /// lead to a single rebuild. A rebuild failure is only logged, so the dialog can still
        /// close.
        /// </summary>
        private void TranstypeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Read on close. A conversion that succeeded and was followed by failed ones still
                // leaves it true.
                if (doesGuiNeedRebuild)
                {
                    rebuildTreeViewAndGridControls();
                }
            }
            catch (Exception exc)
            {
                Norrizo.Tools.Common.Log.CodeError(exc);
            }
        }

    }
}
