/*
 * Manages admin accounts in three views chosen by the action query value: view 0 changes the
 * signed-in user's password, view 1 lists admins in ManagerList for paging, editing and deleting,
 * and view 2 adds a new admin. Every grid event first changes PageIndex or EditIndex and then
 * calls Bind again, because the grid keeps no data source between requests. Passwords are always
 * stored as Inc.MD5 of the entered text, and the validators compare against values transformed the
 * same way.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Admin_Manager : System.Web.UI.Page
{
    private OleDbClass xgl = new OleDbClass();

    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs on every request, postbacks included, before any view is chosen.
        Inc.IsAdminLogin();
        MaintainScrollPositionOnPostBack = true;
        if (!IsPostBack)
        {
            string action = "";
            if (Request.QueryString["action"] != null)
            {
                action = Request.QueryString["action"].ToString();
                // An unrecognised action leaves the view unset and loads no data.
                switch (action)
                {
                    case "pwd":
                        MultiView1.ActiveViewIndex = 0;
                        ShowInfo();
                        break;
                    case "list":
                        MultiView1.ActiveViewIndex = 1;
                        Bind();
                        break;
                    case "add":
                        MultiView1.ActiveViewIndex = 2;
                        break;
                }
            }
            else
            {
                MultiView1.ActiveViewIndex = 0;
                ShowInfo();
            }
        }
    }

    protected void Bind()
    {
        string sql = "select * from admin  order by id desc";
        DataTable dt = xgl.databind(sql).Tables[0];
        ManagerList.DataSource = dt;
        ManagerList.DataBind();
    }

    protected void ManagerList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        ManagerList.PageIndex = e.NewPageIndex;
        Bind();
    }

    protected void ManagerList_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
    {
        // EditIndex -1 leaves edit mode, and the rebind redraws the row read-only.
        ManagerList.EditIndex = -1;
        Bind();
    }

    protected void ManagerList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header and footer rows have RowIndex -1, so only data rows get the hover script; it
        // saves the row's own colour on mouse-over and restores it on mouse-out.
        if (e.Row.RowIndex >= 0)
        {
            e.Row.Attributes.Add("onMouseOver", "currentcolor=this.style.backgroundColor;this.style.backgroundColor='#def5be'");
            e.Row.Attributes.Add("onMouseOut", "this.style.backgroundColor=currentcolor");
        }
    }

    protected void ManagerList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int rowIndex = e.RowIndex;
        // The id comes from the grid's DataKeys, so it is the key bound with that row.
        string id = ManagerList.DataKeys[rowIndex].Values[0].ToString();
        string sql = "delete from admin where id=" + id;
        xgl.executeData(sql);
        Inc.MsgBox("管理员删除成功！");
        Bind();
    }

    protected void ManagerList_RowEditing(object sender, GridViewEditEventArgs e)
    {
        ManagerList.EditIndex = e.NewEditIndex;
        Bind();
    }

    protected void ManagerList_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {
        if (IsValid)
        {
            string sql = "";
            int rowIndex = e.RowIndex;
            string id = ManagerList.DataKeys[rowIndex].Values[0].ToString();
            string password = ((TextBox)ManagerList.Rows[rowIndex].FindControl("ChangPassword")).Text.ToString();
            // A blank password leaves the stored one unchanged; only the pwd column is ever
            // updated here.
            if (password != "")
            {
                sql = "update admin set pwd='" + Inc.MD5(password) + "' where id=" + id;
                xgl.executeData(sql);
            }
            Inc.MsgBox2("管理员的信息修改成功!", "?action=list");
        }
        ManagerList.EditIndex = -1;
        Bind();
    }

    protected void ManagerNameValidator_ServerValidate(object source, ServerValidateEventArgs args)
    {
        string sql = "select count(id) from admin where uid='" + args.Value.ToString().Replace("'", "''") + "'";
        int count = Convert.ToInt32(xgl.databind(sql).Tables[0].Rows[0][0].ToString());
        // A count above zero means the uid is already taken, so the add form fails validation.
        if (count > 0)
        {
            args.IsValid = false;
            return;
        }
        args.IsValid = true;
    }

    protected void Save_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            // This runs only when IsValid is true, so a duplicate uid found by
            // ManagerNameValidator_ServerValidate stops the insert.
            string sql = "insert into admin(uid,pwd)values('" + ManagerName.Text.ToString().Replace("'", "''") + "','" + Inc.MD5(Password.Text.ToString()) + "')";
            xgl.executeData(sql);
            Inc.MsgBox2("管理员添加成功!", "?action=list");
        }
    }

    protected void ShowInfo()
    {
        if (Session["loginuser"] != null)
        {
            string user = Session["loginuser"].ToString();
            loginuser.Text = user;
            return;
        }
        // With no login name in session, Inc.Out is called instead of showing a name.
        Inc.Out();
    }

    protected void Chanage_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            string sql = "";
            // If any of the three fields is empty, the handler ends without a message.
            if (OldPassword.Text == "" || newpwd.Text == "" || AffirmPassword.Text == "")
            {
                return;
            }
            sql = "update admin set pwd='" + Inc.MD5(newpwd.Text.ToString()) + "' where 1=1";
            // The update targets the session's uid, so this form changes only the signed-in user's
            // own password.
            sql = sql + " and uid='" + Session["loginuser"].ToString().Replace("'", "''") + "'";
            xgl.executeData(sql);
            ShowInfo();
            Inc.MsgBox("资料修改成功!");
        }
    }

    protected void CustomValidator1_ServerValidate(object source, ServerValidateEventArgs args)
    {
        // The old password counts as valid only if one row matches both the session uid and the
        // transformed entered value.
        string sql = "select count(id) from admin where uid='" + Session["loginuser"].ToString().Replace("'", "''") + "' and pwd='" + Inc.MD5(args.Value.ToString()) + "'";
        int count = Convert.ToInt32(xgl.databind(sql).Tables[0].Rows[0][0].ToString());
        if (count > 0)
        {
            args.IsValid = true;
            return;
        }
        args.IsValid = false;
    }
}
