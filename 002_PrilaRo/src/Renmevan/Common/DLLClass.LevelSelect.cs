using System;
using System.IO;
using System.Web;
using System.Web.UI;
using Renmevan.Common;
using System.Text;

namespace  Renmevan.Common
{
    public partial class DLLClass
    {
        public static bool IsEnabled(string value)
        {
            return true;
        }

        private static string BuildLevelSelects(int levelCount, int visibleCount, int layout, string levelTitles, string idPrefix, string controlName, string extraAttributes, string cssClass, bool renderSelects)
        {
            StringBuilder sb = new StringBuilder();
            string hiddenStyle = "";
            string[] titles = levelTitles.Split(new char[] { ',' });
            string spanOpen = StringUtil.FromBase64Text("PABzAHAAYQBuAA==");
            string spanToSelect = StringUtil.FromBase64Text("PAAvAHMAcABhAG4APgA8AHMAZQBsAGUAYwB0AA==");
            string selectOpen = StringUtil.FromBase64Text("PABzAGUAbABlAGMAdAA=");
            string nameAttr = StringUtil.FromBase64Text("IABuAGEAbQBlAD0AIgA=");
            string idAttr = StringUtil.FromBase64Text("IgAgAGkAZAA9ACIA");
            string onChange = StringUtil.FromBase64Text("IgAgAG8AbgBjAGgAYQBuAGcAZQA9ACIAYwBoAGEAbgBnAGUAbABvAGMAYQB0AGkAbwBuADEAKAAnAA==");
            string valueArgs = StringUtil.FromBase64Text("JwAsAHQAaABpAHMALgB2AGEAbAB1AGUALAA=");
            string valueArgsQuoted = StringUtil.FromBase64Text("JwAsAHQAaABpAHMALgB2AGEAbAB1AGUALAAnAA==");
            string argSeparator = StringUtil.FromBase64Text("LAAnAA==");
            string tagEnd = StringUtil.FromBase64Text("PgA=");
            string optionsEnd = StringUtil.FromBase64Text("PAAvAG8AcAB0AGkAbwBuAD4APAAvAHMAZQBsAGUAYwB0AD4ACgA=");
            string optionsEndSpan = StringUtil.FromBase64Text("PAAvAG8AcAB0AGkAbwBuAD4APAAvAHMAZQBsAGUAYwB0AD4APABzAHAAYQBuAA==");
            string spanEnd = StringUtil.FromBase64Text("PAAvAHMAcABhAG4APgAKAA==");

            string classAttr = string.IsNullOrEmpty(cssClass) ? "" : string.Concat(StringUtil.FromBase64Text(""), cssClass, StringUtil.FromBase64Text("IgA="));
            sb.Append(string.Concat(StringUtil.FromBase64Text(""), classAttr, tagEnd));
            if (renderSelects)
            {
                if (layout == 1)
                {
                    for (int i = 0; i < levelCount; i++)
                    {
                        hiddenStyle = i < visibleCount ? StringUtil.FromBase64Text("") : "";
                        if (i == levelCount - 1)
                        {
                            sb.Append(string.Concat(new object[] { spanOpen, hiddenStyle, tagEnd, titles[i], spanToSelect, hiddenStyle, nameAttr, idPrefix, i, idAttr, idPrefix, i, StringUtil.FromBase64Text(""), idPrefix, StringUtil.FromBase64Text(""), i + 1, valueArgsQuoted, controlName, StringUtil.FromBase64Text(""), extraAttributes, StringUtil.FromBase64Text(""), titles[i], optionsEnd }));
                        }
                        else
                        {
                            sb.Append(string.Concat(new object[] { spanOpen, hiddenStyle, tagEnd, titles[i], spanToSelect, hiddenStyle, nameAttr, idPrefix, i, idAttr, idPrefix, i, onChange, idPrefix, StringUtil.FromBase64Text(""), i + 1, valueArgs, levelCount, argSeparator, controlName, StringUtil.FromBase64Text(""), extraAttributes, StringUtil.FromBase64Text(""), titles[i], optionsEnd }));
                        }
                    }
                }
                else if (layout == 2)
                {
                    for (int i = 0; i < levelCount; i++)
                    {
                        hiddenStyle = i < visibleCount ? StringUtil.FromBase64Text("") : "";
                        if (i == levelCount - 1)
                        {
                            sb.Append(string.Concat(new object[] { selectOpen, hiddenStyle, nameAttr, idPrefix, i, idAttr, idPrefix, i, StringUtil.FromBase64Text(""), idPrefix, StringUtil.FromBase64Text(""), i + 1, valueArgsQuoted, controlName, StringUtil.FromBase64Text(""), extraAttributes, StringUtil.FromBase64Text(""), titles[i], optionsEnd }));
                        }
                        else
                        {
                            sb.Append(string.Concat(new object[] { selectOpen, hiddenStyle, nameAttr, idPrefix, i, idAttr, idPrefix, i, onChange, idPrefix, StringUtil.FromBase64Text(""), i + 1, valueArgs, levelCount, argSeparator, controlName, StringUtil.FromBase64Text(""), extraAttributes, StringUtil.FromBase64Text(""), titles[i], optionsEnd }));
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < levelCount; i++)
                    {
                        hiddenStyle = i < visibleCount ? StringUtil.FromBase64Text("") : "";
                        if (i == levelCount - 1)
                        {
                            sb.Append(string.Concat(new object[] { selectOpen, hiddenStyle, nameAttr, idPrefix, i, idAttr, idPrefix, i, StringUtil.FromBase64Text(""), idPrefix, StringUtil.FromBase64Text(""), i + 1, valueArgsQuoted, controlName, StringUtil.FromBase64Text(""), extraAttributes, StringUtil.FromBase64Text(""), titles[i], optionsEndSpan, hiddenStyle, tagEnd, titles[i], spanEnd }));
                        }
                        else
                        {
                            sb.Append(string.Concat(new object[] { selectOpen, hiddenStyle, nameAttr, idPrefix, i, idAttr, idPrefix, i, onChange, idPrefix, StringUtil.FromBase64Text(""), i + 1, valueArgs, levelCount, argSeparator, controlName, StringUtil.FromBase64Text(""), extraAttributes, StringUtil.FromBase64Text(""), titles[i], optionsEndSpan, hiddenStyle, tagEnd, titles[i], spanEnd }));
                        }
                    }
                }
            }
            sb.Append(StringUtil.FromBase64Text("PAAvAGQAaQB2AD4A"));
            return sb.ToString();
        }

        private static string BuildSelectScript(string varName, string fieldName, string rootValue, string includeList, string excludeList, string likeList, string valueList, string notLikeList, int levelCount, int listFrom, int currentLevel, bool autoSelect, string dataUrl)
        {
            StringBuilder sb = new StringBuilder();
            string varKeyword = StringUtil.FromBase64Text("dgBhAHIAIAA=");
            string arrayEnd = StringUtil.FromBase64Text("KQA7AA==");
            sb.Append(StringUtil.FromBase64Text(""));
            sb.Append(string.Concat(varName, StringUtil.FromBase64Text("UgBvAG8AdABQAGEAcgBlAG4AdABWAGEAbAB1AGUAPQA="), string.IsNullOrEmpty(rootValue) ? StringUtil.FromBase64Text("") : rootValue, StringUtil.FromBase64Text("OwA=")));
            if (string.IsNullOrEmpty(includeList))
            {
                sb.Append(string.Concat(varKeyword, varName, StringUtil.FromBase64Text("SQBuAGMAPQB1AG4AZABlAGYAaQBuAGUAZAA7AA==")));
            }
            else
            {
                sb.Append(string.Concat(new string[] { varKeyword, varName, StringUtil.FromBase64Text("SQBuAGMAPQBuAGUAdwAgAEEAcgByAGEAeQAoAA=="), includeList, arrayEnd }));
            }
            if (string.IsNullOrEmpty(excludeList))
            {
                sb.Append(string.Concat(varKeyword, varName, StringUtil.FromBase64Text("RQB4AGMAPQB1AG4AZABlAGYAaQBuAGUAZAA7AA==")));
            }
            else
            {
                sb.Append(string.Concat(new string[] { varKeyword, varName, StringUtil.FromBase64Text("RQB4AGMAPQBuAGUAdwAgAEEAcgByAGEAeQAoAA=="), excludeList, arrayEnd }));
            }
            if (string.IsNullOrEmpty(likeList))
            {
                sb.Append(string.Concat(varKeyword, varName, StringUtil.FromBase64Text("")));
            }
            else
            {
                sb.Append(string.Concat(new string[] { varKeyword, varName, StringUtil.FromBase64Text("TABpAGsAZQA9AG4AZQB3ACAAQQByAHIAYQB5ACgA"), likeList, arrayEnd }));
            }
            if (string.IsNullOrEmpty(notLikeList))
            {
                sb.Append(string.Concat(varKeyword, varName, StringUtil.FromBase64Text("")));
            }
            else
            {
                sb.Append(string.Concat(new string[] { varKeyword, varName, StringUtil.FromBase64Text("TgBvAHQATABpAGsAZQA9AG4AZQB3ACAAQQByAHIAYQB5ACgA"), notLikeList, arrayEnd }));
            }
            if (autoSelect)
            {
                sb.Append(string.Concat(varKeyword, varName, StringUtil.FromBase64Text("QQB1AHQAbwBTAGUAbABlAGMAdAA9AHQAcgB1AGUAOwA=")));
            }
            else
            {
                sb.Append(string.Concat(varKeyword, varName, StringUtil.FromBase64Text("QQB1AHQAbwBTAGUAbABlAGMAdAA9AGYAYQBsAHMAZQA7AA==")));
            }
            if (!string.IsNullOrEmpty(valueList))
            {
                string[] values = valueList.Split(new char[] { ',' });
                for (int i = 0; i < values.Length; i++)
                {
                    sb.Append(string.Concat(new string[] { fieldName, StringUtil.FromBase64Text("PQA="), fieldName, StringUtil.FromBase64Text(""), values[i], arrayEnd }));
                }
            }
            sb.Append(string.Concat(new object[] { varKeyword, varName, StringUtil.FromBase64Text("bABpAHMAdABGAHIAbwBtAD0A"), listFrom, StringUtil.FromBase64Text("OwBDAHUAcgByAGUAbgB0AE8AYgBqAD0A"), currentLevel, StringUtil.FromBase64Text(""), fieldName, StringUtil.FromBase64Text("WwAwAF0ALgBsAGUAbgBnAHQAaAA7AGkAKwArACkAewBkAG8AYwB1AG0AZQBuAHQALgB3AHIAaQB0AGUAKAAiADwAaQBuAHAAdQB0ACAAdAB5AHAAZQA9ACcAaABpAGQAZABlAG4AJwAgAG4AYQBtAGUAPQAnAA=="), varName, StringUtil.FromBase64Text(""), varName, StringUtil.FromBase64Text(""), varName, StringUtil.FromBase64Text("IgAsACIA"), dataUrl, StringUtil.FromBase64Text("IgAsAA=="), levelCount, StringUtil.FromBase64Text("LAAnAA=="), fieldName, StringUtil.FromBase64Text("") }));
            sb.Append(StringUtil.FromBase64Text("PAAvAHMAYwByAGkAcAB0AD4A"));
            return sb.ToString();
        }

        public static void SelectRender(HtmlTextWriter writer, string controlId, string controlName, int levelCount, int listFrom, int currentLevel, bool skipScript, bool skipHiddenValue, string appendHtml, int layout, string levelTitles, string rootValue, string extraAttributes, string cssClass, string includeList, string excludeList, string likeList, string valueList, string notLikeList, string dataUrl, bool renderSelects, int minLevel, int maxLevel, bool autoSelect)
        {
            bool isDesign = System.Web.HttpContext.Current == null;
            if (isDesign)
            {
                writer.Write(StringUtil.FromBase64Text(""));
                return;
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string varKeyword = StringUtil.FromBase64Text("dgBhAHIAIAA=");
            string arrayEnd = StringUtil.FromBase64Text("KQA7AA==");
            string idAttr = StringUtil.FromBase64Text("IgAgAGkAZAA9ACIA");
            string hiddenInput = StringUtil.FromBase64Text("PABpAG4AcAB1AHQAIAB0AHkAcABlAD0AIgBoAGkAZABkAGUAbgAiACAAbgBhAG0AZQA9ACIA");
            string optionsEnd = StringUtil.FromBase64Text("PAAvAG8AcAB0AGkAbwBuAD4APAAvAHMAZQBsAGUAYwB0AD4ACgA=");
            string selectName = StringUtil.FromBase64Text("PABzAGUAbABlAGMAdAAgAG4AYQBtAGUAPQAiAA==");
            if (levelCount > 1)
            {
                if (!skipScript)
                {
                    sb.Append(BuildLevelSelects(levelCount, listFrom, layout, levelTitles, controlId, controlName, extraAttributes, cssClass, renderSelects));
                    if (!skipHiddenValue)
                    {
                        sb.Append(string.Concat(new object[] { hiddenInput, controlId, StringUtil.FromBase64Text(""), controlId, StringUtil.FromBase64Text("VgBhAGwAdQBlAFMAYQB2AGUAIgAgAHYAYQBsAHUAZQA9ACIA"), minLevel, StringUtil.FromBase64Text("LAA="), maxLevel, StringUtil.FromBase64Text("IgAvAD4A") }));
                    }
                    sb.Append(string.Concat(new string[] { hiddenInput, controlId, idAttr, controlId, StringUtil.FromBase64Text("IgA=") }));
                    sb.Append(string.Concat(new string[] { StringUtil.FromBase64Text(""), controlId, StringUtil.FromBase64Text("TABlAHYAZQBsACIAIABpAGQAPQAiAA=="), controlId, StringUtil.FromBase64Text("TABlAHYAZQBsACIAIAA+AA==") }));
                    if (minLevel != -1 && maxLevel != -1)
                    {
                        sb.Append(string.Concat(new object[] { StringUtil.FromBase64Text("PAB1AGkAOgB2ACAAZgBvAHIAPQAiAA=="), controlId, StringUtil.FromBase64Text("TABlAHYAZQBsACIAIAByAHUAbABlAD0AIgByAGEAbgBnAGUAIgAgAG0AaQBuAD0AIgA="), minLevel, StringUtil.FromBase64Text("IgAgAG0AYQB4AD0AIgA="), maxLevel == -1 ? StringUtil.FromBase64Text("OQA5ADkA") : maxLevel.ToString(), StringUtil.FromBase64Text("IgAgAHcAYQByAG4APQAiAKhgCZDpYg1OY2tueAz/94ukix93CZDpYiIAIABwAGEAcwBzAD0AIgBvAGsAIgAgAC8APgA=") }));
                    }
                }
                sb.Append(appendHtml);
                if (!skipScript)
                {
                    sb.Append(BuildSelectScript(controlId, controlName, rootValue, includeList, excludeList, likeList, valueList, notLikeList, levelCount, listFrom, currentLevel, autoSelect, dataUrl));
                }
            }
            else
            {
                if (!skipScript)
                {
                    string classAttr = string.IsNullOrEmpty(cssClass) ? "" : string.Concat(StringUtil.FromBase64Text(""), cssClass, StringUtil.FromBase64Text("IgA="));
                    sb.Append(string.Concat(StringUtil.FromBase64Text(""), classAttr, StringUtil.FromBase64Text("PgA=")));
                    if (renderSelects)
                    {
                        if (layout == 1)
                        {
                            sb.Append(string.Concat(new string[] { StringUtil.FromBase64Text("PABzAHAAYQBuAD4A"), levelTitles, StringUtil.FromBase64Text("PAAvAHMAcABhAG4APgA8AHMAZQBsAGUAYwB0ACAAbgBhAG0AZQA9ACIA"), controlId, idAttr, controlId, StringUtil.FromBase64Text("IgAgAA=="), extraAttributes, StringUtil.FromBase64Text(""), levelTitles, optionsEnd }));
                        }
                        else if (layout == 2)
                        {
                            sb.Append(string.Concat(new string[] { selectName, controlId, idAttr, controlId, StringUtil.FromBase64Text("IgAgAA=="), extraAttributes, StringUtil.FromBase64Text(""), levelTitles, optionsEnd }));
                        }
                        else
                        {
                            sb.Append(string.Concat(new string[] { selectName, controlId, idAttr, controlId, StringUtil.FromBase64Text("IgAgAA=="), extraAttributes, StringUtil.FromBase64Text(""), levelTitles, StringUtil.FromBase64Text("PAAvAG8AcAB0AGkAbwBuAD4APAAvAHMAZQBsAGUAYwB0AD4APABzAHAAYQBuAD4A"), levelTitles, StringUtil.FromBase64Text("PAAvAHMAcABhAG4APgAKAA==") }));
                        }
                    }
                    sb.Append(StringUtil.FromBase64Text("PAAvAGQAaQB2AD4A"));
                }
                sb.Append(appendHtml);
                if (!skipScript)
                {
                    sb.Append(StringUtil.FromBase64Text(""));
                    if (string.IsNullOrEmpty(includeList))
                    {
                        sb.Append(string.Concat(varKeyword, controlId, StringUtil.FromBase64Text("SQBuAGMAPQB1AG4AZABlAGYAaQBuAGUAZAA7AA==")));
                    }
                    else
                    {
                        sb.Append(string.Concat(new string[] { varKeyword, controlId, StringUtil.FromBase64Text("SQBuAGMAPQBuAGUAdwAgAEEAcgByAGEAeQAoAA=="), includeList, arrayEnd }));
                    }
                    if (string.IsNullOrEmpty(excludeList))
                    {
                        sb.Append(string.Concat(varKeyword, controlId, StringUtil.FromBase64Text("RQB4AGMAPQB1AG4AZABlAGYAaQBuAGUAZAA7AA==")));
                    }
                    else
                    {
                        sb.Append(string.Concat(new string[] { varKeyword, controlId, StringUtil.FromBase64Text("RQB4AGMAPQBuAGUAdwAgAEEAcgByAGEAeQAoAA=="), excludeList, arrayEnd }));
                    }
                    if (string.IsNullOrEmpty(likeList))
                    {
                        sb.Append(string.Concat(varKeyword, controlId, StringUtil.FromBase64Text("")));
                    }
                    else
                    {
                        sb.Append(string.Concat(new string[] { varKeyword, controlId, StringUtil.FromBase64Text("TABpAGsAZQA9AG4AZQB3ACAAQQByAHIAYQB5ACgA"), likeList, arrayEnd }));
                    }
                    if (string.IsNullOrEmpty(notLikeList))
                    {
                        sb.Append(string.Concat(varKeyword, controlId, StringUtil.FromBase64Text("")));
                    }
                    else
                    {
                        sb.Append(string.Concat(new string[] { varKeyword, controlId, StringUtil.FromBase64Text("TgBvAHQATABpAGsAZQA9AG4AZQB3ACAAQQByAHIAYQB5ACgA"), notLikeList, arrayEnd }));
                    }
                    if (autoSelect)
                    {
                        sb.Append(string.Concat(varKeyword, controlId, StringUtil.FromBase64Text("QQB1AHQAbwBTAGUAbABlAGMAdAA9AHQAcgB1AGUAOwA=")));
                    }
                    else
                    {
                        sb.Append(string.Concat(varKeyword, controlId, StringUtil.FromBase64Text("QQB1AHQAbwBTAGUAbABlAGMAdAA9AGYAYQBsAHMAZQA7AA==")));
                    }
                    sb.Append(string.Concat(new string[] { StringUtil.FromBase64Text(""), controlId, StringUtil.FromBase64Text(""), controlName, StringUtil.FromBase64Text(""), dataUrl, StringUtil.FromBase64Text("") }));
                }
            }
            if (IsEnabled(controlId))
            {
                writer.Write(sb.ToString());
            }
        }

        // TreeRender stands twice: DLLClass.cs holds the same method (same parameters, same output);
        // that copy is the one built.
#if DLLCLASS_LEVELSELECT_TREERENDER
        public static void TreeRender(HtmlTextWriter writer, string containerId, string scriptFile, string scriptContent, string objName, string iconPath, string cssClass, string title, string scriptBody, bool showCheckbox, bool fillContainer, string initValue, string callback, string treeCssClass, string filterField)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string headerClass = string.IsNullOrEmpty(cssClass) ? StringUtil.FromBase64Text("dAByAGUAZQB2AGkAZQB3AEEAcgBlAGEA") : cssClass;
            string treeClass = !string.IsNullOrEmpty(treeCssClass) ? treeCssClass : string.Concat(headerClass, StringUtil.FromBase64Text("XwBUAHIAZQBlAA=="));
            string lineEnd = StringUtil.FromBase64Text("IgA7AA==");
            sb.Append(string.Concat(new string[] { StringUtil.FromBase64Text("PABkAGkAdgAgAGkAZAA9ACIAdAByAGUAZQBEAGkAdgBfAA=="), objName, StringUtil.FromBase64Text("TwBiAGoAIgAgAGMAbABhAHMAcwA9ACIA"), headerClass, StringUtil.FromBase64Text("IgA+AA==") }));
            if (!string.IsNullOrEmpty(title))
            {
                string filterLink = string.IsNullOrEmpty(filterField) ? "" : string.Concat(StringUtil.FromBase64Text("PABhACAAaAByAGUAZgA9ACIAIwAiACAAbwBuAGMAbABpAGMAawA9ACIA"), objName, StringUtil.FromBase64Text("TwBiAGoALgB0AHIAZQBlAEYAaQBsAHQAZQByACgAKQA7AHIAZQB0AHUAcgBuACAAZgBhAGwAcwBlADsAIgA+AAmQ6WI8AC8AYQA+ACYAbgBiAHMAcAA7AA=="));
                sb.Append(string.Concat(new string[] { StringUtil.FromBase64Text(""), containerId, StringUtil.FromBase64Text("VAByAGUAZQBUAGkAdABsAGUAIgAgAGMAbABhAHMAcwA9ACIA"), headerClass, StringUtil.FromBase64Text(""), objName, StringUtil.FromBase64Text(""), filterLink, title, StringUtil.FromBase64Text("PAAvAGQAaQB2AD4A") }));
            }
            if (!string.IsNullOrEmpty(filterField))
            {
                sb.Append(string.Concat(StringUtil.FromBase64Text(""), containerId, StringUtil.FromBase64Text("")));
            }
            sb.Append(string.Concat(new string[] { StringUtil.FromBase64Text(""), containerId, StringUtil.FromBase64Text("IgAgAHMAdAB5AGwAZQA9ACIAYgBhAGMAawBnAHIAbwB1AG4AZAAtAGMAbwBsAG8AcgA6ACAAIgAgAGMAbABhAHMAcwA9ACIA"), treeClass, StringUtil.FromBase64Text("") }));
            if (!string.IsNullOrEmpty(scriptFile))
            {
                string filePath = System.Web.HttpContext.Current.Server.MapPath(scriptFile);
                if (!File.Exists(filePath) && scriptContent != null)
                {
                    StreamWriter fileWriter = File.CreateText(filePath);
                    fileWriter.Write(string.Concat(scriptBody, StringUtil.FromBase64Text("CgA=")));
                    fileWriter.Flush();
                    fileWriter.Close();
                }
                sb.Append(string.Concat(StringUtil.FromBase64Text("PABzAGMAcgBpAHAAdAAgAGwAYQBuAGcAdQBhAGcAZQA9ACIASgBhAHYAYQBTAGMAcgBpAHAAdAAiACAAcwByAGMAPQAiAA=="), scriptFile, StringUtil.FromBase64Text("")));
            }
            else if (!string.IsNullOrEmpty(scriptContent))
            {
                sb.Append(string.Concat(StringUtil.FromBase64Text("PABTAEMAUgBJAFAAVAAgAEwAQQBOAEcAVQBBAEcARQA9ACIASgBhAHYAYQBTAGMAcgBpAHAAdAAiAD4ACgA8ACEALQAtAAoA"), scriptBody, StringUtil.FromBase64Text("LwAvAC0ALQA+AAoAPAAvAFMAQwBSAEkAUABUAD4AIAAKAA==")));
            }
            if (!IsEnabled(objName))
            {
                return;
            }
            sb.AppendLine(string.Concat(new string[] { StringUtil.FromBase64Text("PABpAG4AcAB1AHQAIABzAHQAeQBsAGUAPQAiAHcAaQBkAHQAaAA6ADUAMAAwAHAAeAAiACAAdAB5AHAAZQA9ACIAaABpAGQAZABlAG4AIgAgAG4AYQBtAGUAPQAiAA=="), objName, StringUtil.FromBase64Text("IgAgAGkAZAA9ACIA"), objName, StringUtil.FromBase64Text("IgAgAHYAYQBsAHUAZQA9ACIA"), initValue, StringUtil.FromBase64Text("IgAvAD4A") }));
            sb.AppendLine(StringUtil.FromBase64Text("PABTAEMAUgBJAFAAVAAgAEwAQQBOAEcAVQBBAEcARQA9ACIASgBhAHYAYQBTAGMAcgBpAHAAdAAiAD4ACgA8ACEALQAtAA=="));
            sb.AppendLine(string.Concat(new string[] { StringUtil.FromBase64Text("dgBhAHIAIAA="), objName, StringUtil.FromBase64Text("TwBiAGoAIAA9ACAAbgBlAHcAIABNAHoAVAByAGUAZQBWAGkAZQB3ACgAIgA="), objName, StringUtil.FromBase64Text("") }));
            if (showCheckbox)
            {
                sb.AppendLine(string.Concat(objName, StringUtil.FromBase64Text("TwBiAGoALgBzAGgAbwB3AEMAaABlAGMAawBiAG8AeAA9AHQAcgB1AGUAOwA=")));
            }
            else
            {
                sb.AppendLine(string.Concat(objName, StringUtil.FromBase64Text("TwBiAGoALgBzAGgAbwB3AEMAaABlAGMAawBiAG8AeAA9AGYAYQBsAHMAZQA7AA==")));
            }
            sb.AppendLine(string.Concat(objName, StringUtil.FromBase64Text("TwBiAGoALgBzAGUAdABJAGMAbwBuAFAAYQB0AGgAKAAiAA=="), iconPath, StringUtil.FromBase64Text("IgApADsA")));
            sb.AppendLine(string.Concat(objName, StringUtil.FromBase64Text("TwBiAGoALgBpAG4AaQB0AFYAYQBsAHUAZQAgAD0AIAAiAA=="), initValue, lineEnd));
            sb.AppendLine(string.Concat(objName, StringUtil.FromBase64Text("TwBiAGoALgB0AHIAZQBlAFYAaQBlAHcAQQByAGUAYQAgAD0AIAAiAA=="), containerId, lineEnd));
            sb.AppendLine(StringUtil.FromBase64Text(""));
            if (fillContainer)
            {
                sb.AppendLine(string.Concat(new string[] { StringUtil.FromBase64Text(""), containerId, StringUtil.FromBase64Text("JwApAC4AaQBuAG4AZQByAEgAVABNAEwAIAA9ACAA"), objName, StringUtil.FromBase64Text("") }));
            }
            if (!string.IsNullOrEmpty(callback))
            {
                sb.AppendLine(string.Concat(objName, StringUtil.FromBase64Text(""), callback, StringUtil.FromBase64Text("IgApADsA")));
            }
            sb.AppendLine(string.Concat(objName, StringUtil.FromBase64Text("TwBiAGoALgBGAGkAbAB0AGUAcgBGAGkAZQBsAGQAIAA9ACAAIgA="), filterField, lineEnd));
            sb.Append(StringUtil.FromBase64Text("LwAvAC0ALQA+AAoAPAAvAFMAQwBSAEkAUABUAD4AIAAKAA=="));
            writer.Write(sb.ToString());
        }
#endif
    }
}
