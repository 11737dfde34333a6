/*
 * Shows the alarm through FullScreenForm.NotifyAlarm after naming its thread.
 */
using Common.Util;

namespace Fentabex.Alarm
{
	class FullScreenAlarm : AlarmTaskBase
	{
		public override void Notify(object o)
		{
			ThreadUtil.MarkThread("FullScreenAlarm.Notify");
			Fentabex.Alarm.Control.FullScreenForm.NotifyAlarm(this);
		}
	}
}
