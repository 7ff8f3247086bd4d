/*
 * Combines an object identifier and an EventType into one value-type key.
 */
using System;

using Norrizo.Ralvivia.CommunicationData;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	public struct EventKey
	{
		public Object Id;
		public EventType Type;
		public EventKey(Object id, EventType type)
		{
			Id= id;
			Type= type;
		}
	}
}
