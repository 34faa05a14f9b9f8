// Stand-in for DevExpress.Xpf.Grid.GridControl (commercial, not served here): a WPF DataGrid whose
// FilterString ("[Level] < n", or "" for all rows) filters its rows.
using System;
using System.Text.RegularExpressions;
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    public class GridControl : DataGrid
    {
        private string _filterString = string.Empty;

        public string FilterString
        {
            get { return _filterString; }
            set
            {
                _filterString = value ?? string.Empty;
                var match = Regex.Match(_filterString, @"^\[(\w+)\]\s*<\s*(-?[\d.]+)$");
                if (!match.Success)
                {
                    Items.Filter = null;
                    return;
                }
                var property = match.Groups[1].Value;
                var limit = double.Parse(match.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture);
                Items.Filter = row => Convert.ToDouble(row.GetType().GetProperty(property)?.GetValue(row) ?? 0) < limit;
            }
        }
    }
}
