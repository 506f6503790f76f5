/*
 * Exception type with no members of its own, used for cancellation.
 */
using System;

namespace NorriNia
{
    public class CancelException : System.Exception
    {
    }
}
