// Stand-in for Microsoft.AppCenter (+ .Analytics, .Crashes), the crash-reporting service: nothing is sent
// anywhere; once started, a tracked error is written to the trace listeners.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.AppCenter
{
	public static class AppCenter
	{
		internal static bool Started;

		public static void Start(string appSecret, params Type[] services) { Started = true; }
	}
}

namespace Microsoft.AppCenter.Analytics
{
	public class Analytics { }
}

namespace Microsoft.AppCenter.Crashes
{
	public class Crashes
	{
		public static void TrackError(Exception exception, IDictionary<string, string> properties = null, params ErrorAttachmentLog[] attachments)
		{
			if (AppCenter.Started)
				Trace.TraceError("AppCenter stand-in, error not sent: " + exception);
		}
	}

	public class ErrorAttachmentLog
	{
		byte[] _data;
		string _fileName, _contentType;

		public static ErrorAttachmentLog AttachmentWithBinary(byte[] data, string fileName, string contentType)
		{
			return new ErrorAttachmentLog { _data = data, _fileName = fileName, _contentType = contentType };
		}
	}
}
