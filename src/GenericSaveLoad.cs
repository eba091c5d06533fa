/*
 * Saves objects or text to files as encoded UTF-8, serializing objects to JSON with FullSerializer
 * first, and loads them back by decoding, parsing the JSON and deserializing it.
 */
using UnityEngine;
using FullSerializer;

public static class GenericSaveLoad {

	public static void SaveObjectToFile<T> (T data, string fileName) {
		// A null object writes nothing, so any existing file stays as it was.
		if(data != null) {
			fsData ConvertedData;

			FileUtilities.JSONSerializer.TrySerialize(data, out ConvertedData);

			string jsonString = ConvertedData.ToString();

			string encodedData = FileUtilities.EncodeData(jsonString);

			FileUtilities.SaveFile(System.Text.Encoding.UTF8.GetBytes(encodedData), fileName, false);
		}
	}

	public static void SaveTextToFile(string data, string fileName) {
		if(data != null) {

			string encodedData = FileUtilities.EncodeData(data);

			FileUtilities.SaveFile(System.Text.Encoding.UTF8.GetBytes(encodedData), fileName, false);
		}
	}

	public static string LoadTextFromFile(string fileName) {
		
		string result = string.Empty;

		byte[] dataBytes = FileUtilities.LoadFile (fileName, false);

		// When LoadFile returns null, the result is an empty string.
		if(dataBytes == null) {
			
			result = string.Empty;

		} else {

			string rawSaveData = System.Text.Encoding.UTF8.GetString(dataBytes);

			string decodedSaveData = FileUtilities.DecodeData(rawSaveData);

			fsData fsData = fsJsonParser.Parse(decodedSaveData);

			// On failure only a log line is written, and whatever result holds is returned.
			if (FileUtilities.JSONSerializer.TryDeserialize(fsData, ref result).Failed) {

				Debug.Log("Failed to de-serialize object for file " + fileName );
			}

		}

		return result;
	}

	public static T LoadObjectFromFile<T> (string fileName) {

		T result = default (T);

		byte[] dataBytes = FileUtilities.LoadFile (fileName, false);

		// With no saved file, a new T from its parameterless constructor is returned instead of
		// null, so T needs one.
		if (dataBytes == null) {

			result = System.Activator.CreateInstance<T> ();

			Debug.Log (result.ToString() + " not exist, create default");

		} else {
			
			string rawSaveData = System.Text.Encoding.UTF8.GetString (dataBytes);

			string decodedSaveData = FileUtilities.DecodeData (rawSaveData);

			fsData fsData = fsJsonParser.Parse (decodedSaveData);

			if (FileUtilities.JSONSerializer.TryDeserialize (fsData, ref result).Failed) {
			
				Debug.Log("Failed to de-serialize object for file " + fileName );
			};

		}

		return result;
	}

}
