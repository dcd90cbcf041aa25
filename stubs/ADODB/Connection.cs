// Zastępuje: ADO (ADODB, Microsoft ActiveX Data Objects): połączenie, które Subiekt GT przekazuje
// dodatkowi (frmMain). Program czyta z niego tylko ConnectionString (napis połączenia OLE DB).
namespace ADODB
{
	public class Connection
	{
		public string ConnectionString { get; set; }
	}
}
