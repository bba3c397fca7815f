/*
 * Compile-time constants supplying fallback application configuration values, such as build
 * environment, brand, version strings and content directory.
 */
namespace Belsavel.Core.Initialization
{
	public static class AppConfigDefaults
	{
		/// <summary>
		/// Being const, these values are copied into referencing code at compile time, so changing
		/// one requires recompiling its callers.
		/// </summary>
		public const AppConfig.BuildEnvironment DEFAULT_ENVIRONMENT = AppConfig.BuildEnvironment.PROD;
		public const string DEFAULT_GAME_NAME = "hungrybabiesunity";
		public const AppConfig.Brand DEFAULT_GAME_BRAND = AppConfig.Brand.BELSAVEL_STUDIOS;
		public const string DEFAULT_VERSION = "1.6.2";
		public const string DEFAULT_CONTENT_VERSION = "1.0";
		public const string DEFAULT_CONTENT_DIRECTORY = "Assets/Resources/Content";
		public const int DEFAULT_POINTS = 0;
		public const int DEFAULT_APP_INDEX = 66;
	}
}
