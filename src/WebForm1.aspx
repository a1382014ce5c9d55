<%@ Page Language="C#" AutoEventWireup="false" Codebehind="WebForm1.aspx.cs" Inherits="vbFlashCards.WebForm1" %>
<!DOCTYPE html>
<html>
<head>
    <title>Flash Cards</title>
</head>
<body>
    <form id="Form1" method="post" runat="server">
        <div style="font-size: 2em; text-align: right; width: 4em; border: 1px solid; padding: 0.5em;">
            <asp:Label id="lblFirst" runat="server" /><br />
            <asp:Label id="lblSecond" runat="server" /><br />
            <asp:TextBox id="txtAnswer" runat="server" AutoPostBack="True" Columns="3" />
        </div>
        <asp:Label id="lblFeedback" runat="server" />
    </form>
</body>
</html>
