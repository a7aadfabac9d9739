using System;
using System.Data;
using App.Data2;
using Models;
namespace PrilaRo.Web.Dictionary
{
	/// <summary>
	/// The part of the paper template page that the first commit lacks: reading the edit form into a
	/// template and the table of a template's question rows.
	/// </summary>
	public partial class PaperTemplate
	{
		/// <summary>
		/// Reads the edit form into the template. Returns a message when the paper score, which the
		/// question rows are checked against, is not a whole number; otherwise an empty string.
		/// </summary>
		private string FillPaperTemplate(PaperTemplateInfo t)
		{
			t.PaperTemplateID = edtPaperTemplateID.Text;
			t.PaperTemplateIDHide = hdfPaperTemplateIDHide.Value;
			t.PaperTemplateName = edtPaperTemplateName.Text;
			t.PaperScore = edtPaperScore.Text;
			t.DifficultyID = usDifficultyID.Value;
			t.ExamTimeLength = edtExamTimeLength.Text;
			if (!PasswordHasher.ValidIsInt32(t.PaperScore))
			{
				edtPaperScore.Focus();
				return "试卷总分必须为整数";
			}
			return "";
		}

		/// <summary>
		/// The question rows of a template, one row a question type, taken from its comma separated
		/// lists (QuestionTypes, QuestionNum, TypeScores, TypeMemos, WrongScores, EmptyScores). The
		/// table is bound to rpQuestions and returned; for a new template (null) it has no rows.
		/// </summary>
		private DataTable InfoGet(PaperTemplateInfo t)
		{
			DataTable table = new DataTable();
			table.Columns.Add("QuestionTypeID");
			table.Columns.Add("QuestionsCount");
			table.Columns.Add("QuestionsScore");
			table.Columns.Add("QuestionsMemo");
			table.Columns.Add("WrongScore");
			table.Columns.Add("EmptyScore");
			if (t != null && !string.IsNullOrEmpty(t.QuestionTypes))
			{
				string[] types = t.QuestionTypes.Split(',');
				string[] counts = (t.QuestionNum ?? "").Split(',');
				string[] scores = (t.TypeScores ?? "").Split(',');
				string[] memos = (t.TypeMemos ?? "").Split(',');
				string[] wrongs = (t.WrongScores ?? "").Split(',');
				string[] empties = (t.EmptyScores ?? "").Split(',');
				for (int i = 0; i < types.Length; i++)
				{
					table.Rows.Add(types[i], ItemAt(counts, i), ItemAt(scores, i), ItemAt(memos, i), ItemAt(wrongs, i), ItemAt(empties, i));
				}
			}
			rpQuestions.DataSource = table;
			rpQuestions.DataBind();
			return table;
		}

		private static string ItemAt(string[] items, int index)
		{
			return index < items.Length ? items[index] : "";
		}
	}
}
