/*
 * Converts objects of a data-contract reference type to and from JSON, either as plain UTF-8 text
 * or as protected byte payloads stored through LauncherNative in local files or remote storage.
 * Saving serializes to JSON, runs SignData and then EncodeBuffer, and writes the result under a
 * key. Loading checks existence and size, reads a buffer of that size, runs DecodeBuffer and
 * parses the output. All members are static and share no state.
 */
using System.Linq;
using System.Text;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Runtime.Serialization;

namespace App
{
	public class JsonStore<T> where T : class
	{
		/// <summary>
		/// デシリアライズ
		/// </summary>
		/// <param name="json"></param>
		/// <returns></returns>
		public static T Deserialize(string json)
		{
			// Null or empty text returns null before any serializer is built.
			if (string.IsNullOrEmpty(json))
			{
				return null;
			}

			DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(T));

			if (null == dataContractJsonSerializer)
			{
				return null;
			}

			// 書き込み用のメモリストリームを作成
			MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(json));

			if (null == memoryStream)
			{
				return null;
			}

			try
			{
				// Malformed JSON throws SerializationException, which becomes null here; other
				// exceptions propagate to the caller.
				return (T)(dataContractJsonSerializer.ReadObject(memoryStream));
			}
			catch (SerializationException)
			{
				return default(T);
			}
		}

		/// <summary>
		/// シリアライズ
		/// </summary>
		/// <param name="t"></param>
		/// <returns></returns>
		public static string Serialize(T t)
		{
			DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(T));

			if (null == dataContractJsonSerializer)
			{
				return "";
			}

			// 書き込み用のメモリストリームを作成
			MemoryStream memoryStream = new MemoryStream();

			if (null == memoryStream)
			{
				return "";
			}

			dataContractJsonSerializer.WriteObject(memoryStream, t);

			// Nothing is signed or encoded here, so this text pairs with the string Deserialize,
			// not with the file or remote loaders.
			return Encoding.UTF8.GetString(memoryStream.ToArray());
		}

		/// <summary>
		/// ファイルよりデシリアライズ
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public static T LoadFromFile(string key)
		{
			if (!LauncherNative.IsFileExist(key))
			{
				return null;
			}

			uint fileSize = LauncherNative.GetFileSize(key);
			// The size is unsigned, so this check rejects only a zero size.
			if (fileSize <= 0)
			{
				return null;
			}

			byte[] bytes = new byte[fileSize];
			// ReadFile gets the buffer by ref and may replace it; whatever it leaves in bytes is
			// what gets decoded.
			bool hasData = LauncherNative.ReadFile(key, ref bytes);
			if (!hasData)
			{
				return null;
			}

			return Deserialize(bytes);
		}

		/// <summary>
		/// リモートストレージよりデシリアライズ
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public static T LoadFromRemoteStorage(string key)
		{
			if (!LauncherNative.RemoteStorageFileExists(key))
			{
				return null;
			}

			int fileSize = LauncherNative.RemoteStorageFileSize(key);
			if (fileSize <= 0)
			{
				return null;
			}

			byte[] bytes = new byte[fileSize];
			int length = LauncherNative.RemoteStorageReadFile(key, ref bytes);
			// Only a negative count means failure; the full fileSize buffer is decoded regardless
			// of the count.
			if (length < 0)
			{
				return null;
			}

			return Deserialize(bytes);
		}

		/// <summary>
		/// Both loaders share this method. There is no catch here, unlike the string overload, so a
		/// SerializationException from content that will not parse reaches the caller of
		/// LoadFromFile or LoadFromRemoteStorage.
		/// </summary>
		private static T Deserialize(byte[] bytes)
		{
			// 復号
			bytes = LauncherNative.DecodeBuffer(bytes, true);
			if (null == bytes)
			{
				return null;
			}

			DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(T));

			if (null == dataContractJsonSerializer)
			{
				return null;
			}

			// 書き込み用のメモリストリームを作成
			MemoryStream memoryStream = new MemoryStream(bytes);

			if (null == memoryStream)
			{
				return null;
			}

			return (T)(dataContractJsonSerializer.ReadObject(memoryStream));
		}

		/// <summary>
		/// DataContractをファイルにシリアライズ
		/// </summary>
		/// <param name="key"></param>
		/// <param name="dataContract"></param>
		/// <returns></returns>
		public static bool SaveToFile(string key, T dataContract)
		{
			byte[] bytes = SerializeToBytes(dataContract);

			// The && short-circuits, so a null payload skips the write and returns false.
			return null != bytes && LauncherNative.WriteFile(key, bytes);
		}

		/// <summary>
		/// DataContractをリモートストレージにシリアライズ
		/// </summary>
		/// <param name="key"></param>
		/// <param name="dataContract"></param>
		/// <returns></returns>
		public static bool SaveToRemoteStorage(string key, T dataContract)
		{
			byte[] bytes = SerializeToBytes(dataContract);

			// Any non-negative result, zero included, counts as success.
			return null != bytes && (0 <= LauncherNative.RemoteStorageWriteFile(key, bytes));
		}

		/// <summary>
		/// DataContractをバイト列にシリアライズ
		/// 署名して暗号化している
		/// </summary>
		/// <param name="dataContract"></param>
		/// <returns></returns>
		private static byte[] SerializeToBytes(T dataContract)
		{
			DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(T));
			if (null == dataContractJsonSerializer)
			{
				return null;
			}

			// 書き込み用のメモリストリームを作成
			MemoryStream memoryStream = new MemoryStream();

			if (null == memoryStream)
			{
				return null;
			}

			dataContractJsonSerializer.WriteObject(memoryStream, dataContract);

			// Signing comes before encoding, and Deserialize(byte[]) only runs DecodeBuffer and
			// parses its output, so the two sides must change together.
			return LauncherNative.EncodeBuffer(LauncherNative.SignData(memoryStream.ToArray()));
		}

		/// <summary>
		/// Load and Save use local files only; the remote storage paths are reached only through
		/// LoadFromRemoteStorage and SaveToRemoteStorage.
		/// </summary>
		public static T Load(string key)
		{
			return LoadFromFile(key);
		}

		public static bool Save(string key, T json)
		{
			return SaveToFile(key, json);
		}
	}
}
