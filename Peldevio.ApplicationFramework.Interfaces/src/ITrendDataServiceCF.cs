/*
 * Declares trend data access: curve data for named data sources over a time window, the data
 * loggers for those sources, and clearing the trends of one logger.
 */
using System;
using System.Collections.Generic;

namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Defines the interface for a trend data service.
    /// </summary>
    public interface ITrendDataServiceCF
    {
        /// <summary>
        /// Returns a map from each IValue to its list of ILogData entries.
        /// </summary>
        IDictionary<IValue, IList<ILogData>> GetCurveData(string trendName, IEnumerable<string> dataSourceNames, DateTime startTime, DateTime stopTime, int updateInterval, bool historyMode);
        IEnumerable<IDataLogger> GetDataLoggersByDataSourceNames(IEnumerable<string> dataSourceNames);
        void ClearTrendsForDataLogger(string loggerName);
    }
}
