/*
 * Sealed exception type that carries only a message and an optional inner exception.
 */
using System;

namespace DeviceID {
	public sealed class DeviceIDException : Exception {
		public DeviceIDException() {}
		public DeviceIDException(string message) : base( message) {}
		public DeviceIDException(string message, Exception innerException) : base( message, innerException) {}
	}
}
