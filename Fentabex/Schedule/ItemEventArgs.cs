/*
 * Carries the Item that an item-related event refers to.
 */
using System;

namespace Fentabex.Schedule
{
	public class ItemEventArgs : EventArgs
	{
		public Item Item
		{
			get;
			private set;
		}

		public ItemEventArgs(Item item)
		{
			Item = item;
		}
	}
}
