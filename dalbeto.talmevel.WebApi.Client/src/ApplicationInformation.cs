/*
 * Holds the calling application's identity values for the whole process in static fields, behind
 * plain get/set properties that accept any value, null included, with no validation or locking.
 */
using System;

namespace dalbeto.talmevel.WebApi.Client
{
	public static class ApplicationInformation
	{
		/// <summary>
		/// Identifiers read as the literal "&lt;unknown&gt;" until set, and only Language has a
		/// real default, "de".
		/// </summary>
		static string _developerId = "<unknown>";
		static string _applicationId = "<unknown>";
		static string _version = "<unknown>";
		static string _language = "de";
		static string _deviceId = "<unknown>";

		public static string DeveloperId 
		{
			get {
				return _developerId;
			}
			set {
				_developerId = value;
			}
		}

		public static string ApplicationId 
		{
			get {
				return _applicationId;
			}
			set {
				_applicationId = value;
			}
		}

		public static string Version 
		{
			get {
				return _version;
			}
			set {
				_version = value;
			}
		}

		public static string Language 
		{
			get {
				return _language;
			}
			set {
				_language = value;
			}
		}

		public static string DeviceId 
		{
			get {
				return _deviceId;
			}
			set {
				_deviceId = value;
			}
		}

	}
}
