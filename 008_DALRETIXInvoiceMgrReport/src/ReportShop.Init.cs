/*
 * Loads the .rpt template into Report and hooks its Initialize and FetchRecord events.
 */
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Report
{
    public partial class ReportShop
    {
		/// <summary>
		/// 载入报表模板（Common.ReportFullPath 下的 ReportFileName.rpt），挂接报表事件
		/// </summary>
		private void ReportInit()
		{
			// The path is built by plain concatenation, so no separator is added between
			// ReportFullPath and the file name.
			Report.LoadFromFile(string.Format("{0}{1}.rpt", Common.ReportFullPath, ReportFileName));
			Report.Initialize += Report_Initialize;
			Report.FetchRecord += Report_FetchRecord;
		}
    }
}
