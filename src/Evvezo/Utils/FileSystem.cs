using System;
using System.IO;

namespace Evvezo.Utils
{
    /// <summary>
    /// Small data files under Application.persistentDataPath, through FileUtilities.
    /// </summary>
    public static class FileSystem
    {
        /// <summary>
        /// Null when the file is missing or unreadable.
        /// </summary>
        public static T Load<T>(string fileName)
        {
            return FileUtilities.DeserializeObjectFromFile<T>(fileName);
        }

        /// <summary>
        /// False when the file could not be written.
        /// </summary>
        public static bool Save<T>(T data, string fileName)
        {
            try
            {
                FileUtilities.SerializeObjectToFile(data, fileName);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
