<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.Postback.Postback" %>
<html>
<head><title>Postback</title></head>
<body>
	<UG:pageHeader runat="server" />
	<UG:topNavigation runat="server" />
	<form id="Form1" runat="server">
		<h3>Postback</h3>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px" />
		<asp:Label id="lblEventLogs" runat="server" />
	</form>
</body>
</html>
