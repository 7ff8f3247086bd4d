/*
 * Pairs a request status with a failure text for the result of a GetRequestResult call.
 */
#region Using Directives.
using System;
#endregion Using Directives.

namespace Norrizo.Ralvivia.Communication
{
	/// <summary>
	/// Holds a RequestResult, as returned in a GetRequestResult.
	/// </summary>
	[Serializable]
	public struct RequestResult
	{
		/// <summary>
		/// Status of the GetRequestResult
		/// </summary>
		public RequestStatus Status;
		/// <summary>
		/// Error occurring duirng the GetRequestResult (if Status = RequestStatus.Error).
		/// </summary>
		public string FailedReason;

		/// <summary>
		/// Without a reason, FailedReason becomes an empty string; only default(RequestResult)
		/// leaves it null.
		/// </summary>
		public RequestResult(RequestStatus status) : this(status, @"")
		{
		}

		public RequestResult(RequestStatus status, string failedReason)
		{
			this.Status = status;
			this.FailedReason = failedReason;
		}
	}
}
