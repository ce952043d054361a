using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Connectivity.CVC.Forms.Utils
{
	/// <summary>
	/// Adds the icon of each kind of file (by its extension) to an image list once, and gives its
	/// index there.
	/// </summary>
	public class IconListManager
	{
		private readonly Dictionary<string, int> m_extensionIndices = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		private readonly ImageList m_imageList;
		private readonly IconReader.IconSize m_iconSize;

		public IconListManager(ImageList imageList, IconReader.IconSize iconSize)
		{
			m_imageList = imageList;
			m_iconSize = iconSize;
		}

		public int AddFileIcon(string filePath)
		{
			string extension = System.IO.Path.GetExtension(filePath);
			int index;
			if (!m_extensionIndices.TryGetValue(extension, out index))
			{
				m_imageList.Images.Add(IconReader.GetFileIcon(filePath, m_iconSize));
				index = m_imageList.Images.Count - 1;
				m_extensionIndices.Add(extension, index);
			}
			return index;
		}
	}
}
