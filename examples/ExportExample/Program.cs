/*
 * This example fills a two-column-plus ListView with two ping rows, wraps it in one shared helper
 * and runs four list writers against it in turn. It then gives a chart helper two addresses and
 * one sample table per address, runs three chart writers and saves the chart state. Last, it
 * exports an HTML fragment through a browser helper. Every file goes into the chosen folder, and
 * its path is printed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using JetExport;

namespace ExportExample
{
	/// <summary>
	/// Exports a small ping list and chart data in every format into the folder named on the
	/// command line, printing each file's name.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			// With no argument, the files go into the current directory.
			string outDir = args.Length > 0 ? args[0] : ".";
			// This does nothing if the folder already exists, and it creates any missing parent
			// folders.
			Directory.CreateDirectory(outDir);

			ListView listView = new ListView();
			listView.Columns.Add("IP Address");
			listView.Columns.Add("Ping Time");
			listView.Columns.Add("Loss (%)");
			listView.Items.Add(new ListViewItem(new string[] { "10.0.0.2", "14", "0" }));
			listView.Items.Add(new ListViewItem(new string[] { "10.0.0.1", "9", "25" }));

			ListViewExportHelper listHelper = new ListViewExportHelper(listView);
			listHelper.Title = "Ping results";
			Write(new ListViewCsvWriter(listHelper), outDir, "list.csv");
			Write(new ListViewHtmlWriter(listHelper), outDir, "list.html");
			Write(new ListViewExcelWriter(listHelper), outDir, "list.xls");
			// The XML writer cleans the shared helper's headers, so it comes last.
			Write(new ListViewXmlWriter(listHelper), outDir, "list.xml");

			dotnetCHARTING.WinForms.Chart chart = new dotnetCHARTING.WinForms.Chart();
			chart.Size = new System.Drawing.Size(320, 200);
			ChartExportHelper chartHelper = new ChartExportHelper(chart);
			chartHelper.Title = "Ping chart";
			chartHelper.IPList = new List<string> { "10.0.0.1", "10.0.0.2" };
			chartHelper.ChartDataList = new List<Hashtable> { Samples("9", "11"), Samples("14", "No Response") };
			Write(new ChartCsvWriter(chartHelper), outDir, "chart.csv");
			Write(new ChartXmlWriter(chartHelper), outDir, "chart.xml");
			Write(new ChartHtmlWriter(chartHelper), outDir, "chart.html");
			string statePath = Path.Combine(outDir, "chart.state");
			// SaveState writes its file directly rather than through Write, so its path is printed
			// here.
			chartHelper.SaveState(statePath);
			Console.WriteLine(statePath);

			BrowserExportHelper browserHelper = new BrowserExportHelper("<p>Two addresses answered.</p>");
			browserHelper.Title = "Ping summary";
			Write(new BrowserHtmlWriter(browserHelper), outDir, "page.html");
		}

		/// <summary>
		/// The table maps timestamp text to a ping value, with first at 10:00:00 and second at
		/// 10:00:05. Hashtable keeps no insertion order, so the order in which the keys are added
		/// carries no meaning.
		/// </summary>
		static Hashtable Samples(string first, string second)
		{
			Hashtable samples = new Hashtable();
			samples["2026-01-02 10:00:05"] = second;
			samples["2026-01-02 10:00:00"] = first;
			return samples;
		}

		/// <summary>
		/// A relative outDir gives a relative path, and that is what gets printed.
		/// </summary>
		static void Write(ExportWriter writer, string outDir, string name)
		{
			string path = Path.Combine(outDir, name);
			writer.Write(path);
			Console.WriteLine(path);
		}
	}
}
