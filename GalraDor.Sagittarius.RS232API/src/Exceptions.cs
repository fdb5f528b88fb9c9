/*
 * Defines exception types grouped by COM port communication, background jobs and device
 * programming. Most carry nothing beyond the base exception message. A few also hold the network
 * device number involved, or a pair of system codes.
 */
using System;

namespace GalraDor.Sagittarius.RS232API {
	// COM port related exceptions
	public class InvalidCOMPortException : Exception {
		public InvalidCOMPortException() {
		}
	}

	public class NoAnswerException : Exception {
		public NoAnswerException() {
		}
	}

	public class NoRemoteAnswerException : Exception {
		/// <summary>
		/// Only the constructor sets this, so the device number is fixed once the exception is
		/// created.
		/// </summary>
		public byte NetworkDeviceNumber {
			get;
			private set;
		}

		public NoRemoteAnswerException(byte networkDeviceNumber) {
			NetworkDeviceNumber = networkDeviceNumber;
		}
	}

	public class InvalidAnswerException : Exception {
		public InvalidAnswerException() {
		}

		public InvalidAnswerException(string message) : base(message) { }
	}

	public class NetworkDeviceNotProgrammedException : Exception {
		public NetworkDeviceNotProgrammedException(string message) : base(message) { }
	}

	// Background jobs related exceptions
	public class JobCanceledException : Exception {
		public JobCanceledException() {
		}

	}

	public class BackgroundWorkerAlreadyRunningException : Exception {
		public BackgroundWorkerAlreadyRunningException() {
		}
	}

	// Device programming related exceptions
	public class DeviceIsNotProgrammedException : Exception {
		public DeviceIsNotProgrammedException() {
		}
	}

	public class ExpanderMemoryReadException : Exception {
		/// <summary>
		/// This device number has a public setter and no constructor argument, unlike
		/// NoRemoteAnswerException. It stays 0 unless whoever creates the exception assigns it.
		/// </summary>
		public byte NetworkDeviceNumber { get; set; }
		public ExpanderMemoryReadException() {
		}
	}

	public class LocalMemoryWriteErrorException : Exception {
		public LocalMemoryWriteErrorException() {
		}
	}

	public class NotConnectedToAProtecTranslatorException : Exception {
		public NotConnectedToAProtecTranslatorException() {
		}
	}

	public class RemoteMemoryWriteErrorException : Exception {
		public RemoteMemoryWriteErrorException() {
		}
	}

	public class TranlatorMemoryReadException : Exception {
		public TranlatorMemoryReadException() {
		}
	}

	public class WrongSystemException : Exception {
		/// <summary>
		/// Both codes default to 0 until assigned through their public setters.
		/// </summary>
		public ushort CorrectSystemCode { get; set; }
		public ushort WrongSystemCode { get; set; }
		public WrongSystemException() {
		}
	}
}
