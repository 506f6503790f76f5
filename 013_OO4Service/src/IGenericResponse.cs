/*
 * Common response shape: an error message text and an integer state.
 */
using System;
using System.Xml.Serialization;

namespace OO4Service
{
    public interface IGenericResponse
    {
        String ErrorMessage { get; set; }
        Int32 State { get; set; }
    }

}
