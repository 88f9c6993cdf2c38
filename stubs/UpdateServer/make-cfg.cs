// Stand-in for the update server: writes Update.cfg (Update/UpdateUrl through Util's Encryptor, compressed by Util's Compress) pointing Update.exe at this server.
// Run by the 004 build: csharp -r:<bin>/Util.dll -s make-cfg.cs <bin>/Update.cfg <url>
using DALRETIX.InvoiceMgr.Util;
Compress.CompressStringToFile(Args[0], string.Format("<Update><UpdateUrl>{0}</UpdateUrl></Update>", Encryptor.Encrypt(Args[1])), System.Text.Encoding.UTF8);
