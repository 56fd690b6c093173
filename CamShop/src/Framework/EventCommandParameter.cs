using System;

namespace LanleVel.MVVM.Framework
{
    /// <summary>
    /// What an event hands to its command: the sender it is about and the event's arguments.
    /// </summary>
    public class EventCommandParameter
    {
        public object Parameter { get; set; }

        public EventArgs EventArgs { get; set; }
    }
}
