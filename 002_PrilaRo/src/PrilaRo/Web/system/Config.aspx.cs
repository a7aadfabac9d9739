using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using CommUI;
using System.IO;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DataAccess;
using Models2;
using ExamQueries;

namespace PrilaRo.Web.system
{
    public class Config : PageBase
    {
        protected HtmlForm form1;
        protected Panel validatorSummary;
        protected Panel plList;
        protected TextBox Input2;
        protected HiddenField InputHidden2;
        protected TextBox Input1;
        protected HiddenField InputHidden1;
        protected TextBox Input3;
        protected HiddenField InputHidden3;
        protected TextBox Input4;
        protected HiddenField InputHidden4;
        protected TextBox Input6;
        protected HiddenField InputHidden6;
        protected TextBox Input9;
        protected HiddenField InputHidden9;
        protected TextBox Input10;
        protected HiddenField InputHidden10;
        protected UnionCheck Check12;
        protected HiddenField CheckHidden12;
        protected UnionCheck Check47;
        protected HiddenField CheckHidden47;
        protected UnionCheck Check51;
        protected HiddenField CheckHidden51;
        protected UnionCheck Check55;
        protected HiddenField CheckHidden55;
        protected UnionCheck Check60;
        protected HiddenField CheckHidden60;
        protected TextBox Input11;
        protected HiddenField InputHidden11;
        protected TextBox Input18;
        protected HiddenField InputHidden18;
        protected TextBox Input37;
        protected HiddenField InputHidden37;
        protected UnionCheck Check13;
        protected HiddenField CheckHidden13;
        protected UnionCheck Check14;
        protected HiddenField CheckHidden14;
        protected TextBox Input31;
        protected HiddenField InputHidden31;
        protected UnionCheck Check32;
        protected HiddenField CheckHidden32;
        protected TextBox Input92;
        protected HiddenField InputHidden92;
        protected UnionCheck Check94;
        protected HiddenField CheckHidden94;
        protected UnionCheck Check97;
        protected HiddenField CheckHidden97;
        protected TextBox Input7;
        protected HiddenField InputHidden7;
        protected TextBox Input8;
        protected HiddenField InputHidden8;
        protected UnionCheck Check95;
        protected HiddenField CheckHidden95;
        protected UnionCheck Check48;
        protected HiddenField CheckHidden48;
        protected TextBox Input57;
        protected HiddenField InputHidden57;
        protected UnionCheck Check49;
        protected HiddenField CheckHidden49;
        protected UnionCheck Check50;
        protected HiddenField CheckHidden50;
        protected UnionCheck Check58;
        protected HiddenField CheckHidden58;
        protected UnionCheck Check59;
        protected HiddenField CheckHidden59;
        protected TextBox Input15;
        protected HiddenField InputHidden15;
        protected TextBox Input29;
        protected HiddenField InputHidden29;
        protected UnionCheck Check16;
        protected HiddenField CheckHidden16;
        protected UnionCheck Check17;
        protected HiddenField CheckHidden17;
        protected UnionCheck Check19;
        protected HiddenField CheckHidden19;
        protected UnionCheck Check24;
        protected HiddenField CheckHidden24;
        protected UnionCheck Check25;
        protected HiddenField CheckHidden25;
        protected UnionCheck Check27;
        protected HiddenField CheckHidden27;
        protected UnionCheck Check38;
        protected HiddenField CheckHidden38;
        protected UnionCheck Check40;
        protected HiddenField CheckHidden40;
        protected UnionCheck Check69;
        protected HiddenField CheckHidden69;
        protected UnionCheck Check70;
        protected HiddenField CheckHidden70;
        protected TextBox Input20;
        protected HiddenField InputHidden20;
        protected TextBox Input30;
        protected HiddenField InputHidden30;
        protected UnionCheck Check21;
        protected HiddenField CheckHidden21;
        protected UnionCheck Check22;
        protected HiddenField CheckHidden22;
        protected UnionCheck Check23;
        protected HiddenField CheckHidden23;
        protected UnionCheck Check5;
        protected HiddenField CheckHidden5;
        protected UnionCheck Check26;
        protected HiddenField CheckHidden26;
        protected UnionCheck Check28;
        protected HiddenField CheckHidden28;
        protected UnionCheck Check39;
        protected HiddenField CheckHidden39;
        protected UnionCheck Check41;
        protected HiddenField CheckHidden41;
        protected UnionCheck Check33;
        protected HiddenField CheckHidden33;
        protected UnionCheck Check34;
        protected HiddenField CheckHidden34;
        protected UnionCheck Check35;
        protected HiddenField CheckHidden35;
        protected UnionCheck Check36;
        protected HiddenField CheckHidden36;
        protected UnionCheck Check42;
        protected HiddenField CheckHidden42;
        protected UnionCheck Check43;
        protected HiddenField CheckHidden43;
        protected UnionCheck Check44;
        protected HiddenField CheckHidden44;
        protected UnionCheck Check45;
        protected HiddenField CheckHidden45;
        protected UnionCheck Check46;
        protected HiddenField CheckHidden46;
        protected UnionCheck Check71;
        protected HiddenField CheckHidden71;
        protected TextBox Input72;
        protected HiddenField InputHidden72;
        protected TextBox Input80;
        protected HiddenField InputHidden80;
        protected UnionCheck Check88;
        protected HiddenField CheckHidden88;
        protected UnionCheck Check89;
        protected HiddenField CheckHidden89;
        protected TextBox Input90;
        protected HiddenField InputHidden90;
        protected TextBox Input91;
        protected HiddenField InputHidden91;
        protected UnionCheck Check96;
        protected HiddenField CheckHidden96;
        protected UnionCheck Check52;
        protected HiddenField CheckHidden52;
        protected UnionCheck Check53;
        protected HiddenField CheckHidden53;
        protected UnionCheck Check54;
        protected HiddenField CheckHidden54;
        protected TextBox Input61;
        protected HiddenField InputHidden61;
        protected TextBox Input62;
        protected HiddenField InputHidden62;
        protected TextBox Input63;
        protected HiddenField InputHidden63;
        protected TextBox Input64;
        protected HiddenField InputHidden64;
        protected TextBox Input65;
        protected HiddenField InputHidden65;
        protected TextBox Input66;
        protected HiddenField InputHidden66;
        protected TextBox Input67;
        protected HiddenField InputHidden67;
        protected TextBox Input68;
        protected HiddenField InputHidden68;
        protected Button Button2;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!HasModuleRight(TextCodec.DecodeBase64("MgA3AA==")))
            {
                ShowNoRight("");
                return;
            }
            if (!this.Page.IsPostBack)
            {
                RecordAccess(-9027, "");
                ConfigMode();
            }
        }

        protected string GetConfigUrlInfo() {
            return System.Configuration.ConfigurationManager.AppSettings["sfQuanXian"] == null ? "" : System.Configuration.ConfigurationManager.AppSettings["sfQuanXian"];
        }

        public bool AllowAll(bool b)
        {
            return true;
        }

        /// <summary>
        /// 系统设置
        /// </summary>
        private void ConfigMode()
        {
            Input2.ReadOnly = false;
            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), GetClientScript(""));
            ConfigurationRecord record = (ConfigurationRecord)Session[System.Configuration.ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
            DataSet ds = new AppConfig().GetList();
            int n = ds.Tables[0].Rows.Count;

            Check52.Sql = TextCodec.DecodeBase64("QGIJZ3WYYpcsADEALABmW2BO+Vetiy1Ow18sADIALAAoV79+w35gTi1Ow18sADQALAADgNWLIWpXVywAOAAsACpOuk7hT29gLU7DXywAMQA2ACwA75VzUd56W40sADMAMgAsALBl+5VsUUpULAA2ADQALAANAAoAZltgTvlXrYuhewZ0LAAxADIAOAAsAAOA1YvhT29goXsGdCwAMgA1ADYALADlZddfoXsGdCwANQAxADIALAD6V0B4V1t4UaF7BnQsADEAMAAyADQALAD7fN9+4U9vYKF7BnQsADIAMAA0ADgALAB2UdZOTHVilywANAAwADkANgA=");
            Check53.Sql = Check52.Sql;
            Check54.Sql = Check52.Sql;

            DataRowCollection rows = ds.Tables[0].Rows;
            for (int i = 0; i < n; i++)
            {
                string cnfId = rows[i]["cnfId"].ToString();
                Control cl = FindControl(TextCodec.DecodeBase64("YwA=") + cnfId + TextCodec.DecodeBase64("XwA="));
                if (cl == null)
                {
                    continue;
                }
                string cnfValue = ds.Tables[0].Rows[i]["cnfValue"].ToString();
                if (i == 72 || i == 80)
                {
                    string[] parts = new string[8];
                    parts[0] = cnfValue;
                    for (int k = 1; k < 8; k++)
                    {
                        parts[k] = rows[i + k]["cnfValue"].ToString();
                    }
                    cnfValue = string.Concat(parts);
                    i += 7;
                }
                if (i == 92)
                {
                    cnfValue = cnfValue + rows[i + 1]["cnfValue"].ToString();
                    i++;
                }
                ((HiddenField)FindControl(TextCodec.DecodeBase64("bwA=") + cnfId + TextCodec.DecodeBase64("XwA="))).Value = cnfValue;
                if (cl is TextBox) {
                    ((TextBox)cl).Text = cnfValue;
                }
                else if (cl is UnionCheck)
                {
                    ((UnionCheck)cl).Value = cnfValue;
                }
            }
        }

        /// <summary>
        /// 生成js文件
        /// </summary>
        private void CreateJS() {
            string fStr = Page.Server.MapPath("~/js/mbym.js");
            System.IO.StreamWriter sw = System.IO.File.CreateText(fStr);

            string script = TextCodec.DecodeBase64("ZgB1AG4AYwB0AGkAbwBuACAAbgBvAGMAbABpAGMAawAoACkAIAB7AA0ACgAgACAAIAAgAGkAZgAgACgAZQB2AGUAbgB0AC4AYgB1AHQAdABvAG4AIAAhAD0AIAAxACAAJgAmACAAZQB2AGUAbgB0AC4AYgB1AHQAdABvAG4AIAAhAD0AIAAwACkAIAB7AA0ACgAgACAAIAAgACAAIAAgACAAcgBlAHQAdQByAG4AIABmAGEAbABzAGUAOwANAAoADQAKACAAIAAgACAAfQANAAoAIAAgACAAIAByAGUAdAB1AHIAbgAgAHQAcgB1AGUAOwANAAoAfQANAAoAdgBhAHIAIABwAGEAdABoACAAPQAgAHcAaQBuAGQAbwB3AC4AZABvAGMAdQBtAGUAbgB0AC4AbABvAGMAYQB0AGkAbwBuAC4AcABhAHQAaABuAGEAbQBlAC4AdABvAEwAbwB3AGUAcgBDAGEAcwBlACgAKQA7AA0ACgB2AGEAcgAgAHAAYQA9AHAAYQB0AGgALgBzAHAAbABpAHQAKAAnAC8AJwApADsADQAKAHAAYQB0AGgAPQAnAC8AJwArAHAAYQBbAHAAYQAuAGwAZQBuAGcAdABoAC0AMgBdACsAJwAvACcAKwBwAGEAWwBwAGEALgBsAGUAbgBnAHQAaAAtADEAXQA7AA0ACgB2AGEAcgAgAGMAdQByAHIAZQBuAHQAXwBwADsADQAKAHMAdwBpAHQAYwBoACAAKABwAGEAdABoACkAIAB7AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AcABlAHIAcwBvAG4AYwBlAG4AdABlAHIALwBjAG8AdQByAHMAZQB2AGkAZQB3AC4AYQBzAHAAeAAnADoADQAKACAAIAAgACAAYwBhAHMAZQAgACcALwBwAGUAcgBzAG8AbgBjAGUAbgB0AGUAcgAvAHQAZQBhAGMAaAB2AGkAZQB3AC4AYQBzAHAAeAAnADoADQAKACAAIAAgACAAYwBhAHMAZQAgACcALwBwAGUAcgBzAG8AbgBjAGUAbgB0AGUAcgAvAGwAZQBhAHIAbgB0AGEAcwBrAC4AYQBzAHAAeAAnADoADQAKACAAIAAgACAAIAAgACAAIABjAHUAcgByAGUAbgB0AF8AcAA9ADIAOwANAAoAIAAgACAAIAAgACAAIAAgAGIAcgBlAGEAawA7AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AcABlAHIAcwBvAG4AYwBlAG4AdABlAHIALwBwAHIAYQBjAHQAaQBjAGUALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIAAgACAAIAAgAGMAdQByAHIAZQBuAHQAXwBwACAAPQAgADQAOwANAAoAIAAgACAAIAAgACAAIAAgAGIAcgBlAGEAawA7AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AcABlAHIAcwBvAG4AYwBlAG4AdABlAHIALwBzAGkAbQB1AGwAYQB0AGUAZQB4AGEAbQAuAGEAcwBwAHgAJwA6AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AcABlAHIAcwBvAG4AYwBlAG4AdABlAHIALwBlAHgAYQBtAGMAZQBuAHQAZQByAC4AYQBzAHAAeAAnADoADQAKACAAIAAgACAAYwBhAHMAZQAgACcALwBwAGUAcgBzAG8AbgBjAGUAbgB0AGUAcgAvAGoAbwBiAGUAdgBhAGwAdQBhAHQAaQBvAG4ALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAHAAZQByAHMAbwBuAGMAZQBuAHQAZQByAC8AZQB4AGEAbQBwAGEAcABlAHIALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAHAAZQByAHMAbwBuAGMAZQBuAHQAZQByAC8AdAB5AHAAZQBkAGwAaQBzAHQALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIAAgACAAIAAgAGMAdQByAHIAZQBuAHQAXwBwACAAPQAgADgAOwANAAoAIAAgACAAIAAgACAAIAAgAGIAcgBlAGEAawA7AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AcABlAHIAcwBvAG4AYwBlAG4AdABlAHIALwBtAGEAaQBuAGkAbgBmAG8ALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAHAAZQByAHMAbwBuAGMAZQBuAHQAZQByAC8AcABlAHIAcwBvAG4AaQBuAGYAbwAuAGEAcwBwAHgAJwA6AA0ACgAgACAAIAAgACAAIAAgACAAYwB1AHIAcgBlAG4AdABfAHAAIAA9ACAAMQA2ADsADQAKACAAIAAgACAAIAAgACAAIABiAHIAZQBhAGsAOwANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAHAAZQByAHMAbwBuAGMAZQBuAHQAZQByAC8AcgBhAGMAZQBjAGUAbgB0AGUAcgAuAGEAcwBwAHgAJwA6AA0ACgAgACAAIAAgACAAIAAgACAAYwB1AHIAcgBlAG4AdABfAHAAIAA9ACAAMwAyADsADQAKACAAIAAgACAAIAAgACAAIABiAHIAZQBhAGsAOwANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAGkAbgBmAG8ALwBuAGUAdwBzAC4AYQBzAHAAeAAnADoADQAKACAAIAAgACAAYwBhAHMAZQAgACcALwBpAG4AZgBvAC8AYgBiAHMAbABpAHMAdAAuAGEAcwBwAHgAJwA6AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AaQBuAGYAbwAvAHYAbwB0AGUALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAGkAbgBmAG8ALwBoAGUAbABwAGwAaQBzAHQALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAGkAbgBmAG8ALwBiAGIAcwBmAG8AcgB1AG0ALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIAAgACAAIAAgAGMAdQByAHIAZQBuAHQAXwBwACAAPQAgADYANAA7AA0ACgAgACAAIAAgACAAIAAgACAAYgByAGUAYQBrADsADQAKACAAIAAgACAAYwBhAHMAZQAgACcALwBzAHQAdQBkAHkALwB0AGUAYQBjAGgAbABpAHMAdAAuAGEAcwBwAHgAJwA6ACAAYwBhAHMAZQAgACcALwBzAHQAdQBkAHkALwBjAG8AdQByAHMAZQBsAGkAcwB0AC4AYQBzAHAAeAAnADoAIABjAGEAcwBlACAAJwBzAHQAdQBkAHkALwBsAGUAYQByAG4AdABhAHMAawAuAGEAcwBwAHgAJwA6AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AcwB0AHUAZAB5AC8AbABlAGEAcgBuAHQAYQBzAGsAdQBzAGUAcgAuAGEAcwBwAHgAJwA6ACAAYwBhAHMAZQAgACcALwBzAHQAdQBkAHkALwByAGEAYwBlAHMAZQB0AC4AYQBzAHAAeAAnADoAIABjAGEAcwBlACAAJwAvAHMAdAB1AGQAeQAvAHIAYQBjAGUAbABpAHMAdAAuAGEAcwBwAHgAJwA6AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AcwB0AHUAZAB5AC8AdAB5AHAAZQBkAHMAdABhAG4AZABhAHIAZAAuAGEAcwBwAHgAJwA6ACAAYwBhAHMAZQAgACcALwBzAHQAdQBkAHkALwB0AHkAcABlAGQAYgBhAG4AawAuAGEAcwBwAHgAJwA6ACAAYwBhAHMAZQAgACcALwBzAHQAdQBkAHkALwB0AHkAcABlAGQAcABhAHAAZQByAC4AYQBzAHAAeAAnADoADQAKACAAIAAgACAAIAAgACAAIABjAHUAcgByAGUAbgB0AF8AcAAgAD0AIAAxADIAOAA7AA0ACgAgACAAIAAgACAAIAAgACAAYgByAGUAYQBrADsADQAKACAAIAAgACAAYwBhAHMAZQAgACcALwBlAHgAYQBtAGEAZABtAGkAbgAvAHEAdQBlAHMAdABpAG8AbgBiAGEAbgBrAC4AYQBzAHAAeAAnADoAIABjAGEAcwBlACAAJwAvAGUAeABhAG0AYQBkAG0AaQBuAC8AcABhAHAAZQByAGwAaQBzAHQALgBhAHMAcAB4ACcAOgAgAGMAYQBzAGUAIAAnAC8AZQB4AGEAbQBhAGQAbQBpAG4ALwBlAHgAYQBtAHUAcwBlAHIALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAGUAeABhAG0AYQBkAG0AaQBuAC8AbQBhAHIAawBwAGEAcABlAHIALgBhAHMAcAB4ACcAOgAgAGMAYQBzAGUAIAAnAC8AZQB4AGEAbQBhAGQAbQBpAG4ALwBmAGkAbABlAGIAbwB4AC4AYQBzAHAAeAAnADoAIABjAGEAcwBlACAAJwAvAGUAeABhAG0AYQBkAG0AaQBuAC8AcABhAHAAZQByAGEAbgBhAGwAeQBzAGkAcwAuAGEAcwBwAHgAJwA6AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AZQB4AGEAbQBhAGQAbQBpAG4ALwBlAHgAYQBtAHQAbwBmAGkAbABlAC4AYQBzAHAAeAAnADoAIABjAGEAcwBlACAAJwAvAGUAeABhAG0AYQBkAG0AaQBuAC8AZgBpAGwAZQBwAGEAcABlAHIALgBhAHMAcAB4ACcAOgAgAGMAYQBzAGUAIAAnAC8AZQB4AGEAbQBhAGQAbQBpAG4ALwBmAGkAbABlAGwAaQBzAHQALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIAAgACAAIAAgAGMAdQByAHIAZQBuAHQAXwBwACAAPQAgADIANQA2ADsADQAKACAAIAAgACAAIAAgACAAIABiAHIAZQBhAGsAOwANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAGwAbwBnAC8AdQBzAGUAcgBuAGUAdABtAG8AbgBlAHkAbABvAGcALgBhAHMAcAB4ACcAOgAgAGMAYQBzAGUAIAAnAC8AbABvAGcALwB1AHMAZQByAGwAbwBnAGkAbgBsAG8AZwAuAGEAcwBwAHgAJwA6AA0ACgAgACAAIAAgACAAIAAgACAAYwB1AHIAcgBlAG4AdABfAHAAIAA9ACAANQAxADIAOwANAAoAIAAgACAAIAAgACAAIAAgAGIAcgBlAGEAawA7AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AZABpAGMAdABpAG8AbgBhAHIAeQAvAHMAdQBiAGoAZQBjAHQALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAGQAaQBjAHQAaQBvAG4AYQByAHkALwBjAG8AdQByAHMAZQBjAGwAYQBzAHMALgBhAHMAcAB4ACcAOgAgAGMAYQBzAGUAIAAnAC8AZABpAGMAdABpAG8AbgBhAHIAeQAvAHQAZQBhAGMAaAB0AHkAcABlAC4AYQBzAHAAeAAnADoAIABjAGEAcwBlACAAJwAvAGQAaQBjAHQAaQBvAG4AYQByAHkALwBwAGEAcABlAHIAdABlAG0AcABsAGEAdABlAC4AYQBzAHAAeAAnADoADQAKACAAIAAgACAAYwBhAHMAZQAgACcALwBkAGkAYwB0AGkAbwBuAGEAcgB5AC8AcABvAHMAaQB0AGkAbwBuAC4AYQBzAHAAeAAnADoAIABjAGEAcwBlACAAJwAvAGQAaQBjAHQAaQBvAG4AYQByAHkALwBqAG8AYgAuAGEAcwBwAHgAJwA6ACAAYwBhAHMAZQAgACcALwBkAGkAYwB0AGkAbwBuAGEAcgB5AC8AcQB1AGUAcwB0AGkAbwBuAHQAeQBwAGUALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAGQAaQBjAHQAaQBvAG4AYQByAHkALwBtAGUAbQBiAGUAcgBsAGUAdgBlAGwALgBhAHMAcAB4ACcAOgAgAGMAYQBzAGUAIAAnAC8AZABpAGMAdABpAG8AbgBhAHIAeQAvAGQAaQBmAGYAaQBjAHUAbAB0AHkALgBhAHMAcAB4ACcAOgAgAGMAYQBzAGUAIAAnAC8AZABpAGMAdABpAG8AbgBhAHIAeQAvAG8AcABlAHIAYQB0AG8AcgBsAGUAdgBlAGwALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAGQAaQBjAHQAaQBvAG4AYQByAHkALwBrAG4AbwB3AGwAZQBkAGcAZQAuAGEAcwBwAHgAJwA6AA0ACgAgACAAIAAgACAAIAAgACAAYwB1AHIAcgBlAG4AdABfAHAAIAA9ACAAMQAwADIANAA7AA0ACgAgACAAIAAgACAAIAAgACAAYgByAGUAYQBrADsADQAKACAAIAAgACAAYwBhAHMAZQAgACcALwBzAHkAcwB0AGUAbQAvAHUAcwBlAHIALgBhAHMAcAB4ACcAOgAgAGMAYQBzAGUAIAAnAC8AcwB5AHMAdABlAG0ALwB1AG4AaQB0AC4AYQBzAHAAeAAnADoAIABjAGEAcwBlACAAJwAvAHMAeQBzAHQAZQBtAC8AZwByAG8AdQBwAC4AYQBzAHAAeAAnADoADQAKACAAIAAgACAAYwBhAHMAZQAgACcALwBzAHkAcwB0AGUAbQAvAGMAbwBuAGYAaQBnAC4AYQBzAHAAeAAnADoAYwBhAHMAZQAgACcALwBzAHkAcwB0AGUAbQAvAG0AbwBkAHUAbABlAC4AYQBzAHAAeAAnADoADQAKACAAIAAgACAAIAAgACAAIABjAHUAcgByAGUAbgB0AF8AcAAgAD0AIAAyADAANAA4ADsADQAKACAAIAAgACAAIAAgACAAIABiAHIAZQBhAGsAOwANAAoAIAAgACAAIABkAGUAZgBhAHUAbAB0ADoALwAvAHZR1k5MdWKXDQAKACAAIAAgACAAIAAgACAAIABjAHUAcgByAGUAbgB0AF8AcAAgAD0AIAA0ADAAOQA2ADsADQAKACAAIAAgACAAIAAgACAAIABiAHIAZQBhAGsAOwANAAoAfQANAAoADQAKAGkAZgAgACgAbgBvAHIAaQBnAGgAdABTAHQAcgAuAGkAbgBkAGUAeABPAGYAKAAnACwAJwAgACsAIABjAHUAcgByAGUAbgB0AF8AcAAgACsAIAAnACwAJwApACAAPgA9ACAAMAB8AHwAbgBvAHIAaQBnAGgAdABTAHQAcgAuAGkAbgBkAGUAeABPAGYAKAAnACwAMQAsACcAKQAgAD4APQAgADAAKQAgAHsADQAKACAAIAAgACAAZABvAGMAdQBtAGUAbgB0AC4AbwBuAG0AbwB1AHMAZQBkAG8AdwBuACAAPQAgAG4AbwBjAGwAaQBjAGsAOwANAAoAIAAgACAAIABkAG8AYwB1AG0AZQBuAHQALgBvAG4AYwBvAG4AdABlAHgAdABtAGUAbgB1ACAAPQAgAGYAdQBuAGMAdABpAG8AbgAoAGUAKQAgAHsAIAByAGUAdAB1AHIAbgAgAGYAYQBsAHMAZQA7ACAAfQANAAoAfQANAAoADQAKAGkAZgAgACgAbgBvAHAAbwBzAHQAUwB0AHIALgBpAG4AZABlAHgATwBmACgAJwAsACcAIAArACAAYwB1AHIAcgBlAG4AdABfAHAAIAArACAAJwAsACcAKQAgAD4APQAgADAAfAB8AG4AbwBwAG8AcwB0AFMAdAByAC4AaQBuAGQAZQB4AE8AZgAoACcALAAxACwAJwApACAAPgA9ACAAMAApACAAewANAAoAIAAgACAAIABkAG8AYwB1AG0AZQBuAHQALgBvAG4AawBlAHkAZABvAHcAbgAgAD0AIABmAHUAbgBjAHQAaQBvAG4AKAApACAAewANAAoAIAAgACAAIAAgACAAIAAgAGkAZgAgACgAZQB2AGUAbgB0AC4AYwB0AHIAbABLAGUAeQApACAAcgBlAHQAdQByAG4AIABmAGEAbABzAGUAOwANAAoAIAAgACAAIAB9ADsADQAKACAAIAAgACAAZABvAGMAdQBtAGUAbgB0AC4AbwBuAHAAYQBzAHQAZQAgAD0AIABmAHUAbgBjAHQAaQBvAG4AKAApACAAewAgAHIAZQB0AHUAcgBuACAAZgBhAGwAcwBlADsAIAB9ADsADQAKAH0ADQAKAA0ACgBpAGYAIAAoAG4AbwBjAG8AcAB5AFMAdAByAC4AaQBuAGQAZQB4AE8AZgAoACcALAAnACAAKwAgAGMAdQByAHIAZQBuAHQAXwBwACAAKwAgACcALAAnACkAIAA+AD0AIAAwAHwAfABuAG8AYwBvAHAAeQBTAHQAcgAuAGkAbgBkAGUAeABPAGYAKAAnACwAMQAsACcAKQAgAD4APQAgADAAKQAgAHsADQAKACAAIAAgACAAZABvAGMAdQBtAGUAbgB0AC4AbwBuAHMAZQBsAGUAYwB0AHMAdABhAHIAdAAgAD0AIABmAHUAbgBjAHQAaQBvAG4AKAApACAAewAgAHIAZQB0AHUAcgBuACAAZgBhAGwAcwBlACAAfQA7AA0ACgAgACAAIAAgAGQAbwBjAHUAbQBlAG4AdAAuAG8AbgBjAG8AcAB5ACAAPQAgAGYAdQBuAGMAdABpAG8AbgAoACkAIAB7ACAAcgBlAHQAdQByAG4AIABmAGEAbABzAGUAIAB9ADsADQAKAH0ADQAKAA==");

            sw.WriteLine(TextCodec.DecodeBase64("dgBhAHIAIABuAG8AcgBpAGcAaAB0AFMAdAByACAAPQAgACcALAA=") + HttpUtility.JavaScriptStringEncode(Request.Form[TextCodec.DecodeBase64("YwA1ADIAXwA=")]) + TextCodec.DecodeBase64("LAAnADsA"));
            sw.WriteLine(TextCodec.DecodeBase64("dgBhAHIAIABuAG8AYwBvAHAAeQBTAHQAcgAgAD0AIAAnACwA") + HttpUtility.JavaScriptStringEncode(Request.Form[TextCodec.DecodeBase64("YwA1ADMAXwA=")]) + TextCodec.DecodeBase64("LAAnADsA"));
            sw.WriteLine(TextCodec.DecodeBase64("dgBhAHIAIABuAG8AcABvAHMAdABTAHQAcgAgAD0AIAAnACwA") + HttpUtility.JavaScriptStringEncode(Request.Form[TextCodec.DecodeBase64("YwA1ADQAXwA=")]) + TextCodec.DecodeBase64("LAAnADsA"));
            sw.WriteLine(script);

            sw.Flush();
            sw.Close();
        }
    }
}
