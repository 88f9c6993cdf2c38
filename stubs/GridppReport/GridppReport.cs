// Stand-in for the Grid++Report engine (grproLib): reads a small XML template, raises the report events and prints/exports a plain text listing.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace grproLib
{
	public enum GRFieldType { grftString }

	public enum GRPaperOrientation { grpoPortrait, grpoLandscape }

	public enum GRExportType { gretXLS }

	public enum GRPrintGenerateStyle { grpgsOnlyForm }

	/// <summary>
	/// A report: parameters, a detail grid with its recordset and named controls (plain, sub-report or chart), as its template names them.
	/// </summary>
	public class GridppReport
	{
		private string name = string.Empty;
		private readonly List<IGRParameter> parameters = new List<IGRParameter>();
		private readonly List<IGRControl> controls = new List<IGRControl>();

		public GridppReport()
		{
			DetailGrid = new IGRDetailGrid();
			Printer = new IGRPrinter();
		}

		public event Action Initialize;
		public event Action FetchRecord;
		public event Action PrintEnd;

		public object Tag { get; set; }
		public IGRDetailGrid DetailGrid { get; private set; }
		public IGRPrinter Printer { get; private set; }

		/// <summary>
		/// Template: &lt;Report&gt; holding Parameter, Field, Column (Title, Field), Control (Visible), SubReport (a nested report) and Chart (SeriesCount, GroupCount) elements, each with a Name.
		/// </summary>
		public void LoadFromFile(string fileName)
		{
			var doc = new XmlDocument();
			doc.Load(fileName);
			Load(Path.GetFileNameWithoutExtension(fileName), doc.DocumentElement);
		}

		private void Load(string reportName, XmlElement root)
		{
			name = reportName;
			parameters.Clear();
			controls.Clear();
			DetailGrid = new IGRDetailGrid();
			foreach (XmlElement e in root.ChildNodes.OfType<XmlElement>())
			{
				var itemName = e.GetAttribute("Name");
				switch (e.Name)
				{
					case "Parameter":
						parameters.Add(new IGRParameter { Name = itemName });
						break;
					case "Field":
						DetailGrid.Recordset.AddField(itemName, GRFieldType.grftString);
						break;
					case "Column":
						DetailGrid.AddColumn(itemName, e.GetAttribute("Title"), e.GetAttribute("Field"), 0);
						break;
					case "Control":
						controls.Add(new IGRControl { Name = itemName, Visible = e.GetAttribute("Visible") != "false" });
						break;
					case "SubReport":
						var subReport = new GridppReport();
						subReport.Load(itemName, e);
						controls.Add(new IGRControl { Name = itemName, Visible = true, AsSubReport = new IGRSubReport { Report = subReport } });
						break;
					case "Chart":
						controls.Add(new IGRControl { Name = itemName, Visible = true,
							AsChart = new IGRChart(short.Parse(e.GetAttribute("SeriesCount")), short.Parse(e.GetAttribute("GroupCount"))) });
						break;
				}
			}
		}

		public IGRParameter ParameterByName(string parameterName)
		{
			return parameters.Find(p => p.Name == parameterName);
		}

		public IGRField FieldByName(string fieldName)
		{
			return DetailGrid.Recordset.Fields.Find(fieldName);
		}

		public IGRField FieldByDBName(string fieldName)
		{
			return DetailGrid.Recordset.Fields.Find(fieldName);
		}

		public IGRControl ControlByName(string controlName)
		{
			return controls.Find(c => c.Name == controlName);
		}

		/// <summary>
		/// Generates the report: empties the recordset, raises Initialize and FetchRecord, then generates the sub-reports.
		/// </summary>
		internal void Generate()
		{
			DetailGrid.Recordset.Clear();
			if (Initialize != null) Initialize();
			if (FetchRecord != null) FetchRecord();
			foreach (var control in controls.Where(c => c.AsSubReport != null))
				control.AsSubReport.Report.Generate();
		}

		/// <summary>
		/// Writes the listing to the print folder (appSettings key "PrintFolder"; default: Print beside this assembly), then raises PrintEnd.
		/// </summary>
		public void PrintEx(GRPrintGenerateStyle generateStyle, bool showPrintDialog)
		{
			// Unlike the engine, which prints the report, this stub ignores generateStyle and
			// showPrintDialog and writes the text listing to a timestamped file, then raises
			// PrintEnd.
			var folder = Path.Combine(Path.GetDirectoryName(typeof(GridppReport).Assembly.Location),
				ConfigurationManager.AppSettings["PrintFolder"] ?? "Print");
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, string.Format("{0}_{1:yyyyMMddHHmmssfff}.txt", name, DateTime.Now)), Listing(), Encoding.UTF8);
			if (PrintEnd != null) PrintEnd();
		}

		public void ExportDirect(GRExportType exportType, string fileName, bool showOptionDialog, bool openFile)
		{
			// Unlike the engine, which exports in the requested format, this stub ignores
			// exportType, showOptionDialog and openFile and writes the plain text listing to
			// fileName.
			File.WriteAllText(fileName, Listing(), Encoding.UTF8);
		}

		/// <summary>
		/// Plain text of what the report holds: printer settings, parameters, visible controls, columns, rows, sub-reports and charts.
		/// </summary>
		internal string Listing()
		{
			var text = new StringBuilder();
			text.AppendFormat("[{0}] OffsetX={1} OffsetY={2} {3}\r\n", name, Printer.PrintOffsetX, Printer.PrintOffsetY, Printer.PaperOrientation);
			foreach (var p in parameters)
				text.AppendFormat("{0}: {1}\r\n", p.Name, p.Value);
			text.AppendFormat("Controls: {0}\r\n", string.Join(" ", controls.Where(c => c.Visible && c.AsSubReport == null && c.AsChart == null).Select(c => c.Name)));
			foreach (var c in DetailGrid.Columns)
				text.AppendFormat("{0}: {1} ({2})\r\n", c.Name, c.TitleCell.Text, c.ContentCell.DataField);
			var recordset = DetailGrid.Recordset;
			if (recordset.Fields.Count > 0)
				text.AppendLine(string.Join(" | ", recordset.Fields.Select(f => f.Name)));
			foreach (var row in recordset.Rows)
				text.AppendLine(string.Join(" | ", row));
			foreach (var c in controls.Where(c => c.Visible && c.AsSubReport != null))
				text.Append(c.AsSubReport.Report.Listing());
			foreach (var c in controls.Where(c => c.Visible && c.AsChart != null))
				text.AppendFormat("[{0}]\r\n{1}", c.Name, c.AsChart.Listing());
			return text.ToString();
		}
	}

	/// <summary>
	/// The engine's creatable report object.
	/// </summary>
	public class GridppReportClass : GridppReport
	{
	}

	/// <summary>
	/// A value held as the text the listing shows.
	/// </summary>
	public class IGRParameter
	{
		public string Name { get; set; }
		internal string Value { get; set; }

		public string AsString { set { Value = value; } }
		public double AsFloat { set { Value = value.ToString(); } }
		public DateTime AsDateTime { set { Value = value.ToString("yyyy-MM-dd HH:mm:ss"); } }
	}

	public class IGRField : IGRParameter
	{
	}

	public class IGRFields : List<IGRField>
	{
		public int IndexByName(string fieldName)
		{
			return FindIndex(f => f.Name == fieldName);
		}

		internal IGRField Find(string fieldName)
		{
			return Find(f => f.Name == fieldName);
		}
	}

	public class IGRRecordset
	{
		private readonly List<string[]> rows = new List<string[]>();

		public IGRRecordset()
		{
			Fields = new IGRFields();
		}

		public IGRFields Fields { get; private set; }
		internal IEnumerable<string[]> Rows { get { return rows; } }

		public IGRField AddField(string fieldName, GRFieldType fieldType)
		{
			var field = new IGRField { Name = fieldName };
			Fields.Add(field);
			return field;
		}

		/// <summary>
		/// Starts a new record: every field is empty until set.
		/// </summary>
		public void Append()
		{
			Fields.ForEach(f => f.Value = null);
		}

		/// <summary>
		/// Keeps the record being edited as a row.
		/// </summary>
		public void Post()
		{
			rows.Add(Fields.Select(f => f.Value).ToArray());
		}

		internal void Clear()
		{
			rows.Clear();
		}
	}

	public class IGRCell
	{
		public string Text { get; set; }
		public string DataField { get; set; }
		public bool CanGrow { get; set; }
		public bool WordWrap { get; set; }
	}

	public class IGRColumn
	{
		public string Name { get; set; }
		public IGRCell TitleCell { get; set; }
		public IGRCell ContentCell { get; set; }
	}

	public class IGRColumns : List<IGRColumn>
	{
		public int IndexByName(string columnName)
		{
			return FindIndex(c => c.Name == columnName);
		}
	}

	public class IGRColumnTitle
	{
		internal IGRColumns Columns { get; set; }

		public IList<IGRCell> TitleCells
		{
			get { return Columns.Select(c => c.TitleCell).ToList(); }
		}
	}

	public class IGRDetailGrid
	{
		public IGRDetailGrid()
		{
			Recordset = new IGRRecordset();
			Columns = new IGRColumns();
			ColumnTitle = new IGRColumnTitle { Columns = Columns };
		}

		public IGRRecordset Recordset { get; private set; }
		public IGRColumns Columns { get; private set; }
		public IGRColumnTitle ColumnTitle { get; private set; }

		public IGRColumn AddColumn(string columnName, string title, string dataField, double width)
		{
			var column = new IGRColumn { Name = columnName, TitleCell = new IGRCell { Text = title }, ContentCell = new IGRCell { DataField = dataField } };
			Columns.Add(column);
			return column;
		}
	}

	public class IGRControl
	{
		public string Name { get; set; }
		public bool Visible { get; set; }
		public IGRSubReport AsSubReport { get; internal set; }
		public IGRChart AsChart { get; internal set; }
	}

	public class IGRSubReport
	{
		public GridppReport Report { get; internal set; }
	}

	/// <summary>
	/// A chart: one label per group and one value per series and group.
	/// </summary>
	public class IGRChart
	{
		private readonly short seriesCount;
		private readonly Dictionary<short, string> labels = new Dictionary<short, string>();
		private readonly Dictionary<short, double[]> values = new Dictionary<short, double[]>();

		internal IGRChart(short seriesCount, short groupCount)
		{
			this.seriesCount = seriesCount;
			GroupCount = groupCount;
		}

		public short GroupCount { get; set; }

		public void set_GroupLabel(short group, string label)
		{
			labels[group] = label;
		}

		public void set_Value(short series, short group, double value)
		{
			if (!values.ContainsKey(group))
				values[group] = new double[seriesCount];
			values[group][series] = value;
		}

		internal string Listing()
		{
			var text = new StringBuilder();
			for (short i = 0; i < GroupCount; i++)
				text.AppendFormat("{0}: {1}\r\n", labels.ContainsKey(i) ? labels[i] : string.Empty,
					string.Join(" ", values.ContainsKey(i) ? values[i] : new double[seriesCount]));
			return text.ToString();
		}
	}

	public class IGRPrinter
	{
		public double PrintOffsetX { get; set; }
		public double PrintOffsetY { get; set; }
		public GRPaperOrientation PaperOrientation { get; set; }
	}
}
