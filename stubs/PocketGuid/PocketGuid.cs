// Stand-in for the PocketGuid library, which made new GUIDs on .NET CF; here the framework's do.
using System;

namespace PocketGuid
{
    public static class PocketGuid
    {
        public static Guid NewGuid() => Guid.NewGuid();
    }
}
