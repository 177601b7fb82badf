using System.Windows.Controls;

namespace QUASAREL.Common.UI.Extensions
{
	public static class DataGrid
	{
		/// <summary>
		/// Counts by enumerating ItemsSource; returns 0 when no source is set.
		/// </summary>
		public static int GetRowCount(this System.Windows.Controls.DataGrid dataGrid)
		{
			int cnt = 0;

			if (null == dataGrid.ItemsSource)
				return cnt;

			foreach (object o in dataGrid.ItemsSource)
			{
				cnt++;
			}

			return cnt;
		}
	}
}
