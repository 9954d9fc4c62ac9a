<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.CustomToolbar.CustomToolbar" %>
<html>
<head><title>Custom Toolbar</title></head>
<body>
	<form id="Form1" runat="server">
		<h3>Custom Toolbar</h3>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px" />
		<asp:Label id="lblEventLogs" runat="server" />
	</form>
</body>
</html>
