/*
 * Extracts the archive entries whose full name starts with the given prefix into extractPath, or
 * into the current directory when it is empty. Each target is resolved to a full path and must lie
 * under that base, otherwise an IOException stops the extraction. Directory entries create
 * folders, and file entries throw if the file already exists.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace SelroLor.Utils.Helpers
{
	public static class ZipHelper
	{
		public static void ExtractFolder(string zipPath, string extractPath, string what)
		{
			var basePath = Path.GetFullPath(string.IsNullOrEmpty(extractPath) ? "." : extractPath);
			if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
				basePath += Path.DirectorySeparatorChar;

			using (var archive = ZipFile.OpenRead(zipPath))
			{
				foreach (var entry in archive.Entries.Where(e=>e.FullName.StartsWith(what)))
				{
					string destinationPath = Path.GetFullPath(Path.Combine(extractPath, entry.FullName));
					if (!destinationPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
						throw new IOException($"Archive entry '{entry.FullName}' would be extracted outside of the target directory.");
					if (string.IsNullOrEmpty(entry.Name))
						Directory.CreateDirectory(destinationPath);
					else
					{
						Directory.CreateDirectory(Path.GetDirectoryName(destinationPath));
						entry.ExtractToFile(destinationPath);
					}
				}
			}
		}
	}
}
