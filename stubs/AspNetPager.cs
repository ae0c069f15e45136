// Stand-in for the third-party pager control Wuqi.Webdiyer.AspNetPager (assembly AspNetPager), which no
// package registry serves: only the members the pages use. It renders the info text and one postback
// link a page, and raises PageChanged with the page that was clicked.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
    public class PageChangedEventArgs : EventArgs
    {
        public PageChangedEventArgs(int newPageIndex)
        {
            NewPageIndex = newPageIndex;
        }

        public int NewPageIndex { get; private set; }
    }

    public delegate void PageChangedEventHandler(object src, PageChangedEventArgs e);

    public class AspNetPager : WebControl, IPostBackEventHandler
    {
        public event PageChangedEventHandler PageChanged;

        private T Get<T>(string key, T fallback)
        {
            object value = ViewState[key];
            return value == null ? fallback : (T)value;
        }

        public int RecordCount
        {
            get { return Get("RecordCount", 0); }
            set { ViewState["RecordCount"] = value; }
        }

        public int PageSize
        {
            get { return Get("PageSize", 10); }
            set { ViewState["PageSize"] = value; }
        }

        public int CurrentPageIndex
        {
            get { return Get("CurrentPageIndex", 1); }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        public int PageCount
        {
            get { return Math.Max(1, (RecordCount + PageSize - 1) / PageSize); }
        }

        public string CustomInfoText
        {
            get { return Get("CustomInfoText", ""); }
            set { ViewState["CustomInfoText"] = value; }
        }

        public string SubmitButtonText { get; set; }

        public HorizontalAlign HorizontalAlign { get; set; }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            if (HorizontalAlign != HorizontalAlign.NotSet)
            {
                writer.AddStyleAttribute(HtmlTextWriterStyle.TextAlign, HorizontalAlign.ToString().ToLower());
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write(CustomInfoText);
            // Here every page from 1 to PageCount gets a plain numbered link and nothing else.
            // AspNetPager itself adds first, previous, next and last buttons and shows at most
            // NumericButtonCount numbered ones.
            for (int i = 1; i <= PageCount; i++)
            {
                writer.Write(" ");
                if (i == CurrentPageIndex)
                {
                    writer.Write("<span>" + i + "</span>");
                }
                else
                {
                    writer.Write("<a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()) + "\">" + i + "</a>");
                }
            }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            if (PageChanged != null)
            {
                PageChanged(this, new PageChangedEventArgs(int.Parse(eventArgument)));
            }
        }
    }
}
