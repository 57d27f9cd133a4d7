/*
 * Writes the chart's ping results as XML. A CHARTDATA root holds a CHARTHEADERS block with one
 * CHARTHEADER per column. Then come nested CHARTDATA elements, one per IP in IPList order, each
 * holding a CHARTELEMENT per reading sorted by time. Each CHARTELEMENT gives IP, PingTime and
 * Response as text children, matching the CSV writer's columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using dotnetCHARTING.WinForms;
using System.Xml;

namespace JetExport
{
	public class ChartXmlWriter : ChartWriter
	{

		public ChartXmlWriter() : base()
		{
		}

		public ChartXmlWriter(ChartExportHelper helper) : base(helper)
		{
		}

		/// <summary>
		/// Removes spaces and closing parentheses, turns "(" into "_" and "%" into "Percent"; for
		/// example "Loss (%)" becomes "Loss(%)", then "Loss_%)", then "Loss_%", then
		/// "Loss_Percent".
		/// </summary>
		private string CleanHeader(string header)
		{
			header = header.Replace(" ", "");
			header = header.Replace("(", "_");
			header = header.Replace(")", "");
			header = header.Replace("%", "Percent");

			return header;
		}

		public override void Write(string filename)
		{
			// A null encoding makes XmlTextWriter write UTF-8 and omit the encoding attribute from
			// the XML declaration.
			XmlTextWriter xtw = new XmlTextWriter(filename, null);

			xtw.WriteStartDocument();
			xtw.WriteStartElement("CHARTDATA");

			// Write the headers of the Xml. Structure is as follows :
			// CHARTHEADERS -  contains
			// CHARTHEADER  -  contains
			// <HEADERNAME>: <HEADERVALUE> pairs


			xtw.WriteStartElement("CHARTHEADERS");

			xtw.WriteStartElement("CHARTHEADER");
			xtw.WriteStartElement("IP");
			xtw.WriteString("IP");
			xtw.WriteEndElement();
			xtw.WriteEndElement();

			xtw.WriteStartElement("CHARTHEADER");
			xtw.WriteStartElement("PingTime");
			xtw.WriteString("Ping Time");
			xtw.WriteEndElement();
			xtw.WriteEndElement();

			xtw.WriteStartElement("CHARTHEADER");
			xtw.WriteStartElement("Response");
			xtw.WriteString("Response");
			xtw.WriteEndElement();
			xtw.WriteEndElement();

			xtw.WriteEndElement();



			// IPList and ChartDataList are matched by index; an IP with no readings still gets an
			// empty CHARTDATA element.
			for (int i = 0; i < this._helper.IPList.Count; i++)
			{
				xtw.WriteStartElement("CHARTDATA");

				// This below sorts the <DateTime, string> HashTable by date time.
				SortedList<DateTime, string> sl = new SortedList<DateTime, string>();

				foreach (object obj in this._helper.ChartDataList[i].Keys)
				{
					// Two keys that parse to the same moment make SortedList.Add throw.
					sl.Add(DateTime.Parse(obj.ToString()),
						this._helper.ChartDataList[i][obj.ToString()].ToString());
				}

				foreach (System.DateTime dt in sl.Keys)
				{
					xtw.WriteStartElement("CHARTELEMENT");
					xtw.WriteStartElement("IP");
					xtw.WriteString(this._helper.IPList[i]);
					xtw.WriteEndElement();
					xtw.WriteStartElement("PingTime");
					xtw.WriteString(dt.ToString());
					xtw.WriteEndElement();
					xtw.WriteStartElement("Response");
					xtw.WriteString(sl[dt]);
					xtw.WriteEndElement();
					xtw.WriteEndElement();
				}

				xtw.WriteEndElement();
			}

			// Ends the root CHARTDATA element opened before the headers.
			xtw.WriteEndElement();

			xtw.WriteEndDocument();

			xtw.Close();
		}
	}
}
