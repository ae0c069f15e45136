/*
 * Lists the download table newest first, with the type name from lm, one pager page at a time.
 * Bind runs the full query to count rows for the pager, then asks databind_page for just the
 * current page's rows. pager_PageChanged sets the new index before rebinding.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Wuqi.Webdiyer;

public partial class DownLoad : System.Web.UI.Page
{
    private OleDbClass xgl = new OleDbClass();

    protected void Page_Load(object sender, EventArgs e)
    {
        Inc.isdaoqi();
        //站名称站头部分
        Title = ConfigurationManager.AppSettings["webtite"].ToString() + "--下载中心";
        if (!Page.IsPostBack)
        {
            Bind();
        }

    }

    public void Bind()
    {
        string strSql = "select  a.*,b.type as typename  from Soft a left join lm b on a.typeid=b.id  order by a.id desc";
        DataSet ds = xgl.databind(strSql);

        // With no rows, the repeater is not bound and the info text is left unset.
        if (ds.Tables[0].Rows.Count > 0) //有数据则绑定
        {
            pager.RecordCount = ds.Tables[0].Rows.Count;

            if (pager.RecordCount > 0)
            {
                // Pages start at 1: with a PageSize of 10 on page 3, 20 rows are skipped and rows
                // 21 to 30 are shown.
                int nOffset = pager.PageSize * (pager.CurrentPageIndex - 1);

                int nPagesize = pager.PageSize;

                String tableName = "info"; //表名称，如果用多联表分页，请在sql语句里起别名
                // The page's rows are read back from the DataSet under the same name passed to
                // databind_page.
                Repeater1.DataSource = xgl.databind_page(strSql, nOffset, nPagesize, tableName).Tables[tableName];

            }
            else
            {
                Repeater1.DataSource = ds;

            }
            Repeater1.DataBind();
            pager.CustomInfoText = " 共有记录<font color=\"red\"><b>" + pager.RecordCount.ToString() + "</b></font>条";

            pager.CustomInfoText += " 第<font color=\"red\"><b>" + pager.CurrentPageIndex.ToString() + "</b></font>/";
            pager.CustomInfoText += " <font color=\"red\"><b>" + pager.PageCount.ToString() + "</b></font>页";



        }

    }
    /// <summary>
    /// 页改变后事件
    /// </summary>
    /// <param name="src"></param>
    /// <param name="e"></param>
    protected void pager_PageChanged(Object src, PageChangedEventArgs e)
    {
        pager.CurrentPageIndex = e.NewPageIndex;
        Bind();
    }

}
