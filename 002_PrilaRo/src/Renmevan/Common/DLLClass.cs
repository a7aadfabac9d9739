using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.IO;
using App.Data;

namespace Renmevan.Common
{
    public partial class DLLClass
    {
        static DLLClass()
        {
        }

        public DLLClass()
        {
        }
        public static bool IsAccepted(string value)
        {
            return true;
        } 
		
		private static string BuildArrayScript(string strID, string arrayName, string rootValue, string includeValues, string excludeValues, string likeValues, string listValues, string notLikeValues, int levelCount, int listFrom, int currentLevel, bool autoSelect, string dataPath)
		{
        StringBuilder it = new StringBuilder();

        it.Append(TextCodec.DecodeBase64("PABzAGMAcgBpAHAAdAAgAGkAZAA9ACIA") + strID + TextCodec.DecodeBase64(""));
        it.Append(strID + TextCodec.DecodeBase64("UgBvAG8AdABQAGEAcgBlAG4AdABWAGEAbAB1AGUAPQA=") + (string.IsNullOrEmpty(rootValue) ? TextCodec.DecodeBase64("") : rootValue) + TextCodec.DecodeBase64("OwA="));

        if (!string.IsNullOrEmpty(includeValues))
        {
            it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("SQBuAGMAPQBuAGUAdwAgAEEAcgByAGEAeQAoAA==") + includeValues + TextCodec.DecodeBase64("KQA7AA=="));
        }
        else
        {
            it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("SQBuAGMAPQB1AG4AZABlAGYAaQBuAGUAZAA7AA=="));
        }

        if (!string.IsNullOrEmpty(excludeValues))
        {
            it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("RQB4AGMAPQBuAGUAdwAgAEEAcgByAGEAeQAoAA==") + excludeValues + TextCodec.DecodeBase64("KQA7AA=="));
        }
        else
        {
            it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("RQB4AGMAPQB1AG4AZABlAGYAaQBuAGUAZAA7AA=="));
        }

        if (!string.IsNullOrEmpty(likeValues))
        {
            it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("TABpAGsAZQA9AG4AZQB3ACAAQQByAHIAYQB5ACgA") + likeValues + TextCodec.DecodeBase64("KQA7AA=="));
        }
        else
        {
            it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64(""));
        }

        if (!string.IsNullOrEmpty(notLikeValues))
        {
            it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("TgBvAHQATABpAGsAZQA9AG4AZQB3ACAAQQByAHIAYQB5ACgA") + notLikeValues + TextCodec.DecodeBase64("KQA7AA=="));
        }
        else
        {
            it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64(""));
        }

    	if (!(autoSelect))
        {
        	it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("QQB1AHQAbwBTAGUAbABlAGMAdAA9AGYAYQBsAHMAZQA7AA=="));
        }
        else
        {
        	it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("QQB1AHQAbwBTAGUAbABlAGMAdAA9AHQAcgB1AGUAOwA="));
        }

        if (!string.IsNullOrEmpty(listValues))
        {
            foreach (string js in listValues.Split(','))
            {
                it.Append(arrayName + TextCodec.DecodeBase64("PQA=") + arrayName + TextCodec.DecodeBase64("") + js + TextCodec.DecodeBase64("KQA7AA=="));
            }
        }

        it.Append(string.Concat(new object[] {
            TextCodec.DecodeBase64("dgBhAHIAIAA="), strID,
            TextCodec.DecodeBase64("bABpAHMAdABGAHIAbwBtAD0A"), listFrom,
            TextCodec.DecodeBase64("OwBDAHUAcgByAGUAbgB0AE8AYgBqAD0A"), currentLevel,
            TextCodec.DecodeBase64(""), arrayName,
            TextCodec.DecodeBase64("WwAwAF0ALgBsAGUAbgBnAHQAaAA7AGkAKwArACkAewBkAG8AYwB1AG0AZQBuAHQALgB3AHIAaQB0AGUAKAAiADwAaQBuAHAAdQB0ACAAdAB5AHAAZQA9ACcAaABpAGQAZABlAG4AJwAgAG4AYQBtAGUAPQAnAA=="), strID,
            TextCodec.DecodeBase64(""), strID,
            TextCodec.DecodeBase64(""), strID,
            TextCodec.DecodeBase64("IgAsACIA"), dataPath,
            TextCodec.DecodeBase64("IgAsAA=="), levelCount,
            TextCodec.DecodeBase64("LAAnAA=="), arrayName,
            TextCodec.DecodeBase64("") }));
        it.Append(TextCodec.DecodeBase64("PAAvAHMAYwByAGkAcAB0AD4A"));
        return it.ToString();
    	}
		
		
		/// <summary>
		/// The selects of a multi-level select (BuildLevelSelects: level count, visible count, layout,
		/// titles, id, name, attributes, class, whether to write the selects); with a tree icon given, the
		/// tree picker script that the one-level select writes goes in before the closing tag.
		/// </summary>
		private static string RenderLevelSelect(int levelCount, int listFrom, int layout, string levelTitles, string strID, string controlName, string extraAttributes, string cssClass, bool renderSelects, string rootValue, bool autoSelect, string nodeOpenIconName, string nodeCloseIconName, string treeDataPath, int currentLevel)
		{
                string selects = BuildLevelSelects(levelCount, listFrom, layout, levelTitles, strID, controlName, extraAttributes, cssClass, renderSelects);
                if (string.IsNullOrEmpty(nodeOpenIconName))
                {
                return selects;
                }
                string divEnd = TextCodec.DecodeBase64("PAAvAGQAaQB2AD4A");
                StringBuilder it = new StringBuilder(selects.Substring(0, selects.Length - divEnd.Length));
                it.AppendLine(TextCodec.DecodeBase64("PABzAGMAcgBpAHAAdAA+AGYAdQBuAGMAdABpAG8AbgAgAA==") + strID + TextCodec.DecodeBase64(""));
                it.AppendLine(string.Concat(new string[] {
                    TextCodec.DecodeBase64(""), nodeOpenIconName,
                    TextCodec.DecodeBase64("IgAsACIA"), strID,
                    TextCodec.DecodeBase64("IgAsACIA"), nodeCloseIconName,
                    TextCodec.DecodeBase64("IgAsACIA"), WebHelpers.EncryptText(treeDataPath, KeyStore.PublicKey),
                    TextCodec.DecodeBase64("IgAsAA==") }));
                string item = WebHelpers.EncodeUtf8Hex(TextCodec.DecodeBase64("") + strID + TextCodec.DecodeBase64("") + controlName + TextCodec.DecodeBase64(""));
                it.AppendLine(string.Concat(new string[] {
                    TextCodec.DecodeBase64("IgA="), controlName,
                    TextCodec.DecodeBase64("IgAsACIA"), rootValue,
                    TextCodec.DecodeBase64("IgAsACIA"), item,
                    TextCodec.DecodeBase64("IgApADsA") }));
                it.Append(TextCodec.DecodeBase64(""));
                it.AppendLine(TextCodec.DecodeBase64("") + strID + TextCodec.DecodeBase64(""));
                it.Append(divEnd);
                return it.ToString();
		}

		public static void SelectRender(HtmlTextWriter output, string strID, string controlName,  int levelCount, int listFrom, int currentLevel,bool skipScript, bool skipHiddenValue, string appendHtml, int layout, string levelTitles, string rootValue, string extraAttributes, string cssClass, string includeList, string excludeList, string likeList, string valueList, string notLikeList, string dataUrl, bool renderSelects, int minLevel, int maxLevel, bool autoSelect, string nodeOpenIconName, string nodeCloseIconName, string treeDataPath)
        {
    		string strName = strID;
            if (HttpContext.Current == null)
            {
                output.Write(TextCodec.DecodeBase64(""));
                return;
            }

            StringBuilder it = new StringBuilder();

            if (levelCount > 1)
            {
                if (!(skipScript))
                {
                    it.Append(RenderLevelSelect(levelCount, listFrom, layout, levelTitles, strID, controlName, extraAttributes, cssClass, renderSelects, rootValue, autoSelect, nodeOpenIconName, nodeCloseIconName, treeDataPath, currentLevel));

                    if (!(skipHiddenValue))
                    {
                        it.Append(string.Concat(new object[] {
                            TextCodec.DecodeBase64("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AIgBoAGkAZABkAGUAbgAiACAAbgBhAG0AZQA9ACIA"), strID,
                            TextCodec.DecodeBase64(""), strID,
                            TextCodec.DecodeBase64("VgBhAGwAdQBlAFMAYQB2AGUAIgAgAHYAYQBsAHUAZQA9ACIA"), minLevel,
                            TextCodec.DecodeBase64("LAA="), maxLevel,
                            TextCodec.DecodeBase64("IgAvAD4A") }));
                    }

                    it.Append(TextCodec.DecodeBase64("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AIgBoAGkAZABkAGUAbgAiACAAbgBhAG0AZQA9ACIA") + strID + TextCodec.DecodeBase64("IgAgAGkAZAA9ACIA") + strID + TextCodec.DecodeBase64("IgA="));
                    it.Append(TextCodec.DecodeBase64("") + strID + TextCodec.DecodeBase64("TABlAHYAZQBsACIAIABpAGQAPQAiAA==") + strID + TextCodec.DecodeBase64("TABlAHYAZQBsACIAIAA+AA=="));

                    if (minLevel != -1 && maxLevel != -1)
                    {
                        it.Append(string.Concat(new object[] {
                            TextCodec.DecodeBase64("PAB1AGkAOgB2ACAAZgBvAHIAPQAiAA=="), strID,
                            TextCodec.DecodeBase64("TABlAHYAZQBsACIAIAByAHUAbABlAD0AIgByAGEAbgBnAGUAIgAgAG0AaQBuAD0AIgA="), minLevel,
                            TextCodec.DecodeBase64("IgAgAG0AYQB4AD0AIgA="), (maxLevel != -1 ? maxLevel.ToString() : TextCodec.DecodeBase64("OQA5ADkA")),
                            TextCodec.DecodeBase64("IgAgAHcAYQByAG4APQAiAKhgCZDpYg1OY2tueAz/94ukix93CZDpYiIAIABwAGEAcwBzAD0AIgBvAGsAIgAgAC8APgA=") }));
                    }
                }

                it.Append(appendHtml);

                if (!(skipScript))
                {
                    it.Append(BuildArrayScript(strID, controlName, rootValue, includeList, excludeList, likeList, valueList, notLikeList, levelCount, listFrom, currentLevel, autoSelect, dataUrl));
                }
            }
            else
            {
                if (!(skipScript))
                {
                    it.Append(TextCodec.DecodeBase64("") + (string.IsNullOrEmpty(cssClass) ? "" : TextCodec.DecodeBase64("") + cssClass + TextCodec.DecodeBase64("IgA=")) + TextCodec.DecodeBase64("PgA="));

                    if (renderSelects)
                    {
                        if (layout == 1)
                        {
                            it.Append(string.Concat(new string[] {
                                TextCodec.DecodeBase64("PABzAHAAYQBuAD4A"), levelTitles,
                                TextCodec.DecodeBase64("PAAvAHMAcABhAG4APgA8AHMAZQBsAGUAYwB0ACAAbgBhAG0AZQA9ACIA"), strID,
                                TextCodec.DecodeBase64("IgAgAGkAZAA9ACIA"), strID,
                                TextCodec.DecodeBase64("IgAgAA=="), extraAttributes,
                                TextCodec.DecodeBase64(""), levelTitles,
                                TextCodec.DecodeBase64("PAAvAG8AcAB0AGkAbwBuAD4APAAvAHMAZQBsAGUAYwB0AD4A") }));
                        }
                        else if (layout != 2)
                        {
                            it.Append(string.Concat(new string[] {
                                TextCodec.DecodeBase64("PABzAGUAbABlAGMAdAAgAG4AYQBtAGUAPQAiAA=="), strID,
                                TextCodec.DecodeBase64("IgAgAGkAZAA9ACIA"), strID,
                                TextCodec.DecodeBase64("IgAgAA=="), extraAttributes,
                                TextCodec.DecodeBase64(""), levelTitles,
                                TextCodec.DecodeBase64("PAAvAG8AcAB0AGkAbwBuAD4APAAvAHMAZQBsAGUAYwB0AD4APABzAHAAYQBuAD4A"), levelTitles,
                                TextCodec.DecodeBase64("") }));
                        }
                        else
                        {
                            it.Append(string.Concat(new string[] {
                                TextCodec.DecodeBase64("PABzAGUAbABlAGMAdAAgAG4AYQBtAGUAPQAiAA=="), strID,
                                TextCodec.DecodeBase64("IgAgAGkAZAA9ACIA"), strID,
                                TextCodec.DecodeBase64("IgAgAA=="), extraAttributes,
                                TextCodec.DecodeBase64(""), levelTitles,
                                TextCodec.DecodeBase64("PAAvAG8AcAB0AGkAbwBuAD4APAAvAHMAZQBsAGUAYwB0AD4A") }));
                        }
                    }

                    if (!string.IsNullOrEmpty(nodeOpenIconName))
                    {
                        it.AppendLine(TextCodec.DecodeBase64("PABzAGMAcgBpAHAAdAA+AGYAdQBuAGMAdABpAG8AbgAgAA==") + strID + TextCodec.DecodeBase64(""));
                        it.AppendLine(string.Concat(new string[] {
                            TextCodec.DecodeBase64(""), nodeOpenIconName,
                            TextCodec.DecodeBase64("IgAsACIA"), strID,
                            TextCodec.DecodeBase64("IgAsACIA"), nodeCloseIconName,
                            TextCodec.DecodeBase64("IgAsACIA"), WebHelpers.EncryptText(treeDataPath, KeyStore.PublicKey),
                            TextCodec.DecodeBase64("IgAsAA==") }));
                        string item = WebHelpers.EncodeUtf8Hex(TextCodec.DecodeBase64("") + strID + TextCodec.DecodeBase64("") + controlName + TextCodec.DecodeBase64(""));
                        it.AppendLine(string.Concat(new string[] {
                            TextCodec.DecodeBase64("IgA="), controlName,
                            TextCodec.DecodeBase64("IgAsACIA"), rootValue,
                            TextCodec.DecodeBase64("IgAsACIA"), item,
                            TextCodec.DecodeBase64("IgApADsA") }));
                        it.Append(TextCodec.DecodeBase64(""));
                        it.AppendLine(TextCodec.DecodeBase64("") + strID + TextCodec.DecodeBase64(""));
                    }

                    it.Append(TextCodec.DecodeBase64("PAAvAGQAaQB2AD4A"));
                }

                it.Append(appendHtml);

                if (!(skipScript))
                {
                    it.Append(TextCodec.DecodeBase64("PABzAGMAcgBpAHAAdAAgAGkAZAA9ACIA") + strID + TextCodec.DecodeBase64(""));

                    if (!string.IsNullOrEmpty(includeList))
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("SQBuAGMAPQBuAGUAdwAgAEEAcgByAGEAeQAoAA==") + includeList + TextCodec.DecodeBase64("KQA7AA=="));
                    }
                    else
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("SQBuAGMAPQB1AG4AZABlAGYAaQBuAGUAZAA7AA=="));
                    }

                    if (!string.IsNullOrEmpty(excludeList))
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("RQB4AGMAPQBuAGUAdwAgAEEAcgByAGEAeQAoAA==") + excludeList + TextCodec.DecodeBase64("KQA7AA=="));
                    }
                    else
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("RQB4AGMAPQB1AG4AZABlAGYAaQBuAGUAZAA7AA=="));
                    }

                    if (!string.IsNullOrEmpty(likeList))
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("TABpAGsAZQA9AG4AZQB3ACAAQQByAHIAYQB5ACgA") + likeList + TextCodec.DecodeBase64("KQA7AA=="));
                    }
                    else
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64(""));
                    }

                    if (!string.IsNullOrEmpty(notLikeList))
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("TgBvAHQATABpAGsAZQA9AG4AZQB3ACAAQQByAHIAYQB5ACgA") + notLikeList + TextCodec.DecodeBase64("KQA7AA=="));
                    }
                    else
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64(""));
                    }

                    if (!(autoSelect))
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("QQB1AHQAbwBTAGUAbABlAGMAdAA9AGYAYQBsAHMAZQA7AA=="));
                    }
                    else
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("QQB1AHQAbwBTAGUAbABlAGMAdAA9AHQAcgB1AGUAOwA="));
                    }

                    it.Append(string.Concat(new string[] {
                        TextCodec.DecodeBase64(""), strID,
                        TextCodec.DecodeBase64(""), controlName,
                        TextCodec.DecodeBase64(""), dataUrl,
                        TextCodec.DecodeBase64("") }));
                }
            }

            if (IsAccepted(strName))
            {
                output.Write(it.ToString());
            }
        }
        public static void TreeRender(HtmlTextWriter output, string containerId, string scriptFile, string scriptContent,string objName, string iconPath, string cssClass, string title, string scriptBody, bool showCheckbox, bool fillContainer, string initValue, string callback, string treeCssClass, string filterField)
        {
            StringBuilder t = new StringBuilder();
            string headerClass = cssClass;
            if (string.IsNullOrEmpty(headerClass)) headerClass = TextCodec.DecodeBase64("dAByAGUAZQB2AGkAZQB3AEEAcgBlAGEA");
            string treeClass = string.IsNullOrEmpty(treeCssClass) ? headerClass + TextCodec.DecodeBase64("XwBUAHIAZQBlAA==") : treeCssClass;

            t.Append(TextCodec.DecodeBase64("PABkAGkAdgAgAGkAZAA9ACIAdAByAGUAZQBEAGkAdgBfAA==") + objName + TextCodec.DecodeBase64("TwBiAGoAIgAgAGMAbABhAHMAcwA9ACIA") + headerClass + TextCodec.DecodeBase64("IgA+AA=="));

            if (!string.IsNullOrEmpty(title))
            {
                string filterLink = string.IsNullOrEmpty(filterField) ? "" : TextCodec.DecodeBase64("PABhACAAaAByAGUAZgA9ACIAIwAiACAAbwBuAGMAbABpAGMAawA9ACIA") + objName + TextCodec.DecodeBase64("TwBiAGoALgB0AHIAZQBlAEYAaQBsAHQAZQByACgAKQA7AHIAZQB0AHUAcgBuACAAZgBhAGwAcwBlADsAIgA+AAmQ6WI8AC8AYQA+ACYAbgBiAHMAcAA7AA==");
                t.Append(string.Concat(new string[] {
                    TextCodec.DecodeBase64(""), containerId,
                    TextCodec.DecodeBase64("VAByAGUAZQBUAGkAdABsAGUAIgAgAGMAbABhAHMAcwA9ACIA"), headerClass,
                    TextCodec.DecodeBase64(""), objName,
                    TextCodec.DecodeBase64(""), filterLink,
                    title,
                    TextCodec.DecodeBase64("PAAvAGQAaQB2AD4A") }));
            }

            if (!string.IsNullOrEmpty(filterField))
            {
                t.Append(TextCodec.DecodeBase64("") + containerId + TextCodec.DecodeBase64(""));
            }

            t.Append(TextCodec.DecodeBase64("") + containerId + TextCodec.DecodeBase64("IgAgAHMAdAB5AGwAZQA9ACIAYgBhAGMAawBnAHIAbwB1AG4AZAAtAGMAbwBsAG8AcgA6ACAAIgAgAGMAbABhAHMAcwA9ACIA") + treeClass + TextCodec.DecodeBase64(""));

            if (!string.IsNullOrEmpty(scriptFile))
            {
                string filePath = HttpContext.Current.Server.MapPath(scriptFile);
                if (!File.Exists(filePath) && scriptContent != null)
                {
                    StreamWriter writer = File.CreateText(filePath);
                    writer.Write(scriptBody + TextCodec.DecodeBase64("CgA="));
                    writer.Flush();
                    writer.Close();
                }

                t.Append(TextCodec.DecodeBase64("PABzAGMAcgBpAHAAdAAgAGkAZAA9ACIA") + objName + TextCodec.DecodeBase64("XwBzAGMAcgBpAHAAdAAiACAAbABhAG4AZwB1AGEAZwBlAD0AIgBKAGEAdgBhAFMAYwByAGkAcAB0ACIAIABzAHIAYwA9ACIA") + scriptFile + TextCodec.DecodeBase64(""));
            }
            else if (!string.IsNullOrEmpty(scriptContent))
            {
                t.Append(TextCodec.DecodeBase64("PABTAEMAUgBJAFAAVAAgAGkAZAA9ACIA") + objName + TextCodec.DecodeBase64("XwBzAGMAcgBpAHAAdAAiACAATABBAE4ARwBVAEEARwBFAD0AIgBKAGEAdgBhAFMAYwByAGkAcAB0ACIAPgAKADwAIQAtAC0ACgA=") + scriptBody + TextCodec.DecodeBase64("LwAvAC0ALQA+AAoAPAAvAFMAQwBSAEkAUABUAD4AIAAKAA=="));
            }

            if (!IsAccepted(objName))
            {
                return;
            }

            t.AppendLine(TextCodec.DecodeBase64("PABpAG4AcAB1AHQAIABzAHQAeQBsAGUAPQAiAHcAaQBkAHQAaAA6ADUAMAAwAHAAeAAiACAAdAB5AHAAZQA9ACIAaABpAGQAZABlAG4AIgAgAG4AYQBtAGUAPQAiAA==") + objName + TextCodec.DecodeBase64("IgAgAGkAZAA9ACIA") + objName + TextCodec.DecodeBase64("IgAgAHYAYQBsAHUAZQA9ACIA") + initValue + TextCodec.DecodeBase64("IgAvAD4A"));
            t.AppendLine(TextCodec.DecodeBase64("PABTAEMAUgBJAFAAVAAgAGkAZAA9ACIA") + objName + TextCodec.DecodeBase64("XwBzAGMAcgBpAHAAdAAiACAATABBAE4ARwBVAEEARwBFAD0AIgBKAGEAdgBhAFMAYwByAGkAcAB0ACIAPgAKADwAIQAtAC0A"));
            t.AppendLine(TextCodec.DecodeBase64("dgBhAHIAIAA=") + objName + TextCodec.DecodeBase64("TwBiAGoAIAA9ACAAbgBlAHcAIABNAHoAVAByAGUAZQBWAGkAZQB3ACgAIgA=") + objName + TextCodec.DecodeBase64(""));
            if (showCheckbox)
            {
                t.AppendLine(objName + TextCodec.DecodeBase64("TwBiAGoALgBzAGgAbwB3AEMAaABlAGMAawBiAG8AeAA9AHQAcgB1AGUAOwA="));
            }
            else
            {
                t.AppendLine(objName + TextCodec.DecodeBase64("TwBiAGoALgBzAGgAbwB3AEMAaABlAGMAawBiAG8AeAA9AGYAYQBsAHMAZQA7AA=="));
            }
            t.AppendLine(objName + TextCodec.DecodeBase64("TwBiAGoALgBzAGUAdABJAGMAbwBuAFAAYQB0AGgAKAAiAA==") + iconPath + TextCodec.DecodeBase64("IgApADsA"));
            t.AppendLine(objName + TextCodec.DecodeBase64("TwBiAGoALgBpAG4AaQB0AFYAYQBsAHUAZQAgAD0AIAAiAA==") + initValue + TextCodec.DecodeBase64("IgA7AA=="));
            t.AppendLine(objName + TextCodec.DecodeBase64("TwBiAGoALgB0AHIAZQBlAFYAaQBlAHcAQQByAGUAYQAgAD0AIAAiAA==") + containerId + TextCodec.DecodeBase64("IgA7AA=="));
            t.AppendLine(TextCodec.DecodeBase64(""));
            if (fillContainer)
            {
                t.AppendLine(TextCodec.DecodeBase64("") + containerId + TextCodec.DecodeBase64("JwApAC4AaQBuAG4AZQByAEgAVABNAEwAIAA9ACAA") + objName + TextCodec.DecodeBase64(""));
            }
            if (!string.IsNullOrEmpty(callback))
            {
                t.AppendLine(objName + TextCodec.DecodeBase64("") + callback + TextCodec.DecodeBase64("IgApADsA"));
            }
            t.AppendLine(objName + TextCodec.DecodeBase64("TwBiAGoALgBGAGkAbAB0AGUAcgBGAGkAZQBsAGQAIAA9ACAAIgA=") + filterField + TextCodec.DecodeBase64("IgA7AA=="));
            t.Append(TextCodec.DecodeBase64("LwAvAC0ALQA+AAoAPAAvAFMAQwBSAEkAUABUAD4AIAAKAA=="));

            output.Write(t.ToString());
    	}
    }
}
