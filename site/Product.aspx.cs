/*
 * Lists products that have a picture other than nopic.gif and have sh=1, newest first, in a
 * DataList paged by the Wuqi.Webdiyer pager. Bind first runs the full query to count the rows and
 * set pager.RecordCount. It then asks databind_page for the current page's rows only, under the
 * table name "info". pager_PageChanged stores the new page index and rebinds.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;

public partial class Product : System.Web.UI.Page
{
    OleDbClass xgl = new OleDbClass();

    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.isdaoqi();
        if (!this.IsPostBack)
        {
            this.Bind();
        }

    }

    private void Bind()
    {
        string strSql = "SELECT  * FROM Product WHERE pic<>'nopic.gif' and sh=1 ORDER BY ID DESC";
        DataSet DS = xgl.databind(strSql);
        // With no matching rows nothing is bound and the pager text is left unchanged.
        if (DS.Tables[0].Rows.Count > 0)
        {
            pager.RecordCount = DS.Tables[0].Rows.Count;
            if (pager.RecordCount > 0)
            {
                // The pager index starts at 1: with PageSize 10 on page 3 the offset is
                // 10*(3-1)=20, so rows 21 to 30 are fetched.
                int nOffset = pager.PageSize * (pager.CurrentPageIndex - 1);
                int nPagesize = pager.PageSize;
                string strInfo = "info";
                DataList1.DataSource = xgl.databind_page(strSql, nOffset, nPagesize, strInfo).Tables[strInfo];
            }
            else
            {
                DataList1.DataSource = DS; //没有数据则显示全部
            }
            DataList1.DataBind();
            // The first assignment replaces the old info text and the next two append the current
            // page and the page count, so the text is rebuilt on each bind.
            pager.CustomInfoText = " 共有记录<font color=\"red\"><b>" + pager.RecordCount.ToString() + "</b></font>条";
            pager.CustomInfoText += " 第<font color=\"red\"><b>" + pager.CurrentPageIndex.ToString() + "</b></font>/";
            pager.CustomInfoText += " <font color=\"red\"><b>" + pager.PageCount.ToString() + "</b></font>页";
        }
    }

    protected void pager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
    {
        // Set before Bind because Bind computes the offset from CurrentPageIndex.
        pager.CurrentPageIndex = e.NewPageIndex;
        Bind();
    }

    public string getdt(string pic)
    {
        string bigpic;
        bigpic = "";
        // Returns an empty string when pic has no "X"; otherwise every 'X' becomes 'D', e.g.
        // "aX1.jpg" gives "aD1.jpg".
        if (pic.IndexOf("X") > -1)
        {
            bigpic = pic.Replace('X', 'D');
        }
        return bigpic;
    }
}
