using System;
using System.Configuration;
using System.Data;
using App.Data;
using DataAccess;
using Models2;

namespace PrilaRo.Web.Info
{
    /// <summary>
    /// The part of the vote page that the first commit lacks: showing one vote to answer it.
    /// </summary>
    public partial class Vote
    {
        /// <summary>
        /// Shows the vote whose id the query string gives ("id"), or after a post the one kept in
        /// hdfVoteIDHide: voteMode holds it, rpAdd lists its options to choose from and rpView its
        /// options with the votes each has had (VoteResult, one count an option, comma separated).
        /// </summary>
        private void ShowVote()
        {
            ShowPanel(plVote);
            headerDiv.Visible = false;
            string voteId = hdfVoteIDHide.Value;
            if (string.IsNullOrEmpty(voteId))
            {
                voteId = Request.QueryString["id"];
            }
            if (!WebHelpers.IsInteger(voteId))
            {
                Alert("请选择问卷");
                return;
            }
            string[] rights = GetUserRights();
            ConfigurationRecord config = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("")];
            VoteManager voteBLL = new VoteManager(rights, config);
            voteMode = voteBLL.GetById(voteId);
            hdfVoteIDHide.Value = voteId;

            DataTable options = new DataTable();
            options.Columns.Add("OptionIndex", typeof(int));
            options.Columns.Add("OptionText");
            options.Columns.Add("VoteCount");
            string[] texts = (voteMode.Options ?? "").Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            string[] counts = (voteMode.VoteResult ?? "").Split(',');
            for (int i = 0; i < texts.Length; i++)
            {
                options.Rows.Add(i, texts[i].TrimEnd('\r'), i < counts.Length && counts[i].Length > 0 ? counts[i] : "0");
            }
            rpAdd.DataSource = options;
            rpAdd.DataBind();
            rpView.DataSource = options;
            rpView.DataBind();
        }
    }
}
