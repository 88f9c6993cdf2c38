// Writes InvoiceType.dat, the invoice-type catalogue, from InvoiceType.xml with Util's Compress (run by the Main build):
// csharp -r:<bin>/Util.dll -s make-dat.cs <source> <dest>
using DALRETIX.InvoiceMgr.Util;
Compress.CompressStringToFile(Args[1], System.IO.File.ReadAllText(Args[0]), System.Text.Encoding.UTF8);
