/*
 * Declares an empty public class DbType that has only a parameterless constructor and no other
 * members.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

/// <summary>
/// DbType 的摘要说明
/// </summary>
public class DbType
{
	public DbType()
	{
	}
}
