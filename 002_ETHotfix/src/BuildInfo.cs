/*
 * Exposes the build settings as string constants and reads the assembly's module version GUID at
 * runtime.
 */
#pragma warning disable CS1591

using System;

namespace ETHotfix
{
	public static class BuildInfo
	{
		public const string Configuration = "Release";
		public const string TargetFramework = "net6.0";
		public const string DefineConstants = "SERVER;ENABLE_DBLOG;ENABLE_DASYSTEM;LOCAL_DEVELOP;CHANNEL_JP;CULTURE_JP;TRACE;RELEASE";

		public static Guid GetVersionId()
		{
			return typeof(BuildInfo).Assembly.ManifestModule.ModuleVersionId;
		}
	}
}
