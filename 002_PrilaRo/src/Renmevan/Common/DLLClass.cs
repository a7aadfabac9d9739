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
		
		private static string BuildArrayScript(string strID, string arrayName, string rootValue, string includeValues, string excludeValues, string likeValues, string listValues, string notLikeValues, int level, int levelMenu, int selectedIndex, bool autoSelect, string dataPath)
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
            TextCodec.DecodeBase64("bABpAHMAdABGAHIAbwBtAD0A"), levelMenu,
            TextCodec.DecodeBase64("OwBDAHUAcgByAGUAbgB0AE8AYgBqAD0A"), selectedIndex,
            TextCodec.DecodeBase64(""), arrayName,
            TextCodec.DecodeBase64("WwAwAF0ALgBsAGUAbgBnAHQAaAA7AGkAKwArACkAewBkAG8AYwB1AG0AZQBuAHQALgB3AHIAaQB0AGUAKAAiADwAaQBuAHAAdQB0ACAAdAB5AHAAZQA9ACcAaABpAGQAZABlAG4AJwAgAG4AYQBtAGUAPQAnAA=="), strID,
            TextCodec.DecodeBase64(""), strID,
            TextCodec.DecodeBase64(""), strID,
            TextCodec.DecodeBase64("IgAsACIA"), dataPath,
            TextCodec.DecodeBase64("IgAsAA=="), level,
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
		private static string RenderLevelSelect(int level, int levelMenu, int autoPostBack, string strWidth, string strID, string valuePath, string strClass, string iconName, bool showFileExtension, string strHeight, bool showFullPath, string nodeOpenIconName, string nodeCloseIconName, string treeDataPath, int selectedIndex)
		{
                string selects = BuildLevelSelects(level, levelMenu, autoPostBack, strWidth, strID, valuePath, strClass, iconName, showFileExtension);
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
                string item = WebHelpers.EncodeUtf8Hex(TextCodec.DecodeBase64("") + strID + TextCodec.DecodeBase64("") + valuePath + TextCodec.DecodeBase64(""));
                it.AppendLine(string.Concat(new string[] {
                    TextCodec.DecodeBase64("IgA="), valuePath,
                    TextCodec.DecodeBase64("IgAsACIA"), strHeight,
                    TextCodec.DecodeBase64("IgAsACIA"), item,
                    TextCodec.DecodeBase64("IgApADsA") }));
                it.Append(TextCodec.DecodeBase64(""));
                it.AppendLine(TextCodec.DecodeBase64("") + strID + TextCodec.DecodeBase64(""));
                it.Append(divEnd);
                return it.ToString();
		}

		public static void SelectRender(HtmlTextWriter output, string strID, string valuePath,  int level, int levelMenu, int selectedIndex,bool multiple, bool noOneVisible, string onChange, int autoPostBack, string strWidth, string strHeight, string strClass, string iconName, string defaultCaption, string defaultValuePath, string baseDirPath, string dropDownStyle, string dropDownClass, string dropDownStylePath, bool showFileExtension, int maxRecords, int nodeLevel, bool showFullPath, string nodeOpenIconName, string nodeCloseIconName, string treeDataPath)
        {
    		string strName = strID;
            if (HttpContext.Current == null)
            {
                output.Write(TextCodec.DecodeBase64(""));
                return;
            }

            StringBuilder it = new StringBuilder();

            if (level > 1)
            {
                if (!(multiple))
                {
                    it.Append(RenderLevelSelect(level, levelMenu, autoPostBack, strWidth, strID, valuePath, strClass, iconName, showFileExtension, strHeight, showFullPath, nodeOpenIconName, nodeCloseIconName, treeDataPath, selectedIndex));

                    if (!(noOneVisible))
                    {
                        it.Append(string.Concat(new object[] {
                            TextCodec.DecodeBase64("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AIgBoAGkAZABkAGUAbgAiACAAbgBhAG0AZQA9ACIA"), strID,
                            TextCodec.DecodeBase64(""), strID,
                            TextCodec.DecodeBase64("VgBhAGwAdQBlAFMAYQB2AGUAIgAgAHYAYQBsAHUAZQA9ACIA"), maxRecords,
                            TextCodec.DecodeBase64("LAA="), nodeLevel,
                            TextCodec.DecodeBase64("IgAvAD4A") }));
                    }

                    it.Append(TextCodec.DecodeBase64("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AIgBoAGkAZABkAGUAbgAiACAAbgBhAG0AZQA9ACIA") + strID + TextCodec.DecodeBase64("IgAgAGkAZAA9ACIA") + strID + TextCodec.DecodeBase64("IgA="));
                    it.Append(TextCodec.DecodeBase64("") + strID + TextCodec.DecodeBase64("TABlAHYAZQBsACIAIABpAGQAPQAiAA==") + strID + TextCodec.DecodeBase64("TABlAHYAZQBsACIAIAA+AA=="));

                    if (maxRecords != -1 && nodeLevel != -1)
                    {
                        it.Append(string.Concat(new object[] {
                            TextCodec.DecodeBase64("PAB1AGkAOgB2ACAAZgBvAHIAPQAiAA=="), strID,
                            TextCodec.DecodeBase64("TABlAHYAZQBsACIAIAByAHUAbABlAD0AIgByAGEAbgBnAGUAIgAgAG0AaQBuAD0AIgA="), maxRecords,
                            TextCodec.DecodeBase64("IgAgAG0AYQB4AD0AIgA="), (nodeLevel != -1 ? nodeLevel.ToString() : TextCodec.DecodeBase64("OQA5ADkA")),
                            TextCodec.DecodeBase64("IgAgAHcAYQByAG4APQAiAKhgCZDpYg1OY2tueAz/94ukix93CZDpYiIAIABwAGEAcwBzAD0AIgBvAGsAIgAgAC8APgA=") }));
                    }
                }

                it.Append(onChange);

                if (!(multiple))
                {
                    it.Append(BuildArrayScript(strID, valuePath, strHeight, defaultValuePath, defaultValuePath, baseDirPath, dropDownStyle, dropDownClass, level, levelMenu, selectedIndex, showFullPath, dropDownStylePath));
                }
            }
            else
            {
                if (!(multiple))
                {
                    it.Append(TextCodec.DecodeBase64("") + (string.IsNullOrEmpty(iconName) ? "" : TextCodec.DecodeBase64("") + iconName + TextCodec.DecodeBase64("IgA=")) + TextCodec.DecodeBase64("PgA="));

                    if (showFileExtension)
                    {
                        if (autoPostBack == 1)
                        {
                            it.Append(string.Concat(new string[] {
                                TextCodec.DecodeBase64("PABzAHAAYQBuAD4A"), strWidth,
                                TextCodec.DecodeBase64("PAAvAHMAcABhAG4APgA8AHMAZQBsAGUAYwB0ACAAbgBhAG0AZQA9ACIA"), strID,
                                TextCodec.DecodeBase64("IgAgAGkAZAA9ACIA"), strID,
                                TextCodec.DecodeBase64("IgAgAA=="), strClass,
                                TextCodec.DecodeBase64(""), strWidth,
                                TextCodec.DecodeBase64("PAAvAG8AcAB0AGkAbwBuAD4APAAvAHMAZQBsAGUAYwB0AD4A") }));
                        }
                        else if (autoPostBack != 2)
                        {
                            it.Append(string.Concat(new string[] {
                                TextCodec.DecodeBase64("PABzAGUAbABlAGMAdAAgAG4AYQBtAGUAPQAiAA=="), strID,
                                TextCodec.DecodeBase64("IgAgAGkAZAA9ACIA"), strID,
                                TextCodec.DecodeBase64("IgAgAA=="), strClass,
                                TextCodec.DecodeBase64(""), strWidth,
                                TextCodec.DecodeBase64("PAAvAG8AcAB0AGkAbwBuAD4APAAvAHMAZQBsAGUAYwB0AD4APABzAHAAYQBuAD4A"), strWidth,
                                TextCodec.DecodeBase64("") }));
                        }
                        else
                        {
                            it.Append(string.Concat(new string[] {
                                TextCodec.DecodeBase64("PABzAGUAbABlAGMAdAAgAG4AYQBtAGUAPQAiAA=="), strID,
                                TextCodec.DecodeBase64("IgAgAGkAZAA9ACIA"), strID,
                                TextCodec.DecodeBase64("IgAgAA=="), strClass,
                                TextCodec.DecodeBase64(""), strWidth,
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
                        string item = WebHelpers.EncodeUtf8Hex(TextCodec.DecodeBase64("") + strID + TextCodec.DecodeBase64("") + valuePath + TextCodec.DecodeBase64(""));
                        it.AppendLine(string.Concat(new string[] {
                            TextCodec.DecodeBase64("IgA="), valuePath,
                            TextCodec.DecodeBase64("IgAsACIA"), strHeight,
                            TextCodec.DecodeBase64("IgAsACIA"), item,
                            TextCodec.DecodeBase64("IgApADsA") }));
                        it.Append(TextCodec.DecodeBase64(""));
                        it.AppendLine(TextCodec.DecodeBase64("") + strID + TextCodec.DecodeBase64(""));
                    }

                    it.Append(TextCodec.DecodeBase64("PAAvAGQAaQB2AD4A"));
                }

                it.Append(onChange);

                if (!(multiple))
                {
                    it.Append(TextCodec.DecodeBase64("PABzAGMAcgBpAHAAdAAgAGkAZAA9ACIA") + strID + TextCodec.DecodeBase64(""));

                    if (!string.IsNullOrEmpty(defaultCaption))
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("SQBuAGMAPQBuAGUAdwAgAEEAcgByAGEAeQAoAA==") + defaultCaption + TextCodec.DecodeBase64("KQA7AA=="));
                    }
                    else
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("SQBuAGMAPQB1AG4AZABlAGYAaQBuAGUAZAA7AA=="));
                    }

                    if (!string.IsNullOrEmpty(defaultValuePath))
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("RQB4AGMAPQBuAGUAdwAgAEEAcgByAGEAeQAoAA==") + defaultValuePath + TextCodec.DecodeBase64("KQA7AA=="));
                    }
                    else
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("RQB4AGMAPQB1AG4AZABlAGYAaQBuAGUAZAA7AA=="));
                    }

                    if (!string.IsNullOrEmpty(baseDirPath))
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("TABpAGsAZQA9AG4AZQB3ACAAQQByAHIAYQB5ACgA") + baseDirPath + TextCodec.DecodeBase64("KQA7AA=="));
                    }
                    else
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64(""));
                    }

                    if (!string.IsNullOrEmpty(dropDownClass))
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("TgBvAHQATABpAGsAZQA9AG4AZQB3ACAAQQByAHIAYQB5ACgA") + dropDownClass + TextCodec.DecodeBase64("KQA7AA=="));
                    }
                    else
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64(""));
                    }

                    if (!(showFullPath))
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("QQB1AHQAbwBTAGUAbABlAGMAdAA9AGYAYQBsAHMAZQA7AA=="));
                    }
                    else
                    {
                        it.Append(TextCodec.DecodeBase64("dgBhAHIAIAA=") + strID + TextCodec.DecodeBase64("QQB1AHQAbwBTAGUAbABlAGMAdAA9AHQAcgB1AGUAOwA="));
                    }

                    it.Append(string.Concat(new string[] {
                        TextCodec.DecodeBase64(""), strID,
                        TextCodec.DecodeBase64(""), valuePath,
                        TextCodec.DecodeBase64(""), dropDownStylePath,
                        TextCodec.DecodeBase64("") }));
                }
            }

            if (IsAccepted(strName))
            {
                output.Write(it.ToString());
            }
        }
        public static void TreeRender(HtmlTextWriter output, string barStyle, string valuePath, string includeFile,string dropDownStyle, string strCaption, string path, string pathStyle, string divContentCss, bool divContentAlert, bool contentSwitchType, string defaultCaption, string defaultValuePath, string controlText, string createFileText)
        {
            StringBuilder t = new StringBuilder();
            string areaClass = path;
            if (string.IsNullOrEmpty(areaClass)) areaClass = TextCodec.DecodeBase64("dAByAGUAZQB2AGkAZQB3AEEAcgBlAGEA");
            string treeClass = string.IsNullOrEmpty(controlText) ? areaClass + TextCodec.DecodeBase64("XwBUAHIAZQBlAA==") : controlText;

            t.Append(TextCodec.DecodeBase64("PABkAGkAdgAgAGkAZAA9ACIAdAByAGUAZQBEAGkAdgBfAA==") + dropDownStyle + TextCodec.DecodeBase64("TwBiAGoAIgAgAGMAbABhAHMAcwA9ACIA") + areaClass + TextCodec.DecodeBase64("IgA+AA=="));

            if (!string.IsNullOrEmpty(pathStyle))
            {
                string createLink = string.IsNullOrEmpty(createFileText) ? "" : TextCodec.DecodeBase64("PABhACAAaAByAGUAZgA9ACIAIwAiACAAbwBuAGMAbABpAGMAawA9ACIA") + dropDownStyle + TextCodec.DecodeBase64("TwBiAGoALgB0AHIAZQBlAEYAaQBsAHQAZQByACgAKQA7AHIAZQB0AHUAcgBuACAAZgBhAGwAcwBlADsAIgA+AAmQ6WI8AC8AYQA+ACYAbgBiAHMAcAA7AA==");
                t.Append(string.Concat(new string[] {
                    TextCodec.DecodeBase64(""), barStyle,
                    TextCodec.DecodeBase64("VAByAGUAZQBUAGkAdABsAGUAIgAgAGMAbABhAHMAcwA9ACIA"), areaClass,
                    TextCodec.DecodeBase64(""), dropDownStyle,
                    TextCodec.DecodeBase64(""), createLink,
                    pathStyle,
                    TextCodec.DecodeBase64("PAAvAGQAaQB2AD4A") }));
            }

            if (!string.IsNullOrEmpty(createFileText))
            {
                t.Append(TextCodec.DecodeBase64("") + barStyle + TextCodec.DecodeBase64(""));
            }

            t.Append(TextCodec.DecodeBase64("") + barStyle + TextCodec.DecodeBase64("IgAgAHMAdAB5AGwAZQA9ACIAYgBhAGMAawBnAHIAbwB1AG4AZAAtAGMAbwBsAG8AcgA6ACAAIgAgAGMAbABhAHMAcwA9ACIA") + treeClass + TextCodec.DecodeBase64(""));

            if (!string.IsNullOrEmpty(valuePath))
            {
                string filePath = HttpContext.Current.Server.MapPath(valuePath);
                if (!File.Exists(filePath) && includeFile != null)
                {
                    StreamWriter writer = File.CreateText(filePath);
                    writer.Write(divContentCss + TextCodec.DecodeBase64("CgA="));
                    writer.Flush();
                    writer.Close();
                }

                t.Append(TextCodec.DecodeBase64("PABzAGMAcgBpAHAAdAAgAGkAZAA9ACIA") + dropDownStyle + TextCodec.DecodeBase64("XwBzAGMAcgBpAHAAdAAiACAAbABhAG4AZwB1AGEAZwBlAD0AIgBKAGEAdgBhAFMAYwByAGkAcAB0ACIAIABzAHIAYwA9ACIA") + valuePath + TextCodec.DecodeBase64(""));
            }
            else if (!string.IsNullOrEmpty(includeFile))
            {
                t.Append(TextCodec.DecodeBase64("PABTAEMAUgBJAFAAVAAgAGkAZAA9ACIA") + dropDownStyle + TextCodec.DecodeBase64("XwBzAGMAcgBpAHAAdAAiACAATABBAE4ARwBVAEEARwBFAD0AIgBKAGEAdgBhAFMAYwByAGkAcAB0ACIAPgAKADwAIQAtAC0ACgA=") + divContentCss + TextCodec.DecodeBase64("LwAvAC0ALQA+AAoAPAAvAFMAQwBSAEkAUABUAD4AIAAKAA=="));
            }

            if (!IsAccepted(dropDownStyle))
            {
                return;
            }

            t.AppendLine(TextCodec.DecodeBase64("PABpAG4AcAB1AHQAIABzAHQAeQBsAGUAPQAiAHcAaQBkAHQAaAA6ADUAMAAwAHAAeAAiACAAdAB5AHAAZQA9ACIAaABpAGQAZABlAG4AIgAgAG4AYQBtAGUAPQAiAA==") + dropDownStyle + TextCodec.DecodeBase64("IgAgAGkAZAA9ACIA") + dropDownStyle + TextCodec.DecodeBase64("IgAgAHYAYQBsAHUAZQA9ACIA") + defaultCaption + TextCodec.DecodeBase64("IgAvAD4A"));
            t.AppendLine(TextCodec.DecodeBase64("PABTAEMAUgBJAFAAVAAgAGkAZAA9ACIA") + dropDownStyle + TextCodec.DecodeBase64("XwBzAGMAcgBpAHAAdAAiACAATABBAE4ARwBVAEEARwBFAD0AIgBKAGEAdgBhAFMAYwByAGkAcAB0ACIAPgAKADwAIQAtAC0A"));
            t.AppendLine(TextCodec.DecodeBase64("dgBhAHIAIAA=") + dropDownStyle + TextCodec.DecodeBase64("TwBiAGoAIAA9ACAAbgBlAHcAIABNAHoAVAByAGUAZQBWAGkAZQB3ACgAIgA=") + dropDownStyle + TextCodec.DecodeBase64(""));
            if (divContentAlert)
            {
                t.AppendLine(dropDownStyle + TextCodec.DecodeBase64("TwBiAGoALgBzAGgAbwB3AEMAaABlAGMAawBiAG8AeAA9AHQAcgB1AGUAOwA="));
            }
            else
            {
                t.AppendLine(dropDownStyle + TextCodec.DecodeBase64("TwBiAGoALgBzAGgAbwB3AEMAaABlAGMAawBiAG8AeAA9AGYAYQBsAHMAZQA7AA=="));
            }
            t.AppendLine(dropDownStyle + TextCodec.DecodeBase64("TwBiAGoALgBzAGUAdABJAGMAbwBuAFAAYQB0AGgAKAAiAA==") + strCaption + TextCodec.DecodeBase64("IgApADsA"));
            t.AppendLine(dropDownStyle + TextCodec.DecodeBase64("TwBiAGoALgBpAG4AaQB0AFYAYQBsAHUAZQAgAD0AIAAiAA==") + defaultCaption + TextCodec.DecodeBase64("IgA7AA=="));
            t.AppendLine(dropDownStyle + TextCodec.DecodeBase64("TwBiAGoALgB0AHIAZQBlAFYAaQBlAHcAQQByAGUAYQAgAD0AIAAiAA==") + barStyle + TextCodec.DecodeBase64("IgA7AA=="));
            t.AppendLine(TextCodec.DecodeBase64(""));
            if (contentSwitchType)
            {
                t.AppendLine(TextCodec.DecodeBase64("") + barStyle + TextCodec.DecodeBase64("JwApAC4AaQBuAG4AZQByAEgAVABNAEwAIAA9ACAA") + dropDownStyle + TextCodec.DecodeBase64(""));
            }
            if (!string.IsNullOrEmpty(defaultValuePath))
            {
                t.AppendLine(dropDownStyle + TextCodec.DecodeBase64("") + defaultValuePath + TextCodec.DecodeBase64("IgApADsA"));
            }
            t.AppendLine(dropDownStyle + TextCodec.DecodeBase64("TwBiAGoALgBGAGkAbAB0AGUAcgBGAGkAZQBsAGQAIAA9ACAAIgA=") + createFileText + TextCodec.DecodeBase64("IgA7AA=="));
            t.Append(TextCodec.DecodeBase64("LwAvAC0ALQA+AAoAPAAvAFMAQwBSAEkAUABUAD4AIAAKAA=="));

            output.Write(t.ToString());
    	}
    }
}
