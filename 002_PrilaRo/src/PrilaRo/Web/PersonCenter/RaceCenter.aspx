<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.PersonCenter.RaceCenter" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>竞赛中心</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="plRaceList" runat="server">
            <table>
                <tr><td>科目</td><td><cc:UnionSelect ID="usSubjectID" runat="server" /></td></tr>
                <tr><td>单位</td><td><cc:UnionSelect ID="usUnitCodeSearch" runat="server" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plRaceStart" runat="server">
            <asp:HiddenField ID="hdfRaceListID" runat="server" />
            <asp:HiddenField ID="hdfSubjectID" runat="server" />
            <asp:HiddenField ID="hdfDifficultyID" runat="server" />
            <asp:Repeater ID="rpTypes" runat="server" OnItemDataBound="rpTypes_ItemDataBound">
                <ItemTemplate>
                    <table>
                        <asp:Repeater ID="rpQuestion" runat="server">
                            <ItemTemplate>
                                <tr><td><%# Container.ItemIndex + 1 %></td></tr>
                            </ItemTemplate>
                        </asp:Repeater>
                    </table>
                </ItemTemplate>
            </asp:Repeater>
        </asp:Panel>
    </form>
</body>
</html>
