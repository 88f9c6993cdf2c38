/*
 * Exercises the utility classes through xUnit: header-checked compression to temp files,
 * reversible encryption, conversion of amounts to uppercase Chinese words, and full-width
 * character handling. Common.CompressFileHeader is static state shared by the compression tests.
 * Each test that changes it restores it in a finally block so later assertions and tests see the
 * usual header.
 */
using System;
using System.IO;
using System.Text;
using DALRETIX.InvoiceMgr.Util;
using Xunit;

namespace DALRETIX.InvoiceMgr.Util.Tests
{
    public class UtilTests
    {
        /// <summary>
        /// The two parts are joined with no separator added, so Common.TmpFullPath must already end
        /// with one.
        /// </summary>
        private static string TmpFile(string name)
        {
            return string.Format("{0}{1}", Common.TmpFullPath, name);
        }

        [Fact]
        public void CompressStringRoundTripAndWrongHeader()
        {
            string file = TmpFile("Loginconfig.dat");
            Compress.CompressStringToFile(file, "<LoginUsers>纳税人</LoginUsers>", Encoding.UTF8);
            Assert.Equal("<LoginUsers>纳税人</LoginUsers>", Compress.DecompressStringFromFile(file, Encoding.UTF8));

            // 旧格式文件（无文件头）：MoveDataFrom 靠 FieldAccessException 识别后重写
            try
            {
                // The file is written under a different header, so it no longer matches the header
                // that is restored before reading.
                Common.CompressFileHeader = "";
                Compress.CompressStringToFile(file, "<LoginUsers/>", Encoding.UTF8);
            }
            finally
            {
                Common.CompressFileHeader = "dalretix";
            }
            // A header mismatch surfaces as FieldAccessException, not as garbled text.
            Assert.Throws<FieldAccessException>(() => Compress.DecompressStringFromFile(file, Encoding.UTF8));
        }

        [Fact]
        public void CompressFileBackupAndRestore()
        {
            string db = TmpFile("GInvoice.db"), bak = TmpFile("Invoice.bak"), restored = TmpFile("Restored.db");
            byte[] data = new byte[5000];
            // Seed 1 makes the 5000 bytes the same on every run.
            new Random(1).NextBytes(data);
            File.WriteAllBytes(db, data);

            Compress.CompressFile(db, bak);
            Compress.DecompressFileCheckHeader(bak, restored);
            Assert.Equal(data, File.ReadAllBytes(restored));

            // 非本程序的备份文件被拒绝，目标文件不被覆盖
            File.Delete(restored);
            // Changing the expected header makes the backup written above look foreign.
            Common.CompressFileHeader = "other";
            try
            {
                Assert.Throws<FieldAccessException>(() => Compress.DecompressFileCheckHeader(bak, restored));
            }
            finally
            {
                Common.CompressFileHeader = "dalretix";
            }
            // Shows the header is rejected before the target file is created.
            Assert.False(File.Exists(restored));
        }

        [Fact]
        public void EncryptorIsDeterministicAndReversible()
        {
            string cipher = Encryptor.Encrypt("110101199001011234");
            Assert.Equal(cipher, Encryptor.Encrypt("110101199001011234"));
            Assert.NotEqual("110101199001011234", cipher);
            Assert.Equal("110101199001011234", Encryptor.Decrypt(cipher));
            // Empty input comes back as an empty string rather than throwing.
            Assert.Equal("", Encryptor.Decrypt(""));
        }

        /// <summary>
        /// The cases cover a negative sign, zeros skipped across digit gaps, and a zero amount.
        /// </summary>
        [Theory]
        [InlineData(1200, "壹仟贰佰元整")]
        [InlineData(-10.05, "负壹拾元零伍分")]
        [InlineData(100050.3, "壹拾万零伍拾元叁角")]
        [InlineData(0, "零元整")]
        public void RmbToUpper(double money, string expected)
        {
            Assert.Equal(expected, Rmb.ToUpper(money));
        }

        [Fact]
        public void ImeConversions()
        {
            Assert.Equal('5', Ime.ToNumber('５'));
            Assert.Equal('.', Ime.ToNumber('。'));
            Assert.Equal('A', Ime.ConvertSBCcaseToDBCcase('Ａ'));
            Assert.Equal("12345678", Ime.FullDigitsToHalf("１２34５６78"));
            Assert.Equal("3.14159", Ime.DoubleFormat(3.14159));
            // By default 2.5 is padded to two decimals while 3.14159 keeps all five; the second
            // argument sets the count.
            Assert.Equal("2.50", Ime.DoubleFormat(2.5));
            Assert.Equal("2.500", Ime.DoubleFormat(2.5, 3));
        }
    }
}
