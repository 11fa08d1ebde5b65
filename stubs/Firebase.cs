// Stand-in for Firebase Analytics (Firebase, Firebase.Analytics): LogEvent prints the event and keeps
// it in Events, for the tests to read.
using System;
using System.Collections.Generic;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static readonly List<string> Events = new List<string>();

        public static void LogEvent(string name)
        {
            Events.Add(name);
            Console.WriteLine("analytics: " + name);
        }
    }
}
