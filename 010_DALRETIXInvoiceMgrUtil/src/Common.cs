using System;
using System.IO;

namespace DALRETIX.InvoiceMgr.Util
{
    /// <summary>
    /// 公共常量及系统目录
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// 数据访问层命名空间（数据迁移时切换）
        /// </summary>
        public static string DALNAMESPACE = "DALRETIX.InvoiceMgr.Data.Sqlite";

        /// <summary>
        /// 压缩文件头
        /// </summary>
        public static string CompressFileHeader = "dalretix";

        /// <summary>
        /// 数据库密码（SQLite 无加密，为空）
        /// </summary>
        public static readonly string DatabasePassword = "";

        /// <summary>
        /// 自定义字段最大个数
        /// </summary>
        public const int UserFieldMaxCount = 4;

        /// <summary>
        /// 自定义列最大个数
        /// </summary>
        public const int UserColumnMaxCount = 3;

        /// <summary>
        /// 扣除率文本：{0}扣除率 {1}抵扣金额 {2}计税金额
        /// </summary>
        public const string InvoiceDisountRatText = "扣除率{0}%，抵扣金额{1:f2}，计税金额：{2:f2}";

        /// <summary>
        /// 扣除率文本（含付款方式）：{0}扣除率 {1}抵扣金额 {2}计税金额 {3}付款方式
        /// </summary>
        public const string InvoiceDisountRatFullText = "扣除率{0}%，抵扣金额{1:f2}，计税金额：{2:f2}，付款方式：{3}";

        /// <summary>
        /// 21330 发票的品名列标题
        /// </summary>
        public const string ColumnText21330 = "项目名称";

        /// <summary>
        /// 新的 GUID 字符串（每次读取都不同）
        /// </summary>
        public static string GuidString
        {
            get { return Guid.NewGuid().ToString(); }
        }

        /// <summary>
        /// 生成 8 位发票号码
        /// </summary>
        /// <param name="invoiceNo">发票号</param>
        public static string CreateInvoiceNo(int invoiceNo)
        {
            return invoiceNo.ToString("D8");
        }

        /// <summary>
        /// 程序所在目录（以目录分隔符结尾）
        /// </summary>
        public static string AppFullPath
        {
            get { return Path.GetDirectoryName(typeof(Common).Assembly.Location) + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// 程序文件目录（各程序集与 Update.exe 同在程序目录）
        /// </summary>
        public static string BinFullPath
        {
            get { return AppFullPath; }
        }

        /// <summary>
        /// 数据文件目录
        /// </summary>
        public static string DocumentFullPath
        {
            get { return SubFolder("Document"); }
        }

        /// <summary>
        /// 备份目录
        /// </summary>
        public static string BackupFullPath
        {
            get { return SubFolder("Backup"); }
        }

        /// <summary>
        /// 临时目录
        /// </summary>
        public static string TmpFullPath
        {
            get { return SubFolder("Tmp"); }
        }

        /// <summary>
        /// 报表模板目录
        /// </summary>
        public static string ReportFullPath
        {
            get { return SubFolder("Report"); }
        }

        /// <summary>
        /// 程序目录下的子目录，不存在时创建
        /// </summary>
        private static string SubFolder(string name)
        {
            string path = string.Format("{0}{1}{2}", AppFullPath, name, Path.DirectorySeparatorChar);
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
