using System;
using System.Data.OleDb;
using System.Configuration;
using System.Collections;
using System.Web.Security;
using App.Data2;
using App.MarkupPages;



using System.IO;
using Models;
using ExamMarking;

namespace PrilaRo.Web.system
{
	public partial class Config : SessionCheckPage
	{
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		protected System.Web.UI.WebControls.Panel validatorSummary;
		protected System.Web.UI.WebControls.Panel plList;
		protected System.Web.UI.WebControls.TextBox AnswerBox2;
		protected System.Web.UI.WebControls.HiddenField AnswerState2;
		protected System.Web.UI.WebControls.TextBox AnswerBox1;
		protected System.Web.UI.WebControls.HiddenField AnswerState1;
		protected System.Web.UI.WebControls.TextBox AnswerBox3;
		protected System.Web.UI.WebControls.HiddenField AnswerState3;
		protected System.Web.UI.WebControls.TextBox AnswerBox4;
		protected System.Web.UI.WebControls.HiddenField AnswerState4;
		protected System.Web.UI.WebControls.TextBox AnswerBox6;
		protected System.Web.UI.WebControls.HiddenField AnswerState6;
		protected System.Web.UI.WebControls.TextBox AnswerBox9;
		protected System.Web.UI.WebControls.HiddenField AnswerState9;
		protected System.Web.UI.WebControls.TextBox AnswerBox10;
		protected System.Web.UI.WebControls.HiddenField AnswerState10;
		protected CommUI.UnionCheck ChoiceCheck12;
		protected System.Web.UI.WebControls.HiddenField ChoiceState12;
		protected CommUI.UnionCheck ChoiceCheck47;
		protected System.Web.UI.WebControls.HiddenField ChoiceState47;
		protected CommUI.UnionCheck ChoiceCheck51;
		protected System.Web.UI.WebControls.HiddenField ChoiceState51;
		protected CommUI.UnionCheck ChoiceCheck55;
		protected System.Web.UI.WebControls.HiddenField ChoiceState55;
		protected CommUI.UnionCheck ChoiceCheck60;
		protected System.Web.UI.WebControls.HiddenField ChoiceState60;
		protected System.Web.UI.WebControls.TextBox AnswerBox11;
		protected System.Web.UI.WebControls.HiddenField AnswerState11;
		protected System.Web.UI.WebControls.TextBox AnswerBox18;
		protected System.Web.UI.WebControls.HiddenField AnswerState18;
		protected System.Web.UI.WebControls.TextBox AnswerBox37;
		protected System.Web.UI.WebControls.HiddenField AnswerState37;
		protected CommUI.UnionCheck ChoiceCheck13;
		protected System.Web.UI.WebControls.HiddenField ChoiceState13;
		protected CommUI.UnionCheck ChoiceCheck14;
		protected System.Web.UI.WebControls.HiddenField ChoiceState14;
		protected System.Web.UI.WebControls.TextBox AnswerBox31;
		protected System.Web.UI.WebControls.HiddenField AnswerState31;
		protected CommUI.UnionCheck ChoiceCheck32;
		protected System.Web.UI.WebControls.HiddenField ChoiceState32;
		protected System.Web.UI.WebControls.TextBox AnswerBox92;
		protected System.Web.UI.WebControls.HiddenField AnswerState92;
		protected CommUI.UnionCheck ChoiceCheck94;
		protected System.Web.UI.WebControls.HiddenField ChoiceState94;
		protected CommUI.UnionCheck ChoiceCheck97;
		protected System.Web.UI.WebControls.HiddenField ChoiceState97;
		protected System.Web.UI.WebControls.TextBox AnswerBox7;
		protected System.Web.UI.WebControls.HiddenField AnswerState7;
		protected System.Web.UI.WebControls.TextBox AnswerBox8;
		protected System.Web.UI.WebControls.HiddenField AnswerState8;
		protected CommUI.UnionCheck ChoiceCheck95;
		protected System.Web.UI.WebControls.HiddenField ChoiceState95;
		protected CommUI.UnionCheck ChoiceCheck48;
		protected System.Web.UI.WebControls.HiddenField ChoiceState48;
		protected System.Web.UI.WebControls.TextBox AnswerBox57;
		protected System.Web.UI.WebControls.HiddenField AnswerState57;
		protected CommUI.UnionCheck ChoiceCheck49;
		protected System.Web.UI.WebControls.HiddenField ChoiceState49;
		protected CommUI.UnionCheck ChoiceCheck50;
		protected System.Web.UI.WebControls.HiddenField ChoiceState50;
		protected CommUI.UnionCheck ChoiceCheck58;
		protected System.Web.UI.WebControls.HiddenField ChoiceState58;
		protected CommUI.UnionCheck ChoiceCheck59;
		protected System.Web.UI.WebControls.HiddenField ChoiceState59;
		protected System.Web.UI.WebControls.TextBox AnswerBox15;
		protected System.Web.UI.WebControls.HiddenField AnswerState15;
		protected System.Web.UI.WebControls.TextBox AnswerBox29;
		protected System.Web.UI.WebControls.HiddenField AnswerState29;
		protected CommUI.UnionCheck ChoiceCheck16;
		protected System.Web.UI.WebControls.HiddenField ChoiceState16;
		protected CommUI.UnionCheck ChoiceCheck17;
		protected System.Web.UI.WebControls.HiddenField ChoiceState17;
		protected CommUI.UnionCheck ChoiceCheck19;
		protected System.Web.UI.WebControls.HiddenField ChoiceState19;
		protected CommUI.UnionCheck ChoiceCheck24;
		protected System.Web.UI.WebControls.HiddenField ChoiceState24;
		protected CommUI.UnionCheck ChoiceCheck25;
		protected System.Web.UI.WebControls.HiddenField ChoiceState25;
		protected CommUI.UnionCheck ChoiceCheck27;
		protected System.Web.UI.WebControls.HiddenField ChoiceState27;
		protected CommUI.UnionCheck ChoiceCheck38;
		protected System.Web.UI.WebControls.HiddenField ChoiceState38;
		protected CommUI.UnionCheck ChoiceCheck40;
		protected System.Web.UI.WebControls.HiddenField ChoiceState40;
		protected CommUI.UnionCheck ChoiceCheck69;
		protected System.Web.UI.WebControls.HiddenField ChoiceState69;
		protected CommUI.UnionCheck ChoiceCheck70;
		protected System.Web.UI.WebControls.HiddenField ChoiceState70;
		protected System.Web.UI.WebControls.TextBox AnswerBox20;
		protected System.Web.UI.WebControls.HiddenField AnswerState20;
		protected System.Web.UI.WebControls.TextBox AnswerBox30;
		protected System.Web.UI.WebControls.HiddenField AnswerState30;
		protected CommUI.UnionCheck ChoiceCheck21;
		protected System.Web.UI.WebControls.HiddenField ChoiceState21;
		protected CommUI.UnionCheck ChoiceCheck22;
		protected System.Web.UI.WebControls.HiddenField ChoiceState22;
		protected CommUI.UnionCheck ChoiceCheck23;
		protected System.Web.UI.WebControls.HiddenField ChoiceState23;
		protected CommUI.UnionCheck ChoiceCheck5;
		protected System.Web.UI.WebControls.HiddenField ChoiceState5;
		protected CommUI.UnionCheck ChoiceCheck26;
		protected System.Web.UI.WebControls.HiddenField ChoiceState26;
		protected CommUI.UnionCheck ChoiceCheck28;
		protected System.Web.UI.WebControls.HiddenField ChoiceState28;
		protected CommUI.UnionCheck ChoiceCheck39;
		protected System.Web.UI.WebControls.HiddenField ChoiceState39;
		protected CommUI.UnionCheck ChoiceCheck41;
		protected System.Web.UI.WebControls.HiddenField ChoiceState41;
		protected CommUI.UnionCheck ChoiceCheck33;
		protected System.Web.UI.WebControls.HiddenField ChoiceState33;
		protected CommUI.UnionCheck ChoiceCheck34;
		protected System.Web.UI.WebControls.HiddenField ChoiceState34;
		protected CommUI.UnionCheck ChoiceCheck35;
		protected System.Web.UI.WebControls.HiddenField ChoiceState35;
		protected CommUI.UnionCheck ChoiceCheck36;
		protected System.Web.UI.WebControls.HiddenField ChoiceState36;
		protected CommUI.UnionCheck ChoiceCheck42;
		protected System.Web.UI.WebControls.HiddenField ChoiceState42;
		protected CommUI.UnionCheck ChoiceCheck43;
		protected System.Web.UI.WebControls.HiddenField ChoiceState43;
		protected CommUI.UnionCheck ChoiceCheck44;
		protected System.Web.UI.WebControls.HiddenField ChoiceState44;
		protected CommUI.UnionCheck ChoiceCheck45;
		protected System.Web.UI.WebControls.HiddenField ChoiceState45;
		protected CommUI.UnionCheck ChoiceCheck46;
		protected System.Web.UI.WebControls.HiddenField ChoiceState46;
		protected CommUI.UnionCheck ChoiceCheck71;
		protected System.Web.UI.WebControls.HiddenField ChoiceState71;
		protected System.Web.UI.WebControls.TextBox AnswerBox72;
		protected System.Web.UI.WebControls.HiddenField AnswerState72;
		protected System.Web.UI.WebControls.TextBox AnswerBox80;
		protected System.Web.UI.WebControls.HiddenField AnswerState80;
		protected CommUI.UnionCheck ChoiceCheck88;
		protected System.Web.UI.WebControls.HiddenField ChoiceState88;
		protected CommUI.UnionCheck ChoiceCheck89;
		protected System.Web.UI.WebControls.HiddenField ChoiceState89;
		protected System.Web.UI.WebControls.TextBox AnswerBox90;
		protected System.Web.UI.WebControls.HiddenField AnswerState90;
		protected System.Web.UI.WebControls.TextBox AnswerBox91;
		protected System.Web.UI.WebControls.HiddenField AnswerState91;
		protected CommUI.UnionCheck ChoiceCheck96;
		protected System.Web.UI.WebControls.HiddenField ChoiceState96;
		protected CommUI.UnionCheck ChoiceCheck52;
		protected System.Web.UI.WebControls.HiddenField ChoiceState52;
		protected CommUI.UnionCheck ChoiceCheck53;
		protected System.Web.UI.WebControls.HiddenField ChoiceState53;
		protected CommUI.UnionCheck ChoiceCheck54;
		protected System.Web.UI.WebControls.HiddenField ChoiceState54;
		protected System.Web.UI.WebControls.TextBox AnswerBox61;
		protected System.Web.UI.WebControls.HiddenField AnswerState61;
		protected System.Web.UI.WebControls.TextBox AnswerBox62;
		protected System.Web.UI.WebControls.HiddenField AnswerState62;
		protected System.Web.UI.WebControls.TextBox AnswerBox63;
		protected System.Web.UI.WebControls.HiddenField AnswerState63;
		protected System.Web.UI.WebControls.TextBox AnswerBox64;
		protected System.Web.UI.WebControls.HiddenField AnswerState64;
		protected System.Web.UI.WebControls.TextBox AnswerBox65;
		protected System.Web.UI.WebControls.HiddenField AnswerState65;
		protected System.Web.UI.WebControls.TextBox AnswerBox66;
		protected System.Web.UI.WebControls.HiddenField AnswerState66;
		protected System.Web.UI.WebControls.TextBox AnswerBox67;
		protected System.Web.UI.WebControls.HiddenField AnswerState67;
		protected System.Web.UI.WebControls.TextBox AnswerBox68;
		protected System.Web.UI.WebControls.HiddenField AnswerState68;
		protected System.Web.UI.WebControls.Button Button2;

		int configItemCount=98;
	
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!HasRight(StringUtil.FromBase64Text("MgA3AA==")))
			{
				ShowMessage(StringUtil.FromBase64Text(""));
				return;
			}

			if(!this.Page.IsPostBack)
			{
				RecordAccess(-9027,StringUtil.FromBase64Text(""));
				this.NoHttpHackTime_Generate();
			}
			
		}
		
		protected string GetConfigUrlInfo()
		{
			if (ConfigurationManager.AppSettings[StringUtil.FromBase64Text("")]!=null)
				return ConfigurationManager.AppSettings[StringUtil.FromBase64Text("")];
			else
				return  StringUtil.FromBase64Text("");
		}

		public bool AllowAll(bool value)
		{
			return true;
		}

		private void WriteProtectScript()
		{
			StreamWriter writer = File.CreateText(this.Page.Server.MapPath("~/js/mbym.js"));
			writer.WriteLine(StringUtil.FromBase64Text("dgBhAHIAIABuAG8AcgBpAGcAaAB0AFMAdAByACAAPQAgACcALAA=")+System.Web.HttpUtility.JavaScriptStringEncode(Request.Form[StringUtil.FromBase64Text("YwA1ADIAXwA=")])+StringUtil.FromBase64Text("LAAnADsA"));
				writer.WriteLine(StringUtil.FromBase64Text("dgBhAHIAIABuAG8AYwBvAHAAeQBTAHQAcgAgAD0AIAAnACwA")+System.Web.HttpUtility.JavaScriptStringEncode(Request.Form[StringUtil.FromBase64Text("YwA1ADMAXwA=")])+StringUtil.FromBase64Text("LAAnADsA"));
				writer.WriteLine(StringUtil.FromBase64Text("dgBhAHIAIABuAG8AcABvAHMAdABTAHQAcgAgAD0AIAAnACwA")+System.Web.HttpUtility.JavaScriptStringEncode(Request.Form[StringUtil.FromBase64Text("YwA1ADQAXwA=")])+StringUtil.FromBase64Text("LAAnADsA"));
				writer.WriteLine(StringUtil.FromBase64Text("ZgB1AG4AYwB0AGkAbwBuACAAbgBvAGMAbABpAGMAawAoACkAIAB7AA0ACgAgACAAIAAgAGkAZgAgACgAZQB2AGUAbgB0AC4AYgB1AHQAdABvAG4AIAAhAD0AIAAxACAAJgAmACAAZQB2AGUAbgB0AC4AYgB1AHQAdABvAG4AIAAhAD0AIAAwACkAIAB7AA0ACgAgACAAIAAgACAAIAAgACAAcgBlAHQAdQByAG4AIABmAGEAbABzAGUAOwANAAoADQAKACAAIAAgACAAfQANAAoAIAAgACAAIAByAGUAdAB1AHIAbgAgAHQAcgB1AGUAOwANAAoAfQANAAoAdgBhAHIAIABwAGEAdABoACAAPQAgAHcAaQBuAGQAbwB3AC4AZABvAGMAdQBtAGUAbgB0AC4AbABvAGMAYQB0AGkAbwBuAC4AcABhAHQAaABuAGEAbQBlAC4AdABvAEwAbwB3AGUAcgBDAGEAcwBlACgAKQA7AA0ACgB2AGEAcgAgAHAAYQA9AHAAYQB0AGgALgBzAHAAbABpAHQAKAAnAC8AJwApADsADQAKAHAAYQB0AGgAPQAnAC8AJwArAHAAYQBbAHAAYQAuAGwAZQBuAGcAdABoAC0AMgBdACsAJwAvACcAKwBwAGEAWwBwAGEALgBsAGUAbgBnAHQAaAAtADEAXQA7AA0ACgB2AGEAcgAgAGMAdQByAHIAZQBuAHQAXwBwADsADQAKAHMAdwBpAHQAYwBoACAAKABwAGEAdABoACkAIAB7AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AcABlAHIAcwBvAG4AYwBlAG4AdABlAHIALwBjAG8AdQByAHMAZQB2AGkAZQB3AC4AYQBzAHAAeAAnADoADQAKACAAIAAgACAAYwBhAHMAZQAgACcALwBwAGUAcgBzAG8AbgBjAGUAbgB0AGUAcgAvAHQAZQBhAGMAaAB2AGkAZQB3AC4AYQBzAHAAeAAnADoADQAKACAAIAAgACAAYwBhAHMAZQAgACcALwBwAGUAcgBzAG8AbgBjAGUAbgB0AGUAcgAvAGwAZQBhAHIAbgB0AGEAcwBrAC4AYQBzAHAAeAAnADoADQAKACAAIAAgACAAIAAgACAAIABjAHUAcgByAGUAbgB0AF8AcAA9ADIAOwANAAoAIAAgACAAIAAgACAAIAAgAGIAcgBlAGEAawA7AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AcABlAHIAcwBvAG4AYwBlAG4AdABlAHIALwBwAHIAYQBjAHQAaQBjAGUALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIAAgACAAIAAgAGMAdQByAHIAZQBuAHQAXwBwACAAPQAgADQAOwANAAoAIAAgACAAIAAgACAAIAAgAGIAcgBlAGEAawA7AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AcABlAHIAcwBvAG4AYwBlAG4AdABlAHIALwBzAGkAbQB1AGwAYQB0AGUAZQB4AGEAbQAuAGEAcwBwAHgAJwA6AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AcABlAHIAcwBvAG4AYwBlAG4AdABlAHIALwBlAHgAYQBtAGMAZQBuAHQAZQByAC4AYQBzAHAAeAAnADoADQAKACAAIAAgACAAYwBhAHMAZQAgACcALwBwAGUAcgBzAG8AbgBjAGUAbgB0AGUAcgAvAGoAbwBiAGUAdgBhAGwAdQBhAHQAaQBvAG4ALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAHAAZQByAHMAbwBuAGMAZQBuAHQAZQByAC8AZQB4AGEAbQBwAGEAcABlAHIALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAHAAZQByAHMAbwBuAGMAZQBuAHQAZQByAC8AdAB5AHAAZQBkAGwAaQBzAHQALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIAAgACAAIAAgAGMAdQByAHIAZQBuAHQAXwBwACAAPQAgADgAOwANAAoAIAAgACAAIAAgACAAIAAgAGIAcgBlAGEAawA7AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AcABlAHIAcwBvAG4AYwBlAG4AdABlAHIALwBtAGEAaQBuAGkAbgBmAG8ALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAHAAZQByAHMAbwBuAGMAZQBuAHQAZQByAC8AcABlAHIAcwBvAG4AaQBuAGYAbwAuAGEAcwBwAHgAJwA6AA0ACgAgACAAIAAgACAAIAAgACAAYwB1AHIAcgBlAG4AdABfAHAAIAA9ACAAMQA2ADsADQAKACAAIAAgACAAIAAgACAAIABiAHIAZQBhAGsAOwANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAHAAZQByAHMAbwBuAGMAZQBuAHQAZQByAC8AcgBhAGMAZQBjAGUAbgB0AGUAcgAuAGEAcwBwAHgAJwA6AA0ACgAgACAAIAAgACAAIAAgACAAYwB1AHIAcgBlAG4AdABfAHAAIAA9ACAAMwAyADsADQAKACAAIAAgACAAIAAgACAAIABiAHIAZQBhAGsAOwANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAGkAbgBmAG8ALwBuAGUAdwBzAC4AYQBzAHAAeAAnADoADQAKACAAIAAgACAAYwBhAHMAZQAgACcALwBpAG4AZgBvAC8AYgBiAHMAbABpAHMAdAAuAGEAcwBwAHgAJwA6AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AaQBuAGYAbwAvAHYAbwB0AGUALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAGkAbgBmAG8ALwBoAGUAbABwAGwAaQBzAHQALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAGkAbgBmAG8ALwBiAGIAcwBmAG8AcgB1AG0ALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIAAgACAAIAAgAGMAdQByAHIAZQBuAHQAXwBwACAAPQAgADYANAA7AA0ACgAgACAAIAAgACAAIAAgACAAYgByAGUAYQBrADsADQAKACAAIAAgACAAYwBhAHMAZQAgACcALwBzAHQAdQBkAHkALwB0AGUAYQBjAGgAbABpAHMAdAAuAGEAcwBwAHgAJwA6ACAAYwBhAHMAZQAgACcALwBzAHQAdQBkAHkALwBjAG8AdQByAHMAZQBsAGkAcwB0AC4AYQBzAHAAeAAnADoAIABjAGEAcwBlACAAJwBzAHQAdQBkAHkALwBsAGUAYQByAG4AdABhAHMAawAuAGEAcwBwAHgAJwA6AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AcwB0AHUAZAB5AC8AbABlAGEAcgBuAHQAYQBzAGsAdQBzAGUAcgAuAGEAcwBwAHgAJwA6ACAAYwBhAHMAZQAgACcALwBzAHQAdQBkAHkALwByAGEAYwBlAHMAZQB0AC4AYQBzAHAAeAAnADoAIABjAGEAcwBlACAAJwAvAHMAdAB1AGQAeQAvAHIAYQBjAGUAbABpAHMAdAAuAGEAcwBwAHgAJwA6AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AcwB0AHUAZAB5AC8AdAB5AHAAZQBkAHMAdABhAG4AZABhAHIAZAAuAGEAcwBwAHgAJwA6ACAAYwBhAHMAZQAgACcALwBzAHQAdQBkAHkALwB0AHkAcABlAGQAYgBhAG4AawAuAGEAcwBwAHgAJwA6ACAAYwBhAHMAZQAgACcALwBzAHQAdQBkAHkALwB0AHkAcABlAGQAcABhAHAAZQByAC4AYQBzAHAAeAAnADoADQAKACAAIAAgACAAIAAgACAAIABjAHUAcgByAGUAbgB0AF8AcAAgAD0AIAAxADIAOAA7AA0ACgAgACAAIAAgACAAIAAgACAAYgByAGUAYQBrADsADQAKACAAIAAgACAAYwBhAHMAZQAgACcALwBlAHgAYQBtAGEAZABtAGkAbgAvAHEAdQBlAHMAdABpAG8AbgBiAGEAbgBrAC4AYQBzAHAAeAAnADoAIABjAGEAcwBlACAAJwAvAGUAeABhAG0AYQBkAG0AaQBuAC8AcABhAHAAZQByAGwAaQBzAHQALgBhAHMAcAB4ACcAOgAgAGMAYQBzAGUAIAAnAC8AZQB4AGEAbQBhAGQAbQBpAG4ALwBlAHgAYQBtAHUAcwBlAHIALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAGUAeABhAG0AYQBkAG0AaQBuAC8AbQBhAHIAawBwAGEAcABlAHIALgBhAHMAcAB4ACcAOgAgAGMAYQBzAGUAIAAnAC8AZQB4AGEAbQBhAGQAbQBpAG4ALwBmAGkAbABlAGIAbwB4AC4AYQBzAHAAeAAnADoAIABjAGEAcwBlACAAJwAvAGUAeABhAG0AYQBkAG0AaQBuAC8AcABhAHAAZQByAGEAbgBhAGwAeQBzAGkAcwAuAGEAcwBwAHgAJwA6AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AZQB4AGEAbQBhAGQAbQBpAG4ALwBlAHgAYQBtAHQAbwBmAGkAbABlAC4AYQBzAHAAeAAnADoAIABjAGEAcwBlACAAJwAvAGUAeABhAG0AYQBkAG0AaQBuAC8AZgBpAGwAZQBwAGEAcABlAHIALgBhAHMAcAB4ACcAOgAgAGMAYQBzAGUAIAAnAC8AZQB4AGEAbQBhAGQAbQBpAG4ALwBmAGkAbABlAGwAaQBzAHQALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIAAgACAAIAAgAGMAdQByAHIAZQBuAHQAXwBwACAAPQAgADIANQA2ADsADQAKACAAIAAgACAAIAAgACAAIABiAHIAZQBhAGsAOwANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAGwAbwBnAC8AdQBzAGUAcgBuAGUAdABtAG8AbgBlAHkAbABvAGcALgBhAHMAcAB4ACcAOgAgAGMAYQBzAGUAIAAnAC8AbABvAGcALwB1AHMAZQByAGwAbwBnAGkAbgBsAG8AZwAuAGEAcwBwAHgAJwA6AA0ACgAgACAAIAAgACAAIAAgACAAYwB1AHIAcgBlAG4AdABfAHAAIAA9ACAANQAxADIAOwANAAoAIAAgACAAIAAgACAAIAAgAGIAcgBlAGEAawA7AA0ACgAgACAAIAAgAGMAYQBzAGUAIAAnAC8AZABpAGMAdABpAG8AbgBhAHIAeQAvAHMAdQBiAGoAZQBjAHQALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAGQAaQBjAHQAaQBvAG4AYQByAHkALwBjAG8AdQByAHMAZQBjAGwAYQBzAHMALgBhAHMAcAB4ACcAOgAgAGMAYQBzAGUAIAAnAC8AZABpAGMAdABpAG8AbgBhAHIAeQAvAHQAZQBhAGMAaAB0AHkAcABlAC4AYQBzAHAAeAAnADoAIABjAGEAcwBlACAAJwAvAGQAaQBjAHQAaQBvAG4AYQByAHkALwBwAGEAcABlAHIAdABlAG0AcABsAGEAdABlAC4AYQBzAHAAeAAnADoADQAKACAAIAAgACAAYwBhAHMAZQAgACcALwBkAGkAYwB0AGkAbwBuAGEAcgB5AC8AcABvAHMAaQB0AGkAbwBuAC4AYQBzAHAAeAAnADoAIABjAGEAcwBlACAAJwAvAGQAaQBjAHQAaQBvAG4AYQByAHkALwBqAG8AYgAuAGEAcwBwAHgAJwA6ACAAYwBhAHMAZQAgACcALwBkAGkAYwB0AGkAbwBuAGEAcgB5AC8AcQB1AGUAcwB0AGkAbwBuAHQAeQBwAGUALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAGQAaQBjAHQAaQBvAG4AYQByAHkALwBtAGUAbQBiAGUAcgBsAGUAdgBlAGwALgBhAHMAcAB4ACcAOgAgAGMAYQBzAGUAIAAnAC8AZABpAGMAdABpAG8AbgBhAHIAeQAvAGQAaQBmAGYAaQBjAHUAbAB0AHkALgBhAHMAcAB4ACcAOgAgAGMAYQBzAGUAIAAnAC8AZABpAGMAdABpAG8AbgBhAHIAeQAvAG8AcABlAHIAYQB0AG8AcgBsAGUAdgBlAGwALgBhAHMAcAB4ACcAOgANAAoAIAAgACAAIABjAGEAcwBlACAAJwAvAGQAaQBjAHQAaQBvAG4AYQByAHkALwBrAG4AbwB3AGwAZQBkAGcAZQAuAGEAcwBwAHgAJwA6AA0ACgAgACAAIAAgACAAIAAgACAAYwB1AHIAcgBlAG4AdABfAHAAIAA9ACAAMQAwADIANAA7AA0ACgAgACAAIAAgACAAIAAgACAAYgByAGUAYQBrADsADQAKACAAIAAgACAAYwBhAHMAZQAgACcALwBzAHkAcwB0AGUAbQAvAHUAcwBlAHIALgBhAHMAcAB4ACcAOgAgAGMAYQBzAGUAIAAnAC8AcwB5AHMAdABlAG0ALwB1AG4AaQB0AC4AYQBzAHAAeAAnADoAIABjAGEAcwBlACAAJwAvAHMAeQBzAHQAZQBtAC8AZwByAG8AdQBwAC4AYQBzAHAAeAAnADoADQAKACAAIAAgACAAYwBhAHMAZQAgACcALwBzAHkAcwB0AGUAbQAvAGMAbwBuAGYAaQBnAC4AYQBzAHAAeAAnADoAYwBhAHMAZQAgACcALwBzAHkAcwB0AGUAbQAvAG0AbwBkAHUAbABlAC4AYQBzAHAAeAAnADoADQAKACAAIAAgACAAIAAgACAAIABjAHUAcgByAGUAbgB0AF8AcAAgAD0AIAAyADAANAA4ADsADQAKACAAIAAgACAAIAAgACAAIABiAHIAZQBhAGsAOwANAAoAIAAgACAAIABkAGUAZgBhAHUAbAB0ADoALwAvAHZR1k5MdWKXDQAKACAAIAAgACAAIAAgACAAIABjAHUAcgByAGUAbgB0AF8AcAAgAD0AIAA0ADAAOQA2ADsADQAKACAAIAAgACAAIAAgACAAIABiAHIAZQBhAGsAOwANAAoAfQANAAoADQAKAGkAZgAgACgAbgBvAHIAaQBnAGgAdABTAHQAcgAuAGkAbgBkAGUAeABPAGYAKAAnACwAJwAgACsAIABjAHUAcgByAGUAbgB0AF8AcAAgACsAIAAnACwAJwApACAAPgA9ACAAMAB8AHwAbgBvAHIAaQBnAGgAdABTAHQAcgAuAGkAbgBkAGUAeABPAGYAKAAnACwAMQAsACcAKQAgAD4APQAgADAAKQAgAHsADQAKACAAIAAgACAAZABvAGMAdQBtAGUAbgB0AC4AbwBuAG0AbwB1AHMAZQBkAG8AdwBuACAAPQAgAG4AbwBjAGwAaQBjAGsAOwANAAoAIAAgACAAIABkAG8AYwB1AG0AZQBuAHQALgBvAG4AYwBvAG4AdABlAHgAdABtAGUAbgB1ACAAPQAgAGYAdQBuAGMAdABpAG8AbgAoAGUAKQAgAHsAIAByAGUAdAB1AHIAbgAgAGYAYQBsAHMAZQA7ACAAfQANAAoAfQANAAoADQAKAGkAZgAgACgAbgBvAHAAbwBzAHQAUwB0AHIALgBpAG4AZABlAHgATwBmACgAJwAsACcAIAArACAAYwB1AHIAcgBlAG4AdABfAHAAIAArACAAJwAsACcAKQAgAD4APQAgADAAfAB8AG4AbwBwAG8AcwB0AFMAdAByAC4AaQBuAGQAZQB4AE8AZgAoACcALAAxACwAJwApACAAPgA9ACAAMAApACAAewANAAoAIAAgACAAIABkAG8AYwB1AG0AZQBuAHQALgBvAG4AawBlAHkAZABvAHcAbgAgAD0AIABmAHUAbgBjAHQAaQBvAG4AKAApACAAewANAAoAIAAgACAAIAAgACAAIAAgAGkAZgAgACgAZQB2AGUAbgB0AC4AYwB0AHIAbABLAGUAeQApACAAcgBlAHQAdQByAG4AIABmAGEAbABzAGUAOwANAAoAIAAgACAAIAB9ADsADQAKACAAIAAgACAAZABvAGMAdQBtAGUAbgB0AC4AbwBuAHAAYQBzAHQAZQAgAD0AIABmAHUAbgBjAHQAaQBvAG4AKAApACAAewAgAHIAZQB0AHUAcgBuACAAZgBhAGwAcwBlADsAIAB9ADsADQAKAH0ADQAKAA0ACgBpAGYAIAAoAG4AbwBjAG8AcAB5AFMAdAByAC4AaQBuAGQAZQB4AE8AZgAoACcALAAnACAAKwAgAGMAdQByAHIAZQBuAHQAXwBwACAAKwAgACcALAAnACkAIAA+AD0AIAAwAHwAfABuAG8AYwBvAHAAeQBTAHQAcgAuAGkAbgBkAGUAeABPAGYAKAAnACwAMQAsACcAKQAgAD4APQAgADAAKQAgAHsADQAKACAAIAAgACAAZABvAGMAdQBtAGUAbgB0AC4AbwBuAHMAZQBsAGUAYwB0AHMAdABhAHIAdAAgAD0AIABmAHUAbgBjAHQAaQBvAG4AKAApACAAewAgAHIAZQB0AHUAcgBuACAAZgBhAGwAcwBlACAAfQA7AA0ACgAgACAAIAAgAGQAbwBjAHUAbQBlAG4AdAAuAG8AbgBjAG8AcAB5ACAAPQAgAGYAdQBuAGMAdABpAG8AbgAoACkAIAB7ACAAcgBlAHQAdQByAG4AIABmAGEAbABzAGUAIAB9ADsADQAKAH0ADQAKAA=="));
				writer.Flush();
				writer.Close();
		}


		protected void submit_Click(object sender, System.EventArgs e)
		{
			if(!HasRight(StringUtil.FromBase64Text("MgA3AA=="))) // Page_Load has shown the message
				return;
			RecordAccess(-902703,StringUtil.FromBase64Text(""));
			string[] 	parameters=GetSiteParameters();
			UserContext userContext=(UserContext)(Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")]+StringUtil.FromBase64Text("")]);
			ConfigListProvider provider=new ConfigListProvider(parameters,userContext);
			ArrayList items=new ArrayList(configItemCount);
			bool scriptChanged=false;
			string value;
			for(int index=0;index<configItemCount;index++)
			{
				value=this.Request.Form[StringUtil.FromBase64Text("YwA=")+index+StringUtil.FromBase64Text("XwA=")];
				//无效处理
				if(string.IsNullOrEmpty(value)&&index!=52&&index!=53&&index!=54&&index!=94)
				continue;
				if(value==Request.Form[StringUtil.FromBase64Text("bwA=")+index+StringUtil.FromBase64Text("XwA=")])
				continue;
				if(index==72||index==80)
				{
					value=value.Replace('，',',').Replace('－','-');
					if(!ReportExporter.IsIpRuleList(value))
					{
						ShowMessage(StringUtil.FromBase64Text("")+(index==72?StringUtil.FromBase64Text("QVG4iw=="):StringUtil.FromBase64Text("gXliaw=="))+StringUtil.FromBase64Text("v4vulYR2SQBQAB0gPGgPXw1OY2tueA=="));
						return;
					}
					string[] parts=ReportExporter.SplitByByteLength(value, 128);
					for(int i=0;i<8;i++)
					{
						BatchItem item=new BatchItem();
						item.Name=(index+i).ToString();
						item.Value=parts.Length>i?parts[i]:"";
						items.Add(item);
					}
					index+=7;
					continue;
				}
				if(index==92)
				{
					string[] parts=ReportExporter.SplitByByteLength(value, 128);
					for(int i=0;i<2;i++)
					{
						BatchItem item=new BatchItem();
						item.Name=(index+i).ToString();
						item.Value=parts.Length>i?parts[i]:"";
						items.Add(item);
					}
					index++;
					continue;
				}
				if(index==90)
				{
					value=value.Replace('－','-').Replace('：',':');
					if(!ReportExporter.IsTimeRangeList(value))
					{
						ShowMessage(StringUtil.FromBase64Text(""));
						return;
					}
				}
				BatchItem setting=new BatchItem();
				setting.Name=index.ToString();
				setting.Value=value;
				items.Add(setting);
				if(index==52||index==53||index==54)
					scriptChanged=true;
			}
			if(scriptChanged)
				WriteProtectScript();
			BatchItem[] batch=(BatchItem[])items.ToArray(typeof(BatchItem));
			string result=provider.ExecuteAll(batch);
			if(!string.IsNullOrEmpty(result)&&!PasswordHasher.IsSuccessMessage(result))
			{
				ShowMessage(result);
				return;
			}
			if(items.Count>0)
			{
				string sessionPath=ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")];
				Application.Lock();
				Application.Remove(sessionPath+StringUtil.FromBase64Text(""));
				Application.UnLock();
			}
			ShowResult(StringUtil.FromBase64Text(""));
		}
	}
}
