/*
 * Shows the alarm through DialogAlarmForm.NotifyAlarm after naming its thread.
 */
using Common.Util;

namespace Fentabex.Alarm
{
	class DialogAlarm : AlarmTaskBase
	{
		public override void Notify(object o)
		{
			ThreadUtil.MarkThread("DialogAlarm.Notify");
			Fentabex.Alarm.Control.DialogAlarmForm.NotifyAlarm(this);
		}
	}
}
