/*
 * Shows one product picked by "idd": its category name, hits, stock, prices and description. It
 * also links to the neighbouring products by ID and then adds one to the product's hit count. Bind
 * calls getpreProduct, getnextProduct and gettypename1, and each of these runs its own query. The
 * cart methods build update, insert and lookup statements on the Cart table for a product and
 * user.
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

public partial class product_show : System.Web.UI.Page

{
    /// <summary>
    /// Starts at 0, so a missing or non-numeric idd leaves it at 0, and Page_Load shows the alert
    /// instead of binding.
    /// </summary>
    private int nID;
    OleDbClass xgl = new OleDbClass();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["idd"] != null)
        {
            // Single quotes are removed before parsing, e.g. "12'" becomes "12" and parses to 12.
            string strtype = Request.QueryString["idd"].Replace("'", "");
            int.TryParse(strtype, out nID);
        }
        if (!IsPostBack)
        {
            if (nID > 0)
            {
                Bind();
            }
            else
            {
                Response.Write("<script>alert('请选择数据');history.back(1);</script>"); Response.End();
            }
        }
    }

    private void Bind()
    {
        string productid = nID.ToString();
        string strsql = "select * from Product where id=" + productid;
        DataTable dt = xgl.databind(strsql).Tables[0];
        if (dt.Rows.Count == 0)
        {
            Response.Write("<script>alert('请选择数据');history.back(1);</script>"); Response.End();
        }
        DataRow DR = dt.Rows[0];
        productnameliteral.Text = DR["pname"].ToString();      
        IMG1.Src = "uploads/Product/" + DR["pic"].ToString().Replace("X", "D");
        type_1nameliteral.Text = gettypename1(DR["ptypeid"].ToString());
        pointcountliteral.Text = DR["hits"].ToString();      
        // int.Parse throws if pnum is empty or not a number; a value of 0 or less shows a fixed
        // text instead of the number.
        countliteral.Text = int.Parse(DR["pnum"].ToString()) > 0 ? DR["pnum"].ToString() : "缺货";
        sellcountliteral.Text =  DR["pnum"].ToString();
        priceliteral.Text = DR["marketprice"].ToString();
        userpriceliteral.Text = DR["memberprice"].ToString();
        descriptionliteral.Text = DR["Pintroduce"].ToString();
        // Each neighbour query runs twice, once for the test and once to build the URL. When
        // nothing is found the link gets no NavigateUrl and only a fixed text.
        if (this.getpreProduct(productid) != "")
        {
            Hl_pre.NavigateUrl = "product_show.aspx?idd=" + this.getpreProduct(productid);
        }
        else { Hl_pre.Text = "没有上一产品"; }
        if (this.getnextProduct(productid) != "")
        {
            Hl_next.NavigateUrl = "product_show.aspx?idd=" + this.getnextProduct(productid);
        }
        else { Hl_next.Text = "没有下一产品"; }
        strsql = "update  Product set hits=hits+1 where id=" + productid;
        xgl.executeData(strsql);
    }

    //上一产品
    public string getpreProduct(string ProductID)
    {
        // Picks TOP 1 among rows with a larger ID; the query gives no ORDER BY, so the row comes
        // back in whatever order the database returns.
        string strsql = "select top 1 * from Product  where ID>" + ProductID + "";
        DataTable dt = xgl.databind(strsql).Tables[0];

        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["ID"].ToString();
        }
        return "";
    }

    //下一产品
    public string getnextProduct(string ProductID)
    {
        // Sorting the smaller IDs in descending order gives the nearest lower one: for ID 10 with
        // IDs 3, 7 and 9 present it returns 9.
        string strsql = "select top 1 * from Product  where ID<" + ProductID + " order by ID desc";
        DataTable dt = xgl.databind(strsql).Tables[0];

        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["ID"].ToString();
        }
        return "";
    }
    //类型1名称
    public string gettypename1(string typeid)
    {
        string strsql = "select [type] from lm where id=" + typeid;
        DataTable dt = xgl.databind(strsql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["type"].ToString();
        }
        // A single space, not an empty string, is returned when no category matches.
        return " ";
    }
    //类型2名称
    public string gettypename2(string typeid)
    {
        string strsql = "select type from Type_2 where id=" + typeid;
        DataTable dt = xgl.databind(strsql).Tables[0];
        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["type"].ToString();
        }
        return " ";
    }

    #region  用户参与购物
    public int updatecart(string productid, string userid)
    {
        string sql;
        // Adds one to the count of an existing cart row for this product and user; it returns 1
        // whether or not a row changed.
        sql = "update Cart set [Count]=[Count]+1 where ProductID=" + productid + " and [UserID]=" + userid + "";
        xgl.executeData(sql);
        return 1;
    }
    public int createcart(string productid, string userid, string count, string checkout)
    {
        string sql;
        // Every value, numeric columns included, is written as a quoted string literal.
        sql = "insert into Cart (ProductID,[UserID],[Count],CheckOut) values ('" + productid + "','" + userid + "','" + count + "','" + checkout + "')";
        xgl.executeData(sql);
        return 1;
    }
    public bool isexitproduct(string productid, string userid)
    {
        string sql;
        // Only rows with CheckOut=0 match, so a product already checked out is not reported as in
        // the cart.
        sql = "select ProductID from Cart where CheckOut=0 and ProductID=" + productid + " and [UserID]=" + userid + "";

        DataSet ds = xgl.databind(sql);
        if (ds.Tables[0].Rows.Count > 0)
        {
            return true;
        }
        return false;
    }

    #endregion
}
