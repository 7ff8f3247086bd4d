using System;

namespace Norrizo.Ralvivia.Multithreading
{
	/// <summary>
	/// Represents a cloneable resource that can be read and modified inside a transaction.
	/// </summary>
	[CLSCompliant(true)]
	public abstract class TransactionalResource
	{
		#region Fields
		/// <summary>
		/// The data source a transaction must share to use this resource.
		/// </summary>
		public readonly DataSource DataSource;
		private ResourceManager resourceManager = null;
		/// <summary>
		/// Time stamp of the last transaction whose content was committed; -1 until a first commit.
		/// </summary>
		private long committedTimeStamp = -1;
		#endregion
		#region Constructors
		public TransactionalResource(DataSource dataSource)
		{
			this.DataSource = dataSource;
		}
		#endregion
		#region Main properties & methods
		/// <summary>
		/// Checks if the constraints are respected, using the committed values.
		/// </summary>
		/// <exception cref="ConstraintsException"></exception>
		public abstract void CheckConstraintsAfterTransaction(BaseTransaction transaction);
		/// <summary>
		/// The inner value, that doesn't belong to any transaction.
		/// </summary>
		protected abstract ICloneable committedContent { get; set; }
		#endregion
		#region Outside transactions methods
		/// <summary>
		/// Gives acces to the managing obejct needed to be called each time the resource is used or modified by a transaction.
		/// </summary>
		internal ResourceManager GetResourceManager(LockManager lockManager)
		{
			// Created lazily on first use; the same manager is returned until
			// unregisterResourceManager clears it.
			ResourceManager manager = resourceManager;
			if(manager == null)
			{
				bool created = false;
				lock(this)
				{
					if(resourceManager == null)
					{
						resourceManager = new ResourceManager(this, lockManager);
						created = true;
					}
					manager = resourceManager;
				}
				// Registration happens outside the lock on this resource.
				if(created)
					lockManager.registerResourceManager(manager);
			}
			return manager;
		}
		internal void unregisterResourceManager(ResourceManager resourceManager)
		{
			lock(this)
			{
				this.resourceManager = null;
			}
		}
		#region Content management
		internal ICloneable GetCommittedContent()
		{
			return committedContent;
		}
		/// <summary>
		/// Also records the committing transaction's time stamp, which ResourceContent.Commit
		/// compares so that an older transaction never overwrites newer content.
		/// </summary>
		internal void SetCommittedContent(ICloneable newCommittedContent, BaseTransaction transaction)
		{
			committedContent = newCommittedContent;
			committedTimeStamp = transaction.TimeStamp;
		}
		internal long CommittedTimeStamp { get { return committedTimeStamp; } }
		#endregion
		#endregion
	}
}
