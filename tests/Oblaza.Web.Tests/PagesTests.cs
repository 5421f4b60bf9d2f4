/*
 * Drives the running site through HttpClient the way a browser would, and checks the registration,
 * lookup, update, rejection and validation pages. Each result is compared against the list page,
 * or against what sqlite3 reads straight from the database file. Each test makes a fresh random
 * id, so records left by other tests on the shared site do not interfere. Submit builds the posted
 * form with FormOf from the fetched page and overlays the test's changes, and RowOf pulls one
 * record's cells from the list page for comparison with Row.
 */
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Oblaza.Web.Tests
{
    /// <summary>
    /// 像浏览器一样使用运行中的站点：取页面，带着它的隐藏字段（__VIEWSTATE、__EVENTVALIDATION）和表单字段回发。
    /// </summary>
    public class PagesTests : IClassFixture<Site>
    {
        /// <summary>
        /// Comes from the class fixture, whose base address lets every call below use a bare page
        /// name.
        /// </summary>
        private readonly HttpClient http;
        public PagesTests(Site site) { http = site.Http; }

        // 登记页上用户填的内容（复选框按选项序号）
        private static Dictionary<string, string> Teacher(string zjh) => new Dictionary<string, string>
        {
            ["Txt_xm"] = "张老师", ["rl_xb"] = "女", ["Txt_csrq"] = "1985-06-01", ["dp_mz"] = "回族", ["dp_gj"] = "中国香港",
            ["dp_zzmm"] = "群众", ["dp_zjlx"] = "港澳台居民居住证", ["Txt_zjh"] = zjh, ["dp_zgxl"] = "本科", ["Txt_xlyx"] = "南京师范大学",
            ["dp_zgxw"] = "学士", ["Txt_xwyx"] = "南京大学", ["Txt_cjgz"] = "2008-09", ["dp_gwlb"] = "管理人员", ["dp_gwdj"] = "中级",
            ["dp_xzzw"] = "中层", ["dp_sfzb"] = "否", ["dp_qdht"] = "劳动合同", ["Txt_pjgz"] = "6500", ["cl_wxyj$0"] = "养老保险",
            ["cl_wxyj$5"] = "住房公积金", ["dp_jszgzl"] = "初级中学", ["dp_pthdj"] = "二级甲等", ["dp_rjxd"] = "初中", ["Txt_cjqsny"] = "2009-09",
            ["cl_rjkc$1"] = "数学", ["cl_rjkc$2"] = "英语", ["dp_zyjszw"] = "一级教师", ["rl_sfqrz"] = "否", ["cl_pxqk$1"] = "省级",
            ["dp_mfsfs"] = "是", ["dp_tg"] = "是",
        };

        // 同一记录在列表页上的一行（XH 之后，按表的列序）
        private static string[] Row(string zjh) => new[] { "张老师", "女", "1985-06-01", "回族", "中国香港", "群众", "港澳台居民居住证", zjh,
            "本科", "南京师范大学", "学士", "南京大学", "2008-09", "管理人员", "中级", "中层", "否", "劳动合同", "6500", "养老保险，住房公积金",
            "初级中学", "二级甲等", "2009-09", "初中", "数学，英语", "一级教师", "否", "省级", "是", "是" };

        /// <summary>
        /// NextInt64's upper bound is exclusive, so the result always has exactly 18 digits, the
        /// length the id validator demands.
        /// </summary>
        private static string NewId() => Random.Shared.NextInt64(100000000000000000, 999999999999999999).ToString();

        [Fact]
        public async Task List_shows_every_record_in_the_database_and_their_count()
        {
            string zjh = NewId();
            // Written straight into the file, bypassing the site, so the list page can only show
            // it by reading the database; just XM and SFZJH are set.
            Sqlite($"insert into TeacherInfo(XM,SFZJH) values('列表','{zjh}')");
            string list = await Get("ViewTeacherInfo.aspx");
            // The expected count is queried after the page was fetched, so it holds only while
            // nothing else writes between the two steps.
            Assert.Contains($"<span id=\"Label1\">{Sqlite("select count(*) from TeacherInfo")}</span>", list);
            // RowOf drops the XH cell, so index 0 is the name.
            Assert.Equal("列表", RowOf(list, zjh)[0]);
        }

        [Fact]
        public async Task Register_a_new_id_stores_every_field_as_entered()
        {
            string zjh = NewId();
            (string html, _) = await Submit("AddTeacherInfo.aspx", Teacher(zjh));
            Assert.Contains("alert('添加成功！')", html);
            // Row follows the table's column order, not the form's: "2009-09" comes before "初中".
            // Checked boxes show joined by a full-width comma, e.g. cl_wxyj$0 and $5 give
            // "养老保险，住房公积金".
            Assert.Equal(Row(zjh), RowOf(await Get("ViewTeacherInfo.aspx"), zjh));
        }

        [Fact]
        public async Task Find_an_id_on_record_opens_its_update_page()
        {
            string zjh = NewId();
            await Submit("AddTeacherInfo.aspx", Teacher(zjh));
            (string html, Uri url) = await Submit("findInfo.aspx", new() { ["Txt_zjh"] = zjh });
            // HttpClient follows the redirect, so the final request URI shows where the lookup
            // sent the browser.
            Assert.Equal("/UpdateTeacherInfo.aspx?zjh=" + zjh, url.PathAndQuery);
            Assert.Contains("value=\"" + zjh + "\"", html);
        }

        [Fact]
        public async Task Update_opens_filled_from_the_record_and_saves_a_change()
        {
            string zjh = NewId(), page = "UpdateTeacherInfo.aspx?zjh=" + zjh;
            await Submit("AddTeacherInfo.aspx", Teacher(zjh));
            // Exact equality means every text box, radio button, checked box and selected option
            // is refilled from the record, and nothing outside Teacher is checked. Hidden "__"
            // fields are left out.
            Assert.Equal(Teacher(zjh), FormOf(await Get(page)).Where(f => !f.Key.StartsWith("__")).ToDictionary());

            (string html, _) = await Submit(page, new() { ["Txt_xm"] = "李老师", ["dp_gwdj"] = "副高级", ["cl_pxqk$0"] = "国家级" });
            Assert.Contains("alert('修改成功！')", html);
            // Indexes 0, 14 and 27 are name, post grade and training. Submit keeps the
            // still-checked cl_pxqk$1 and adds $0, giving "国家级，省级".
            string[] row = Row(zjh);
            (row[0], row[14], row[27]) = ("李老师", "副高级", "国家级，省级");
            Assert.Equal(row, RowOf(await Get("ViewTeacherInfo.aspx"), zjh));
            // Reopening the page proves the change was stored, not just echoed back.
            Assert.Equal("李老师", FormOf(await Get(page))["Txt_xm"]);
        }

        [Fact]
        public async Task Ids_already_registered_or_not_on_record_are_turned_away()
        {
            string zjh = NewId();
            (string html, _) = await Submit("findInfo.aspx", new() { ["Txt_zjh"] = zjh });
            // An unknown id sends the user to the add page by script, not by HTTP redirect.
            Assert.Contains("alert('该证件号未查找到！请添加个人信息！');window.location.href='AddTeacherInfo.aspx';", html);

            (html, _) = await Submit("UpdateTeacherInfo.aspx?zjh=" + zjh, Teacher(zjh));
            // Updating an id that was never registered reports failure.
            Assert.Contains("alert('修改失败！请重试！')", html);

            await Submit("AddTeacherInfo.aspx", Teacher(zjh));
            var again = Teacher(zjh);
            again["Txt_xm"] = "重复";
            (html, _) = await Submit("AddTeacherInfo.aspx", again);
            // A second add with the same id is refused and points to the update page for it.
            Assert.Contains($"alert('该证件号已登记！请修改个人信息！');window.location.href='UpdateTeacherInfo.aspx?zjh={zjh}';", html);
            // Neither a second row was stored nor the first overwritten, as the next line checks.
            Assert.Equal("1", Sqlite($"select count(*) from TeacherInfo where SFZJH='{zjh}'"));
            Assert.Equal("张老师", RowOf(await Get("ViewTeacherInfo.aspx"), zjh)[0]);
        }

        [Fact]
        public async Task Validators_stop_an_empty_or_malformed_id_with_their_message()
        {
            (string html, _) = await Submit("findInfo.aspx", new() { ["Txt_zjh"] = "" });
            // The empty id is caught by the required-field message.
            Assert.Contains(">请填写身份证件号</span>", html);
            (html, _) = await Submit("findInfo.aspx", new() { ["Txt_zjh"] = "11010119900101123x" });
            // The same 18 characters fail with a lowercase x and pass with an uppercase X, so only
            // a capital X is accepted as the last character.
            Assert.Contains(">身份证件号应为18位</span>", html);
            (html, _) = await Submit("findInfo.aspx", new() { ["Txt_zjh"] = "11010119900101123X" });
            Assert.DoesNotContain("身份证件号应为18位", html);
        }

        /// <summary>
        /// No status check here; the body is returned whatever the response code.
        /// </summary>
        private async Task<string> Get(string url) => await (await http.GetAsync(url)).Content.ReadAsStringAsync();

        // 取页面的表单，改动用户填的字段，点 btn_ok 回发；返回回答和最后到达的地址
        private async Task<(string, Uri)> Submit(string page, Dictionary<string, string> changes)
        {
            var form = FormOf(await Get(page));
            foreach (var c in changes) form[c.Key] = c.Value;
            // FormOf drops submit inputs, so the button's name is added back; without it the
            // server sees no click.
            form["btn_ok"] = "btn_ok";
            var resp = await http.PostAsync(page, new FormUrlEncodedContent(form));
            // Checked after redirects are followed, so it is the final page's status.
            Assert.Equal(HttpStatusCode.OK, resp.StatusCode);
            return (await resp.Content.ReadAsStringAsync(), resp.RequestMessage.RequestUri);
        }

        // 浏览器会提交的字段：输入框、选中的单选框和复选框、每个下拉框选中的（或第一个）选项
        private static Dictionary<string, string> FormOf(string html)
        {
            var form = new Dictionary<string, string>();
            // Captures each input's attribute text, which Attr then searches.
            foreach (Match m in Regex.Matches(html, "<input ([^>]*)>"))
            {
                string a = m.Groups[1].Value, type = Attr(a, "type");
                // && binds tighter than ||: submit inputs are always skipped, radios and
                // checkboxes only when not checked.
                if (type == "submit" || (type == "radio" || type == "checkbox") && !a.Contains("checked=")) continue;
                // An input without a value attribute posts an empty string.
                form[Attr(a, "name")] = Attr(a, "value") ?? "";
            }
            // Singleline lets .*? span the option lines up to the closing tag.
            foreach (Match m in Regex.Matches(html, "<select name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                var options = Regex.Matches(m.Groups[2].Value, "<option( selected=\"selected\")? value=\"([^\"]*)\"");
                // Takes the option marked selected, else the first one, as a browser would post.
                form[m.Groups[1].Value] = (options.FirstOrDefault(o => o.Groups[1].Success) ?? options[0]).Groups[2].Value;
            }
            return form;
        }

        private static string Attr(string attributes, string name)
        {
            Match m = Regex.Match(attributes, name + "=\"([^\"]*)\"");
            // Absent attributes give null; values are HTML-decoded so entities such as &quot;
            // compare as plain text.
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        // 列表页上该证件号那一行的单元格（XH 之后）
        private static string[] RowOf(string list, string zjh) =>
            Regex.Matches(Regex.Match(list, "<tr>((?:(?!</tr>).)*<td>" + zjh + "</td>.*?)</tr>", RegexOptions.Singleline).Groups[1].Value, "<td>(.*?)</td>")
                .Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).Skip(1).ToArray();

        private static string Sqlite(string sql)
        {
            // The database path and statement go as separate arguments, so the statement needs no
            // shell quoting.
            var p = Process.Start(new ProcessStartInfo("sqlite3", new[] { Site.Db, sql }) { RedirectStandardOutput = true });
            // Reading all output before waiting keeps the child from stalling on a full pipe; Trim
            // turns a count into e.g. "1".
            string output = p.StandardOutput.ReadToEnd().Trim();
            p.WaitForExit();
            return output;
        }
    }
}
