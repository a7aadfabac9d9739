<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.system.Config" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>系统设置</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plList" runat="server">
            <table>
                <tr><td>设置 2</td><td><asp:TextBox ID="AnswerBox2" runat="server" /> <asp:HiddenField ID="AnswerState2" runat="server" /></td></tr>
                <tr><td>设置 1</td><td><asp:TextBox ID="AnswerBox1" runat="server" /> <asp:HiddenField ID="AnswerState1" runat="server" /></td></tr>
                <tr><td>设置 3</td><td><asp:TextBox ID="AnswerBox3" runat="server" /> <asp:HiddenField ID="AnswerState3" runat="server" /></td></tr>
                <tr><td>设置 4</td><td><asp:TextBox ID="AnswerBox4" runat="server" /> <asp:HiddenField ID="AnswerState4" runat="server" /></td></tr>
                <tr><td>设置 6</td><td><asp:TextBox ID="AnswerBox6" runat="server" /> <asp:HiddenField ID="AnswerState6" runat="server" /></td></tr>
                <tr><td>设置 9</td><td><asp:TextBox ID="AnswerBox9" runat="server" /> <asp:HiddenField ID="AnswerState9" runat="server" /></td></tr>
                <tr><td>设置 10</td><td><asp:TextBox ID="AnswerBox10" runat="server" /> <asp:HiddenField ID="AnswerState10" runat="server" /></td></tr>
                <tr><td>设置 12</td><td><cc:UnionCheck ID="ChoiceCheck12" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState12" runat="server" /></td></tr>
                <tr><td>设置 47</td><td><cc:UnionCheck ID="ChoiceCheck47" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState47" runat="server" /></td></tr>
                <tr><td>设置 51</td><td><cc:UnionCheck ID="ChoiceCheck51" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState51" runat="server" /></td></tr>
                <tr><td>设置 55</td><td><cc:UnionCheck ID="ChoiceCheck55" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState55" runat="server" /></td></tr>
                <tr><td>设置 60</td><td><cc:UnionCheck ID="ChoiceCheck60" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState60" runat="server" /></td></tr>
                <tr><td>设置 11</td><td><asp:TextBox ID="AnswerBox11" runat="server" /> <asp:HiddenField ID="AnswerState11" runat="server" /></td></tr>
                <tr><td>设置 18</td><td><asp:TextBox ID="AnswerBox18" runat="server" /> <asp:HiddenField ID="AnswerState18" runat="server" /></td></tr>
                <tr><td>设置 37</td><td><asp:TextBox ID="AnswerBox37" runat="server" /> <asp:HiddenField ID="AnswerState37" runat="server" /></td></tr>
                <tr><td>设置 13</td><td><cc:UnionCheck ID="ChoiceCheck13" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState13" runat="server" /></td></tr>
                <tr><td>设置 14</td><td><cc:UnionCheck ID="ChoiceCheck14" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState14" runat="server" /></td></tr>
                <tr><td>设置 31</td><td><asp:TextBox ID="AnswerBox31" runat="server" /> <asp:HiddenField ID="AnswerState31" runat="server" /></td></tr>
                <tr><td>设置 32</td><td><cc:UnionCheck ID="ChoiceCheck32" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState32" runat="server" /></td></tr>
                <tr><td>设置 92</td><td><asp:TextBox ID="AnswerBox92" runat="server" /> <asp:HiddenField ID="AnswerState92" runat="server" /></td></tr>
                <tr><td>设置 94</td><td><cc:UnionCheck ID="ChoiceCheck94" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState94" runat="server" /></td></tr>
                <tr><td>设置 97</td><td><cc:UnionCheck ID="ChoiceCheck97" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState97" runat="server" /></td></tr>
                <tr><td>设置 7</td><td><asp:TextBox ID="AnswerBox7" runat="server" /> <asp:HiddenField ID="AnswerState7" runat="server" /></td></tr>
                <tr><td>设置 8</td><td><asp:TextBox ID="AnswerBox8" runat="server" /> <asp:HiddenField ID="AnswerState8" runat="server" /></td></tr>
                <tr><td>设置 95</td><td><cc:UnionCheck ID="ChoiceCheck95" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState95" runat="server" /></td></tr>
                <tr><td>设置 48</td><td><cc:UnionCheck ID="ChoiceCheck48" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState48" runat="server" /></td></tr>
                <tr><td>设置 57</td><td><asp:TextBox ID="AnswerBox57" runat="server" /> <asp:HiddenField ID="AnswerState57" runat="server" /></td></tr>
                <tr><td>设置 49</td><td><cc:UnionCheck ID="ChoiceCheck49" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState49" runat="server" /></td></tr>
                <tr><td>设置 50</td><td><cc:UnionCheck ID="ChoiceCheck50" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState50" runat="server" /></td></tr>
                <tr><td>设置 58</td><td><cc:UnionCheck ID="ChoiceCheck58" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState58" runat="server" /></td></tr>
                <tr><td>设置 59</td><td><cc:UnionCheck ID="ChoiceCheck59" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState59" runat="server" /></td></tr>
                <tr><td>设置 15</td><td><asp:TextBox ID="AnswerBox15" runat="server" /> <asp:HiddenField ID="AnswerState15" runat="server" /></td></tr>
                <tr><td>设置 29</td><td><asp:TextBox ID="AnswerBox29" runat="server" /> <asp:HiddenField ID="AnswerState29" runat="server" /></td></tr>
                <tr><td>设置 16</td><td><cc:UnionCheck ID="ChoiceCheck16" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState16" runat="server" /></td></tr>
                <tr><td>设置 17</td><td><cc:UnionCheck ID="ChoiceCheck17" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState17" runat="server" /></td></tr>
                <tr><td>设置 19</td><td><cc:UnionCheck ID="ChoiceCheck19" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState19" runat="server" /></td></tr>
                <tr><td>设置 24</td><td><cc:UnionCheck ID="ChoiceCheck24" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState24" runat="server" /></td></tr>
                <tr><td>设置 25</td><td><cc:UnionCheck ID="ChoiceCheck25" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState25" runat="server" /></td></tr>
                <tr><td>设置 27</td><td><cc:UnionCheck ID="ChoiceCheck27" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState27" runat="server" /></td></tr>
                <tr><td>设置 38</td><td><cc:UnionCheck ID="ChoiceCheck38" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState38" runat="server" /></td></tr>
                <tr><td>设置 40</td><td><cc:UnionCheck ID="ChoiceCheck40" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState40" runat="server" /></td></tr>
                <tr><td>设置 69</td><td><cc:UnionCheck ID="ChoiceCheck69" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState69" runat="server" /></td></tr>
                <tr><td>设置 70</td><td><cc:UnionCheck ID="ChoiceCheck70" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState70" runat="server" /></td></tr>
                <tr><td>设置 20</td><td><asp:TextBox ID="AnswerBox20" runat="server" /> <asp:HiddenField ID="AnswerState20" runat="server" /></td></tr>
                <tr><td>设置 30</td><td><asp:TextBox ID="AnswerBox30" runat="server" /> <asp:HiddenField ID="AnswerState30" runat="server" /></td></tr>
                <tr><td>设置 21</td><td><cc:UnionCheck ID="ChoiceCheck21" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState21" runat="server" /></td></tr>
                <tr><td>设置 22</td><td><cc:UnionCheck ID="ChoiceCheck22" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState22" runat="server" /></td></tr>
                <tr><td>设置 23</td><td><cc:UnionCheck ID="ChoiceCheck23" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState23" runat="server" /></td></tr>
                <tr><td>设置 5</td><td><cc:UnionCheck ID="ChoiceCheck5" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState5" runat="server" /></td></tr>
                <tr><td>设置 26</td><td><cc:UnionCheck ID="ChoiceCheck26" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState26" runat="server" /></td></tr>
                <tr><td>设置 28</td><td><cc:UnionCheck ID="ChoiceCheck28" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState28" runat="server" /></td></tr>
                <tr><td>设置 39</td><td><cc:UnionCheck ID="ChoiceCheck39" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState39" runat="server" /></td></tr>
                <tr><td>设置 41</td><td><cc:UnionCheck ID="ChoiceCheck41" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState41" runat="server" /></td></tr>
                <tr><td>设置 33</td><td><cc:UnionCheck ID="ChoiceCheck33" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState33" runat="server" /></td></tr>
                <tr><td>设置 34</td><td><cc:UnionCheck ID="ChoiceCheck34" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState34" runat="server" /></td></tr>
                <tr><td>设置 35</td><td><cc:UnionCheck ID="ChoiceCheck35" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState35" runat="server" /></td></tr>
                <tr><td>设置 36</td><td><cc:UnionCheck ID="ChoiceCheck36" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState36" runat="server" /></td></tr>
                <tr><td>设置 42</td><td><cc:UnionCheck ID="ChoiceCheck42" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState42" runat="server" /></td></tr>
                <tr><td>设置 43</td><td><cc:UnionCheck ID="ChoiceCheck43" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState43" runat="server" /></td></tr>
                <tr><td>设置 44</td><td><cc:UnionCheck ID="ChoiceCheck44" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState44" runat="server" /></td></tr>
                <tr><td>设置 45</td><td><cc:UnionCheck ID="ChoiceCheck45" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState45" runat="server" /></td></tr>
                <tr><td>设置 46</td><td><cc:UnionCheck ID="ChoiceCheck46" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState46" runat="server" /></td></tr>
                <tr><td>设置 71</td><td><cc:UnionCheck ID="ChoiceCheck71" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState71" runat="server" /></td></tr>
                <tr><td>设置 72</td><td><asp:TextBox ID="AnswerBox72" runat="server" /> <asp:HiddenField ID="AnswerState72" runat="server" /></td></tr>
                <tr><td>设置 80</td><td><asp:TextBox ID="AnswerBox80" runat="server" /> <asp:HiddenField ID="AnswerState80" runat="server" /></td></tr>
                <tr><td>设置 88</td><td><cc:UnionCheck ID="ChoiceCheck88" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState88" runat="server" /></td></tr>
                <tr><td>设置 89</td><td><cc:UnionCheck ID="ChoiceCheck89" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState89" runat="server" /></td></tr>
                <tr><td>设置 90</td><td><asp:TextBox ID="AnswerBox90" runat="server" /> <asp:HiddenField ID="AnswerState90" runat="server" /></td></tr>
                <tr><td>设置 91</td><td><asp:TextBox ID="AnswerBox91" runat="server" /> <asp:HiddenField ID="AnswerState91" runat="server" /></td></tr>
                <tr><td>设置 96</td><td><cc:UnionCheck ID="ChoiceCheck96" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState96" runat="server" /></td></tr>
                <tr><td>设置 52</td><td><cc:UnionCheck ID="ChoiceCheck52" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState52" runat="server" /></td></tr>
                <tr><td>设置 53</td><td><cc:UnionCheck ID="ChoiceCheck53" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState53" runat="server" /></td></tr>
                <tr><td>设置 54</td><td><cc:UnionCheck ID="ChoiceCheck54" runat="server" Sql="是,1,否,0" /> <asp:HiddenField ID="ChoiceState54" runat="server" /></td></tr>
                <tr><td>设置 61</td><td><asp:TextBox ID="AnswerBox61" runat="server" /> <asp:HiddenField ID="AnswerState61" runat="server" /></td></tr>
                <tr><td>设置 62</td><td><asp:TextBox ID="AnswerBox62" runat="server" /> <asp:HiddenField ID="AnswerState62" runat="server" /></td></tr>
                <tr><td>设置 63</td><td><asp:TextBox ID="AnswerBox63" runat="server" /> <asp:HiddenField ID="AnswerState63" runat="server" /></td></tr>
                <tr><td>设置 64</td><td><asp:TextBox ID="AnswerBox64" runat="server" /> <asp:HiddenField ID="AnswerState64" runat="server" /></td></tr>
                <tr><td>设置 65</td><td><asp:TextBox ID="AnswerBox65" runat="server" /> <asp:HiddenField ID="AnswerState65" runat="server" /></td></tr>
                <tr><td>设置 66</td><td><asp:TextBox ID="AnswerBox66" runat="server" /> <asp:HiddenField ID="AnswerState66" runat="server" /></td></tr>
                <tr><td>设置 67</td><td><asp:TextBox ID="AnswerBox67" runat="server" /> <asp:HiddenField ID="AnswerState67" runat="server" /></td></tr>
                <tr><td>设置 68</td><td><asp:TextBox ID="AnswerBox68" runat="server" /> <asp:HiddenField ID="AnswerState68" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="Button2" runat="server" Text="保存" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
    </form>
</body>
</html>
