/*
 * Checks each exporter by wrapping a small ListView, Chart or HTML string in a helper, passing it
 * to a writer, writing a file into a temporary directory and reading it back as CSV lines, HTML
 * text or XML. xUnit builds a new instance for every test, so each test gets its own empty
 * directory, which Dispose removes along with its contents.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using dotnetCHARTING.WinForms;
using JetExport;
using Xunit;

public class ExportTests : IDisposable
{
	/// <summary>
	/// Format N gives 32 hex digits without hyphens, so each instance gets a unique folder name.
	/// </summary>
	private readonly string _dir = Path.Combine(Path.GetTempPath(), "ExportTests-" + Guid.NewGuid().ToString("N"));

	public ExportTests()
	{
		Directory.CreateDirectory(this._dir);
	}

	public void Dispose()
	{
		// The delete is recursive because Directory.Delete throws on a directory that is not
		// empty.
		Directory.Delete(this._dir, true);
	}

	/// <summary>
	/// The rows are added in the opposite order to the one the CSV, HTML and Excel tests expect.
	/// The Loss (%) header cannot be used as an XML element name as it stands.
	/// </summary>
	private static ListViewExportHelper PingList()
	{
		ListView listView = new ListView();
		listView.Columns.Add("IP Address");
		listView.Columns.Add("Loss (%)");
		listView.Items.Add(new ListViewItem(new[] { "10.0.0.12", "0" }));
		listView.Items.Add(new ListViewItem(new[] { "10.0.0.9", "25" }));
		ListViewExportHelper helper = new ListViewExportHelper(listView);
		helper.Title = "Pings";
		return helper;
	}

	/// <summary>
	/// The later No Response sample is stored first and a Hashtable keeps no order, so the tests
	/// that expect the 9 sample first show that the writers sort by time.
	/// </summary>
	private ChartExportHelper PingChart()
	{
		Chart chart = new Chart();
		chart.Size = new System.Drawing.Size(40, 30);
		ChartExportHelper helper = new ChartExportHelper(chart);
		helper.Title = "Chart";
		Hashtable samples = new Hashtable();
		samples["2026-01-02 10:00:05"] = "No Response";
		samples["2026-01-02 10:00:00"] = "9";
		helper.IPList = new List<string> { "10.0.0.1" };
		helper.ChartDataList = new List<Hashtable> { samples };
		return helper;
	}

	/// <summary>
	/// Each test writes one file named out, with no extension, and reads it back through the
	/// returned path.
	/// </summary>
	private string Write(ExportWriter writer)
	{
		string path = Path.Combine(this._dir, "out");
		writer.Write(path);
		return path;
	}

	[Fact]
	public void ListCsvHasHeaderThenRowsSortedByFirstColumn()
	{
		string[] lines = File.ReadAllLines(this.Write(new ListViewCsvWriter(PingList())));

		// The header cells stay unquoted, while every data value is wrapped in double quotes.
		Assert.Equal(new[] { "IP Address,Loss (%)", "\"10.0.0.9\",\"25\"", "\"10.0.0.12\",\"0\"" }, lines);
	}

	[Fact]
	public void ListHtmlFillsTheTemplateWithTitleAndTableRows()
	{
		string html = File.ReadAllText(this.Write(new ListViewHtmlWriter(PingList())));

		Assert.Contains("<title>Pings</title>", html);
		// The header row and the first data row must sit next to each other inside the table, and
		// the dots in the address match any character.
		Assert.Matches("<table[^>]*>\\s*<tr><th>IP Address</th><th>Loss \\(%\\)</th></tr><tr><td>10.0.0.9</td><td>25</td></tr>", html);
		Assert.DoesNotContain("<#", html);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ListXmlUsesCleanedHeadersAsElementNames(bool helperGivenToConstructor)
	{
		// The constructor and the Helper property must produce the same document.
		ListViewXmlWriter writer = helperGivenToConstructor ? new ListViewXmlWriter(PingList()) : new ListViewXmlWriter();
		if (!helperGivenToConstructor)
		{
			writer.Helper = PingList();
		}

		XDocument doc = XDocument.Load(this.Write(writer));

		XElement firstRow = doc.Root.Element("LISTROWS").Elements("LISTROW").First();
		// Loss (%) becomes the element name Loss_Percent, and the first row is the 25 row, in the
		// same order as the CSV.
		Assert.Equal("25", (string)firstRow.Element("Loss_Percent"));
		Assert.Equal("Loss_Percent", (string)doc.Root.Element("LISTHEADERS").Elements().Last().Element("Loss_Percent"));
	}

	[Fact]
	public void ListExcelIsSpreadsheetMlWithHeaderAndDataRows()
	{
		XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
		XDocument doc = XDocument.Load(this.Write(new ListViewExcelWriter(PingList())));

		Assert.Equal(ss + "Workbook", doc.Root.Name);
		string[][] rows = doc.Root.Element(ss + "Worksheet").Element(ss + "Table").Elements(ss + "Row")
			.Select(r => r.Elements(ss + "Cell").Select(c => (string)c.Element(ss + "Data")).ToArray()).ToArray();
		Assert.Equal(new[] { new[] { "IP Address", "Loss (%)" }, new[] { "10.0.0.9", "25" }, new[] { "10.0.0.12", "0" } }, rows);
		// Every cell is typed String, including the numeric loss values.
		Assert.All(doc.Descendants(ss + "Data"), d => Assert.Equal("String", (string)d.Attribute(ss + "Type")));
	}

	[Theory]
	[InlineData("20", "3", SortColType.NumberType)]
	[InlineData("2026-01-02", "2025-12-31", SortColType.DateType)]
	[InlineData("192.168.1.20", "192.168.1.3", SortColType.IPType)]
	[InlineData("beta", "alpha", SortColType.StringType)]
	public void SortHelperDetectsColumnTypeAndOrdersBothWays(string larger, string smaller, SortColType expected)
	{
		ListViewSortHelper sorter = new ListViewSortHelper();
		// Column 0 holds a and b, which sort the opposite way to column 1, so reading column 0
		// would fail the first check.
		sorter.SortColumn = 1;
		sorter.SortType = SortColType.Unknown;
		sorter.Order = SortOrder.Ascending;
		ListViewItem x = new ListViewItem(new[] { "a", larger });
		ListViewItem y = new ListViewItem(new[] { "b", smaller });

		// For IPType, 20 against 3 in the last part must rank higher even though the text 3 sorts
		// after 2, and NumberType works the same way.
		Assert.True(sorter.Compare(x, y) > 0);
		Assert.Equal(expected, sorter.SortType);
		sorter.Order = SortOrder.Descending;
		Assert.True(sorter.Compare(x, y) < 0);
	}

	[Fact]
	public void SortHelperPutsNoResponseFirstAndNeedsAColumn()
	{
		ListViewSortHelper sorter = new ListViewSortHelper();
		sorter.Order = SortOrder.Ascending;
		ListViewItem none = new ListViewItem("No Response");
		ListViewItem five = new ListViewItem("5");

		// Until SortColumn is assigned, Compare reports this pair as equal.
		Assert.Equal(0, sorter.Compare(none, five));
		sorter.SortColumn = 0;
		// In ascending order No Response ranks below a number, and Compare returns exactly -1 and
		// 1.
		Assert.Equal(-1, sorter.Compare(none, five));
		Assert.Equal(1, sorter.Compare(five, none));
	}

	[Fact]
	public void ChartCsvWritesEachAddressRowsSortedByTime()
	{
		string[] lines = File.ReadAllLines(this.Write(new ChartCsvWriter(PingChart())));

		Assert.Equal("IP,Ping Time,Response", lines[0]);
		// Field 2 holds the response, and the earlier 9 sample comes before the later No Response.
		// Splitting on commas assumes that no field contains one.
		Assert.Equal(new[] { "9", "No Response" }, lines.Skip(1).Select(l => l.Split(',')[2].Trim('"')));
		Assert.Equal(new DateTime(2026, 1, 2, 10, 0, 0), DateTime.Parse(lines[1].Split(',')[1].Trim('"')));
	}

	[Fact]
	public void ChartXmlWritesAnElementPerSampleSortedByTime()
	{
		XDocument doc = XDocument.Load(this.Write(new ChartXmlWriter(PingChart())));

		XElement[] elements = doc.Root.Element("CHARTDATA").Elements("CHARTELEMENT").ToArray();
		Assert.Equal(new[] { "9", "No Response" }, elements.Select(e => (string)e.Element("Response")));
		Assert.All(elements, e => Assert.Equal("10.0.0.1", (string)e.Element("IP")));
	}

	[Fact]
	public void ChartHtmlShowsTheSavedChartImage()
	{
		string html = File.ReadAllText(this.Write(new ChartHtmlWriter(PingChart())));

		// The page must embed the chart as a GIF linked by an absolute file path, and that file
		// must exist on disk.
		string src = System.Text.RegularExpressions.Regex.Match(html, "<img src='file:///(.*\\.gif)'>").Groups[1].Value;
		Assert.True(File.Exists(src));
		Assert.Contains("<title>Chart</title>", html);
	}

	[Fact]
	public void ChartSaveStateWritesAFile()
	{
		string path = Path.Combine(this._dir, "chart.state");

		PingChart().SaveState(path);

		// The test only requires a file that is not empty; its content is not parsed.
		Assert.True(new FileInfo(path).Length > 0);
	}

	[Fact]
	public void BrowserHtmlInsertsContentUnchanged()
	{
		BrowserExportHelper helper = new BrowserExportHelper("<p>a & b</p>");
		helper.Title = "Summary";

		string html = File.ReadAllText(this.Write(new BrowserHtmlWriter(helper)));

		// The raw ampersand survives, so the content is inserted without HTML encoding.
		Assert.Contains("<p>a & b</p>", html);
		Assert.Contains("<title>Summary</title>", html);
	}
}
