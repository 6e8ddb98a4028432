/*
 * Loads and saves the list of cloud service entries as a protocol buffers message in cs.dat inside
 * the data store's scan-to-cloud directory. Load and save share one semaphore so they never run
 * over the file at the same time, and both pass the refresh and access tokens through a resolved
 * encryption service. Load returns one entry per supported cloud type, in supported-type order,
 * with empty entries for gaps, and falls back to that list when the file is missing or unreadable.
 * Load and save log failures instead of throwing them.
 */
using Google.ProtocolBuffers;
using Elravo.Common.Descriptor.Cloud;
using Elravo.Common.Error;
using Elravo.Common.Log;
using MvvmCross.Platform;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Services.Cloud
{
	/// <summary>
	/// クラウドサービス設定データ操作を提供するサービスクラスです。
	/// </summary>
	internal static class CloudSettingService
	{
		/// <summary>
		/// A count of one makes this an async lock shared by LoadCloudSetting and SaveCloudSetting;
		/// each releases it in its finally block.
		/// </summary>
		private static readonly SemaphoreSlim semaphore = new SemaphoreSlim( 1, 1 );
		private static readonly string SETTING_FILENAME = "cs.dat";

		internal class Log
		{
			/// <summary>
			/// Wraps the exception with the given code and writes it as an exception-error log
			/// entry.
			/// </summary>
			public static async Task Exception( Exception e, ElravoCoreErrorCode errorCode )
			{
				var info = new ElravoErrorInfo( new ElravoCoreException( e, errorCode ) );
				await global::Elravo.Common.Log.LogOutput.LogWriteAsync( LogOutput.Event.ExceptionError, null, errorInfo: info ).ConfigureAwait( false );
			}
		}

		private static IFileService _fileService = null;
		private static IFileService FileService
		{
			get
			{
				// Resolved on first use and cached for later calls.
				return _fileService ?? (_fileService = Mvx.Resolve<IFileService>());
			}
		}

		/// <summary>
		/// 設定を読み込みます。
		/// </summary>
		/// <returns>設定データ</returns>
		public static async Task<List<ValueObjects.CloudServiceInfo>> LoadCloudSetting()
		{
			await semaphore.WaitAsync().ConfigureAwait( false );
			try
			{
				try
				{
					// A missing file is not an error: the caller gets one empty entry per
					// supported type.
					if ( !SettingFileExists() )
					{
						return GetValidatedServiceInfo();
					}
					var encrypt = Mvx.Resolve<ICloudSettingEncryptService>();
					var results = new List<ValueObjects.CloudServiceInfo>();
					using ( Stream stream = GetSettingFileStream( FileOpenMode.Open ) )
					{
						var setting = CloudServiceSetting.ParseFrom( stream );
						foreach ( var info in setting.ServiceInfosList )
						{
							// An entry whose refresh or access token comes back null is skipped,
							// so its type later reappears as an empty entry.
							var refreshToken = encrypt.DecryptOrLoad( info.ServiceType, TokenType.Refresh, info.Data );
							if ( refreshToken == null )
							{
								continue;
							}
							var accessToken = encrypt.DecryptOrLoad( info.ServiceType, TokenType.Access, info.Binary );
							if ( accessToken == null )
							{
								continue;
							}

							results.Add( new ValueObjects.CloudServiceInfo
							{
								RefreshToken = refreshToken,
								AccessToken = accessToken,
								DisplayName = info.DisplayName,
								Type = info.ServiceType,
	                            IsSignIn = info.IsSignin,
	                            LoginUrl = info.LoginUrl,
	                        } );
						}
						// Reorders by supported type and drops unsupported types; e.g. a file
						// holding only type B with supported types A and B gives an empty A
						// followed by the stored B.
						results = GetValidatedServiceInfo( results );
						return results;
					}
				}
				catch ( Exception e )
				{
					// After logging, control falls through so an unreadable file still yields the
					// default list.
					await Log.Exception( e, ElravoCoreErrorCode.AbendException );
				}
				return GetValidatedServiceInfo();
			}
			finally
			{
				semaphore.Release();
			}
		}

		//サービスタイプの不足情報の追加とソートのためのメソッドです。
		private static List<ValueObjects.CloudServiceInfo> GetValidatedServiceInfo( List<ValueObjects.CloudServiceInfo> infos = null )
		{
			var results = new List<ValueObjects.CloudServiceInfo>();
			var supportCloudTypes = Mvx.Resolve<ICloudTypeService>().GetSupportedCloudTypes();
			foreach ( var supportCloudType in supportCloudTypes )
			{
				// With duplicate entries for one type the first wins; with infos null every entry
				// is new and carries only its Type.
				ValueObjects.CloudServiceInfo current = infos?.FirstOrDefault( info => info.Type == supportCloudType );
				results.Add( current ?? new ValueObjects.CloudServiceInfo { Type = supportCloudType } );
			}
			return results;
		}

		/// <summary>
		/// 設定を書き込みます
		/// </summary>
		/// <param name="infos">クラウドサービスの情報</param>
		public static async Task<bool> SaveCloudSetting( List<ValueObjects.CloudServiceInfo> infos )
		{
			await semaphore.WaitAsync().ConfigureAwait( false );
			try
			{
				try
				{
					var encrypt = Mvx.Resolve<ICloudSettingEncryptService>();
					var setting = CloudServiceSetting.CreateBuilder();

					foreach ( var info in infos )
					{
						var dataString = encrypt.EncryptOrSave( info.Type, TokenType.Refresh, info.RefreshToken );
						// Returning false here leaves the file untouched, since it is opened only
						// after every entry has been encrypted.
						if ( dataString == null )
						{
							return false;
						}
						var binaryString = encrypt.EncryptOrSave( info.Type, TokenType.Access, info.AccessToken );
						if ( binaryString == null )
						{
							return false;
						}
						var csinfo = CloudServiceInfo.CreateBuilder()
														.SetServiceType( info.Type )
														.SetDisplayName( info.DisplayName )
														.SetData( dataString )
														.SetBinary( binaryString )
														.SetIsSignin(info.IsSignIn)
	                                                    .SetLoginUrl(info.LoginUrl)
	                                                    .Build();
						setting.AddServiceInfos( csinfo );
					}
					// The whole list is written as one message, so an empty infos list writes a
					// setting with no entries.
					using ( Stream fs = GetSettingFileStream( FileOpenMode.Create ) )
					{
						setting.Build().WriteTo( fs );
					}
					return true;
				}
				catch ( Exception e )
				{
					await Log.Exception( e, ElravoCoreErrorCode.AbendException );
				}
				return false;
			}
			finally
			{
				semaphore.Release();
			}
		}

        /// <summary>
        /// cloud連携設定を取得
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
		public static CloudServiceInfo GetSingleServiceInfo( ValueObjects.CloudServiceInfo info )
		{
			// Builds the stored form of one entry the same way SaveCloudSetting does, but without
			// the semaphore or file access; it returns null if either token fails to encrypt and
			// does not catch exceptions.
			var encrypt = Mvx.Resolve<ICloudSettingEncryptService>();
			var setting = CloudServiceSetting.CreateBuilder();
			var dataString = encrypt.EncryptOrSave( info.Type, TokenType.Refresh, info.RefreshToken );
			if ( dataString == null )
			{
				return null;
			}
			var binaryString = encrypt.EncryptOrSave( info.Type, TokenType.Access, info.AccessToken );
			if ( binaryString == null )
			{
				return null;
			}
			return
				CloudServiceInfo.CreateBuilder()
					.SetServiceType( info.Type )
					.SetDisplayName( info.DisplayName )
					.SetData( dataString )
					.SetBinary( binaryString )
					.SetIsSignin( info.IsSignIn )
                    .SetLoginUrl( info.LoginUrl )
					.Build();
		}

		/// <summary>
		/// 設定ファイルのパスを返す
		/// </summary>
		/// <returns>設定ファイルのパス</returns>
		private static string GetSettingFilePath()
		{
			// The directory is resolved again on each call rather than cached.
			return System.IO.Path.Combine( Mvx.Resolve<IDataStoreService>().GetScanToCloudSettingDirectory().Path, SETTING_FILENAME );
		}

		/// <summary>
		/// 設定ファイルが存在するか
		/// </summary>
		private static bool SettingFileExists() => FileService.FileExists( GetSettingFilePath());

		/// <summary>
		/// 設定ファイルのストリームを取得する
		/// </summary>
		/// <returns>設定ファイルのストリーム</returns>
		private static Stream GetSettingFileStream( FileOpenMode openMode ) => FileService.GetFileStream( GetSettingFilePath(), openMode);
	}
}
