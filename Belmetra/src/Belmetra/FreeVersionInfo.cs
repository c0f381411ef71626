/*
 * Stores and reads a one-line marker file telling whether the program runs free or registered:
 * Write stores one of two MajorSettings tags, and ReadFromFile returns the file's whole text,
 * including the newline Write adds.
 */
using System;
using System.IO;
using Belmetra;

namespace Belmetra
{
    [System.Reflection.Obfuscation(Exclude = true, StripAfterObfuscation = false)]	
	public class FreeVersionInfo
	{
		public FreeVersionInfo()
		{
		}

	    public static string ReadFromFile(string fn)
	    {
	        FreeVersionInfo f = new FreeVersionInfo();

            try
            {
                StreamReader sr = File.OpenText(fn);
                String content = sr.ReadToEnd();
                sr.Close();

                return content;
            }
            catch (Exception)
            {
            }
            // Any failure to open or read, such as a missing file, yields an empty string instead
            // of an exception.
            return string.Empty;
	    }

	    public static void Write(string fn, bool free)
	    {
	        try
	        {
	            // Create a file to write to. 
	            StreamWriter sw = File.CreateText(fn);
	            var sToWrite = MajorSettings.FILE_FV_FREE_TAG;

	            // Passing false swaps in the registered tag.
	            if (!free)
	                sToWrite = MajorSettings.FILE_FV_FREE_TAG_REG;

	            sw.WriteLine(sToWrite);

	            sw.Close();

	        }
	        catch (Exception e)
	        {
	            // Failures are only logged, so callers cannot tell whether the file was written.
	            Logger.LogToFile("reg file ", e);
	        }
	    }
	}
}
