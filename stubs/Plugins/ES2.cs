// Stand-in for Easy Save 2 (ES2): SaveRaw writes the bytes to the file, making its folders.
using System.IO;

public class ES2
{
	public static void SaveRaw(byte[] bytes, string path)
	{
		string dir = Path.GetDirectoryName(path);
		if (!string.IsNullOrEmpty(dir))
			Directory.CreateDirectory(dir);
		File.WriteAllBytes(path, bytes ?? new byte[0]);
	}
}
