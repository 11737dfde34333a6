// Part of the stand-in for Outlook's interop assembly (Outlook is not on these machines): a changed or
// deleted occurrence of a series.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// An exception of a recurrence pattern: the original start, whether it was deleted, and the
    /// changed occurrence.
    /// </summary>
    internal sealed class StandInException : Exception
    {
        private readonly StandInAppointment item;

        internal StandInException(DateTime originalDate, bool deleted, StandInAppointment item)
        {
            OriginalDate = originalDate;
            Deleted = deleted;
            this.item = item;
        }

        public DateTime OriginalDate { get; private set; }

        public bool Deleted { get; private set; }

        public AppointmentItem AppointmentItem
        {
            get
            {
                if (Deleted)
                {
                    throw new COMException("The occurrence was deleted.");
                }
                return item;
            }
        }
    }
}
