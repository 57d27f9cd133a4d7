/*
 * Writes the chart's ping results as CSV. The file starts with a fixed IP, Ping Time, Response
 * header row. After that comes one row per reading, grouped by IP in IPList order and sorted by
 * time within each IP.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace JetExport
{
	public class ChartCsvWriter : ChartWriter 
	{

		public ChartCsvWriter() : base()
		{
		}

		public ChartCsvWriter(ChartExportHelper helper)
			: base(helper)
		{
		}

		public override void Write(string filename)
		{
			StreamWriter sw = new StreamWriter(filename);

			// Write the first row.
			System.Text.StringBuilder sb = new StringBuilder();
			sb.Append("IP");
			sb.Append(",");
			sb.Append("Ping Time");
			sb.Append(",");
			sb.Append("Response");
			sw.WriteLine(sb.ToString());

			// IPList and ChartDataList are matched by index, so ChartDataList needs at least as
			// many entries as IPList.
			for (int i = 0; i < this._helper.IPList.Count; i++)
			{
				// This below sorts the <DateTime, string> HashTable by date time.
				SortedList<DateTime, string> sl = new SortedList<DateTime, string>();

				foreach (object obj in this._helper.ChartDataList[i].Keys)
				{
					// Each key is parsed back to a DateTime; two keys that parse to the same
					// moment make SortedList.Add throw.
					sl.Add(DateTime.Parse(obj.ToString()),
						this._helper.ChartDataList[i][obj.ToString()].ToString());
				}

				foreach (System.DateTime dt in sl.Keys)
				{
					sb = new StringBuilder();
					// Quotes inside the response are doubled, so the field stays whole.
					sb.Append("\"" + this._helper.IPList[i] + "\"");
					sb.Append(",");
					sb.Append("\"" + dt.ToString() + "\"");
					sb.Append(",");
					sb.Append("\"" + sl[dt].Replace("\"", "\"\"") + "\"");

					sw.WriteLine(sb.ToString());
				}
			}

			sw.Close();
		}
	}
}
