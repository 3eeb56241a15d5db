/*
 * Holds chart data as a DataTable with a single row and one column per day between StartDate and
 * EndDate, each column named by its short-date text. Callers set the date range and ChartMode,
 * then call RebuildColumns to reset the table to zeroed columns. Cells for a day are found through
 * FindColumnForDate, which matches only because it uses the same formatter that named the columns.
 * SyncRoot guards the rebuild.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TorbeRo.Explorer.Console.Controls.LogViewer;

/// <summary>
/// Base class for charts
/// </summary>
public class LogChartBase
{

    #region vars with meaning
    public event EventHandler<ChartModeEventArgs> ChartModeChanged;

    public event EventHandler<DataTableEventArgs> DataRefreshed;

    protected LogViewerChartMode CurrentChartMode;

    protected string TitleText;

    #endregion

    public LogChartBase()
    {
        // Before any rebuild the table has no columns, so this row holds no cells; it only makes
        // Table start with one row.
        _tableData.Rows.Add(_tableData.NewRow());
    }

    #region public

    /// <summary>
    /// Start date for stats
    /// </summary>
    public DateTime StartDate
    {
        get { return RangeStart; }
        set { RangeStart = value; }
    }

    /// <summary>
    /// End date of stats
    /// </summary>
    public DateTime EndDate
    {
        get { return RangeEnd; }
        set { RangeEnd = value; }
    }

    /// <summary>
    /// Current chart mode: Traffic/Request etc
    /// </summary>
    public LogViewerChartMode ChartMode
    {
        get { return CurrentChartMode; }
        // Setting the mode does not touch the table. RebuildColumns reads it, so call that
        // afterwards for the new mode to take effect.
        set { CurrentChartMode = value; }
    }

    /// <summary>
    /// Chart title
    /// </summary>
    public string ChartTitle
    {
        get { return TitleText; }
        set { TitleText = value; }
    }

    /// <summary>
    /// Return DataTable with prepared data
    /// </summary>
    public DataTable Table
    {
        get { return _tableData; }
    }
    #endregion

    /// <summary>
    /// Finds a column by its name
    /// </summary>
    /// <param name="columnName"></param>
    /// <returns></returns>
    protected DataColumn FindColumn(string columnName)
    {
        // String.Compare with two arguments is case-sensitive and culture-aware. The first
        // matching column is returned, or null when none matches.
        foreach (DataColumn c in _tableData.Columns)
        {
            if (String.Compare(columnName, c.ColumnName) == 0)
            {
                return c;
            }
        }
        return null;
    }

    /// <summary>
    /// Finds the column of a date
    /// </summary>
    /// <param name="date"></param>
    /// <returns></returns>
    protected DataColumn FindColumnForDate(DateTime date)
    {
        foreach (DataColumn c in _tableData.Columns)
        {
            if (String.Compare(DisplayTextFormatter.FormatShortDate(date), c.ColumnName) == 0)
            {
                return c;
            }
        }
        return null;
    }

    /// <summary>
    /// Days of the date range
    /// </summary>
    /// <returns></returns>
    protected IEnumerable<DateTime> GetDaysInRange()
    {
        List<DateTime> dates = new List<DateTime>();
        // The start is truncated to midnight while RangeEnd keeps its time, so a day is included
        // when its midnight is not after RangeEnd. Example: a start of the 3rd at 15:00 and an end
        // of the 5th at 10:00 give the 3rd, 4th and 5th. The do-while always yields at least the
        // start day, even when RangeEnd is before RangeStart.
        DateTime x = new DateTime(RangeStart.Year, RangeStart.Month, RangeStart.Day, 0, 0, 0);
        do
        {
            dates.Add(x);
            x = x.AddDays(1);
        } while (x <= RangeEnd);

        return dates;
    }

    private IEnumerable<DateTime> GetFullRange()
    {
        List<DateTime> dates = new List<DateTime>();
        // Builds the same day list as GetDaysInRange, read through the StartDate and EndDate
        // properties.
        DateTime dX = new DateTime(StartDate.Year, StartDate.Month, StartDate.Day, 0, 0, 0);
        do
        {
            dates.Add(dX);
            dX = dX.AddDays(1);
        } while (dX <= this.EndDate);

        return dates;
    }

    protected void RebuildColumns()
    {
        lock (SyncRoot)
        {
            // Both rows and columns are dropped, so any values filled in earlier are lost on every
            // rebuild.
            _tableData.Clear();
            _tableData.Columns.Clear();
            // Traffic and Request both get one double column per day; any other mode leaves the
            // table without columns.
            switch (CurrentChartMode)
            {
                case LogViewerChartMode.Traffic:
                    foreach (DateTime dt in GetFullRange())
                    {
                        _tableData.Columns.Add(DisplayTextFormatter.FormatShortDate(dt), typeof(double));
                    }
                    break;
                case LogViewerChartMode.Request:
                    foreach (DateTime dt in GetFullRange())
                    {
                        _tableData.Columns.Add(DisplayTextFormatter.FormatShortDate(dt), typeof(double));
                    }
                    break;
                default:
                    break;
            }

            // Exactly one row is added with every cell set to 0, so after a rebuild the table
            // holds a single zeroed row.
            var row = _tableData.NewRow();
            for (int i = 0; i < _tableData.Columns.Count; i++)
            {
                row[i] = 0;
            }
            _tableData.Rows.Add(row);
        }
    }

    /// <summary>
    /// Load data from selected profile 
    /// </summary>
    public virtual void OnDataRefresh() { }

    #region private vars
    private readonly DataTable _tableData = new DataTable();

    protected DateTime RangeStart = DateTime.Now;

    protected DateTime RangeEnd = DateTime.Now;

    protected object SyncRoot = new object();
    #endregion

    public class ChartModeEventArgs : EventArgs
    {
        public ChartModeEventArgs(LogViewerChartMode mode)
        {
            Mode = mode;
        }

        public LogViewerChartMode Mode { get; private set; }
    }

    public class DataTableEventArgs : EventArgs
    {
        public DataTable Table;

        public DataTableEventArgs(DataTable table)
        {
            Table = table;
        }
    }
}
