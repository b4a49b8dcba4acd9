using System;

namespace Act4CASL.Shared
{
    /// <summary>
    /// One answer of the waiting list.
    /// </summary>
    public class APIResponse
    {
        public Guid guid { get; set; }
        public bool Accepted { get; set; }
        public DateTime DateSubmitted { get; set; }
    }

    /// <summary>
    /// The waiting list: the contacts that answered.
    /// </summary>
    public class Wrapper
    {
        public Guid[] RecordIDs { get; set; }
    }
}
