/*
 * Fills the single data row of a chart table from traffic log records. OnDataRefresh takes
 * SyncRoot, rebuilds the columns, copies the bound list and passes it to LoadRecords. LoadRecords
 * keeps records inside the time range and adds totals into row 0, choosing the grouping by
 * CurrentChartMode: request counts per location, request counts per day, or bytes per day.
 * Location and byte values are read only from distribution and streaming distribution records.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using TorbeRo.Client.Log;
using TorbeRo.S3Client.Log;
using TorbeRo.Explorer.Console.Controls.LogViewer;
using Localization;

/// <summary>
/// Класс для отображения входящего траффика в графике
/// </summary>
class LogChartDataSource : LogChartBase {
    /// <summary>
    /// Holds the list set by the constructor or SetBindingList; it is read back through StartDate.
    /// </summary>
    private IBindingList logList;
    protected bool IsInRange(BaseLogRecord log) {
	    // The range is half-open, so a record stamped exactly at RangeEnd is excluded.
	    return log.Time >= RangeStart && log.Time < RangeEnd;
    }

    /// <summary>
    /// The new modifier hides the base member of the same name, and this one returns the bound log
    /// list instead.
    /// </summary>
    public new IBindingList StartDate
    {
	    get
	    {
		    return logList;
	    }
	}

    public void SetBindingList(IBindingList value)
    {
	    logList = value;
    }

	/// <summary>
	/// Конструктов
	/// </summary>
	/// <param name="logList">Список записей лога</param>
	public LogChartDataSource(IBindingList logList) {
		SetBindingList(logList);
	}

    public override void OnDataRefresh() {
		// LoadRecords takes the same lock again; Monitor locks are reentrant, so the nested lock
		// does not deadlock.
		lock (SyncRoot) {
			RebuildColumns();
			if (StartDate != null && StartDate.Count > 0) {
				List<BaseLogRecord> tempLogList = new List<BaseLogRecord>();
				// Copies into a plain list before loading. An element that is not a BaseLogRecord
				// makes the foreach cast throw.
				foreach (BaseLogRecord log in StartDate) {
					tempLogList.Add(log);
				}
				LoadRecords(tempLogList);
			}
		}
	}

    private static string GetLocation(BaseLogRecord log) {
		if (log is DistributionLogRecord)
			return ((DistributionLogRecord) log).Location;
		if (log is StreamingDistributionLogRecord)
			return ((StreamingDistributionLogRecord) log).Location;

		// Any other record type throws, which aborts the whole load in Location mode.
		throw new System.Exception(StringTable.pv());
	}

	private static double GetBytes(BaseLogRecord log) {
		if (log is DistributionLogRecord)
			return ((DistributionLogRecord) log).Bytes;
		if (log is StreamingDistributionLogRecord)
			return ((StreamingDistributionLogRecord) log).Bytes;

		throw new System.Exception(StringTable.pv());
	}

	/// <summary>
	/// Заполнить данные для отображения в графике
	/// </summary>
	/// <param name="logs">Список записей лога</param>
	public void LoadRecords(IEnumerable<BaseLogRecord> logs) {
		lock (SyncRoot) {
			List<BaseLogRecord> filteredLogs = new List<BaseLogRecord>();
			foreach (BaseLogRecord log in logs) {
				if (IsInRange(log))
					filteredLogs.Add(log);
			}

            // Every mode adds its totals into row 0, so Table must already contain at least one
            // row.
            Table.Rows[0].BeginEdit();

            switch (CurrentChartMode) {
                case LogViewerChartMode.Location: {
                    Dictionary<string, double> locations = new Dictionary<string, double>();
                    foreach (BaseLogRecord log in filteredLogs) {
                        if (!IsInRange(log)) continue;

                        // Counts records per location. For example, three records at A and one at
                        // B give A = 3 and B = 1.
                        if (!locations.ContainsKey(GetLocation(log)))
                            locations.Add(GetLocation(log), 0);

                        locations[GetLocation(log)] += 1;
                    }

                    foreach (KeyValuePair<string, double> kvp in locations) {
                        // A location without a column gets a new double column seeded with its
                        // count. An existing column adds the count to the value already in the
                        // cell, which must not be DBNull for the cast.
                        DataColumn column = FindColumn(kvp.Key);
					    if (column == null) {
						    column = Table.Columns.Add(kvp.Key, typeof(double));
						    Table.Rows[0][column.Ordinal] = kvp.Value;
					    }
                        else {
						    Table.Rows[0][column.Ordinal] = (double)Table.Rows[0][column.Ordinal] + kvp.Value;
                        }
				    }
                    // Adds one more column with an empty name, which DataTable replaces with a
                    // default generated name.
                    Table.Columns.Add(string.Empty, typeof(double));
                    break;
                }


                case LogViewerChartMode.Request: {
                    Dictionary<string, double> requests = new Dictionary<string, double>();

                    // Seeds a zero total for each day in the range, keyed by its short-date text.
                    // Two days that format to the same text would make Add throw on the duplicate
                    // key.
                    foreach (System.DateTime key in GetDaysInRange())
                    {
                        requests.Add(DisplayTextFormatter.FormatShortDate(key), 0);
                    }

                    foreach (BaseLogRecord log in filteredLogs) {
                        if (!requests.ContainsKey(DisplayTextFormatter.FormatShortDate(log.Time))) continue;

                        requests[DisplayTextFormatter.FormatShortDate(log.Time)] += 1;
                    }

                    foreach (KeyValuePair<string, double> kvp in requests) {
                        DataColumn column = FindColumn(kvp.Key);
                        // Only days that already have a column and a non-zero total are written,
                        // so days without a column are dropped.
                        if ((column != null) && (kvp.Value != 0)) {
							Table.Rows[0][column.Ordinal] = (double)Table.Rows[0][column.Ordinal] + kvp.Value;
					    }
				    }
                    break;
                }

                case LogViewerChartMode.Traffic: {
                    Dictionary<string, double> requests = new Dictionary<string, double>();

                    foreach (System.DateTime key in GetDaysInRange())
                    {
                        requests.Add(DisplayTextFormatter.FormatShortDate(key), 0);
                    }

                    foreach (BaseLogRecord log in filteredLogs) {
                        if (!requests.ContainsKey(DisplayTextFormatter.FormatShortDate(log.Time))) continue;

                        // Works like Request mode but adds bytes instead of 1. For example,
                        // records of 100 and 250 bytes on the same day give 350.
                        requests[DisplayTextFormatter.FormatShortDate(log.Time)] += GetBytes(log);
                    }

                    foreach (KeyValuePair<string, double> kvp in requests) {
                        DataColumn column = FindColumn(kvp.Key);
                        if ((column != null) && (kvp.Value != 0))
						{
					        Table.Rows[0][column.Ordinal] = (double)Table.Rows[0][column.Ordinal] + kvp.Value;
					    }
                    }
                    break;
                }
            }
            // Ends the edit started above, so the row changes made during the load are committed
            // together.
            Table.Rows[0].EndEdit();
        }
	}
}
