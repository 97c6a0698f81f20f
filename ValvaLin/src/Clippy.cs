using System;
using System.Collections.Specialized;
using System.IO;
using System.Runtime.InteropServices;

namespace ValvaLin
{
// A utility class for managing storing/retrieving drag and drop objects from the shell (Explorer) via the (Windows) clipboard.
public class Clippy
{
	[DllImport("shell32.dll", CharSet = CharSet.Auto)]
	public static extern IntPtr ILCreateFromPath(string path);

	[DllImport("shell32.dll")]
	public static extern void ILFree(IntPtr pidl);

	[DllImport("shell32.dll")]
	public static extern Int32 ILGetSize(IntPtr pidl);

	/// <summary>
	/// Builds a shell ID list: the count, the offsets, then each pidl. Offsets count from the start
	/// of the stream.
	/// </summary>
	public static MemoryStream CreateShellIDList(StringCollection filenames)
	{
		int index  = 0;
		byte[][] pidls = new byte[filenames.Count][]; 
		foreach (string filename in filenames)
		{
			// Create the an absolute pidl (ID List) using the ILCreateFromPath shell function
			IntPtr pidl = ILCreateFromPath(filename);
			// Retrieve the size of the pidl.
			int size = ILGetSize(pidl);
			// Construct the buffer to store the pidl.
			pidls[index] = new byte[size];
			// Copy the pidl in the IntPtr to the buffer. 
			Marshal.Copy(pidl, pidls[index++], 0, size);
			// Free the memory allocated by the shell function
			ILFree(pidl);
		}

		// The offset of the first pidl is: 
		// SizeOf(CIDA) + SizeOf(aoffset[0])* ( cidl + 2) = 4x( cidl +3 )
		int offset = 4 *(filenames.Count + 2);

		// Create a memory stream to store the pidl list.
		MemoryStream ms = new MemoryStream();
		// Use the BinaryWriter to write the data to the memory stream. 
		BinaryWriter bw = new BinaryWriter(ms);
		// Write cidl (number of pidls)
		bw.Write(filenames.Count);
		// Write aoffset[0], (offset of the first pidl)
		bw.Write(offset);
		// The zero written after the offsets sits at this position. aoffset[0] points to it, so
		// the parent list is empty and the absolute file pidls stand on their own. For two files:
		// count, 16, 20, 20+len1, then 0 at byte 16, and the first pidl at byte 20.
		offset += 4;

		foreach (byte[] pidl in pidls)
		{
			// Write aoffset[i+1]
			bw.Write(offset);
			// Each later pidl starts where the previous one ends.
			offset += pidl.Length;
		}

		// Write aoffset[i+1] for the last item
		bw.Write(0);

		// Write the pidls
		foreach (byte[] pidl in pidls)
		{
			// Write the pidls
			bw.Write(pidl);
		}

		// The stream is left positioned at its end, so a reader must rewind it first.
		return ms;
	}
}
}
