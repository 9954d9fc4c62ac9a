<%@ Page Language="C#" Inherits="RichTextEditor.WebDemoRE.LoadTemplate.LoadTemplate" %>
<html>
<head><title>Load Template</title></head>
<body>
	<UG:pageHeader runat="server" />
	<UG:topNavigation runat="server" />
	<form id="Form1" runat="server">
		<h3>Load Template</h3>
		<RTE:Editor id="Editor1" runat="server" Width="600px" Height="250px" />
	</form>
</body>
</html>
