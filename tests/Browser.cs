/*
 * Open fetches a page and Load parses it, copying each input's and select's current value into a
 * form dictionary as a browser would submit it. Set edits that dictionary, and Click, Change and
 * CheckRow post all of it, plus one trigger field, back to the page last opened. Every response
 * replaces Response, Body and Html. An HTML response also rebuilds the form, so values set before
 * a post do not carry past it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using HtmlAgilityPack;

namespace Tests
{
    // Uses the served site as a browser does: opens a page, fills its form and posts it back with a
    // button or an AutoPostBack control. Redirects are not followed, so a test sees them.
    public class Browser
    {
        private static readonly string Site = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/";
        private readonly HttpClient client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        private readonly Dictionary<string, string> form = new Dictionary<string, string>();
        /// <summary>
        /// This is the page last opened, and every post goes back to it. Open must therefore come
        /// first, and a redirect response leaves it unchanged.
        /// </summary>
        private string path;
        public HttpResponseMessage Response;
        public byte[] Body;
        public HtmlDocument Html = new HtmlDocument();

        public Browser Open(string page)
        {
            path = page;
            return Load(client.GetAsync(Site + page).Result);
        }

        // A content control by its ID; a master page's control as "ctl00_ID".
        public HtmlNode Node(string id)
        {
            // For example, TextBox9 becomes ctl00_ContentPlaceHolder1_TextBox9, while ctl00_Label1
            // is looked up as given; an ID not on the page gives null.
            string full = id.StartsWith("ctl00_") ? id : "ctl00_ContentPlaceHolder1_" + id;
            return Html.DocumentNode.Descendants().FirstOrDefault(n => n.Id == full);
        }

        public bool Shown(string id) => Node(id) != null;

        /// <summary>
        /// Returns an input's value attribute if it has one, else the element's text; the control
        /// must be on the page.
        /// </summary>
        public string Text(string id) => WebUtility.HtmlDecode(Node(id).GetAttributeValue("value", null) ?? Node(id).InnerText).Trim();

        public List<string> Options(string id) => Node(id).Elements("option").Select(o => WebUtility.HtmlDecode(o.InnerText)).ToList();

        public Browser Set(string id, string value)
        {
            form[Name(Node(id))] = value;
            return this;
        }

        /// <summary>
        /// ASP.NET takes a button as clicked when its name is among the posted fields. Load leaves
        /// submit inputs out of the form, so only this button's name goes with the post.
        /// </summary>
        public Browser Click(string id) => Post(new KeyValuePair<string, string>(Name(Node(id)), "x"));

        // An AutoPostBack control changed: a list's choice, a text box's text or a check box.
        public Browser Change(string id, string value)
        {
            Set(id, value);
            // Naming the control in __EVENTTARGET does what the page's __doPostBack script does,
            // so ASP.NET raises that control's change event.
            return Post(new KeyValuePair<string, string>("__EVENTTARGET", Name(Node(id))));
        }

        // Checks the check box of the grid row that shows the given text.
        public Browser CheckRow(string grid, string text)
        {
            HtmlNode box = Row(grid, text).Descendants("input").First(i => i.GetAttributeValue("type", "") == "checkbox");
            // Only checked boxes are posted, as in a browser, so adding this one as on is what
            // marks it checked.
            form[Name(box)] = "on";
            return Post(new KeyValuePair<string, string>("__EVENTTARGET", Name(box)));
        }

        public HtmlNode Row(string grid, string text) =>
            Node(grid).Descendants("tr").FirstOrDefault(r => r.Elements("td").Any(td => CellText(td) == text));

        // The texts of a grid's cells, row by row, header first.
        public List<List<string>> Rows(string grid) =>
            Node(grid).Descendants("tr").Select(r => r.Elements("td").Concat(r.Elements("th")).Select(CellText).ToList()).ToList();

        private static string CellText(HtmlNode cell) => WebUtility.HtmlDecode(cell.InnerText).Trim();

        /// <summary>
        /// Uses the name attribute, which the server reads on a post, falling back to the ID.
        /// </summary>
        private static string Name(HtmlNode node) => node.GetAttributeValue("name", node.Id);

        private Browser Post(KeyValuePair<string, string> trigger)
        {
            var fields = form.ToList();
            fields.Add(trigger);
            return Load(client.PostAsync(Site + path, new FormUrlEncodedContent(fields)).Result);
        }

        private Browser Load(HttpResponseMessage response)
        {
            Response = response;
            Body = response.Content.ReadAsByteArrayAsync().Result;
            // A server error becomes an exception carrying the error page, so the test output
            // shows it.
            if (response.StatusCode == HttpStatusCode.InternalServerError)
                throw new Exception(System.Text.Encoding.UTF8.GetString(Body));
            Html = new HtmlDocument();
            // A non-HTML reply, such as an exported PDF, leaves Html empty and keeps the previous
            // form, so a later post still sends the last page's fields.
            if (response.Content.Headers.ContentType?.MediaType != "text/html")
                return this;
            Html.LoadHtml(System.Text.Encoding.UTF8.GetString(Body));
            form.Clear();
            foreach (HtmlNode input in Html.DocumentNode.Descendants("input"))
            {
                string type = input.GetAttributeValue("type", "text");
                // Submit buttons and unchecked boxes are left out. An input with no type counts as
                // text, and a checked box with no value sends on.
                if (type != "submit" && (type != "checkbox" || input.Attributes["checked"] != null))
                    form[Name(input)] = WebUtility.HtmlDecode(input.GetAttributeValue("value", type == "checkbox" ? "on" : ""));
            }
            foreach (HtmlNode select in Html.DocumentNode.Descendants("select"))
            {
                // Takes the selected option, else the first, as a browser submits a select; a
                // select with no options is left out.
                HtmlNode option = select.Elements("option").FirstOrDefault(o => o.Attributes["selected"] != null) ?? select.Elements("option").FirstOrDefault();
                if (option != null)
                    form[Name(select)] = WebUtility.HtmlDecode(option.GetAttributeValue("value", ""));
            }
            return this;
        }
    }
}
