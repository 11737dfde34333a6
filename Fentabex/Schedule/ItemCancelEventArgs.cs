/*
 * Carries an Item for an event whose handlers can set Cancel to stop the action.
 */
using System.ComponentModel;

namespace Fentabex.Schedule
{
	public class ItemCancelEventArgs : CancelEventArgs
	{
		public Item Item
		{
			get;
			private set;
		}

		public ItemCancelEventArgs(Item item)
		{
			Item = item;
		}
	}
}
