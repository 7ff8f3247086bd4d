/*
 * Gives the rule set's DateTimeTreeKindAccuracy entries as typed objects and their node-tree
 * events as typed events. Six properties fetch the Year through Second entries by name from
 * typedRuleSet on first read and keep the result in a private field. The events follow one
 * pattern: each accessor wraps the subscriber's handler in a convertor struct and attaches its
 * Perform method to an event on typedRuleSet.Structure. Whole-entry and name events use the
 * DateTimeTreeKindAccuracy source, and field updates use the __Description or __Rank sources. When
 * fired, Perform builds a DateTimeTreeKindAccuracy through DateTimeTreeKindAccuracy.New and calls
 * the handler with an EventContextArgs.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	using Norrizo.Ralvivia.Expression;
	using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;
	
	public class DateTimeTreeKindAccuracyGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Source of both the named lookups and the Structure event sources. It is set once by the
		/// constructor and read by every property and event accessor.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		/// <summary>
		/// Lazily filled caches for the six named accuracies. Each stays null until its property
		/// first gets a non-null lookup result.
		/// </summary>
		private DateTimeTreeKindAccuracy _Year;
		private DateTimeTreeKindAccuracy _Month;
		private DateTimeTreeKindAccuracy _Day;
		private DateTimeTreeKindAccuracy _Hour;
		private DateTimeTreeKindAccuracy _Minute;
		private DateTimeTreeKindAccuracy _Second;
		
	    public DateTimeTreeKindAccuracy Year 
		{
			get
			{
				// Both sides are compared as __TypedRuleSetObject, so the equality of that type
				// decides whether the cache is empty, not any == declared on
				// DateTimeTreeKindAccuracy.
				if((__TypedRuleSetObject)_Year == (__TypedRuleSetObject)null)
				{
					// Looks up by the literal name "Year". If the lookup gives null, the field
					// stays empty and the next read runs the lookup again.
					_Year = typedRuleSet.DateTimeTreeKindAccuracy("Year");
				}
				return _Year;
			}
		}			
	    /// <summary>
	    /// Same lazy pattern as Year, keyed by "Month". Each of the six caches is filled on its
	    /// own, so reading Month loads no other entry.
	    /// </summary>
	    public DateTimeTreeKindAccuracy Month 
		{
			get
			{
				if((__TypedRuleSetObject)_Month == (__TypedRuleSetObject)null)
				{
					_Month = typedRuleSet.DateTimeTreeKindAccuracy("Month");
				}
				return _Month;
			}
		}			
	    /// <summary>
	    /// Same pattern keyed by "Day".
	    /// </summary>
	    public DateTimeTreeKindAccuracy Day 
		{
			get
			{
				if((__TypedRuleSetObject)_Day == (__TypedRuleSetObject)null)
				{
					_Day = typedRuleSet.DateTimeTreeKindAccuracy("Day");
				}
				return _Day;
			}
		}			
	    /// <summary>
	    /// Same pattern keyed by "Hour".
	    /// </summary>
	    public DateTimeTreeKindAccuracy Hour 
		{
			get
			{
				if((__TypedRuleSetObject)_Hour == (__TypedRuleSetObject)null)
				{
					_Hour = typedRuleSet.DateTimeTreeKindAccuracy("Hour");
				}
				return _Hour;
			}
		}			
	    /// <summary>
	    /// Same pattern keyed by "Minute".
	    /// </summary>
	    public DateTimeTreeKindAccuracy Minute 
		{
			get
			{
				if((__TypedRuleSetObject)_Minute == (__TypedRuleSetObject)null)
				{
					_Minute = typedRuleSet.DateTimeTreeKindAccuracy("Minute");
				}
				return _Minute;
			}
		}			
	    /// <summary>
	    /// Last of the six, keyed by "Second". Only these six names have cached properties here.
	    /// </summary>
	    public DateTimeTreeKindAccuracy Second 
		{
			get
			{
				if((__TypedRuleSetObject)_Second == (__TypedRuleSetObject)null)
				{
					_Second = typedRuleSet.DateTimeTreeKindAccuracy("Second");
				}
				return _Second;
			}
		}			
		/// <summary>
		/// Stores the rule set only. No lookup or subscription happens until a property or event
		/// accessor is used.
		/// </summary>
		public DateTimeTreeKindAccuracyGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Subscriber handler shape: the affected entry as a DateTimeTreeKindAccuracy plus
		/// EventContextArgs tied to this rule set.
		/// </summary>
		public delegate void EventDelegate(DateTimeTreeKindAccuracy dateTimeTreeKindAccuracy, EventContextArgs advancedDetails);
		/// <summary>
		/// Variant that also receives the raw event's Parameters array as passed in.
		/// </summary>
		public delegate void EventWithParametersDelegate(DateTimeTreeKindAccuracy dateTimeTreeKindAccuracy, string[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Struct adapter binding a handler to the rule set. Its Perform matches the untyped
		/// node-set callback signature, so it can be attached to any of the three node action
		/// delegate types.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
            /// <summary>
            /// The cast throws InvalidCastException when the reported node is not a
            /// WritableNodeSet.TreeNode. The wrapped object and the EventContextArgs are built anew
            /// on every firing.
            /// </summary>
            public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
			{
				function(DateTimeTreeKindAccuracy.New(typedRuleSet, (WritableNodeSet.TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Counterpart of _EventConvertor for EventWithParametersDelegate.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
            /// <summary>
            /// Adds args.Parameters to the call, passed on exactly as received.
            /// </summary>
            public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
			{
				function(DateTimeTreeKindAccuracy.New(typedRuleSet, (WritableNodeSet.TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Whole-entry events attach to typedRuleSet.Structure.DateTimeTreeKindAccuracy, and each
		/// add or remove wraps value in a new convertor.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.DateTimeTreeKindAccuracy.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.DateTimeTreeKindAccuracy.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
			
		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.DateTimeTreeKindAccuracy.BeforeDelete += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.DateTimeTreeKindAccuracy.BeforeDelete -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}

		/// <summary>
		/// Name updates map to key-change events: BeforeKeyChange here, and OnKeyChange and
		/// JustAfterKeyChange for the After and JustAfter forms.
		/// </summary>
		public event EventDelegate BeforeUpdateName
		{
			add { typedRuleSet.Structure.DateTimeTreeKindAccuracy.BeforeKeyChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.DateTimeTreeKindAccuracy.BeforeKeyChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
		
		/// <summary>
		/// Description updates come from a separate source, DateTimeTreeKindAccuracy__Description,
		/// through its plain BeforeChange event. The handler still receives
		/// DateTimeTreeKindAccuracy.New, built from whatever node that source reports.
		/// </summary>
		public event EventDelegate BeforeUpdateDescription
		{
			add { typedRuleSet.Structure.DateTimeTreeKindAccuracy__Description.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.DateTimeTreeKindAccuracy__Description.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
		
		/// <summary>
		/// Rank updates work the same way through the DateTimeTreeKindAccuracy__Rank source.
		/// </summary>
		public event EventDelegate BeforeUpdateRank
		{
			add { typedRuleSet.Structure.DateTimeTreeKindAccuracy__Rank.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.DateTimeTreeKindAccuracy__Rank.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
		
		/// <summary>
		/// After events take AfterNodeActionDelegate. The whole-entry After forms are AfterChange,
		/// AfterInsert, AfterDelete and OnKeyChange.
		/// </summary>
		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.DateTimeTreeKindAccuracy.AfterChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.DateTimeTreeKindAccuracy.AfterChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
		
		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.DateTimeTreeKindAccuracy.AfterInsert += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.DateTimeTreeKindAccuracy.AfterInsert -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
			
		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.DateTimeTreeKindAccuracy.AfterDelete += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.DateTimeTreeKindAccuracy.AfterDelete -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}

		/// <summary>
		/// The After name event uses OnKeyChange, while the Before and JustAfter forms use the
		/// BeforeKeyChange and JustAfterKeyChange sources.
		/// </summary>
		public event EventDelegate AfterUpdateName
		{
			add { typedRuleSet.Structure.DateTimeTreeKindAccuracy.OnKeyChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.DateTimeTreeKindAccuracy.OnKeyChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
		
		/// <summary>
		/// For the field sources the After form is OnChange, not AfterChange as it is for the whole
		/// entry above.
		/// </summary>
		public event EventDelegate AfterUpdateDescription
		{
			add { typedRuleSet.Structure.DateTimeTreeKindAccuracy__Description.OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.DateTimeTreeKindAccuracy__Description.OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
		
		/// <summary>
		/// Rank counterpart of AfterUpdateDescription, using OnChange on
		/// DateTimeTreeKindAccuracy__Rank.
		/// </summary>
		public event EventDelegate AfterUpdateRank
		{
			add { typedRuleSet.Structure.DateTimeTreeKindAccuracy__Rank.OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.DateTimeTreeKindAccuracy__Rank.OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
		

		/// <summary>
		/// JustAfter events use JustAfterNodeActionDelegate on separate JustAfter sources, apart
		/// from the After and On events.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.DateTimeTreeKindAccuracy.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.DateTimeTreeKindAccuracy.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
		
		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.DateTimeTreeKindAccuracy.JustAfterInsert += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.DateTimeTreeKindAccuracy.JustAfterInsert -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
			
		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.DateTimeTreeKindAccuracy.JustAfterDelete += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.DateTimeTreeKindAccuracy.JustAfterDelete -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
		
		public event EventDelegate JustAfterUpdateName
		{
			add { typedRuleSet.Structure.DateTimeTreeKindAccuracy.JustAfterKeyChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.DateTimeTreeKindAccuracy.JustAfterKeyChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
		
		/// <summary>
		/// The field sources expose their JustAfter form as JustAfterChange. The same convertor
		/// wraps the handler, as it does for every other event in this class.
		/// </summary>
		public event EventDelegate JustAfterUpdateDescription
		{
			add { typedRuleSet.Structure.DateTimeTreeKindAccuracy__Description.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.DateTimeTreeKindAccuracy__Description.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
		
		/// <summary>
		/// Rank counterpart of JustAfterUpdateDescription, attached to
		/// DateTimeTreeKindAccuracy__Rank.JustAfterChange.
		/// </summary>
		public event EventDelegate JustAfterUpdateRank
		{
			add { typedRuleSet.Structure.DateTimeTreeKindAccuracy__Rank.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.DateTimeTreeKindAccuracy__Rank.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
		
	}
}
