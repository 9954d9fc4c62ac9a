<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.EnableOrDisableMenuItems" %>
<html>
<head><title>Enable Or Disable Menu Items</title></head>
<body>
	<UG:pageHeader runat="server" />
	<UG:topNavigation runat="server" />
	<form id="Form1" runat="server">
		<h3>Enable Or Disable Menu Items</h3>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px" />
	</form>
</body>
</html>
