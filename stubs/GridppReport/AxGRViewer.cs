// Stand-in for the Grid++Report viewer controls (AxgrproLib): they generate the report and show its plain text listing.
using System.ComponentModel;
using System.Windows.Forms;
using grproLib;

namespace AxgrproLib
{
	public class AxGRDisplayViewer : TextBox, ISupportInitialize
	{
		public AxGRDisplayViewer()
		{
			Multiline = true;
			ReadOnly = true;
			ScrollBars = ScrollBars.Both;
			WordWrap = false;
		}

		public GridppReport Report { get; set; }

		public AxHost.State OcxState { get; set; }

		/// <summary>
		/// Generates the report and shows it.
		/// </summary>
		public void Start()
		{
			Report.Generate();
			QuickRefresh();
		}

		/// <summary>
		/// Shows the report again as it is now, without generating it.
		/// </summary>
		public void QuickRefresh()
		{
			Text = Report.Listing();
		}

		public void BeginInit() { }

		public void EndInit() { }
	}

	public class AxGRPrintViewer : AxGRDisplayViewer
	{
	}
}
