/*
 * Saves a count and a path string to a binary file in the working directory and reads them back in
 * the same order: an Int32, then a length-prefixed string.
 */
using System;
using System.IO;


namespace Lorvotro.BlackBox
{
    public class File
    {
        public string FILE_NAME = "info.txt";

        /// <summary>
        /// The path argument is stored as data, not used as the file location. The file is
        /// recreated on every call, and any I/O error is dropped silently.
        /// </summary>
        public void SaveCountToFile(int cnt, String path)
        {
            try
            {
                using (FileStream fileStream = new FileStream(FILE_NAME, FileMode.Create))
                using (BinaryWriter binaryWriter = new BinaryWriter(fileStream))
                {
                    binaryWriter.Write(cnt);
                    binaryWriter.Write(path);
                }
            }
            catch (Exception)
            {
            }
        }

       


        /// <summary>
        /// Returns 0 and sets path to "Jpeg" when the file does not exist. Returns -1 if opening or
        /// reading throws.
        /// </summary>
        public Int32 LoadFileToCount(ref String path)
        {
            try
            {
                if (!System.IO.File.Exists(FILE_NAME))
                {
                    path = "Jpeg";
                    return 0;
                }

                Int32 cnt;
                using (FileStream fileStream = new FileStream(FILE_NAME, FileMode.Open, FileAccess.Read))
                using (BinaryReader binaryReader = new BinaryReader(fileStream))
                {
                    cnt = binaryReader.ReadInt32();
                    path = binaryReader.ReadString();
                }

                return cnt;
            }
            catch (Exception)
            {
                return -1;
            }
        }

    }


}
