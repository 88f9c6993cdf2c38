/*
 * Checks whether the grproLib.GridppReportClass type resolves and can be instantiated. An
 * unresolved type gives false, and so does any exception during creation. The created instance is
 * discarded.
 */
using System;

namespace DALRETIX.InvoiceMgr.Util
{
    /// <summary>
    /// 报表组件检查
    /// </summary>
    public static class ReportRegister
    {
        /// <summary>
        /// 报表组件（grproLib.GridppReportClass）能否创建
        /// </summary>
        public static bool NeedForReport()
        {
            try
            {
                Type type = Type.GetType("grproLib.GridppReportClass, grproLib");
                return type != null && Activator.CreateInstance(type) != null;
            }
            catch
            {
                return false;
            }
        }
    }
}
